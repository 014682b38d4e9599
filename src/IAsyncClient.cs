/*
 * Callback shapes for a socket client's connect, receive, submit and error events, and the single
 * call a client offers to change its status.
 */
using System;

namespace RecordIt
{
    public delegate void ConnectedHandler(IAsyncClient client);
    public delegate void ClientMessageReceivedHandler(IAsyncClient client, string msg, int frameIndex);
    public delegate void ClientMessageSubmittedHandler(IAsyncClient client);
    public delegate void ClientMessageTransferErrorHandler(string msg, int socketIndex);
    public delegate void ClientMessageConnectionErrorHandler(string msg, int socketIndex);

    public interface IAsyncClient
    {
        void setStatusTo(String sentStatus);
    }
}
