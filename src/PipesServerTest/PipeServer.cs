/*
 * A stand-alone test server that uses the same pattern as the main pipe listener. It opens an
 * inbound named pipe, raises PipeMessage with each message received, then closes and recreates the
 * pipe so it waits again. The pipe name is kept in _pipeName so that recreating it doesn't depend
 * on the caller.
 */
using System;
using System.IO.Pipes;
using System.Security.Principal;

namespace PipesServerTest
{
    internal class PipeServer
    {
        public delegate void DelegateMessage(string Reply);
        public event DelegateMessage PipeMessage;

        private string _pipeName;

        public void Listen(string PipeName)
        {
            try
            {
                // Set to class level var so we can re-use in the async callback method
                _pipeName = PipeName;
                // Create the new async pipe 
                NamedPipeServerStream pipeServer = new NamedPipeServerStream(PipeName, PipeDirection.In, 1, PipeTransmissionMode.Byte, PipeOptions.Asynchronous);
                // Wait for a connection
                pipeServer.BeginWaitForConnection(new AsyncCallback(WaitForConnectionCallBack), pipeServer);
            }
            catch (Exception)
            {
            }
        }

        private void WaitForConnectionCallBack(IAsyncResult iar)
        {
            try
            {
                // Get the pipe
                NamedPipeServerStream pipeServer = (NamedPipeServerStream)iar.AsyncState;
                // End waiting for the connection
                pipeServer.EndWaitForConnection(iar);

                // Read data and prevent more data from being read
                byte[] buffer = new byte[255];
                // A single read, so a message is cut off after 255 bytes.
                int length = pipeServer.Read(buffer, 0, 255);

                // Decodes only the bytes read, so a two-byte message "go" comes through as "go".
                string result = System.Text.Encoding.UTF8.GetString(buffer, 0, length);
                PipeMessage(result);

                // Kill original sever and create new wait server
                pipeServer.Close();
                pipeServer = null;
                // The new instance is created only after the old one is closed, because the
                // instance limit is one.
                pipeServer = new NamedPipeServerStream(_pipeName, PipeDirection.In, 1, PipeTransmissionMode.Byte, PipeOptions.Asynchronous);

                // Recursively wait for the connection again and again....
                pipeServer.BeginWaitForConnection(new AsyncCallback(WaitForConnectionCallBack), pipeServer);
            }
            catch
            {
                // Whatever failed, including a missing or throwing PipeMessage handler, this
                // connection's pipe is closed and a new one waits, as after a message.
                ((NamedPipeServerStream)iar.AsyncState).Close();
                Listen(_pipeName);
            }
        }
    }
}
