/*
 * Drives Upload.Session directly, without the UI. Frames are enqueued from separate threads and
 * the session is finalized. The test then waits for the server's ok and checks the session reply,
 * the stored frame count and the progress. One test uses the usual server and expects the socket
 * path; the other points at a server without a frame socket and expects the REST fallback.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Web.Script.Serialization;
using Xunit;

namespace RecordIt.Tests
{
    public class UploadTests : ProgramTest
    {
        private const int frames = 6;

        /// <summary>Uploads frames as the capture does, each enqueued from its own thread.</summary>
        private static Upload.Session Upload()
        {
            Upload.Session session = new Upload.Session();
            session.sessionId = new Uuid().id;
            session.fps = 4;
            // 32 by 24 matches the JPEG frames built below.
            session.width = 32;
            session.height = 24;
            session.is_from_retina = "false";
            session.app_version = "1.0.0.0";
            session.version = "2.1";
            session.app_id = "test-app";
            session.content_type = "image/jpeg";
            AppData.sessionId = session.sessionId;
            // The session runs before any frame is enqueued.
            session.Run();

            for (int i = 1; i <= frames; i++)
            {
                // Copies the counter so each thread captures its own index, because every lambda
                // would otherwise share the single for variable.
                int index = i;
                new Thread(() => session.Enqueue(new Frame(index, Jpeg(), ""))).Start();
            }
            // Finalizing runs on its own thread too, so it may start before some frames are
            // enqueued; it is given the total of six.
            new Thread(() => session.FinalizeSession(frames)).Start();
            return session;
        }

        private static byte[] Jpeg()
        {
            using (Bitmap bitmap = new Bitmap(32, 24))
            using (MemoryStream stream = new MemoryStream())
            {
                bitmap.Save(stream, ImageFormat.Jpeg);
                return stream.ToArray();
            }
        }

        private static void AssertFinished(Upload.Session session, string framesFolder)
        {
            Ui.WaitFor(() => AppData.response == "ok", 40);
            var values = new JavaScriptSerializer().Deserialize<Dictionary<string, string>>(AppData.session).Values;
            // The session reply is a JSON object whose second value must be this session's id.
            Assert.Equal(session.sessionId, values.ElementAt(1));
            Assert.Equal(frames, Directory.GetFiles(framesFolder).Length);
            // All six frames sent means full progress.
            Assert.Equal(100, AppData.progress);
            session.Dispose();
        }

        [Fact]
        public void FramesGoOverTheSocketsAndTheRecordingEndsOk()
        {
            Ui.Run(() =>
            {
                Upload.Session session = Upload();
                AssertFinished(session, Servers.Data(session.sessionId, "frames"));
                Assert.False(AppData.restFallback);
            });
        }

        [Fact]
        public void WithTheSocketPortClosedRestCarriesTheFrames()
        {
            Ui.Run(() =>
            {
                // Switches to the second server, which has no frame socket, so the frames must go
                // over REST.
                AppData.recorditUrl = "127.0.0.2";
                Upload.Session session = Upload();
                AssertFinished(session, Servers.SecondData(session.sessionId, "frames"));
                Assert.True(AppData.restFallback);
            });
        }
    }
}
