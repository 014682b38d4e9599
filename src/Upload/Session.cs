/*
 * One recording's upload, joined to the existing upload code. Run starts a SessionManager for the
 * recording's data (balancer, then frames over the sockets with the REST fallback); Enqueue hands
 * each captured frame's JPEG on to it, from the capture threads; FinalizeSession waits until the
 * frames are sent, keeping the menu's progress, then finishes the recording, after which the
 * SessionManager pings its status and reports "ok" or an error through AppData.
 */
using System;
using System.Globalization;
using System.Threading;

namespace RecordIt.Upload
{
    class Session : IDisposable
    {
        public string sessionId;
        public int fps;
        public int width;
        public int height;
        public string is_from_retina;
        public string app_version;
        public string version;
        public string app_id;
        public int is_diff;
        public string content_type;
        public string callback;
        public string encode;
        public string quality;

        private SessionManager manager;
        private readonly object frameLock = new object();
        private int finalized = 0;
        private volatile bool disposed = false;

        public void Run()
        {
            RecordIt.Session data = new RecordIt.Session();
            data.id = sessionId;
            data.fps = fps;
            data.width = width;
            data.height = height;
            data.is_from_retina = is_from_retina == "true";
            data.app_version = app_version;
            data.version = (int)double.Parse(version, CultureInfo.InvariantCulture);
            data.app_id = app_id;
            data.is_diff = is_diff != 0;
            data.content_type = content_type;

            manager = new SessionManager(data);
        }

        /// <summary>
        /// False when the balancer gave no shard: then SessionManager has set AppData.error and there
        /// is nothing to upload to.
        /// </summary>
        private bool Started
        {
            get { return manager != null && manager.uploadController != null; }
        }

        public void Enqueue(Frame frame)
        {
            lock (frameLock)
            {
                if (!Started || disposed)
                    return;
                AppData.imagesCapturedTotal++;
                manager.pushFrame(frame.imageBinaryData);
            }
        }

        public void FinalizeSession(int frames)
        {
            // Two capture ticks may both find the capture stopped; the recording is finished once.
            if (!Started || Interlocked.Exchange(ref finalized, 1) == 1)
                return;

            while (!disposed && string.IsNullOrEmpty(AppData.error) && AppData.imagesSentTotal < frames)
            {
                if (AppData.imagesCapturedTotal > 0)
                    AppData.progress = manager.frameList.getCompletedPercentage();
                Thread.Sleep(100);
            }

            if (!disposed && string.IsNullOrEmpty(AppData.error))
            {
                AppData.progress = 100;
                manager.finalize();
            }
        }

        public void Dispose()
        {
            disposed = true;
            if (Started)
            {
                manager.uploadControllerRest.stopTimer();
                manager.uploadController.terminateSession();
            }
        }
    }
}
