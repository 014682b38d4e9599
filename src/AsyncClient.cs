/*
 * Wraps one TCP connection to a server, used to send frame data and read back text replies.
 * StartClient blocks the caller until OnConnectCallback signals the connected event or 50 seconds
 * pass, then raises Connected. After that, Send starts an asynchronous write whose completion
 * raises MessageSubmitted, and Receive starts a chain of reads in ReceiveCallback that raises
 * MessageReceived with the text collected. The frameIndex field links the two paths: Send records
 * it and ReceiveCallback reports it, so a reply is tagged with the frame of the most recent Send.
 * Failures come out as SocketConnectionFailed or SocketTransferFailed, and Dispose closes the
 * socket and the wait handle.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace RecordIt
{
    public sealed class AsyncClient : IAsyncClient, IDisposable
    {
        // Port:
        private static ushort Port = AppData.recorditSocketPort;


        // Sockets:
        private readonly ManualResetEvent connected = new ManualResetEvent(false);
        private Socket listener;
        /// <summary>
        /// Free-form state label read by getStatus: it starts as "connecting", becomes "free" after
        /// a reported connect, becomes "destroyed" after Dispose, or holds whatever is passed to
        /// setStatusTo.
        /// </summary>
        public string status = "connecting";
        /// <summary>
        /// Starts true and only a failure path clears it; StartClient combines it with the wait
        /// result, so a callback failure counts the connect as failed even though the event was
        /// signaled.
        /// </summary>
        private bool connectionSuccessful = true;

        private System.Windows.Forms.Timer socketTimeout = new System.Windows.Forms.Timer();
        private int timeoutInterval = 1000;
        /// <summary>
        /// With timeoutInterval this gives 1000 × 50 = 50,000 ms, used for the send timeout, the
        /// receive timeout and the connect wait.
        /// </summary>
        private int timeoutRetriesLimit = 50;

        /// <summary>
        /// Identifies this client in log lines and in the arguments of the failure events; it is
        /// set from outside.
        /// </summary>
        public int index;
        public int frameIndex;

        // Events:
        public event ConnectedHandler Connected;
        public event ClientMessageReceivedHandler MessageReceived;
        public event ClientMessageSubmittedHandler MessageSubmitted;

        public event ClientMessageTransferErrorHandler SocketTransferFailed;
        public event ClientMessageConnectionErrorHandler SocketConnectionFailed;



        // Connects to the given server address on the configured port:
        public void StartClient(String Ip)
        {

            // IPAddress.Parse runs before the try block, so a malformed address throws
            // FormatException, which the SocketException handler does not catch.
            var IpAddress = IPAddress.Parse(Ip);
            IPEndPoint remoteEP = new IPEndPoint(IpAddress, Port);

            try
            {

                // Create a TCP socket:
                listener = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);


                // Set the reusability of the port (which will always be the port provided!)
                listener.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                listener.SendTimeout = timeoutInterval * timeoutRetriesLimit;
                listener.ReceiveTimeout = timeoutInterval * timeoutRetriesLimit;

                // Asynchronously connect, and wait until the signal is passed through to continue:
                listener.BeginConnect(remoteEP, new AsyncCallback(OnConnectCallback), listener);
                // Blocks the calling thread for up to 50 seconds; WaitOne returns false on
                // timeout, so a connect that never calls back also counts as unsuccessful.
                connectionSuccessful = connected.WaitOne(timeoutInterval * timeoutRetriesLimit) && connectionSuccessful;


                // Invoke a Connected event (kind of a hack, since the connection is done),
                // Have to make sure we only fire the connected event once
                ConnectedHandler temp = Connected;
                // Connected is raised, and status set to "free", only when the connect succeeded
                // and a handler is subscribed; with no subscriber the status stays "connecting".
                if (temp != null && connectionSuccessful)
                {
                    status = "free";
                    temp(this);
                }

            }
            catch (SocketException ex)
            {
                Console.WriteLine("StartClient [SocketException]: {0}", ex.Message);
                String offender = ex.Message;
                ClientMessageConnectionErrorHandler temp = SocketConnectionFailed;
                // The flag is cleared and the event signaled only when a failure handler is
                // subscribed.
                if (temp != null)
                {
                    temp(offender, index);
                    connectionSuccessful = false;
                    connected.Set();
                }
            }
        }

        public bool IsConnected()
        {
            try
            {
                if (listener != null)
                {
                    return listener.Connected;
                }
                else
                {
                    return false;
                }
            }
            catch (ObjectDisposedException ex)
            {
                Console.WriteLine("IsConnected DisposedException[{0}]: {1}", index, ex.Message.ToString());
                return false;
            }
        }


        /// <summary>
        /// Runs on a thread-pool thread when BeginConnect completes.
        /// </summary>
        private void OnConnectCallback(IAsyncResult result)
        {
            Socket client = (Socket)result.AsyncState;
            try
            {
                // This will throw inside the try/catch if connection is closed:
                client.EndConnect(result);
                // Signal to the caller that we've connected:
                connected.Set();
            }
            catch (SocketException ex)
            {
                Console.WriteLine("OnConnectCallback [SocketException]: {0}", ex.Message);
                String offender = ex.Message;
                ClientMessageConnectionErrorHandler temp = SocketConnectionFailed;
                if (temp != null)
                {
                    temp(offender, index);
                    // The flag is cleared before Set so that StartClient, waking on the signal,
                    // already reads false.
                    connectionSuccessful = false;
                    connected.Set();
                }
            }
        }


        /// <summary>
        /// Starts one asynchronous read with a fresh 1024-byte StateObject; replies arrive later
        /// through ReceiveCallback and MessageReceived and are not returned here.
        /// </summary>
        public void Receive()
        {
            try
            {
                // Construct the state object that collects the server's reply:
                StateObject serverState = new StateObject(listener);
                if (serverState.Listener != null && serverState.Listener.Connected)
                {
                    serverState.Listener.BeginReceive(serverState.Buffer, 0, serverState.BufferSize, SocketFlags.None,
                    new AsyncCallback(ReceiveCallback), serverState);
                }
                else
                {
                    Console.WriteLine("!!!!!!!!!!!!!!!!!!!!!Receiven on a disposed socket!!!!!!!!!!!!!!!!!!!!!!");
                }

                // Logged in both branches, including when no read was started.
                Console.WriteLine("Socket {0} Listening", index);
            }
            catch (SocketException e)
            {
                Console.WriteLine("Receive Timeout[{0}]: {1}", index, e.Message.ToString());
                SocketTransferFailed("timeout", index);
            }
        }


        // Receive from server:
        private void ReceiveCallback(IAsyncResult result)
        {
            Console.WriteLine("!!!!!!!!!!!!!!!!! ReceiveCallback");
            try
            {
                // The same state object travels through every chained read, so its text builds up
                // across callbacks until Reset.
                IStateObject state = (IStateObject)result.AsyncState;
                int bytesRead = state.Listener.EndReceive(result);
                if (bytesRead > 0)
                {
                    state.Append(Encoding.UTF8.GetString(state.Buffer, 0, bytesRead));
                }

                // We just trust that a the end of a message invokes a 0 read, not the best way to do this...
                // It seems to work in this application!
                if (bytesRead == state.BufferSize)
                {
                    // A read that fills all 1024 bytes is taken as part of a longer message, so
                    // another read is queued on the same state; for example, reads of 1024, 1024
                    // and 452 bytes are joined, and only the 452-byte read ends the chain.
                    state.Listener.BeginReceive(state.Buffer, 0, state.BufferSize, SocketFlags.None,
                        new AsyncCallback(ReceiveCallback), state);
                }
                else
                {
                    // Invoke an event to display the Server output in the Client:
                    ClientMessageReceivedHandler temp = MessageReceived;
                    Console.WriteLine("ReceiveCallback {0}: {1}", index, state.Text);
                    if (temp != null)
                    {
                        // frameIndex is whatever the latest Send stored, not a value carried with
                        // the reply.
                        temp(this, state.Text, frameIndex);
                    }

                    // Reset the state object, as it was only used to receive the server message:
                    state.Reset();
                }
            }
            catch (SocketException e)
            {
                Console.WriteLine("Socket error: {0}", e.Message);
                String offender = e.Message;
                // Clearing the flag and signaling connected here also releases a StartClient wait
                // that may still be pending.
                connectionSuccessful = false;
                connected.Set();
                SocketTransferFailed(offender, index);

            }
            catch (ObjectDisposedException ex)
            {
                Console.WriteLine("Error disposed socket[{0}]: {1}", index, ex.Message.ToString());
            }
        }


        public void Send(byte[] data, int frameIndex)
        {
            // Stored so that ReceiveCallback can report which frame the next reply belongs to.
            this.frameIndex = frameIndex;
            Console.WriteLine("Sending on soket {0}: frame {1}, data: {2}", index, frameIndex, data.Length);
            try
            {
                // Only queues the write; errors during transmission show up in SendCallback.
                listener.BeginSend(data, 0, data.Length, SocketFlags.None,
                new AsyncCallback(SendCallback), listener);
            }
            catch (SocketException e)
            {
                Console.WriteLine("Send Timeout[{0}]: {1}", index, e.Message.ToString());
                SocketTransferFailed("timeout", index);
            }
        }

        public int getIndex()
        {
            return index;
        }

        public void setStatusTo(String sentStatus)
        {
            status = sentStatus;
        }

        public String getStatus()
        {
            return status;
        }

        private void SendCallback(IAsyncResult result)
        {

            try
            {
                // Connection:
                Socket client = (Socket)result.AsyncState;

                // EndSend throws if the write failed; a SocketException sets status back to "free"
                // and raises SocketTransferFailed instead of MessageSubmitted.
                client.EndSend(result);
            }
            catch (SocketException ex)
            {
                status = "free";
                ClientMessageTransferErrorHandler temp = SocketTransferFailed;
                if (temp != null)
                {
                    temp(ex.Message, index);
                }
                return;
            }
            catch (ObjectDisposedException)
            {
                Console.WriteLine("Disposed can't send {0}", index);
                return;
            }

            // Signal the user that the data send has been submitted to through the socket to the server
            ClientMessageSubmittedHandler temp1 = MessageSubmitted;
            // Raised once the socket reports the send complete, which does not mean the server has
            // processed the data.
            if (temp1 != null)
            {
                temp1(this);
            }
        }

        public void Dispose()
        {
            try
            {
                // A linger option of true with zero seconds makes Close reset the connection at
                // once and discard any unsent data.
                listener.LingerState = new LingerOption(true, 0);
                // Shutdown errors are ignored so that Close still runs on a socket that is already
                // disconnected.
                try { listener.Shutdown(SocketShutdown.Both); } catch (SocketException) { }
                listener.Close();
                listener = null;
                connected.Close();
                status = "destroyed";
            }
            catch
            {
                // Any failure, including a listener that is already null, lands here and leaves
                // status unchanged.
                Console.WriteLine("+ CANT DISPOSE");
            }

        }

    }
}
