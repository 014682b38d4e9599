/*
 * Runs the program's real entry point on the shared UI thread and plays a user from a timer. The
 * timer reads the tray menu, opens and closes preferences, makes a click handler on the
 * notifications form throw, waits for the crash report, then quits from the menu. Settings and the
 * server are prepared first, so the start must give itself a new app id and write it into a
 * recording made earlier.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RecordIt.Properties;
using Xunit;

namespace RecordIt.Tests
{
    public class StartTests : ProgramTest
    {
        [Fact, Trait("process", "own")]
        public void StartShowsTheTrayMenuReportsACrashAndQuits()
        {
            string earlier = new Uuid().id;
            // The earlier recording is held with an empty app id and listed in the saved settings,
            // so Main finds it at start.
            Servers.HoldRecording(earlier, "");
            Settings.Default.AppId = "";
            Settings.Default.recordings = "2026-12-01 10:00:00%" + earlier;
            Settings.Default.Save();
            // Counts the existing reports so a new one can be recognised.
            int reports = Directory.GetFiles(Servers.Data("errors")).Length;
            string[] menuItems = null;
            bool trayIconShown = false, quitEndedTheProgram = true;

            Ui.Run(() =>
            {
                // A forms timer ticks on the thread running Main's message loop, so each step runs
                // there while Main still blocks.
                Timer user = new Timer { Interval = 300 };
                int step = 0, quitStep = 0;
                user.Tick += (sender, e) =>
                {
                    // Ticks that come before Main has registered the controller are ignored and
                    // not counted.
                    if (AppData.UIController == null)
                        return;
                    step++;
                    if (step == 1)
                    {
                        trayIconShown = AppData.ni.NotifyIcon.Visible && AppData.ni.Icon != null;
                        menuItems = AppData.ni.NotifyIcon.ContextMenuStrip.Items.Cast<ToolStripItem>().Select(item => item.Text).ToArray();
                        AppData.menu.prefItem.PerformClick();
                        AppData.preferences.Close();
                        AppData.notifications.MouseDown += (form, click) => { throw new InvalidOperationException("crash while running"); };
                        Pointer.Click(new Point(640, 400));
                    }
                    else if (quitStep == 0 && (Directory.GetFiles(Servers.Data("errors")).Length > reports || step > 50))
                    {
                        // Reached once a new report appears, or after 50 ticks, about 15 seconds
                        // at 300 ms, if none does; Quit is clicked only once.
                        quitStep = step;
                        AppData.menu.item.PerformClick();
                    }
                    else if (quitStep > 0 && step > quitStep + 5)
                    {
                        // The program is still running five ticks after Quit, so the test records
                        // the failure and ends the message loop itself rather than hang.
                        quitEndedTheProgram = false;
                        Application.ExitThread();
                    }
                };
                user.Start();
                // Program and its Main are not public, so Main is found by reflection; the call
                // returns only when its message loop ends.
                typeof(UIController).Assembly.GetType("RecordIt.Program")
                    .GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { new string[0] });
                user.Dispose();
            });

            Assert.True(quitEndedTheProgram);
            Assert.True(trayIconShown);
            Assert.Equal(new[] { "Record", "", "Recent Screencasts", "Preferences", "Quit" }, menuItems);
            Assert.Equal(24, Settings.Default.AppId.Length);
            // The 24-character app id made at start must now appear in the earlier recording's
            // meta.json on the server.
            Assert.Contains("\"app_id\": \"" + Settings.Default.AppId + "\"", File.ReadAllText(Servers.Data(earlier, "meta.json")));
            string report = Directory.GetFiles(Servers.Data("errors")).Select(File.ReadAllText).Last(text => text.Contains("crash while running"));
            Assert.Contains("System.InvalidOperationException", report);
        }
    }
}
