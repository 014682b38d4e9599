/*
 * Declares a class with only an empty constructor, so constructing it does nothing.
 */
namespace RecordIt
{
    class Sender
    {
        public Sender()
        {

        }
    }
}
