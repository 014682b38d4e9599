/*
 * Drives the tray menu's recent-recordings list with the pointer. Clicking an item's close mark
 * and confirming the dialog must remove the recording from the settings, the list and the server's
 * data only when the server deletes it, which it does for a recording held under this app's id and
 * not for one held under another. The second test adds its item only after the menu is built.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RecordIt.Properties;
using Xunit;

namespace RecordIt.Tests
{
    public class RecentScreencastsTests : ProgramTest
    {
        private Menu menu;

        /// <summary>
        /// Builds a fresh menu each time, opens the recordings submenu and waits 300 ms for it to
        /// lay out; an item is found by its key, the recording's id.
        /// </summary>
        private ToolStripItem ShowItem(string id)
        {
            menu = new Menu();
            menu.Create().Show(new Point(300, 200));
            menu.recordingsItem.ShowDropDown();
            Ui.Pause(300);
            return menu.recordingsItem.DropDownItems[id];
        }

        /// <summary>The middle of the item's close mark, where Menu counts the pointer as hot.</summary>
        private static Point CloseMark(ToolStripItem item)
        {
            // The mark is a square of the close image's width plus 4, set in from the item's right
            // edge by half the leftover height. For a 200×24 item and a 16-pixel image: side 20, x
            // = 200 − 20 − 2 + 10 = 188, y at the item's middle.
            int side = Resources.close.Width + 4;
            return item.Owner.PointToScreen(new Point(item.Bounds.Width - side - (item.Bounds.Height - side) / 2 + side / 2,
                item.Bounds.Y + item.Bounds.Height / 2));
        }

        private static void ConfirmWhenAsked()
        {
            // Armed before the click so it runs while the confirmation dialog is open; it polls
            // every 100 ms and disposes itself after pressing Delete, so Delete is pressed only
            // once.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                Form confirm = Application.OpenForms.OfType<Forms.ConfirmDeleteForm>().FirstOrDefault();
                if (confirm == null)
                    return;
                timer.Dispose();
                ((Button)confirm.Controls.Find("cmdDelete", true)[0]).PerformClick();
            };
            timer.Start();
        }

        [Fact]
        public void AnItemIsDeletedOnlyWhenTheServerDeletesIt()
        {
            string mine = new Uuid().id, other = new Uuid().id;
            Settings.Default.AppId = "app" + new Uuid().id;
            // Two entries, split by '|' with date and id split by '%'; the server holds the first
            // under this app's id and the second under another owner.
            Settings.Default.recordings = "2026-12-01 10:00:00%" + mine + "|2026-12-02 11:00:00%" + other;
            Servers.HoldRecording(mine, Settings.Default.AppId);
            Servers.HoldRecording(other, "someone-else");

            Ui.Run(() =>
            {
                ToolStripItem item = ShowItem(mine);
                ConfirmWhenAsked();
                Pointer.Click(CloseMark(item));
                Assert.DoesNotContain(mine, Settings.Default.recordings);
                Assert.Null(menu.recordingsItem.DropDownItems[mine]);
                Assert.False(Directory.Exists(Servers.Data(mine)));

                // The other owner's recording must survive: the server refuses to delete it, so
                // the settings, the menu and the server data all keep it.
                item = ShowItem(other);
                ConfirmWhenAsked();
                Pointer.Click(CloseMark(item));
                Assert.Contains(other, Settings.Default.recordings);
                Assert.NotNull(menu.recordingsItem.DropDownItems[other]);
                Assert.True(Directory.Exists(Servers.Data(other)));
            });
        }

        [Fact]
        public void AnItemAddedWhileRunningCanBeDeletedToo()
        {
            string added = new Uuid().id;
            string recording = "2026-12-03 15:30:00%" + added;
            Settings.Default.AppId = "app" + new Uuid().id;
            // Starts with no recordings, so the item exists only through Menu.Add after the menu
            // has been built.
            Settings.Default.recordings = "";
            Servers.HoldRecording(added, Settings.Default.AppId);

            Ui.Run(() =>
            {
                menu = new Menu();
                menu.Create().Show(new Point(300, 200));
                Settings.Default.recordings = recording;
                menu.Add(recording);
                menu.recordingsItem.ShowDropDown();
                Ui.Pause(300);
                ToolStripItem item = menu.recordingsItem.DropDownItems[added];

                ConfirmWhenAsked();
                Pointer.Click(CloseMark(item));
                // Deleting the only entry leaves the recordings setting as an empty string.
                Assert.Equal("", Settings.Default.recordings);
                Assert.Null(menu.recordingsItem.DropDownItems[added]);
                Assert.False(Directory.Exists(Servers.Data(added)));
            });
        }
    }
}
