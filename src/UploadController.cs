/*
 * Feeds captured frames from a FrameList to the socket pool it creates. Each frame's status moves
 * from queued through waiting and sending, then it is removed or marked failed. SocketController
 * calls back on success, errors and connection state. A frame that fails more than twice, or a
 * connection error, sets AppData.restFallback, and after that socket retries stop.
 */
using System;
using System.Windows.Forms;

namespace RecordIt
{
    class UploadController
    {
        public FrameList frameList;
        public SocketController socketController;
        public int connectionRetriesMax = 12;
        public int sentFrames = 0;
        public int connectionRetries = 0;
        public bool testingConnection = false;
        public bool finished = false;

        private int retryLimit = 2;
        private SessionManager sessionManager;
        private string ip;

        public UploadController(SessionManager sessionManager, FrameList frameList, string Ip)
        {
            this.sessionManager = sessionManager;
            this.frameList = frameList;
            this.ip = Ip;
            // Replaces the field default of 12: "placeit" mode allows 3 connection retries and any
            // other mode allows 1.
            if(AppData.appMode == "placeit")
            {
                connectionRetriesMax = 3;
            } else
            {
                connectionRetriesMax = 1;
            }
            // Created last and given this instance for callbacks; its sockets begin connecting
            // right away.
            socketController = new SocketController(this, Ip);
        }

        public void pushFrame(byte[] binaryImageData)
        {
            // Without an active connection the frame is logged and dropped, not queued.
            if(socketController.connectionActive)
            {
                frameList.addFrame(binaryImageData, "socket");
                tryToUploadNextFrame();
                return;
            }
            Console.WriteLine("Error: No active connection");
        }

        public void tryToUploadNextFrame()
        {
            Console.WriteLine("************************* " + socketController.CanSend());
            if (socketController.CanSend())
            {
                Frame nextFrame = frameList.getNext();
                if(nextFrame != null)
                {
                    // If no client is free by the time SendStream runs, the frame goes back to
                    // queued for a later attempt.
                    nextFrame.setStatusTo("waiting");
                    if (socketController.SendStream(nextFrame.frameBinaryData, nextFrame.index))
                    {
                        nextFrame.setStatusTo("sending");
                        return;
                    }
                    nextFrame.setStatusTo("queued");
                }
            }
        }

        public void frameTransferComplete(string msg, int frameIndex)
        {
            // A null or empty reply counts as a failed transfer and goes through the retry path.
            if (msg == null || msg == "")
            {
                frameTransferError("message empty", frameIndex);
                return;
            }
            AppData.imagesSentTotal++;
            Console.WriteLine("Frame[{0}] OK, msg {1}", frameIndex, msg);
            // Each completed frame is removed, and the next queued one is tried unless the REST
            // fallback has taken over.
            frameList.removeFrameAtIndex(frameIndex);
            if (!AppData.restFallback)
            {
                tryToUploadNextFrame();
            }
        }

        public void frameTransferError(string msg, int frameIndex)
        {
            Console.WriteLine("Frame[{0}] ERROR: {1}", frameIndex, msg);
            if (!AppData.restFallback)
            {
                Frame failedFrame = frameList.frames[frameIndex];
                Console.WriteLine("Filed frame[{0}]: ", frameIndex);
                Console.WriteLine("{0}", failedFrame);
                failedFrame.setStatusTo("queued");
                // With retryLimit 2, the third failure makes socketRetries 3. That marks the frame
                // failed and switches to the REST fallback.
                failedFrame.socketRetries++;
                if(failedFrame.socketRetries > retryLimit)
                {
                    failedFrame.setStatusTo("failed");
                    AppData.restFallback = true;
                    return;
                }
                tryToUploadNextFrame();
            }
        }

        public void ConnectionError(string msg)
        {
            AppData.restFallback = true;
            AppData.socketServerStatus = "unavailable";
            Console.WriteLine("ConnectionError {0}", msg);
        }

        public void ConnectionSuccess()
        {
            Console.WriteLine("First socket success - socket server available");
            AppData.socketServerStatus = "available";
        }

        public void terminateSession()
        {
            Console.WriteLine("UploadController: terminate session");
            try
            {
                socketController.closeConnections();
                // Drops the reference after closing the sockets; any exception is logged rather
                // than passed on.
                socketController = null;
            }
            catch
            {
                Console.WriteLine("UploadController: cant terminate session");
            }
        }
    }
}
