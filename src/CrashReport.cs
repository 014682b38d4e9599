/*
 * Builds a crash report from an exception and posts it immediately as a URL-encoded form field.
 * The constructor nests the exception's type, message, source and stack trace inside the app,
 * Windows and runtime version metadata, serializes the result to JSON and calls SendError, so
 * constructing the object is what sends the report.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.Web.Script.Serialization;
using System.Reflection;

namespace RecordIt
{
    class CrashReport
    {
        private string eventJsonString;
        public CrashReport(Exception exception)
        {
            Dictionary<String, Object> meta = new Dictionary<string, object>();
            Dictionary<String, Object> metaException = new Dictionary<string, object>();
            Dictionary<String, Object> jsonRequestStructure = new Dictionary<string, object>();
            JavaScriptSerializer jss = new JavaScriptSerializer();
            metaException.Add("type", exception.GetType().ToString());
            metaException.Add("message", exception.Message);
            metaException.Add("source", exception.Source);
            metaException.Add("stackTrace", exception.StackTrace);

            meta.Add("AppVer", Assembly.GetExecutingAssembly().GetName().Version.ToString());
            meta.Add("windowsVer", HelperMethods.GetWindowsVersion());
            meta.Add("environmentVer", System.Environment.Version.ToString());
            meta.Add("exceptionObj", metaException);


            jsonRequestStructure.Add("error", exception.GetType().ToString());
            jsonRequestStructure.Add("meta", meta);
            // Escaping is needed because the body is sent as application/x-www-form-urlencoded;
            // the result has the shape event=<escaped JSON of {error, meta}>.
            eventJsonString = "event=" + Uri.EscapeDataString(jss.Serialize(jsonRequestStructure));
            SendError(eventJsonString);
        }
        private void SendError(string jsonString)
        {
            HttpWebRequest httpWReq = (HttpWebRequest)WebRequest.Create("http://crashreports.example/api/v1/errors");
            httpWReq.ContentType = "application/x-www-form-urlencoded";
            httpWReq.Method = "POST";
            byte[] bytedata = System.Text.Encoding.ASCII.GetBytes(eventJsonString);

            // Exceptions from writing the body or reading the reply are caught and dropped, so a
            // failed report raises no new error; request setup above the try is not covered.
            try
            {
                using (var writer = new System.IO.StreamWriter(httpWReq.GetRequestStream()))
                {
                    writer.Write(jsonString, 0, bytedata.Length);
                    writer.Flush();
                    writer.Close();
                    // GetResponse completes the request and waits for the server's reply.
                    HttpWebResponse httpWResp = (HttpWebResponse)httpWReq.GetResponse();
                    using (var getResponse = new System.IO.StreamReader(httpWResp.GetResponseStream()))
                    {
                        String resultResponse = getResponse.ReadToEnd();
                    }
                }
            }
            catch (Exception ex)
            {
            }
                
        }
    }
}
