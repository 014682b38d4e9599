/*
 * Prints each message to the console after its local date and time.
 */
using System;

namespace RecordIt
{
    static class EventLogger
    {
        public static void Log(string message)
        {
            Console.WriteLine("{0:yyyy-MM-dd HH:mm:ss} {1}", DateTime.Now, message);
        }
    }
}
