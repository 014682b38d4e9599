/*
 * Reports the operating system's version text as the runtime describes it.
 */
using System;

namespace RecordIt
{
    static class HelperMethods
    {
        public static string GetWindowsVersion()
        {
            return Environment.OSVersion.VersionString;
        }
    }
}
