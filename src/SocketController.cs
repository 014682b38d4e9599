/*
 * Keeps a fixed pool of ten asynchronous socket clients connected to one server address and hands
 * each frame to a free one. UploadController calls CanSend and SendStream, and the client events
 * come back here. A reply marks its socket free and reports completion; a transfer error rebuilds
 * the socket and reports its frame. A connection error either rebuilds the socket or, once the
 * error limit is reached, notifies UploadController and closes every socket. socketFrameRelations
 * is the shared link between a socket index and the frame it carries.
 */
using System;
using System.IO;
using System.Collections.Generic;

// Each client connects to a port. It keeps its own client.index.
// Since clients are async, we never know when a client will be ready to process the next frame.
// We need the socketIndex sent as well so that we know which frame is being completed or errored.
// Each client has a 1:1 relationship with the frame that it's sending.
// Frame -> client -> socketIndex -> socketFrameRelations[socketIndex] - validate 

namespace RecordIt
{
    class SocketController
    {
        private List<AsyncClient> clients = new List<AsyncClient>();
        /// <summary>
        /// Slot i holds the index of the last frame sent on client i. This lets a failure that
        /// reports only a socket index be mapped back to its frame.
        /// </summary>
        private int[] socketFrameRelations;
        private UploadController uploadControllerInstance;
        private int numberOfSockets = 10;
        private int connectionsErrorCounter = 0;
        /// <summary>
        /// With a limit of 1, the first connection error ends the socket path. The counter is only
        /// ever incremented.
        /// </summary>
        private int connectionsErrorsLimit = 1;
        /// <summary>
        /// One-shot flag: only the first received reply sets AppData.canFinalize.
        /// </summary>
        private bool setFinalize = true;
        public bool connectionActive;
        private string Ip;
        public bool connectionsClosed;

        public SocketController(UploadController uploadControllerDelegate, string Ip)
        {
            this.Ip = Ip;
            socketFrameRelations = new int[numberOfSockets];
            uploadControllerInstance = uploadControllerDelegate;
            for(int index=0; index<numberOfSockets; index++)
            {
                // Adds the slot first so createClientAtIndex can assign clients[index]; indexing
                // past the end of the list would throw.
                clients.Add(null);
                createClientAtIndex(index);
            }
        }

        private void createClientAtIndex(int socketIndex)
        {
            Console.WriteLine("Creating new client on index {0}", socketIndex);
            AsyncClient client = new AsyncClient();
            client.index = socketIndex;
            client.Connected += SocketConnected;
            client.MessageReceived += MessageReceived;
            client.SocketTransferFailed += TransferError;
            client.SocketConnectionFailed += ConnectionError;
            clients[socketIndex] = client;
            client.StartClient(Ip);
        }

        public void MessageReceived(IAsyncClient sender, string msg, int frameIndex)
        {
            // The client is marked free before completion is reported, so the
            // frameTransferComplete call can pick this same client for the next frame.
            sender.setStatusTo("free");
            uploadControllerInstance.frameTransferComplete(msg, frameIndex);
            if(setFinalize)
            {
                setFinalize = false;
                Console.WriteLine("Now finalize!");
                AppData.canFinalize = true;
            }
        }

        public void SocketConnected(IAsyncClient sender)
        {
            // Only the first client to connect reports success; later connections change nothing.
            if(!this.connectionActive)
            {
                this.connectionActive = true;
                this.uploadControllerInstance.ConnectionSuccess();
            }
        }

        public void TransferError(string msg, int socketIndex)
        {
            Console.WriteLine("TransferError on socket {0} for frame {1}. DESTROY!", socketIndex, socketFrameRelations[socketIndex]);
            if(!AppData.restFallback)
            {
                // The failed client is replaced by a fresh one at the same index before its frame
                // is reported, so the pool keeps all ten slots.
                clients[socketIndex].Dispose();
                clients[socketIndex] = null;
                createClientAtIndex(socketIndex);
                // Reports the frame recorded for this socket, so UploadController can re-queue it
                // or mark it failed.
                uploadControllerInstance.frameTransferError(msg, socketFrameRelations[socketIndex]);
            }
        }

        public void ConnectionError(string msg, int socketIndex)
        {
            Console.WriteLine("Socket[{0}] r[{1}]: {2}, {3}, {4}", socketIndex, connectionsErrorCounter, msg, connectionsErrorsLimit, connectionsErrorCounter == connectionsErrorsLimit);
            if(!AppData.restFallback)
            {
                connectionsErrorCounter++;
                // Reaching the limit reports the error, and that sets AppData.restFallback and
                // closes all sockets. Later errors then skip this whole block.
                if(connectionsErrorCounter == connectionsErrorsLimit)
                {
                    Console.WriteLine("Calling error!");
                    this.connectionActive = false;
                    this.uploadControllerInstance.ConnectionError(msg);
                    Console.WriteLine("SocketController: close connections");
                    closeConnections();
                    return;
                }
                // The slot may already be empty, so the client is disposed only when present
                // before a replacement is created.
                if(clients[socketIndex] != null)
                {
                    clients[socketIndex].Dispose();
                    clients[socketIndex] = null;
                }
                createClientAtIndex(socketIndex);
            }
        }

        public bool CanSend()
        {
            List<AsyncClient> freeClients = clients.FindAll(currentClient => {
                // A client counts as free only if it exists, is connected and has the status
                // "free".
                return currentClient != null && currentClient.IsConnected() && currentClient.status == "free";
            });
            return freeClients.Count > 0;
        }

        public bool SendStream(MemoryStream binaryFrameData, int frameIndex)
        {
            // Picks the lowest-index free client, so low slots are reused first.
            AsyncClient freeClient = clients.Find(currentClient => {
                return currentClient != null && currentClient.IsConnected() && currentClient.status == "free";
            });
            if(freeClient != null)
            {
                freeClient.setStatusTo("sending");
                // Recorded before sending, so an error raised during Send can find this frame.
                socketFrameRelations[freeClient.index] = frameIndex;
                Console.WriteLine("Sending frame {1} on the socket {0}", freeClient.index, frameIndex);
                freeClient.Send(binaryFrameData.ToArray(), frameIndex);
                // Starts waiting for the server reply, which arrives through MessageReceived.
                freeClient.Receive();
                return true;
            }
            return false;
        }

        public void closeConnections()
        {
            // The guard means repeated calls, for example from ConnectionError and then
            // terminateSession, dispose the clients only once.
            if(!connectionsClosed)
            {
                int i = 0;

                Console.WriteLine("SocketController: closeConnections()");
                clients.ForEach(delegate (AsyncClient currentClient)
                {
                    if(currentClient != null)
                    {
                        currentClient.Dispose();
                        currentClient = null;
                        Console.WriteLine("Socket[{0}]: closed", i);
                    }
                    i++;
                });
                connectionsClosed = true;
            }
        }

    }
}
