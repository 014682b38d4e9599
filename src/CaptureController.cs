/*
 * Captures a fixed screen rectangle on a timer and turns each tick into a JPEG frame paired with a
 * small JSON record of pointer state. start loads the tinted highlight images, hooks global mouse
 * events and starts the timer. Each tick runs CaptureInterval, which grabs the region on a new
 * thread, draws either the system cursor or a highlight image, encodes the frame and enqueues it
 * on the upload session. The mouse hook handlers write the pressed, scroll and animation fields,
 * and the frame builder reads and resets them. When allowCapture turns false, the next tick stops
 * the timer and finalizes the session with the count of enqueued frames.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using System.Timers;
using MouseKeyboardActivityMonitor.WinApi;
using MouseKeyboardActivityMonitor;
using System.Linq;
using System.Resources;
using System.Reflection;
using RecordIt.Properties;
using RecordIt.Upload;

namespace RecordIt
{
    class CaptureController
    {
        /// <summary>
        /// Fires CaptureInterval on a thread-pool thread, and each tick spawns its own capture
        /// thread, so captures from successive ticks can run at the same time.
        /// </summary>
        public System.Timers.Timer captureTimer = new System.Timers.Timer();

        private Dictionary<int, Bitmap> metadata = new Dictionary<int, Bitmap>();
        private Dictionary<int, byte[]> metadiff = new Dictionary<int, byte[]>();
        public int imagesCaptured = 0;
        public int imagesDiffed = 1;
        public bool isDiffing = false;

        private bool gesturesEnabled = Settings.Default.gestures;
        public Color gestureColor = new Color();

        ResourceManager rm;

        Image hud, cf1, cf2, cf3, cf4, cf5;
        Bitmap hudTinted;
        Image cf1Tinted, cf2Tinted, cf3Tinted, cf4Tinted, cf5Tinted;
        /// <summary>
        /// Counts down the frames left in the click highlight: a mouse down sets it to 3, and each
        /// ClickCursor frame draws one image and decrements it.
        /// </summary>
        private int clickAnimation = 0;

        /// <summary>
        /// Width and height of the captured region, in pixels.
        /// </summary>
        private int[] dimensions = new int[2];
        /// <summary>
        /// Screen x and y of the region's top-left corner; pointer positions are shifted by these
        /// to get frame-relative coordinates.
        /// </summary>
        private int[] coordinates = new int[2];

        public int fps = Settings.Default.fps;
        public bool allowCapture = true;

        public const int MOUSEEVENTF_LEFTDOWN = 0x0002;
        public const int MOUSEEVENTF_LEFTUP = 0x0004;
        const int CURSOR_SHOWING = 0x00000001;
        public Upload.Session SM;
        public bool captureAutoClick = false;

        [DllImport("user32.dll")]
        static extern bool SetCursorPos(int x, int y);
        [DllImport("user32.dll")]
        public static extern void mouse_event(int dwFlags, int dx, int dy, int cButtons, int dwExtraInfo);

        [DllImport("user32.dll")]
        static extern bool GetCursorInfo(out CURSORINFO pci);

        [DllImport("user32.dll")]
        static extern bool DrawIcon(IntPtr hDC, int X, int Y, IntPtr hIcon);


        [StructLayout(LayoutKind.Sequential)]
        private struct CURSORINFO
        {
            public Int32 cbSize;
            public Int32 flags;
            public IntPtr hCursor;
            public POINTAPI ptScreenPos;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct POINTAPI
        {
            public int x;
            public int y;
        }

        private MouseHookListener m_mouseListener;

        public bool isMousePrimaryPressed = false;
        /// <summary>
        /// Set on left button release so that the next frame still reports the press before
        /// isMousePrimaryPressed is cleared, which keeps a click shorter than one frame interval
        /// visible in at least one frame.
        /// </summary>
        public bool clearEventOnNextFrame = false;
        private int scrollDeltaY = 0;
        private int _enqueuedFrames = 0;
        /// <summary>
        /// Guards the frame counters and the pointer state, which the capture threads of
        /// overlapping ticks and the mouse hook share.
        /// </summary>
        private readonly object frameLock = new object();
        /// <summary>
        /// Capture threads started and not yet done; the session is finalized only once none is left.
        /// </summary>
        private int capturesRunning = 0;

        public void start(int[] captureDimensions, int[] captureCoordinates, Upload.Session sessionManager)
        {
            Console.WriteLine("start");
            captureAutoClick = false;

            // By operator precedence, this runs when highlight is ClickCursor whatever
            // gesturesEnabled is, or when gestures are enabled and highlight is Click. Outside
            // this branch no hook is installed, so the pressed, scroll and animation fields keep
            // their defaults.
            if (gesturesEnabled && (AppData.highlight == Settings1.Highlight.Click || AppData.highlight == Settings1.Highlight.ClickCursor) || AppData.highlight == Settings1.Highlight.ClickCursor)
            {
                rm = new ResourceManager("RecordIt.Properties.Resources", Assembly.GetExecutingAssembly());

                // The setting is read as comma-separated red, green and blue, so "255, 0, 0" gives
                // opaque red; fewer than three parts makes the indexing below throw.
                string[] temp = Settings.Default.gesturesColor.Split(',');
                string[] argb = temp.Select(s => s.Trim()).ToArray();

                gestureColor = Color.FromArgb(Convert.ToInt32(argb[0]), Convert.ToInt32(argb[1]), Convert.ToInt32(argb[2]));

                hud = (Image)rm.GetObject("hud");
                cf1 = (Image)rm.GetObject("click_feedback001");
                cf2 = (Image)rm.GetObject("click_feedback002");
                cf3 = (Image)rm.GetObject("click_feedback003");
                cf4 = (Image)rm.GetObject("click_feedback004");
                cf5 = (Image)rm.GetObject("click_feedback005");

                hudTinted = UtilsStatic.ColorTint((Bitmap)hud, gestureColor.B, gestureColor.G, gestureColor.R);
                cf1Tinted = UtilsStatic.ColorTint((Bitmap)cf1, gestureColor.B, gestureColor.G, gestureColor.R);
                cf2Tinted = UtilsStatic.ColorTint((Bitmap)cf2, gestureColor.B, gestureColor.G, gestureColor.R);
                cf3Tinted = UtilsStatic.ColorTint((Bitmap)cf3, gestureColor.B, gestureColor.G, gestureColor.R);
                cf4Tinted = UtilsStatic.ColorTint((Bitmap)cf4, gestureColor.B, gestureColor.G, gestureColor.R);
                cf5Tinted = UtilsStatic.ColorTint((Bitmap)cf5, gestureColor.B, gestureColor.G, gestureColor.R);

                // Installs a global hook, so clicks and wheel moves anywhere on the desktop update
                // the state that is written into each frame.
                m_mouseListener = new MouseHookListener(new GlobalHooker());
                m_mouseListener.Enabled = true;
                m_mouseListener.MouseDownExt += MouseListener_MouseDownExt;
                m_mouseListener.MouseUp += MouseListener_MouseUp;
                m_mouseListener.MouseWheel += MouseListener_MouseScroll;

            }

            dimensions = captureDimensions;
            coordinates = captureCoordinates;
            SM = sessionManager;

            if (AppData.appMode == "norbelio")
            {
                // Subtracts 15 ms from the nominal period, so uriParamsFps 10 gives 1000/10 - 15 =
                // 85 ms; integer division also truncates, so 3 fps gives 333 ms here and 318 ms in
                // this branch.
                captureTimer.Interval = (1000 / AppData.uriParamsFps)-(15); 
                captureTimer.Elapsed += new ElapsedEventHandler(CaptureInterval);
                captureTimer.Start();
            }
            else
            {
                captureTimer.Interval = 1000 / fps;
                captureTimer.Elapsed += new ElapsedEventHandler(CaptureInterval);
                captureTimer.Start();

            }
        }

        private void MouseListener_MouseDownExt(object sender, MouseEventExtArgs e)
        {
            // Any button starts the highlight animation, but only the left button drives
            // primaryPressed.
            lock (frameLock)
            {
                clickAnimation = 3;

                if(e.Button == MouseButtons.Left)
                {
                    // Cancels a pending clear from an earlier release so that this new press is not
                    // wiped on the next frame.
                    clearEventOnNextFrame = false;
                    isMousePrimaryPressed = true;
                }
            }
        }
        private void MouseListener_MouseUp(object sender, MouseEventArgs e)
        {
            if(e.Button == MouseButtons.Left)
            {
                lock (frameLock)
                    clearEventOnNextFrame = true;
            }
        }
        private void MouseListener_MouseScroll(object sender, MouseEventArgs e)
        {
            // Keeps only the latest wheel delta since the last frame rather than summing; each
            // frame resets it to zero after reading it.
            lock (frameLock)
                scrollDeltaY = e.Delta;
        }

        public void StopCapture()
        {
            // The hook is installed by start whenever a highlight needs it, gestures or not.
            if(m_mouseListener != null)
            {
                try
                {
                    m_mouseListener.Dispose();
                }
                catch
                {
                    //do nothing
                }
            }
            // Capture stops on the next timer tick, which takes the else branch of CaptureInterval
            // and finalizes the session.
            allowCapture = false;
        }
        public void StopController()
        {
            captureTimer.Stop();
            captureTimer.Dispose();
        }

        /// <summary>
        /// Moves the pointer first so that the synthetic down and up events land at that screen
        /// point.
        /// </summary>
        public static void LeftMouseClick(int xpos, int ypos)
        {
            SetCursorPos(xpos, ypos);
            mouse_event(MOUSEEVENTF_LEFTDOWN, xpos, ypos, 0, 0);
            mouse_event(MOUSEEVENTF_LEFTUP, xpos, ypos, 0, 0);
        }
       

        public void CaptureInterval(object sender, EventArgs e)
        {

            if(AppData.appMode == "norbelio")
            {
                // After more than 720 frames (1200 in the other mode), this clicks 5 pixels inside
                // the top-left corner of AppData.buttons once; captureAutoClick keeps it from
                // repeating on later ticks.
                if (imagesCaptured > 720 && captureAutoClick == false)
                {
                    captureAutoClick = true;
                    allowCapture = false;
                    var startButtonLocation = AppData.buttons.Location;
                    LeftMouseClick(startButtonLocation.X + 5, AppData.buttons.Location.Y + 5);
                }
            } else    
            {
                if (imagesCaptured > 1200 && captureAutoClick == false)
                {
                    captureAutoClick = true;
                    allowCapture = false;
                    var startButtonLocation = AppData.buttons.Location;
                    LeftMouseClick(startButtonLocation.X + 5, AppData.buttons.Location.Y + 5);
                }
            }

           

            if (allowCapture) //While live capturing
            {
                ThreadStart thr = () =>
                {

                    // Region coordinates are in screen space, so the bitmap holds exactly the
                    // recorded rectangle.
                    Bitmap bitmap = CaptureScreen(coordinates[0], coordinates[1], dimensions[0], dimensions[1]);

                    try
                    {
                        Graphics g = Graphics.FromImage(bitmap);
                        if (AppData.showCursor == Settings1.CursorState.Show)
                        {
                            if (AppData.highlight == Settings1.Highlight.ClickCursor)
                            {
                                // With no click pending, the tinted hud is centred on the pointer;
                                // during a click it steps through cf5, cf3 and cf1 over three
                                // frames. The pointer is read before the lock, as each read queries the
                                // display.
                                Point pointer = Cursor.Position;
                                lock (frameLock)
                                {
                                    if (clickAnimation == 0)
                                        g.DrawImage(hudTinted, pointer.X - coordinates[0] - (hudTinted.Width / 2), pointer.Y - coordinates[1] - (hudTinted.Height / 2));
                                    else
                                    {
                                        if (clickAnimation == 3)
                                            g.DrawImage(cf5Tinted, pointer.X - coordinates[0] - (cf5Tinted.Width / 2), pointer.Y - coordinates[1] - (cf5Tinted.Height / 2));
                                        else if (clickAnimation == 2)
                                            g.DrawImage(cf3Tinted, pointer.X - coordinates[0] - (cf3Tinted.Width / 2), pointer.Y - coordinates[1] - (cf3Tinted.Height / 2));
                                        else if (clickAnimation == 1)
                                            g.DrawImage(cf1Tinted, pointer.X - coordinates[0] - (cf1Tinted.Width / 2), pointer.Y - coordinates[1] - (cf1Tinted.Height / 2));

                                        clickAnimation--;
                                    }
                                }
                                     
                            }
                            else
                            {
                                // Draws the Actual Windows Cursor on top of Image.
                                CURSORINFO cursorInfo;
                                // GetCursorInfo requires cbSize to be set to the struct size
                                // before the call.
                                cursorInfo.cbSize = Marshal.SizeOf(typeof(CURSORINFO));
                                if (GetCursorInfo(out cursorInfo))
                                {
                                    // Compares flags for equality with CURSOR_SHOWING, so any
                                    // other flag value skips drawing.
                                    if (cursorInfo.flags == CURSOR_SHOWING)
                                    {
                                        DrawIcon(g.GetHdc(), cursorInfo.ptScreenPos.x - coordinates[0], cursorInfo.ptScreenPos.y - coordinates[1], cursorInfo.hCursor);
                                        // The device context must be released before the Graphics
                                        // object is used again.
                                        g.ReleaseHdc();
                                    }
                                }
                            }
                        }
                        g.Save();
                        g.Dispose();
                    }
                    catch
                    {
                        // A drawing failure is swallowed, so the frame is still encoded and
                        // enqueued without the cursor.
                        Console.WriteLine("Cant add cursor");
                    }

                    using (MemoryStream ms = new MemoryStream())
                    {
                        var jpgEncoder = GetEncoder(ImageFormat.Jpeg); //Get the encoder for JPEG

                        var encoderQuality = Encoder.Quality;
                        EncoderParameters encoderParameters = new EncoderParameters(1);
                        // Encodes every frame at a fixed JPEG quality of 94.
                        EncoderParameter encoderParameter = new EncoderParameter(encoderQuality, 94L);
                        encoderParameters.Param[0] = encoderParameter;

                        bitmap.Save(ms, jpgEncoder, encoderParameters); 
                        Point position = System.Windows.Forms.Cursor.Position;
                        Frame frame;
                        lock (frameLock)
                        {
                            imagesCaptured++;  

                            // The frame number is the incremented imagesCaptured, so numbering starts
                            // at 1; the mouse JSON is read at encode time, not at grab time.
                            frame = new Frame(imagesCaptured, ms.ToArray(), CaptureMouseInput(position));
                            scrollDeltaY = 0;
                            if(clearEventOnNextFrame)
                            { 
                                isMousePrimaryPressed = false;
                                clearEventOnNextFrame = false;
                            }
                            // This count, not imagesCaptured, is passed to FinalizeSession.
                            _enqueuedFrames++;
                        }
                        SM.Enqueue(frame);

                        ms.Close();
                    }

                    bitmap.Dispose();
                    Interlocked.Decrement(ref capturesRunning);
                };
                Thread t = new Thread(thr);

                t.Name = "threadCapture";
                Interlocked.Increment(ref capturesRunning);
                t.Start();

            }
            else
            {
                //Stop capture!
                captureTimer.Stop();
                // Reached on the first tick after allowCapture turns false, whether that came from
                // StopCapture or from the frame limit. Frames that earlier ticks' threads are still
                // encoding are enqueued and counted first.
                while (capturesRunning > 0)
                    Thread.Sleep(10);
                SM.FinalizeSession(_enqueuedFrames);


            }
        }

        

        private ImageCodecInfo GetEncoder(ImageFormat format)
        {

            // Matches on the format GUID and returns null when no codec has that format.
            ImageCodecInfo[] codecs = ImageCodecInfo.GetImageDecoders();

            foreach (ImageCodecInfo codec in codecs)
            {
                if (codec.FormatID == format.Guid)
                {
                    return codec;
                }
            }
            return null;
        }


        private string CaptureMouseInput(Point position)
        {
            // For example, a pointer at (500, 300) with a region origin of (100, 50) gives x 400
            // and y 250; the values go negative when the pointer is left of or above the region.
            int x = position.X-coordinates[0];
            int y = position.Y-coordinates[1];

            // Builds the JSON by hand with scrollDeltaX always 0; the bool prints as lowercase
            // true or false to match JSON literals.
            string obj = "{\"mouse\" : {\"x\" : "+ x +", \"y\" : "+ y +", \"scrollDeltaX\" : 0, \"scrollDeltaY\" : " +scrollDeltaY.ToString() +", \"primaryPressed\" : " +isMousePrimaryPressed.ToString().ToLower() + "}}";

            return obj;
        }
        private static Bitmap CaptureScreen(int x, int y, int w, int h)
        {
            // Only the Graphics object is disposed here; the returned bitmap belongs to the
            // caller, which disposes it after encoding.
            Bitmap bitmap = new Bitmap(w, h);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.CopyFromScreen(x, y, 0, 0, new Size(w, h), CopyPixelOperation.SourceCopy);
                return bitmap;
            }
        }
    }
}
