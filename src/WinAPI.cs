/*
 * Declares the Windows calls that make the process DPI aware, shcore.dll's taking an awareness
 * level and user32.dll's system-wide one, and gives the taskbar's rectangle as the tray's.
 */
using System.Drawing;
using System.Runtime.InteropServices;

namespace RecordIt
{
    class WinAPI
    {
        public enum PROCESS_DPI_AWARENESS
        {
            Process_DPI_Unaware = 0,
            Process_System_DPI_Aware = 1,
            Process_Per_Monitor_DPI_Aware = 2
        }

        [DllImport("shcore.dll")]
        public static extern int SetProcessDpiAwareness(PROCESS_DPI_AWARENESS value);

        [DllImport("user32.dll")]
        public static extern bool SetProcessDPIAware();

        public static Rectangle GetTrayRectangle()
        {
            return new Taskbar().Bounds;
        }
    }
}
