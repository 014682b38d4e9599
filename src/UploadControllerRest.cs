/*
 * Uploads captured frames one at a time to a shard server as multipart HTTP POSTs. A WinForms
 * timer polls the shared FrameList every 100 ms in checkSend. When a frame is queued and no upload
 * is in flight, it starts a background thread running tryToUploadNextFrame, which picks a frame
 * and passes it to HttpUploadFile. The canSend flag keeps uploads one at a time: it is cleared
 * before a thread starts, and set again only by frameTransferComplete on success or by the failure
 * paths. Those failure paths also set isRetry, so the same frameToSend is sent again on the next
 * tick.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Net;

using System.Windows.Forms;
using System.Threading;


namespace RecordIt
{
    class UploadControllerRest
    {
        public FrameList frameList;
        /// <summary>
        /// Counts frames queued through pushFrame, not frames confirmed by the server;
        /// AppData.imagesSentTotal counts confirmed ones.
        /// </summary>
        public int sentFrames = 0;
        public int retries = 0;
        public bool finished = false;
        public bool isRetry = false;
        SessionManager sessionManager;
        public bool framesLeft;
        /// <summary>
        /// Shared between the upload thread and later ticks; after a failure it still holds the
        /// frame to resend.
        /// </summary>
        public Frame frameToSend;
        /// <summary>
        /// Local latch so AppData.canFinalize is set only on the first successful transfer.
        /// </summary>
        bool canFinalize = false;
        public Stream rs;
        /// <summary>
        /// Gate between timer ticks and the upload thread; while it is false, checkSend starts no
        /// new thread.
        /// </summary>
        public bool canSend = true;
        string recorditShardIp = "";
        System.Windows.Forms.Timer sendTimer = new System.Windows.Forms.Timer();

        public string[] paramsIndex = new string[5];
        public string[] paramsContent = new string[5];


        public UploadControllerRest(SessionManager sessionManager, FrameList frameList, string Ip)
        {
            this.sessionManager = sessionManager;
            this.frameList = frameList;
            this.recorditShardIp = Ip;

            sendTimer.Interval = 100;
            sendTimer.Tick += new EventHandler(checkSend);
            sendTimer.Start();
        }

        private void checkSend(object sender, EventArgs e)
        {
            Console.WriteLine(">>>> is rest: " + AppData.restFallback);
            // With restFallback set, any queued frame counts; otherwise only the REST-specific
            // check is used.
            if (AppData.restFallback)
                framesLeft = frameList.stillHaveQueuedFramesLeftAny();
            else
                framesLeft = frameList.stillHaveQueuedFramesLeftRest();
            Console.WriteLine(">>>> checkSend out, framesleft: {0}, framelistcount: {1}, canSend: {2}", framesLeft, frameList.frames.Count, canSend);
            if (framesLeft == true && canSend == true)
            {
                Console.WriteLine(">>>> checkSend in");
                Thread newThread = new Thread(new ThreadStart(tryToUploadNextFrame));
                newThread.Name = "threadRest";
                // Cleared before Start so the next tick, 100 ms later, cannot launch a second
                // upload while this one runs.
                canSend = false;
                newThread.Start();
            }

            // Polling stops only once the queue is drained and the app state is "processing"; in
            // "placeit" mode the timer keeps running.
            if (!framesLeft && AppData.appState == "processing" && AppData.appMode != "placeit")
            {
                sendTimer.Stop();
            }

            Console.WriteLine(">>>> checkSend end");

        }

        public void stopTimer()
        {
            sendTimer.Stop();
        }

        public void pushFrame(byte[] binaryImageData)
        {
            // Queues the frame with the "rest" tag; the counter rises on queueing, before any
            // upload succeeds.
            frameList.addFrame(binaryImageData, "rest");
            this.sentFrames++;
        }



        public void tryToUploadNextFrame()
        {
            canSend = false;
            // On a retry the frame from the failed attempt stays in frameToSend and the flag is
            // consumed here, so a new frame is fetched only after a success.
            if (!isRetry)
            {
                if (AppData.restFallback)
                    frameToSend = frameList.getNextAny();
                else
                    frameToSend = frameList.getNextRest();
            }
            else
                isRetry = false;

            if (frameToSend != null)
            {
                Console.WriteLine("+++ Frame not null");
                frameToSend.setStatusTo("waiting");
                Dictionary<string, string> postParameters = new Dictionary<string, string>();
                // The server index is one-based: a frame with index 0 is posted as "1".
                postParameters.Add("index", (frameToSend.index + 1).ToString());
                postParameters.Add("contentLength", frameToSend.contentLength.ToString());
                postParameters.Add("isDiff", "true");
                postParameters.Add("sessionID", frameToSend.sessionId);
                postParameters.Add("version", "2");
                postParameters.Add("contentType", "image/png");
                postParameters.Add("fps", "4");
                // Only "placeit" mode adds the callback, encode and quality fields to the form.
                if (AppData.appMode == "placeit")
                {
                    postParameters.Add("callback", AppData.callbackUrl);
                    postParameters.Add("encode", AppData.encode);
                    postParameters.Add("quality", AppData.quality);
                }

                HttpUploadFile("http://" + recorditShardIp + "/api/" + AppData.sessionId + "/screenshots", frameToSend.imageBinaryData, "file", "image/png", postParameters);
            }
            else
            {
                Console.WriteLine("+++ Frame IS null");
            }

        }

        public void frameTransferComplete()
        {
            AppData.imagesSentTotal++;
            Console.WriteLine("Frame rest[{0}] OK", frameToSend.index + 1);
            if (frameList != null)
            {
                // Removal uses the zero-based index, while the log line and the server use index +
                // 1.
                frameList.removeFrameAtIndex(frameToSend.index);
                if (canFinalize == false)
                {
                    AppData.canFinalize = true;
                    canFinalize = true;
                }
            }

            Console.WriteLine("+++can Send true");
            // Reopening the gate lets the next timer tick start the following upload.
            canSend = true;
        }



        public void HttpUploadFile(string url, byte[] file, string paramName, string contentType, Dictionary<string, string> nvc)
        {
            Console.WriteLine("+++ HttpUploadfile: {0}", nvc["index"]);
            // The boundary is built from the current tick count in hex, which makes it unlikely to
            // appear inside the PNG bytes.
            string boundary = "---------------------------" + DateTime.Now.Ticks.ToString("x");
            byte[] boundarybytes = System.Text.Encoding.ASCII.GetBytes("\r\n--" + boundary + "\r\n");
            // The very first boundary has no leading CRLF; every later one uses boundarybytes,
            // whose leading CRLF also ends the previous part's value.
            byte[] beginBoundary = System.Text.Encoding.ASCII.GetBytes("--" + boundary + "\r\n");

            HttpWebRequest wr = (HttpWebRequest)WebRequest.Create(url);
            wr.Method = "POST";
            wr.KeepAlive = true;
            wr.Credentials = System.Net.CredentialCache.DefaultCredentials;
            wr.ContentType = "multipart/form-data; boundary=" + boundary;

            try
            {
                rs = wr.GetRequestStream();

                bool firstLoop = true;
                string formdataTemplate = "Content-Disposition: form-data; name=\"{0}\"\r\n\r\n{1}";
                // Each form field becomes a part with only a Content-Disposition header followed
                // by its value.
                foreach (string key in nvc.Keys)
                {
                    if (firstLoop)
                    {
                        rs.Write(beginBoundary, 0, beginBoundary.Length);
                        firstLoop = false;
                    }
                    else
                        rs.Write(boundarybytes, 0, boundarybytes.Length);

                    string formitem = string.Format(formdataTemplate, key, nvc[key]);
                    byte[] formitembytes = System.Text.Encoding.UTF8.GetBytes(formitem);
                    rs.Write(formitembytes, 0, formitembytes.Length);
                }
                // Separates the last field from the file part that follows.
                rs.Write(boundarybytes, 0, boundarybytes.Length);

                string headerTemplate = "Content-Disposition: form-data; name=\"{0}\"; filename=\"{1}\"\r\nContent-Type: {2}\r\n\r\n";
                // The filename sent is always "pngData", whatever the frame.
                string header = string.Format(headerTemplate, paramName, "pngData", contentType);

                byte[] headerbytes = System.Text.Encoding.UTF8.GetBytes(header);
                rs.Write(headerbytes, 0, headerbytes.Length);

                rs.Write(file, 0, file.Length);

                // The boundary followed by "--" closes the multipart body.
                byte[] trailer = System.Text.Encoding.ASCII.GetBytes("\r\n--" + boundary + "--\r\n");
                rs.Write(trailer, 0, trailer.Length);
                rs.Close();
            }
            catch (Exception ex)
            {
                Console.WriteLine("+++ httpupload ex:" + ex);
                // A failure while writing aborts the request and counts an attempt in the frame's
                // restRetries; reaching 5 sets AppData.error, and isRetry still makes the next
                // tick resend the same frame.
                wr.Abort();
                frameToSend.restRetries++;
                if (frameToSend.restRetries >= 5)
                    AppData.error = "error_retry_limit";
                isRetry = true;
                canSend = true;
                return;
            }

            WebResponse wresp = null;
            try
            {
                // The response is requested only after the body stream is closed; an HTTP error
                // status thrown by GetResponse takes the same retry path as a network failure.
                wresp = wr.GetResponse();
                Stream s2 = wresp.GetResponseStream();
                StreamReader sr = new StreamReader(s2);
                Console.WriteLine("+++ Success {0}", sr.ReadToEnd());
                wresp.Close();
                wresp = null;
                // Runs on the upload thread, so frameList and AppData are updated from outside the
                // UI thread.
                frameTransferComplete();
            }
            catch (Exception ex)
            {
                Console.WriteLine("+++ Fail try: " + ex);
                if (wresp != null)
                {
                    wresp.Close();
                    wresp = null;
                }
                frameToSend.restRetries++;
                if (frameToSend.restRetries >= 5)
                    AppData.error = "error_retry_limit";
                isRetry = true;
                canSend = true;
            }
            finally
            {
                wr = null;
            }
        }

    }
}
