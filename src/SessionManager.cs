/*
 * Drives one recording's upload against a server chosen by a balancer. The constructor asks the
 * balancer for a server IP and builds two upload controllers that share one FrameList; pushFrame
 * then sends each frame to the REST or the socket controller according to AppData.restFallback.
 * finalize posts the recording's metadata to that server and falls back to checkForStatus on
 * failure. Either path starts a 5-second timer whose pingFinalUrl polls until the status is
 * "ready" or a retry limit is hit. On ready, a second timer sets AppData.response to "ok" two
 * seconds later, and failures are reported through AppData.error.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Web.Script.Serialization;

namespace RecordIt
{
    class SessionManager
    {
        public FrameList frameList = new FrameList();
        private Session session;
        public UploadController uploadController;
        public UploadControllerRest uploadControllerRest;
        /// <summary>
        /// Polling timer for pingFinalUrl; System.Timers timers raise Elapsed on thread-pool
        /// threads, not on the UI thread.
        /// </summary>
        private System.Timers.Timer tmr = new System.Timers.Timer();
        private System.Timers.Timer tmr2 = new System.Timers.Timer();
        /// <summary>
        /// checkForStatus gives up when retryToken reaches this value; the counter is never reset,
        /// so failures from every call add up.
        /// </summary>
        private int retries = 5;
        private int retryToken = 0;

        private int pingRetries = 5;
        private int pingRetryToken = 0;
        /// <summary>
        /// Number of non-ready poll responses tolerated before the wait is abandoned.
        /// </summary>
        private int pingStatusRetries = 60;
        private int pingStatus = 0;
        private int pingStatusCheckInterval = 2000;

        /// <summary>
        /// Guards startPingSequence so the Elapsed handler is attached and the timer started only
        /// once, even though finalize and checkForStatus both call it.
        /// </summary>
        private bool notPingingYet = true;
        public string Ip = "";

        public SessionManager(Session session)
        {
            this.session = session;

            // The balancer sits on fixed port 4440 of the main host; the request below is
            // synchronous and blocks the constructor.
            String flaskurl = "http://" + AppData.recorditUrl + ":4440/api/balancer";
            HttpWebRequest requestz = (HttpWebRequest)WebRequest.Create(flaskurl);

            try
            {
                HttpWebResponse response = (HttpWebResponse)requestz.GetResponse();
                var streamReader = new System.IO.StreamReader(response.GetResponseStream());
                string data = streamReader.ReadToEnd();
                response.Close();
                Console.WriteLine("Response: {0}", data);

                var serializer = new JavaScriptSerializer();
                Dictionary<string, string> ipHash = serializer.Deserialize<Dictionary<string, string>>(data);


                // When the request fails, both controllers stay null and AppData.error is set
                // instead.
                if (ipHash != null && ipHash["ip"] != null)
                {
                    Console.WriteLine("New ip cool!");
                    Ip = ipHash["ip"];

                    uploadController = new UploadController(this, frameList, Ip);
                    AppData.uploadController = uploadController;
                    // Both controllers receive the same frameList, so these two sessionId
                    // assignments set the same field and frames pushed through either controller
                    // land in one list.
                    uploadController.frameList.sessionId = session.id;

                    uploadControllerRest = new UploadControllerRest(this, frameList, Ip);
                    AppData.uploadControllerRest = uploadControllerRest;
                    uploadControllerRest.frameList.sessionId = session.id;


                    Console.WriteLine("> {0}", session.id);
                }
            }
            catch (WebException webEx)
            {
                Console.WriteLine("Balancer request error: {0}", webEx.Message);
                AppData.error = "error_api_unavailable";
            }
        }

        public void pushFrame(byte[] binaryImageData)
        {
            // The choice is made on every call, so changing AppData.restFallback during a
            // recording redirects only the frames pushed after the change.
            if (AppData.restFallback == true)
            {
                Console.WriteLine(">>>> SM rest pushframe");
                uploadControllerRest.pushFrame(binaryImageData);
                return;
            }

            Console.WriteLine(">>>> SM socket pushframe");
            uploadController.pushFrame(binaryImageData);
        }

        public string finalize()
        {
            // Unlike the status polling URLs, the finish request goes to the server assigned by
            // the balancer.
            string finalUrl = "http://" + Ip + "/api/" + session.id + "/finish";
            Console.WriteLine("finalize " + AppData.metadata);
            // frames.Count includes slots already nulled by removeFrameAtIndex, so this counts
            // every frame ever added, plus AppData.metadata; 300 frames with metadata 2 report
            // 302.
            int total_frames = uploadController.frameList.frames.Count + AppData.metadata;
            int fps = session.fps;
            int width = session.width;
            int height = session.height;
            bool is_from_retina = session.is_from_retina;
            string app_version = session.app_version;
            int version = session.version;
            string app_id = session.app_id;
            bool is_diff = session.is_diff;
            string content_type = session.content_type;

            string postData = "";
            postData += "total_frames=" + total_frames + "&";
            postData += "fps=" + fps + "&";
            postData += "width=" + width + "&";
            postData += "height=" + height + "&";
            postData += "is_from_retina=" + (is_from_retina ? "true" : "false") + "&";
            postData += "app_version=" + app_version + "&";
            postData += "version=" + version + "&";
            // is_diff is appended with .NET bool formatting, "True" or "False", unlike the
            // lowercase is_from_retina value.
            postData += "is_diff=" + is_diff + "&";
            postData += "content_type=" + content_type + "&";

            // Only placeit mode adds the escaped callback, encode and quality fields; the other
            // values are appended without escaping.
            if(AppData.appMode == "placeit") {
                postData += "callback=" + Uri.EscapeDataString(AppData.callbackUrl) + "&";
                postData += "encode=" + Uri.EscapeDataString(AppData.encode) + "&";
                postData += "quality=" + Uri.EscapeDataString(AppData.quality) + "&";
            }

            postData += "app_id=" + app_id;

            Byte[] byteArray = System.Text.Encoding.ASCII.GetBytes(postData);
            Console.WriteLine("Req: {0}", postData);
            // Cleared before the request is sent, so the count is dropped even if the finish
            // request fails.
            AppData.metadata = 0;

            try
            {
                HttpWebRequest request2 = (HttpWebRequest)WebRequest.Create(finalUrl);

                request2.ContentType = "application/x-www-form-urlencoded";
                request2.Method = "POST";
                request2.ContentLength = byteArray.Length;
                using (var writer2 = new System.IO.StreamWriter(request2.GetRequestStream())) {
                    writer2.Write(postData, 0, byteArray.Length);
                    writer2.Flush();
                    writer2.Close();

                    // On success the raw response is stored in AppData.session and polling starts
                    // before the response is returned.
                    HttpWebResponse response = (HttpWebResponse)request2.GetResponse();
                    using (var streamReader = new System.IO.StreamReader(response.GetResponseStream())) {
                        string data = streamReader.ReadToEnd();
                        Console.WriteLine("Res: {0}", data);
                        AppData.session = data;
                        startPingSequence();
                        return data;

                    }
                }
            }
            catch (WebException webEx)
            {
                Console.WriteLine("finalize [WebException]: {0}", webEx.Message);
                // Any WebException from the finish request falls back to polling the recording's
                // status on the main host.
                return checkForStatus();
            }
        }

        public string checkForStatus()
        {
            Console.WriteLine("checkForStatus");
            String appUrl = "http://" + AppData.recorditUrl + "/api/" + session.id;
            try
            {
                HttpWebRequest request2 = (HttpWebRequest)WebRequest.Create(appUrl);
                HttpWebResponse response = (HttpWebResponse)request2.GetResponse();
                var streamReader = new System.IO.StreamReader(response.GetResponseStream());
                string data = streamReader.ReadToEnd();
                response.Close();
                Console.WriteLine("Res: {0}", data);
                AppData.session = data;
                startPingSequence();
                return data;
            }
            catch (WebException webEx)
            {
                Console.WriteLine("checkForStatus [WebException]: {0}", webEx.Message);


                Console.WriteLine("ex {0} {1}", webEx.ToString(), retryToken);

                // Each failed attempt recurses at once, with no delay; with retries at 5, the
                // fifth failure counted across all calls ends the upload session and returns
                // "error".
                retryToken++;

                if (retries == retryToken)
                {
                    AppData.error = "error_api_unavailable";
                    uploadController.terminateSession();
                    Console.WriteLine("Finalize Fail Session terminated!");
                    return "error";
                }
                else
                {
                    Console.WriteLine("Finalize retry");
                    return checkForStatus();
                }
            }
        }

        public void startPingSequence()
        {
            if (notPingingYet)
            {
                notPingingYet = false;
                tmr.Interval = 5000;
                // Attached only once because of the guard, so each tick calls pingFinalUrl a
                // single time.
                tmr.Elapsed += (this.pingFinalUrl);
                tmr.Start();
            }
        }

        public void pingFinalUrl(Object source, System.Timers.ElapsedEventArgs e)
        {
            Console.WriteLine("Ping...");
            String appUrl = "http://" + AppData.recorditUrl + "/api/" + session.id;

            try
            {
                HttpWebRequest request2 = (HttpWebRequest)WebRequest.Create(appUrl);
                HttpWebResponse response = (HttpWebResponse)request2.GetResponse();
                var streamReader = new System.IO.StreamReader(response.GetResponseStream());
                string data = streamReader.ReadToEnd();
                response.Close();
                Console.WriteLine("Res: {0}", data);

                var serializer = new JavaScriptSerializer();
                Dictionary<string, string> statusHash = serializer.Deserialize<Dictionary<string, string>>(data);

                if (statusHash != null && statusHash["status"] != null && statusHash["status"] == "ready")
                {
                    Console.WriteLine("Status Ready!!!");
                    // On ready, this ends the upload session, stops polling and starts tmr2, whose
                    // handler fires once after 2 seconds.
                    uploadController.terminateSession();

                    tmr.Stop();
                    tmr2.Interval = pingStatusCheckInterval;
                    tmr2.Elapsed += (this.WaitToSend);
                    tmr2.Start();
                }
                else
                {
                    // The check runs before the increment, so the wait is abandoned on the 62nd
                    // non-ready response, about 62 × 5 s = 310 s after polling starts; the counter
                    // keeps rising even after the timers stop.
                    if (pingStatus > pingStatusRetries)
                    {
                        Console.WriteLine("Video wasn't ready for a long time");
                        uploadController.terminateSession();
                        
                        AppData.error = "error_api_unavailable";
                        

                        tmr2.Stop();
                        tmr.Stop();
                    }
                    pingStatus++;
                }
            }
            catch (WebException webEx)
            {
                Console.WriteLine("pingFinalUrl web exception[url: {1}]: {0}", webEx.Message, appUrl);

                // Likewise, the 7th failed request (counter 6 > 5) gives up; network failures and
                // non-ready responses use separate counters.
                if (pingRetryToken > pingRetries)
                {
                    Console.WriteLine("Ping for final url timeout: {0}", webEx.Message);
                    AppData.error = "error_api_unavailable";
                    uploadController.terminateSession();

                    tmr2.Stop();
                    tmr.Stop();
                }

                pingRetryToken++;
            }

        }

        private void WaitToSend(System.Object sender, EventArgs e)
        {
            // Stopping the timer first makes this a one-shot handler; AppData.response becomes
            // "ok" two seconds after the ready status was seen.
            tmr2.Stop();
            AppData.response = "ok";
        }


    }
}
