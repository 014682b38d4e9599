/*
 * Captures the whole primary screen into a bitmap, encodes it as BMP bytes, disposes the drawing
 * objects and then starts a 100 ms WinForms timer. The form passed in is kept in a static field.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace RecordIt
{
    class UploadManager
    {
        private Timer tmr = new Timer();
        public static CaptureForm logForm;

        public void start(CaptureForm socketForm)
        {
            logForm = socketForm;
            Image screenshot = new Bitmap(Screen.PrimaryScreen.Bounds.Size.Width, Screen.PrimaryScreen.Bounds.Size.Height); ;
            Graphics graphics = Graphics.FromImage(screenshot);
            // Take the screenshot from the upper left corner to the right bottom corner.
            graphics.CopyFromScreen(0, 0, 0, 0, Screen.PrimaryScreen.Bounds.Size);
            graphics.Save();
            imageToByteArray(screenshot);
            graphics.Dispose();
            screenshot.Dispose();
            tmr.Interval = 100;
            tmr.Tick += new EventHandler(timerHandler);
            tmr.Start();
        }

        private void timerHandler(object sender, EventArgs e)
        {
        }

        public static byte[] imageToByteArray(System.Drawing.Image image)
        {
            using (var ms = new System.IO.MemoryStream())
            {
                // BMP is uncompressed, so a full-screen capture takes several megabytes. ToArray
                // copies the buffer so the bytes outlive the stream.
                image.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                return ms.ToArray();
            }
        }
    }
}
