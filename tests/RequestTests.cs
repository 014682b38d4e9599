using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Pipes;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace RecordIt.Tests
{
    public class RequestTests : ProgramTest
    {
        /// <summary>
        /// A full request whose text parameters are percent-encoded, so each %20 must come out as a
        /// space in the titles and messages.
        /// </summary>
        public const string Placeit = "recordit://record?mode=placeit&fps=12&callback=http://screencasts.example/cb&encode=mp4&quality=h"
            + "&titleStart=Place%20it&msgStart=Select%20the%20mockup&titleEnd=All%20done&msgEnd=Open%20your%20mockup"
            + "&action=http://screencasts.example/download&browser=chrome&highlight=2&cursor=0";

        [Fact]
        public void OnlyARequestTheServerValidatesChangesTheMode()
        {
            // An unknown mode is refused as a whole: the mode stays empty and none of the other
            // parameters, such as the title, is taken.
            UriProtocolHandler.ValidateRequestString("recordit://record?mode=unknown&fps=12&titleStart=Nope");
            Assert.Equal("", AppData.appMode);
            Assert.NotEqual("Nope", AppData.titleStart);

            // The accepted request is kept verbatim, and each parameter is stored decoded; fps,
            // highlight and cursor become integers.
            UriProtocolHandler.ValidateRequestString(Placeit);
            Assert.Equal(Placeit, AppData.recorditRequestString);
            Assert.Equal("placeit", AppData.appMode);
            Assert.Equal(12, AppData.uriParamsFps);
            Assert.Equal("http://screencasts.example/cb", AppData.callbackUrl);
            Assert.Equal("mp4", AppData.encode);
            Assert.Equal("h", AppData.quality);
            Assert.Equal("Place it", AppData.titleStart);
            Assert.Equal("Select the mockup", AppData.msgStart);
            Assert.Equal("All done", AppData.titleEnd);
            Assert.Equal("Open your mockup", AppData.msgEnd);
            Assert.Equal("http://screencasts.example/download", AppData.actionUrl);
            Assert.Equal("chrome", AppData.browser);
            Assert.Equal(2, AppData.highlight);
            // showCursor is reset to 1 before each test, so 0 here shows the cursor parameter was
            // applied.
            Assert.Equal(0, AppData.showCursor);
        }

        [Fact]
        public void PlaceitCancelReachesTheServerAndARecordingEndsWithTheEndBalloon()
        {
            Ui.Run(() =>
            {
                using (UIController controller = StartedController())
                {
                    // The request shows a balloon whose Cancel and Select buttons are private
                    // fields of the notifications form.
                    UriProtocolHandler.ValidateRequestString(Placeit);
                    Button cancel = (Button)Field(AppData.notifications, "btnCancel");
                    Ui.WaitFor(() => cancel.Visible);
                    Pointer.Click(Pointer.Center(cancel));
                    // Cancel clears the mode at once, and the server has logged the cancelled
                    // request string.
                    Assert.Equal("", AppData.appMode);
                    Assert.Contains(Placeit, File.ReadAllText(Servers.Data("cancels.log")));

                    Button select = (Button)Field(AppData.notifications, "btnSelect");
                    // Waits until the earlier Select button is hidden, so that its reappearing
                    // below comes from the second request.
                    Ui.WaitFor(() => !select.Visible);
                    UriProtocolHandler.ValidateRequestString(Placeit);
                    Ui.WaitFor(() => select.Visible);
                    Pointer.Click(Pointer.Center(select));
                    Assert.Equal("selecting", AppData.appState);
                    Pointer.Drag(new Point(100, 100), new Point(200, 180));
                    // After the drag the region is ready: this click starts recording and the next
                    // one, a second later, stops it.
                    controller.Mouse_Down(null, LeftClick);
                    Assert.Equal("recording", AppData.appState);
                    Ui.Pause(1000);
                    controller.Mouse_Down(null, LeftClick);
                    Ui.WaitFor(() => AppData.appState == "success", 40);

                    // The end balloon shows the request's titleEnd and msgEnd, and AppData.url
                    // becomes the request's action URL.
                    Assert.Equal("All done", ((Label)Field(AppData.notifications, "custom_title")).Text);
                    Assert.Equal("Open your mockup", ((Label)Field(AppData.notifications, "customnotification_text")).Text);
                    Assert.Equal("http://screencasts.example/download", AppData.url);
                    Ui.WaitFor(() => AppData.appState == "idle");
                }
            });
        }

        [Fact]
        public void CancellingWhileTheServerIsSlowLeavesTheProgramResponsive()
        {
            // A local listener answers one cancel request only after three seconds, so a cancel
            // that blocked the UI thread would make the click slow.
            using (HttpListener slowServer = new HttpListener())
            {
                slowServer.Prefixes.Add("http://127.0.0.1:8765/");
                slowServer.Start();
                string posted = null;
                Thread answer = new Thread(() =>
                {
                    // GetContext blocks this thread until the cancel arrives; the body is read
                    // before the delay.
                    HttpListenerContext context = slowServer.GetContext();
                    using (StreamReader body = new StreamReader(context.Request.InputStream))
                        posted = body.ReadToEnd();
                    Thread.Sleep(3000);
                    context.Response.Close();
                });
                answer.Start();
                // Overrides the cancel URL set by the constructor's reset, so the cancel goes to
                // the listener.
                AppData.recorditCancelUrl = "http://127.0.0.1:8765/api/ip/cancel";

                Ui.Run(() =>
                {
                    using (StartedController())
                    {
                        UriProtocolHandler.ValidateRequestString(Placeit);
                        Button cancel = (Button)Field(AppData.notifications, "btnCancel");
                        Ui.WaitFor(() => cancel.Visible);
                        Stopwatch click = Stopwatch.StartNew();
                        Pointer.Click(Pointer.Center(cancel));
                        // Pointer.Click itself pauses about 350 ms (100 + 50 + 200). The 2000 ms
                        // budget leaves room for handling yet stays under the listener's 3000 ms
                        // delay.
                        Assert.True(click.ElapsedMilliseconds < 2000, "the click took " + click.ElapsedMilliseconds + " ms");
                        Assert.Equal("", AppData.appMode);
                    }
                });
                // Joining also makes the body written on the listener thread visible here. The
                // body must be the request string, form-encoded as the value of request.
                Assert.True(answer.Join(10000));
                Assert.Equal("request=" + Uri.EscapeDataString(Placeit), posted);
            }
        }

        [Fact, Trait("process", "own")]
        public void ARequestHandedToTheRunningInstanceIsValidatedThere()
        {
            const string Request = "recordit://record?mode=norbelio&fps=10";
            // With no instance listening, the sending process must still end on its own within ten
            // seconds.
            Assert.True(SecondStart(Request).WaitForExit(10000), "a second start that no copy answers must end");
            Ui.Run(() =>
            {
                // The listener is started on the shared UI thread. The mode and fps showing up in
                // AppData prove that this instance validated what the second process sent.
                UriProtocolHandler.ListenToOtherRecorditInstances();
                Process secondStart = SecondStart(Request);
                Ui.WaitFor(() => AppData.appMode == "norbelio");
                Assert.Equal(10, AppData.uriParamsFps);
                // The second process ends once its request is handed over.
                Assert.True(secondStart.WaitForExit(10000));
            });
        }

        [Fact]
        public void ThePipeTestServerRaisesTheMessageAsWritten()
        {
            // The server raises PipeMessage by itself, so messages go into a BlockingCollection
            // that the test thread can wait on with a timeout.
            PipesServerTest.PipeServer server = new PipesServerTest.PipeServer();
            BlockingCollection<string> received = new BlockingCollection<string>();
            server.PipeMessage += received.Add;
            server.Listen("recordit-pipe-test");
            // The client can only write, and disposing it closes the pipe after the two bytes are
            // written.
            using (NamedPipeClientStream client = new NamedPipeClientStream(".", "recordit-pipe-test", PipeDirection.Out))
            {
                client.Connect(5000);
                byte[] bytes = Encoding.UTF8.GetBytes("go");
                client.Write(bytes, 0, bytes.Length);
            }
            string message;
            Assert.True(received.TryTake(out message, 10000));
            // The message arrives as exactly the UTF-8 text written, with nothing added.
            Assert.Equal("go", message);
        }

        /// <summary>What Program.Main does when another copy runs, in a process of its own.</summary>
        [STAThread]
        public static void Main(string[] args)
        {
            // mono takes the assembly path as the program to run, so args[0] here is the request
            // string.
            UriProtocolHandler.SendDataToRunningRecorditInstance(args[0]);
        }

        private static Process SecondStart(string request)
        {
            // Each part is wrapped in double quotes, so a path with spaces or a request with &
            // signs stays one argument.
            string arguments = "\"" + typeof(RequestTests).Assembly.Location + "\" \"" + request + "\"";
            // With UseShellExecute off, mono is started directly and the returned Process can be
            // awaited.
            return Process.Start(new ProcessStartInfo("mono", arguments) { UseShellExecute = false });
        }
    }
}
