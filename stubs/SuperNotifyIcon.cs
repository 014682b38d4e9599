/*
 * Stand-in for Zhwang.SuperNotifyIcon, which can't be had here: a WinForms NotifyIcon with a way to
 * ask where its icon stands on screen. Under Mono the icon is a small window docked in the tray,
 * and its place is read from that window.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Zhwang.SuperNotifyIcon
{
    public class SuperNotifyIcon : IDisposable
    {
        public NotifyIcon NotifyIcon { get; private set; }

        public SuperNotifyIcon()
        {
            NotifyIcon = new NotifyIcon();
        }

        public Icon Icon
        {
            get { return NotifyIcon.Icon; }
            set { NotifyIcon.Icon = value; }
        }

        /// <summary>
        /// The icon's top-left corner on screen, or null when it can't be found (not shown, or no tray).
        /// </summary>
        public Point? GetLocation(bool accurate)
        {
            FieldInfo field = typeof(NotifyIcon).GetField("window", BindingFlags.Instance | BindingFlags.NonPublic);
            Control window = field == null ? null : field.GetValue(NotifyIcon) as Control;
            if (window == null || !window.IsHandleCreated || !window.Visible)
                return null;
            return window.PointToScreen(Point.Empty);
        }

        public void Dispose()
        {
            NotifyIcon.Dispose();
        }
    }
}
