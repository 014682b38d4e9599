/*
 * Asks the server for the newest version of the program. When it is newer than the running one, its
 * download page is opened and the caller ends the program; an equal or older version, or no answer,
 * means no update.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.Web.Script.Serialization;

namespace RecordIt
{
    static class WhyUpdater
    {
        private static string versionUrl;

        public static void setupUpdates()
        {
            versionUrl = AppData.recorditApiUrl + "version";
        }

        public static bool isThereAnUpdate()
        {
            Dictionary<string, string> latest;
            Version newest;
            try
            {
                using (WebResponse response = WebRequest.Create(versionUrl).GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    latest = new JavaScriptSerializer().Deserialize<Dictionary<string, string>>(reader.ReadToEnd());
                    newest = new Version(latest["version"]);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("Update check failed: {0}", e.Message);
                return false;
            }

            if (newest <= Assembly.GetExecutingAssembly().GetName().Version)
                return false;

            try
            {
                Process.Start(latest["url"]);
            }
            catch (Win32Exception e)
            {
                Console.WriteLine("Cant open {0}: {1}", latest["url"], e.Message);
            }
            return true;
        }
    }
}
