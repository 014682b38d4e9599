/*
 * Requests that come as recordit: links (the program's arguments, joined by "|"). The server
 * validates each request; only a valid one sets the recording mode, its texts, callback and options
 * from the link's query, and otherwise the program records as usual. A second start hands its
 * request to the running instance over the named pipe, where it is validated in turn.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Web.Script.Serialization;
using System.Windows.Forms;

namespace RecordIt
{
    static class UriProtocolHandler
    {
        /// <summary>
        /// Held for the program's life once ListenToOtherRecorditInstances has started listening.
        /// </summary>
        private static PipesController pipesController;

        /// <summary>
        /// Shape of the server's JSON answer; only valid is read, and an answer without that field
        /// leaves it false.
        /// </summary>
        private struct ValidateResponseStruct
        {
            public bool valid;
        }

        public static void SendDataToRunningRecorditInstance(string recorditRequestString)
        {
            new PipesController().SendMessage(recorditRequestString);
            // The write ends the application once it completes: this start runs until then, or a
            // second longer when no running copy took the message.
            Timer noAnswer = new Timer { Interval = 1000 };
            noAnswer.Tick += (sender, e) => Application.Exit();
            noAnswer.Start();
            // Application.Run with no form runs the message loop the timer needs to tick;
            // Application.Exit then returns from it.
            Application.Run();
        }

        public static void ListenToOtherRecorditInstances()
        {
            pipesController = new PipesController();
            pipesController.PipeMessage += ValidateRequestString;
            pipesController.ListenForMessages();
        }

        public static void ValidateRequestString(string recorditRequestString)
        {
            // The raw request is stored before validation, so AppData keeps even a rejected one.
            AppData.recorditRequestString = recorditRequestString;
            if (!IsValid(recorditRequestString))
            {
                Console.WriteLine("Request not valid: {0}", recorditRequestString);
                return;
            }

            // A key missing from the query leaves its AppData field as it was, so defaults or
            // values from an earlier request remain; a key given twice keeps its last value.
            Dictionary<string, string> query = ParseQuery(recorditRequestString);
            Take(query, "mode", ref AppData.appMode);
            Take(query, "callback", ref AppData.callbackUrl);
            Take(query, "encode", ref AppData.encode);
            Take(query, "quality", ref AppData.quality);
            Take(query, "titleStart", ref AppData.titleStart);
            Take(query, "msgStart", ref AppData.msgStart);
            Take(query, "titleEnd", ref AppData.titleEnd);
            Take(query, "msgEnd", ref AppData.msgEnd);
            Take(query, "action", ref AppData.actionUrl);
            Take(query, "browser", ref AppData.browser);
            TakeNumber(query, "highlight", ref AppData.highlight);
            TakeNumber(query, "cursor", ref AppData.showCursor);
            TakeNumber(query, "fps", ref AppData.uriParamsFps);
        }

        private static bool IsValid(string recorditRequestString)
        {
            // The whole request, escaped, is the form body's single request field; ASCII encoding
            // is enough because EscapeDataString leaves only ASCII characters.
            byte[] data = Encoding.ASCII.GetBytes("request=" + Uri.EscapeDataString(recorditRequestString));
            try
            {
                HttpWebRequest postRequest = (HttpWebRequest)WebRequest.Create(AppData.recorditIdentityUrl);
                postRequest.ContentType = "application/x-www-form-urlencoded";
                postRequest.Method = "POST";
                postRequest.ContentLength = data.Length;
                using (Stream stream = postRequest.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                }
                using (WebResponse response = postRequest.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    return new JavaScriptSerializer().Deserialize<ValidateResponseStruct>(reader.ReadToEnd()).valid;
                }
            }
            catch (Exception e)
            {
                // Any failure, such as no connection, an error status thrown by GetResponse, or an
                // answer that isn't the expected JSON, counts as not valid.
                Console.WriteLine("Cant validate request: {0}", e.Message);
                return false;
            }
        }

        private static Dictionary<string, string> ParseQuery(string recorditRequestString)
        {
            Dictionary<string, string> query = new Dictionary<string, string>();
            // With no '?', IndexOf gives -1 and the whole string is parsed as the query. For
            // "recordit:x?mode=a&b" the pairs are "mode=a" and "b"; b has no '=' and is dropped.
            int start = recorditRequestString.IndexOf('?');
            foreach (string pair in recorditRequestString.Substring(start + 1).Split('&'))
            {
                // Split at the first '=' only, so a value may itself hold '='. '+' is turned into
                // a space before unescaping, so an escaped %2B still ends up as '+'.
                string[] keyValue = pair.Split(new char[] { '=' }, 2);
                if (keyValue.Length == 2)
                    query[keyValue[0]] = Uri.UnescapeDataString(keyValue[1].Replace('+', ' '));
            }
            return query;
        }

        private static void Take(Dictionary<string, string> query, string key, ref string field)
        {
            if (query.ContainsKey(key))
                field = query[key];
        }

        /// <summary>
        /// A value that doesn't parse as an integer, such as highlight=abc, is ignored like a
        /// missing key.
        /// </summary>
        private static void TakeNumber(Dictionary<string, string> query, string key, ref int field)
        {
            int value;
            if (query.ContainsKey(key) && int.TryParse(query[key], out value))
                field = value;
        }
    }
}
