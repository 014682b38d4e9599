/*
 * Works out the taskbar once, when a Taskbar is built, from the primary screen's bounds and
 * working area. Position and Bounds, and the Location and Size read from Bounds, keep that
 * snapshot and don't follow later changes.
 */
using System.Drawing;
using System.Windows.Forms;

namespace RecordIt
{
    public enum TaskbarPosition
    {
        Bottom,
        Left,
        Top,
        Right
    }

    /// <summary>
    /// The taskbar is the part of the primary screen that its working area leaves out.
    /// </summary>
    public class Taskbar
    {
        public TaskbarPosition Position { get; private set; }
        public Rectangle Bounds { get; private set; }

        public Point Location
        {
            get { return Bounds.Location; }
        }

        public Size Size
        {
            get { return Bounds.Size; }
        }

        public Taskbar()
        {
            Rectangle screen = Screen.PrimaryScreen.Bounds;
            Rectangle work = Screen.PrimaryScreen.WorkingArea;

            // The edges are tried left, top, right; only when none is inset is the bar taken to be
            // at the bottom, so with no taskbar at all (working area equal to the screen) Bounds
            // is a zero-height strip at the screen's bottom edge.
            if (work.Left > screen.Left)
            {
                Position = TaskbarPosition.Left;
                // For a 1920×1080 screen whose working area starts at x 48, this gives a strip 48
                // wide and 1080 high at the screen's left edge.
                Bounds = new Rectangle(screen.Left, screen.Top, work.Left - screen.Left, screen.Height);
            }
            else if (work.Top > screen.Top)
            {
                Position = TaskbarPosition.Top;
                Bounds = new Rectangle(screen.Left, screen.Top, screen.Width, work.Top - screen.Top);
            }
            else if (work.Right < screen.Right)
            {
                Position = TaskbarPosition.Right;
                Bounds = new Rectangle(work.Right, screen.Top, screen.Right - work.Right, screen.Height);
            }
            else
            {
                Position = TaskbarPosition.Bottom;
                Bounds = new Rectangle(screen.Left, work.Bottom, screen.Width, screen.Bottom - work.Bottom);
            }
        }
    }
}
