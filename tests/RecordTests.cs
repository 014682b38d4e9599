/*
 * Drives the recorder through its real windows with pointer input and checks the states it passes
 * through. A left click from idle starts selecting, a drag fixes the region and fades in the
 * buttons, and the buttons start recording. The upload then ends in success and the state goes
 * back to idle. Other cases cover re-dragging a selection, erasing drawn edges while a drag
 * shrinks, fading notification balloons and an unreachable server. Every body runs through Ui.Run
 * on the shared UI thread, reads the program's static AppData and starts from the state
 * ProgramTest's constructor resets.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RecordIt.Properties;
using Xunit;

namespace RecordIt.Tests
{
    public class RecordTests : ProgramTest
    {
        [Fact]
        public void RecordingARegionUploadsItsFramesAndAddsItToRecentScreencasts()
        {
            Ui.Run(() =>
            {
                // Starts the recent list empty, so the end of the setting can only hold the entry
                // this session adds.
                Settings.Default.recordings = "";
                Settings.Default.fps = 10;
                using (UIController controller = StartedController())
                {
                    // Mouse_Down is called directly with a left click and no sender; from idle it
                    // opens the capture overlay and enters selecting.
                    controller.Mouse_Down(null, LeftClick);
                    Assert.Equal("selecting", AppData.appState);
                    Ui.WaitFor(() => AppData.capture.Visible);

                    // The region is the drag's rectangle: (100,100) to (260,220) gives origin
                    // 100,100 and size 160 by 120, which the stored frames must match too.
                    Pointer.Drag(new Point(100, 100), new Point(260, 220));
                    Assert.Equal("ready", AppData.appState);
                    Assert.Equal(new[] { 100, 100 }, AppData.capture.GetCoordinates());
                    Assert.Equal(new[] { 160, 120 }, AppData.capture.GetDimensions());

                    Ui.WaitFor(() => AppData.buttons.Opacity == 1);
                    // Clicks 5 pixels inside the buttons' top-left corner, and only once they have
                    // fully faded in, to start recording.
                    Pointer.Click(new Point(AppData.buttons.Left + 5, AppData.buttons.Top + 5));
                    Assert.Equal("recording", AppData.appState);
                    // Lets a second and a half of frames be captured before the limit is forced.
                    Ui.Pause(1500);

                    // Past the frame limit the capture clicks the Stop button itself.
                    ((CaptureController)Field(controller, "captureController")).imagesCaptured = 1201;
                    // Stopping, uploading and finishing all follow the forced limit, so this wait
                    // allows up to a minute.
                    Ui.WaitFor(() => AppData.appState == "success", 60);

                    // The session id ties together the saved recent list, the submenu item named
                    // by it, the URL on the clipboard and the server folder holding the frames.
                    string id = AppData.sessionId;
                    Assert.EndsWith("%" + id, Settings.Default.recordings);
                    Assert.Contains(AppData.menu.recordingsItem.DropDownItems.Cast<ToolStripItem>(), item => item.Name == id);
                    Assert.Equal("http://screencasts.example/" + id, Clipboard.GetText());
                    string[] frames = Directory.GetFiles(Servers.Data(id, "frames"));
                    Assert.NotEmpty(frames);
                    // The first stored frame has the selection's 160 by 120 size, so frames are
                    // cut to the region.
                    using (Image frame = Image.FromFile(frames[0]))
                        Assert.Equal(new Size(160, 120), frame.Size);
                    // Success does not last; the controller returns to idle on its own.
                    Ui.WaitFor(() => AppData.appState == "idle");
                }
            });
        }

        [Fact]
        public void ClickKeepsSelectingAndANewDragMovesTheSelection()
        {
            Ui.Run(() =>
            {
                using (UIController controller = StartedController())
                {
                    controller.Mouse_Down(null, LeftClick);
                    Ui.WaitFor(() => AppData.capture.Visible);

                    // A click without movement makes no region, so the state stays selecting.
                    Pointer.Click(new Point(400, 300));
                    Assert.Equal("selecting", AppData.appState);

                    Pointer.Drag(new Point(100, 100), new Point(200, 180));
                    Assert.Equal("ready", AppData.appState);
                    Ui.WaitFor(() => AppData.selection != null && AppData.selection.Visible && AppData.buttons.Opacity == 1);

                    // A second drag once the region is ready replaces it: (300,250) to (420,330)
                    // gives origin 300,250 and size 120 by 80.
                    Pointer.Drag(new Point(300, 250), new Point(420, 330));
                    Assert.Equal(new[] { 300, 250 }, AppData.capture.GetCoordinates());
                    Assert.Equal(new[] { 120, 80 }, AppData.capture.GetDimensions());
                    // The selection window must end at 298,248, width 124, height 2: two pixels
                    // outside the new region on the left and top, and 120 plus two on each side
                    // wide.
                    Ui.WaitFor(() => AppData.selection.Bounds == new Rectangle(298, 248, 124, 2));
                    // The buttons follow the new region and sit 10 pixels below its bottom edge:
                    // 250 + 80 + 10 = 340.
                    Ui.WaitFor(() => AppData.buttons.Top == 250 + 80 + 10 && AppData.buttons.Opacity == 1);
                }
            });
        }

        [Fact]
        public void DraggingBackUpErasesTheEdgesBelowTheNewBottom()
        {
            Ui.Run(() =>
            {
                using (UIController controller = StartedController())
                {
                    controller.Mouse_Down(null, LeftClick);
                    Ui.WaitFor(() => AppData.capture.Visible);
                    // Gives the overlay time to settle before the raw button press.
                    Ui.Pause(300);

                    Cursor.Position = new Point(100, 100);
                    Ui.Pause(100);
                    // The button is pressed and not yet released, so the checks below see what the
                    // overlay draws mid-drag. The cursor goes down and right to (300,300), then
                    // back up to (300,200).
                    CaptureController.mouse_event(CaptureController.MOUSEEVENTF_LEFTDOWN, 0, 0, 0, 0);
                    foreach (Point point in new[] { new Point(200, 200), new Point(300, 300), new Point(300, 200) })
                    {
                        Cursor.Position = point;
                        Ui.Pause(200);
                    }
                    // The region is now 100..300 wide and 100..200 high, so the left edge at y=150
                    // is still red. The left edge at y=250 and the old bottom edge at y=300 lie
                    // below the new bottom and must be erased.
                    Assert.Equal(Color.Red.ToArgb(), ScreenPixel(100, 150).ToArgb());
                    Assert.NotEqual(Color.Red.ToArgb(), ScreenPixel(100, 250).ToArgb());
                    Assert.NotEqual(Color.Red.ToArgb(), ScreenPixel(200, 300).ToArgb());
                    // Releasing ends the drag, so the buttons fade in and the test ends in the
                    // ready state.
                    CaptureController.mouse_event(CaptureController.MOUSEEVENTF_LEFTUP, 0, 0, 0, 0);
                    Ui.WaitFor(() => AppData.buttons.Opacity == 1);
                }
            });
        }

        /// <summary>
        /// Copies one screen pixel into a 1 by 1 bitmap, and the Graphics is disposed before
        /// GetPixel reads it. Callers compare ToArgb values because Color equality also compares
        /// whether a colour is named: Color.Red is named, while GetPixel's result is not.
        /// </summary>
        private static Color ScreenPixel(int x, int y)
        {
            using (Bitmap shot = new Bitmap(1, 1))
            {
                using (Graphics graphics = Graphics.FromImage(shot))
                    graphics.CopyFromScreen(x, y, 0, 0, new Size(1, 1));
                return shot.GetPixel(0, 0);
            }
        }

        [Fact]
        public void EachBalloonFadesInAndOutAtItsOwnPace()
        {
            Ui.Run(() =>
            {
                using (StartedController())
                {
                    NotificationsForm notifications = AppData.notifications;
                    // The second round checks that a balloon that has already faded in and out
                    // once still fades the same way.
                    for (int round = 1; round <= 2; round++)
                    {
                        // A second display while the first still fades in.
                        notifications.Display_Notification("ready");
                        notifications.Display_Notification("ready");
                        // The private balloon control is kept so that its visibility marks the end
                        // of the fade-out.
                        Control balloon = (Control)Field(notifications, "notification");
                        Ui.Pause(1000);
                        // After a second the window is at full opacity 0.9, to three decimals,
                        // even though a second display came while the first was still fading in.
                        Assert.Equal(0.9, notifications.Opacity, 3);

                        notifications.Hide_Notification();
                        // Collects distinct opacity values, rounded to three decimals and sampled
                        // about every 20 ms, until the balloon hides. Fewer than eight means the
                        // fade jumped or ran too fast.
                        HashSet<double> fadeSteps = new HashSet<double>();
                        Ui.WaitFor(() =>
                        {
                            fadeSteps.Add(Math.Round(notifications.Opacity, 3));
                            return !balloon.Visible;
                        }, 5);
                        Assert.True(fadeSteps.Count >= 8, "round " + round + " faded out in " + fadeSteps.Count + " steps");
                    }
                }
            });
        }

        [Fact]
        public void ServerDownShowsTheErrorAndGoesBackToIdle()
        {
            Ui.Run(() =>
            {
                // Points the program at a host where the test expects no server, so the upload
                // fails.
                AppData.recorditUrl = "127.0.0.3";
                using (UIController controller = StartedController())
                {
                    controller.Mouse_Down(null, LeftClick);
                    Ui.WaitFor(() => AppData.capture.Visible);
                    Pointer.Drag(new Point(100, 100), new Point(200, 180));
                    Ui.WaitFor(() => AppData.buttons.Opacity == 1);
                    // A click in the ready state starts recording, which needs the server.
                    controller.Mouse_Down(null, LeftClick);

                    Ui.WaitFor(() => AppData.appState == "error");
                    // On the error the capture overlay is gone, and the state then returns to idle
                    // unaided.
                    Assert.True(AppData.capture.IsDisposed);
                    Ui.WaitFor(() => AppData.appState == "idle");
                }
            });
        }
    }
}
