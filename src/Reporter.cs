/*
 * Declares a class whose only member is an empty parameterless constructor.
 */
using System.Web.Script.Serialization;

namespace RecordIt
{
    class Reporter
    {
       public Reporter()
        {
        }
    }
}
