/*
 * Keeps a single running copy by passing messages over a local inbound named pipe. The copy that
 * is already running calls ListenForMessages. Each connection gives one read of up to 2048 bytes,
 * which is decoded as UTF-8 and raised through PipeMessage. The server is then closed and a new
 * one is opened. A second launch calls SendMessage, which connects within one second, writes its
 * arguments asynchronously and exits the application once the write completes.
 */
using System;
using System.Text;
using System.IO.Pipes;
using System.Security.Principal;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace RecordIt
{
	internal class PipesController
	{
		public delegate void DelegateMessage(string Reply);
		public event DelegateMessage PipeMessage;
		/// <summary>
		/// Tags every log line so lines from different copies can be told apart.
		/// </summary>
		string randomAppName = new Uuid().id;
		string pipeName = "recordit";
		
		
		//startServer Pipes
		public void ListenForMessages()
		{
			try
			{
				EventLogger.Log(String.Format("{0}: Listening for clients",randomAppName));
				// Only one server instance may exist at a time. Creating it while another instance
				// is open throws, and the error is logged below.
				NamedPipeServerStream NamedPipeServer = new NamedPipeServerStream(pipeName, PipeDirection.In, 1, PipeTransmissionMode.Byte, PipeOptions.Asynchronous);
				NamedPipeServer.BeginWaitForConnection(new AsyncCallback(WaitForConnectionCallBack), NamedPipeServer);
			}
			catch (Exception ex)
			{
				EventLogger.Log(String.Format("{0}: Error ListenForMessages: {1}",randomAppName,ex.Message));
			}
		}
		private void WaitForConnectionCallBack(IAsyncResult iar)
		{
			try
			{
				// Get the pipe
				NamedPipeServerStream NamedPipeServer = (NamedPipeServerStream)iar.AsyncState;
				// End waiting for the connection
				NamedPipeServer.EndWaitForConnection(iar);

				// Read data and prevent more data from being read
				byte[] buffer = new byte[2048];
				// A single read, so no more than 2048 bytes of a message are ever decoded.
				int lenght = NamedPipeServer.Read(buffer, 0, 2048);
				Console.WriteLine("lenght --- " + lenght);
				Console.WriteLine("2");
				
				// Decodes exactly the bytes read.
				string result = System.Text.Encoding.UTF8.GetString(buffer, 0, lenght);
				Console.WriteLine("3");
				// A client that closes without writing gives 0 bytes and raises no event.
				if (lenght > 0 )
				{
					PipeMessage(result);
				}
				EventLogger.Log(String.Format("{0}: Message Received: {1}",randomAppName,result));

				Console.WriteLine("4");
				// Kill original sever and create new wait server
				NamedPipeServer.Close();
				NamedPipeServer = null;
				// The old instance must be closed before this call, because the instance limit is
				// one.
				ListenForMessages();
			}
			catch (Exception ex)
			{
				// After any failure in this method, including one thrown by a PipeMessage handler,
				// the pipe is closed and listening restarts.
				EventLogger.Log(String.Format("{0}: Error WaitForConnectionCallBack: {1}",randomAppName,ex.Message));
				((NamedPipeServerStream)iar.AsyncState).Close();
				ListenForMessages();
			}
		}

		//CLIENT PIPE
		public void SendMessage(string args)
		{
			try
			{
				ButtonsForm form = new ButtonsForm();
				Console.WriteLine("dummy form pipe");
				// The form is placed off-screen, then shown and disposed at once, before any pipe
				// work starts.
				form.Left = -10000;
				form.Top = -10000;
				form.Show();
				form.Dispose();
				// Initialize Namedpipe
				NamedPipeClientStream pipeClient = new NamedPipeClientStream(".", pipeName, PipeDirection.Out, PipeOptions.Asynchronous);
				// Connect to the server
				pipeClient.Connect(1000);
				Console.WriteLine("[Client] Pipe connection established");
				byte[] ba = Encoding.UTF8.GetBytes(args); 
				// Write to the stream
				pipeClient.BeginWrite(ba,0,ba.Length,new AsyncCallback(AsyncSend),pipeClient);
			}
			catch (TimeoutException ex)
			{
				EventLogger.Log(String.Format("{0}: Error SendMessage: {1}",randomAppName,ex.Message));
			}
		}

		/// <summary>
		/// Runs when the write completes. It releases the pipe and only then ends this copy, so the
		/// process doesn't exit before the message is written.
		/// </summary>
		private void AsyncSend(IAsyncResult iar)
		{
			try {
				NamedPipeClientStream pipeClient = (NamedPipeClientStream)iar.AsyncState;
				// End the write
				pipeClient.EndWrite(iar);
				pipeClient.Flush();
				pipeClient.Close();
				pipeClient.Dispose();
				EventLogger.Log(String.Format("{0}: Message Sent",randomAppName));
				Application.Exit();
	        } catch (Exception ex) {
	        	EventLogger.Log(String.Format("{0}: Error AsyncSend: {1}",randomAppName,ex.Message));
	        }
		}
	}
}
