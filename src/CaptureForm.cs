/*
 * The region-selection overlay. It covers the whole virtual screen, dimmed, with a cross cursor, and
 * DrawForm draws the red band while the user drags. A release with width and
 * height selects that region: the state turns "ready", the tray icon and balloon say so, and the
 * form's timer keeps the SelectionForm frame and the Record button beside the current region, so a
 * new drag moves or resizes the selection. Record makes the overlay transparent before the region is
 * read; TrashCapture closes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Zhwang.SuperNotifyIcon;

namespace RecordIt
{
    public class CaptureForm : DrawForm
    {
        private Rectangle region = Rectangle.Empty;
        private Rectangle framedRegion = Rectangle.Empty;
        private Timer selectionTimer = new Timer();
        private SuperNotifyIcon icon;

        public CaptureForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            WindowState = FormWindowState.Normal;
            ShowInTaskbar = false;
            TopMost = true;
            AppData.utils.setFormMulti(this);

            BackColor = Color.Black;
            Opacity = 0.5;
            panFill.Cursor = Cursors.Cross;
            panFill.MouseUp += new MouseEventHandler(panFill_SelectionMouseUp);

            selectionTimer.Interval = 100;
            selectionTimer.Tick += new EventHandler(FollowSelection);
            selectionTimer.Start();
            Disposed += (sender, e) => selectionTimer.Dispose();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            AppData.notifications.Display_Notification("start");
        }

        public void SetIcon(SuperNotifyIcon notifyIcon)
        {
            icon = notifyIcon;
        }

        private void panFill_SelectionMouseUp(object sender, MouseEventArgs e)
        {
            if (e.X <= regStart.X || e.Y <= regStart.Y)
                return;

            region = new Rectangle(panFill.PointToScreen(regStart), new Size(e.X - regStart.X, e.Y - regStart.Y));

            if (AppData.appState == "selecting")
            {
                AppData.appState = "ready";
                icon.Icon = Properties.Resources.Recordit_Ready;
                AppData.notifications.hideSuccess();
                if (AppData.appMode == "placeit")
                    AppData.notifications.Display_Notification("customresize", 0, true, true);
                else
                    AppData.notifications.Display_Notification("ready");
            }
        }

        private void FollowSelection(object sender, EventArgs e)
        {
            if (region.IsEmpty || region == framedRegion)
                return;

            framedRegion = region;
            if (AppData.selection == null)
                AppData.selection = new SelectionForm();
            AppData.selection.Frame(region);
            AppData.selection.Show();
            AppData.buttons.Show();
            AppData.buttons.showRecord();
        }

        public void SetTransparency()
        {
            Hide();
        }

        public void StopTimer()
        {
            selectionTimer.Stop();
        }

        public int[] GetCoordinates()
        {
            return new int[] { region.X, region.Y };
        }

        public int[] GetDimensions()
        {
            return new int[] { region.Width, region.Height };
        }

        public void TrashCapture()
        {
            if (IsDisposed)
                return;
            StopTimer();
            Close();
            Dispose();
        }
    }
}
