/*
 * Stand-in for the MouseKeyboardActivityMonitor library, which can't be had here. A global mouse hook
 * belongs to the operating system; this one raises the events for the mouse activity that this
 * process sees, through a WinForms message filter.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MouseKeyboardActivityMonitor.WinApi;

namespace MouseKeyboardActivityMonitor.WinApi
{
    public class GlobalHooker
    {
    }
}

namespace MouseKeyboardActivityMonitor
{
    /// <summary>
    /// Unlike the library's class, this one adds nothing to MouseEventArgs: it has no Handled flag
    /// that lets a handler swallow the click.
    /// </summary>
    public class MouseEventExtArgs : MouseEventArgs
    {
        public MouseEventExtArgs(MouseButtons buttons, int clicks, int x, int y, int delta)
            : base(buttons, clicks, x, y, delta)
        {
        }
    }

    public class MouseHookListener : IMessageFilter, IDisposable
    {
        private const int WM_LBUTTONDOWN = 0x0201, WM_LBUTTONUP = 0x0202, WM_RBUTTONDOWN = 0x0204,
            WM_RBUTTONUP = 0x0205, WM_MBUTTONDOWN = 0x0207, WM_MBUTTONUP = 0x0208, WM_MOUSEWHEEL = 0x020A;

        private bool enabled;

        public event EventHandler<MouseEventExtArgs> MouseDownExt;
        public event MouseEventHandler MouseUp;
        public event MouseEventHandler MouseWheel;

        /// <summary>
        /// The hooker argument is ignored in this stub, unlike the library, where it decides how
        /// the listener's hook is installed.
        /// </summary>
        public MouseHookListener(GlobalHooker hooker)
        {
        }

        public bool Enabled
        {
            get { return enabled; }
            set
            {
                if (value == enabled)
                    return;
                enabled = value;
                if (value)
                    Application.AddMessageFilter(this);
                else
                    Application.RemoveMessageFilter(this);
            }
        }

        public bool PreFilterMessage(ref Message m)
        {
            Point position = Control.MousePosition;
            switch (m.Msg)
            {
                case WM_LBUTTONDOWN:
                case WM_RBUTTONDOWN:
                case WM_MBUTTONDOWN:
                    if (MouseDownExt != null)
                        MouseDownExt(this, new MouseEventExtArgs(ButtonOf(m.Msg), 1, position.X, position.Y, 0));
                    break;
                case WM_LBUTTONUP:
                case WM_RBUTTONUP:
                case WM_MBUTTONUP:
                    if (MouseUp != null)
                        MouseUp(this, new MouseEventArgs(ButtonOf(m.Msg), 1, position.X, position.Y, 0));
                    break;
                case WM_MOUSEWHEEL:
                    if (MouseWheel != null)
                        MouseWheel(this, new MouseEventArgs(MouseButtons.None, 0, position.X, position.Y, (short)((m.WParam.ToInt64() >> 16) & 0xFFFF)));
                    break;
            }
            return false;
        }

        private static MouseButtons ButtonOf(int msg)
        {
            if (msg == WM_LBUTTONDOWN || msg == WM_LBUTTONUP)
                return MouseButtons.Left;
            return msg == WM_RBUTTONDOWN || msg == WM_RBUTTONUP ? MouseButtons.Right : MouseButtons.Middle;
        }

        public void Dispose()
        {
            Enabled = false;
        }
    }
}
