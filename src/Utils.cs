/*
 * Groups helpers for the tray application: a JSON POST call, and frame-by-frame tray icon and
 * notification spinner animations loaded from embedded resources. It also has tray icon and
 * taskbar position checks that write into AppData, and methods that size forms to the virtual
 * screen or the primary screen. The animation methods keep their timers in fields so the matching
 * stop methods can end them.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Net;
using System.IO;
using System.Text;
using System.Threading;
using System.Resources;
using System.Drawing.Imaging;
using System.Reflection;
using Timer = System.Windows.Forms.Timer;

namespace RecordIt
{
    public class Utils
    {
        private Timer notificationSpinnerTimer = new Timer();
        private Timer iconTimer;
        private Timer spinnerTimer;
        private ResourceManager rm = new ResourceManager("RecordIt.Properties.Resources", System.Reflection.Assembly.GetExecutingAssembly());
        private string currentIcon;
        private Taskbar tb = new Taskbar();

        /// <summary>
        /// Sends body as JSON and returns the response text only when the status is 200, with
        /// result reporting the same. Any exception gives null and result false, including the
        /// WebException raised for error status codes.
        /// </summary>
        public static string InvokeApiPOST(string url, string body, ref bool result)
        {
            try
            {
                HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
                request.Method = "POST";
                request.ContentType = request.Accept = "application/json";
                // The length is the UTF-8 byte count without a BOM, which matches what
                // StreamWriter writes by default. For example {"a":"é"} is 9 characters but 10
                // bytes.
                request.ContentLength = string.IsNullOrEmpty(body) ? 0 : new UTF8Encoding(false).GetByteCount(body);
                if (!string.IsNullOrEmpty(body))
                {
                    using (StreamWriter writer = new StreamWriter(request.GetRequestStream()))
                    {
                        writer.Write(body);
                    }
                }
                using (HttpWebResponse response = request.GetResponse() as HttpWebResponse)
                {
                    // result is assigned before it is tested, so a success code other than 200,
                    // such as 201, leaves result false and returns null.
                    if (result = response.StatusCode == HttpStatusCode.OK)
                    {
                        using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                        {
                            return reader.ReadToEnd();
                        }
                    }
                }
            }
            catch (Exception)
            {
                result = false;
            }
            return null;
        }

        /// <summary>
        /// Shows resource frames named &lt;iconImage&gt;_NN every 50 ms; with animationSize 3 the
        /// frames run 01, 02, 03, 01 and so on. The counter lives in the closure, so each call
        /// starts from frame 01.
        /// </summary>
        public void startIconAnimation(string iconImage, int animationSize)
        {
            int spinnerImages = animationSize;
            int spinnerCounter = 1;
            currentIcon = iconImage;

            // The "stop" animation runs on iconTimer, which stopIconAnimation does not touch;
            // every other name uses spinnerTimer.
            if (iconImage == "stop")
            {
                iconTimer = new Timer();
                iconTimer.Interval = 50;
                iconTimer.Tick += new EventHandler((sender, e) =>
                {
                    AppData.ni.Icon = (Icon)rm.GetObject(iconImage + "_" + spinnerCounter.ToString("D2"));
                    spinnerCounter++;
                    if (spinnerCounter > spinnerImages)
                    {
                        spinnerCounter = 1;
                    }
                });
                iconTimer.Start();

                return;
            }

            spinnerTimer = new Timer();
            spinnerTimer.Interval = 50;
            spinnerTimer.Tick += new EventHandler((sender, e) =>
            {
                AppData.ni.Icon = (Icon)rm.GetObject(iconImage + "_" + spinnerCounter.ToString("D2"));
                spinnerCounter++;
                if (spinnerCounter > spinnerImages)
                {
                    spinnerCounter = 1;
                }
            });
            spinnerTimer.Start();
        }

        public void startSpinnerAnimation(string iconImage, int animationSize)
        {
            int spinnerImages = animationSize;
            int notificationSpinnerCounter = 1;
            currentIcon = iconImage;

            // Stops the previous notification timer before replacing it, so only one spinner
            // updates the notification.
            notificationSpinnerTimer.Stop();
            notificationSpinnerTimer = new Timer();
            notificationSpinnerTimer.Interval = 50;
            notificationSpinnerTimer.Tick += new EventHandler((sender, e) =>
            {
                // Resource names add a trailing 1 after the two-digit frame number, so iconImage
                // "x" at frame 2 loads "x_021".
                AppData.spinnerNotification.BackgroundImage = (Image)rm.GetObject(iconImage + "_" + notificationSpinnerCounter.ToString("D2") + "1");
                notificationSpinnerCounter++;
                if (notificationSpinnerCounter > spinnerImages)
                {
                    notificationSpinnerCounter = 1;
                }
            });
            notificationSpinnerTimer.Start();
        }

        public void stopSpinnerAnimation()
        {
            notificationSpinnerTimer.Stop();
            notificationSpinnerTimer.Dispose();
        }

        public void stopIconAnimation()
        {
            // The "stop" animation is left as it is. For any other animation, the spinner timer is
            // stopped and disposed if one was started.
            if(currentIcon == "stop")
            {
                return;
            }

            if (spinnerTimer != null)
            {
                spinnerTimer.Stop();
                spinnerTimer.Dispose();
            }
        }

        public void setIconLocation()
        {
            // GetLocation returns a nullable point. When it is null, the corner of the tray
            // rectangle is used as the icon position.
            if (AppData.ni.GetLocation(false) != null)
            {
                System.Drawing.Point p = (System.Drawing.Point)AppData.ni.GetLocation(false);
                AppData.iconX = p.X;
                AppData.iconY = AppData.ni.GetLocation(false).Value.Y;
            }
            else
            {
                System.Drawing.Rectangle trayRect = WinAPI.GetTrayRectangle();
                AppData.iconX = trayRect.X;
                AppData.iconY = trayRect.Y;
            }
        }

        public bool iconVisible()
        {
            // The icon counts as visible whenever a location is returned for it.
            if (AppData.ni.GetLocation(false) != null)
            {
                return true;
            }
            return false;
        }

        public void setTrayLocation()
        {
            System.Drawing.Rectangle trayRect = WinAPI.GetTrayRectangle();
            AppData.trayWidth = trayRect.Width;
            AppData.trayHeight = trayRect.Height;
            AppData.trayX = trayRect.X;
            AppData.trayY = trayRect.Y;

        }

        public bool isInFlyout()
        {

            // Refreshes AppData.iconX and iconY first. An icon lying outside the taskbar on its
            // inner side is treated as being in the overflow flyout; with a bottom taskbar at Y
            // 1040, an icon at Y 900 returns true.
            this.setIconLocation();
            Taskbar tb = new Taskbar();
            string tbPosition = tb.Position.ToString();

            if (tbPosition == "Bottom") { 
                if(AppData.iconY < tb.Bounds.Y) {
                    return true;
                }
            }
            if (tbPosition == "Left")
            {
                if (AppData.iconX > tb.Bounds.X + tb.Bounds.Width)
                {
                    return true;
                }
            }
            if (tbPosition == "Top")
            {
                if (AppData.iconY > tb.Bounds.Y + tb.Bounds.Height)
                {
                    return true;
                }
            }
            if (tbPosition == "Right")
            {
                if (AppData.iconX < tb.Bounds.Left)
                {
                    return true;
                }
            }

            return false;
        }

        public void setFormMulti(Form form)
        {
            form.StartPosition = FormStartPosition.Manual;
            // The virtual screen spans all monitors, and its origin can be negative when a monitor
            // sits to the left of or above the primary one.
            form.Top = SystemInformation.VirtualScreen.Top;
            form.Left = SystemInformation.VirtualScreen.Left;
            form.Width = SystemInformation.VirtualScreen.Width;
            form.Height = SystemInformation.VirtualScreen.Height;
        }

        public void fitFormToPrimary(Form form)
        {
            form.WindowState = FormWindowState.Normal;
            form.Top = Screen.PrimaryScreen.Bounds.X;
            form.Left = Screen.PrimaryScreen.Bounds.Y;
            form.Width = Screen.PrimaryScreen.Bounds.Width;
            form.Height = Screen.PrimaryScreen.Bounds.Height;
        }

        public void setFormNormal(Form form)
        {
            form.WindowState = FormWindowState.Normal;
            // Leaves a 1-pixel margin on each side, so a 1920x1080 primary screen gives a form at
            // (1,1) sized 1918x1078.
            form.Top = 1;
            form.Left = 1;
            form.Width = Screen.PrimaryScreen.Bounds.Width - 2;
            form.Height = Screen.PrimaryScreen.Bounds.Height - 2;
        }

        public void setFormMaximized(Form form)
        {
            form.WindowState = FormWindowState.Maximized;
        }

        public bool allowClick()
        {
            tb = new Taskbar();
            string tbPosition = tb.Position.ToString();

            if (tbPosition == "Bottom" || tbPosition == "Top")
            {
                // For a horizontal bar, the test is whether the bar's bottom edge, Location.Y plus
                // its height, reaches at least 24 pixels.
                int bottomBarHeight = tb.Location.Y + tb.Size.Height;
                Console.WriteLine("y: " + tb.Location.Y + ", height: " + tb.Size.Height + ", top: " + tb.Bounds.Top + ", bounds height: " + Screen.PrimaryScreen.Bounds.Size.Height);
                if (bottomBarHeight >= 24)
                {
                    return true;
                }
            }

            if (tbPosition == "Left" || tbPosition == "Right")
            {
                // For a vertical bar, the width is the space the working area loses to it. For
                // example, 1920 minus 1858 gives 62, which passes the 24-pixel test.
                int leftBarWidth = Screen.PrimaryScreen.Bounds.Size.Width - Screen.PrimaryScreen.WorkingArea.Width;
                Console.WriteLine("Left: " + leftBarWidth);
                if (leftBarWidth >= 24)
                {
                    return true;
                }
            }

            return false;
        }
}
}
