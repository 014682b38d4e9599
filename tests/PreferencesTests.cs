/*
 * Checks the preferences window's update button and the update check against two servers, and that
 * the capture controller's highlight image takes the gestures colour from the settings.
 */
using System.Drawing;
using System.Windows.Forms;
using RecordIt.Properties;
using Xunit;

namespace RecordIt.Tests
{
    public class PreferencesTests : ProgramTest
    {
        [Fact]
        public void AnUpdateIsOnlyWhatTheServerOffersNewer()
        {
            Settings.Default.openOnLogin = true;
            Ui.Run(() =>
            {
                WhyUpdater.setupUpdates();
                PreferencesForm preferences = new PreferencesForm();
                preferences.Show();
                Button updates = (Button)Field(preferences, "updatesButton");
                updates.PerformClick();
                Assert.Equal("No updates available", updates.Text);

                preferences.Close();
                Assert.False(preferences.Visible);
                Assert.False(preferences.IsDisposed);
            });

            AppData.recorditApiUrl = "http://127.0.0.2/api/";
            WhyUpdater.setupUpdates();
            Assert.True(WhyUpdater.isThereAnUpdate());

            AppData.recorditApiUrl = "http://127.0.0.3/api/";
            WhyUpdater.setupUpdates();
            Assert.False(WhyUpdater.isThereAnUpdate());
        }

        [Fact]
        public void HighlightImagesTakeTheColourOfTheSetting()
        {
            Settings.Default.gestures = true;
            // With the colour "0, 0, 255" a tinted pixel may carry only blue; the middle pixel
            // must also be bright enough for blue above 128.
            Settings.Default.gesturesColor = "0, 0, 255";
            AppData.highlight = Settings1.Highlight.Click;
            Ui.Run(() =>
            {
                CaptureController capture = new CaptureController();
                // The capture only has to start and stop; the tinted image is then read from the
                // controller's private hudTinted field.
                capture.start(new[] { 16, 16 }, new[] { 0, 0 }, new Upload.Session());
                capture.StopCapture();
                capture.StopController();

                Bitmap hud = (Bitmap)Field(capture, "hudTinted");
                Color tint = hud.GetPixel(hud.Width / 2, hud.Height / 2);
                Assert.Equal(0, tint.R);
                Assert.Equal(0, tint.G);
                Assert.True(tint.B > 128);
            });
        }
    }
}
