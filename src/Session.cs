/*
 * Describes one recording, whose properties become the fields posted when the recording is
 * finished, and manages the install-wide app id kept in application settings. EnsureAppId creates
 * that id once, when the setting is empty, saves it, and tries to link it to earlier recordings
 * through the API. The constructor only reads the setting, so an id created later is not seen by
 * an existing Session.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.Script.Serialization;

namespace RecordIt
{
    public class Session
    {
        public string id { get; set; }
        public int total_frames { get; set; }
        public int fps { get; set; }
        public int width { get; set; }
        public int height { get; set; }
        public bool is_from_retina { get; set; }
        public string app_version { get; set; }
        public string app_id { get; set; }
        public bool is_diff { get; set; }
        public int version { get; set; }
        public string content_type { get; set; }


        public Session()
        {

            // Each Session gets a new id at construction; SessionManager uses it as the frame
            // list's session id and in its API paths.
            id = new Uuid().id;
            this.app_id = Properties.Settings.Default.AppId;
        }

        public static void EnsureAppId()
        {
            string appid = Properties.Settings.Default.AppId;

            if (string.IsNullOrEmpty(appid))
            {
                appid = "";
                var chars = "0123456789abcdefhijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ";
                using (var random = RandomNumberGenerator.Create())
                {
                    var buffer = new byte[4];
                    // Builds a 24-character id: each round takes a random 32-bit value modulo the
                    // 61-character alphabet, for example 4,000,000,000 % 61 = 30 picks the
                    // character at position 30.
                    for (int i = 0; i < 24; i++)
                    {
                        random.GetBytes(buffer);
                        var x = (int)(BitConverter.ToUInt32(buffer, 0) % chars.Length);
                        appid += chars[x];
                    }
                }

                Properties.Settings.Default.AppId = appid;
                Properties.Settings.Default.Save();

                //-----------------------
                //Try to link created app id to uploaded sessions
                //------------------------
                var sessions = Properties.Settings.Default.recordings;
                if (sessions != null && sessions.Trim().Length > 0)
                {
                    var splitIds = sessions.Split('|');
                    // Each recording entry contributes the text after its first '%', so
                    // "clip%abc123" yields "abc123"; an entry without '%' yields an empty string.
                    var ids = splitIds.Select(rec => Regex.Match(rec.Trim(), "%(.+)$").Groups[1].ToString().Trim()).ToArray();

                    var attempt = 0;
                    const int maxAttempts = 3;
                    // Makes at most three POST attempts; the loop ends early only when the error
                    // flag is set, the response is non-empty and it parses as an array of
                    // UpdateResponseStruct.
                    while (attempt < maxAttempts)
                    {
                        var error = false;
                        var responseString = Utils.InvokeApiPOST(string.Format("{0}link_ids?app_id={1}&session_list={2}", AppData.recorditApiUrl, appid, string.Join(",", ids)), null, ref error);
                        
                        if (error && !string.IsNullOrEmpty(responseString))
                        {
                            try
                            {
                                var serializer = new JavaScriptSerializer();
                                UpdateResponseStruct[] data = serializer.Deserialize<UpdateResponseStruct[]>(responseString);
                                break;
                            }
                            catch (Exception)
                            {
                                attempt++;
                                continue;
                            }
                        }

                        attempt++;
                    }
                }
            }
        }

        /// <summary>
        /// Shape of each item in the link response, matched to JSON keys by field name.
        /// </summary>
        struct UpdateResponseStruct
        {
            public bool linked;
            public string sessionID;
        }
    }
}
