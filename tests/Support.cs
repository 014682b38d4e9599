/*
 * What the tests share: one thread that owns every form and keeps handling window messages while a
 * test waits (as the program's UI thread does), real pointer input through the user32 stand-in, the
 * program's state reset between tests, and the folders where the server stand-ins keep their data.
 */
using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace RecordIt.Tests
{
    /// <summary>
    /// Bodies queued here run one at a time, in order, on one thread that never ends.
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// Run adds one action and blocks until it finishes, so test bodies never overlap.
        /// </summary>
        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        static Ui()
        {
            Thread thread = new Thread(() =>
            {
                foreach (Action action in work.GetConsumingEnumerable())
                    action();
            });
            // Background so the endless consuming loop does not keep the test process alive; STA
            // because Windows Forms and the clipboard need a single-threaded apartment.
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>
        /// Runs the body on the UI thread and blocks the caller until it ends. Whatever the
        /// outcome, every open form is then disposed; the list is copied first because disposing a
        /// form removes it from OpenForms. An exception from the body is rethrown on the caller
        /// with its original stack trace.
        /// </summary>
        public static void Run(Action body)
        {
            Exception error = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                work.Add(() =>
                {
                    try { body(); }
                    catch (Exception e) { error = e; }
                    finally
                    {
                        foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                            form.Dispose();
                        done.Set();
                    }
                });
                done.Wait();
            }
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>
        /// Tests the condition, then pumps messages for about 20 ms, and throws TimeoutException
        /// once the deadline has passed. Because the condition is tested before the deadline check,
        /// one that turns true at the last poll still passes.
        /// </summary>
        public static void WaitFor(Func<bool> condition, int seconds = 20)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                    throw new TimeoutException("condition not met in " + seconds + " s");
                Pause(20);
            }
        }

        /// <summary>
        /// Keeps the UI thread handling messages in 10 ms sleeps until the time is up. The do-while
        /// pumps at least once even for zero, and since DoEvents can run timers and handlers, the
        /// real pause may be longer.
        /// </summary>
        public static void Pause(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            do
            {
                Application.DoEvents();
                Thread.Sleep(10);
            } while (DateTime.Now < end);
        }
    }

    static class Pointer
    {
        [DllImport("user32.dll")]
        private static extern bool SetCursorPos(int x, int y);

        [DllImport("user32.dll")]
        private static extern void mouse_event(int dwFlags, int dx, int dy, int cButtons, int dwExtraInfo);

        /// <summary>
        /// Moves the cursor, then presses and releases the left button through user32, pausing so
        /// each input is handled before the next.
        /// </summary>
        public static void Click(Point point)
        {
            SetCursorPos(point.X, point.Y);
            Ui.Pause(100);
            mouse_event(CaptureController.MOUSEEVENTF_LEFTDOWN, 0, 0, 0, 0);
            Ui.Pause(50);
            mouse_event(CaptureController.MOUSEEVENTF_LEFTUP, 0, 0, 0, 0);
            Ui.Pause(200);
        }

        public static void Drag(Point from, Point to)
        {
            SetCursorPos(from.X, from.Y);
            Ui.Pause(100);
            mouse_event(CaptureController.MOUSEEVENTF_LEFTDOWN, 0, 0, 0, 0);
            // Makes ten evenly spaced moves. Multiplying before dividing puts the last step
            // exactly on the target; from (100,100) to (260,220), step 5 is (180,160).
            for (int step = 1; step <= 10; step++)
            {
                SetCursorPos(from.X + (to.X - from.X) * step / 10, from.Y + (to.Y - from.Y) * step / 10);
                Ui.Pause(30);
            }
            mouse_event(CaptureController.MOUSEEVENTF_LEFTUP, 0, 0, 0, 0);
            Ui.Pause(200);
        }

        /// <summary>
        /// The middle of the control's client area in screen coordinates, as Click needs.
        /// </summary>
        public static Point Center(Control control)
        {
            return control.PointToScreen(new Point(control.Width / 2, control.Height / 2));
        }
    }

    static class Servers
    {
        /// <summary>
        /// Root of the server data folders; the environment variable overrides the default path.
        /// </summary>
        public static readonly string Work = Environment.GetEnvironmentVariable("RECORDIT_TEST_WORK") ?? "/tmp/recordit-tests";

        /// <summary>The data of the stand-in at 127.0.0.1, the one the host names point at.</summary>
        public static string Data(params string[] path)
        {
            // For example Data(id, "frames") gives Work/server/<id>/frames.
            return Path.Combine(Work, "server", Path.Combine(path));
        }

        /// <summary>The data of the second stand-in, at 127.0.0.2: newer version, no frame socket.</summary>
        public static string SecondData(params string[] path)
        {
            return Path.Combine(Work, "server2", Path.Combine(path));
        }

        /// <summary>Makes the stand-in hold a finished recording of one frame, made by the given app.</summary>
        public static void HoldRecording(string id, string appId)
        {
            // Posts a form-encoded finish for the id with one frame and the given app id.
            using (WebClient client = new WebClient())
                client.UploadString("http://127.0.0.1/api/" + id + "/finish", "total_frames=1&app_id=" + appId);
        }
    }

    /// <summary>Each test starts from the program's state at start, against the usual stand-in.</summary>
    public abstract class ProgramTest
    {
        /// <summary>
        /// xUnit creates a new instance for every test, so this resets AppData's static state
        /// before each one.
        /// </summary>
        protected ProgramTest()
        {
            AppData.appState = "idle";
            AppData.appMode = "";
            AppData.response = "";
            AppData.error = "";
            AppData.session = null;
            AppData.restFallback = false;
            AppData.imagesCapturedTotal = 0;
            AppData.imagesSentTotal = 0;
            AppData.progress = 0;
            AppData.highlight = 0;
            AppData.showCursor = 1;
            AppData.placeitShown = false;
            // The usual host, with its API and cancel URLs; tests that need another server
            // override these after construction.
            AppData.recorditUrl = "screencasts.example";
            AppData.recorditIp = null;
            AppData.recorditApiUrl = "http://screencasts.example/api/";
            AppData.recorditCancelUrl = "http://screencasts.example/api/ip/cancel";
            // Cleared so that waits on the capture and selection windows see only the ones this
            // test creates.
            AppData.selection = null;
            AppData.capture = null;
        }

        /// <summary>A controller shown and started as Program.Main does it.</summary>
        internal static UIController StartedController()
        {
            UIController controller = new UIController();
            controller.Display();
            controller.Init();
            AppData.UIController = controller;
            return controller;
        }

        /// <summary>
        /// One left-button click at 0,0 with no wheel movement, passed to Mouse_Down with a null
        /// sender.
        /// </summary>
        protected static readonly MouseEventArgs LeftClick = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);

        /// <summary>
        /// Reads an instance field, public or not, by name, to reach private controls. GetField
        /// gives null for an unknown name, so a misspelt name fails with NullReferenceException.
        /// </summary>
        protected static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }
    }
}
