/*
 * Holds process-wide static state that the tray controller, the menu, the capture forms and the
 * upload code all read and write directly, with no locking. The string appState drives one
 * recording at a time. It moves through idle, selecting, ready, recording and processing, then to
 * success or error, and UIController returns it to idle after a delay.
 */
using System.Windows.Forms;
using System.Resources;
using System.Web.Script.Serialization;
using Microsoft.Win32;
using Zhwang.SuperNotifyIcon;

namespace RecordIt {
  class AppData {
    public static CaptureForm capture;
    public static SelectionForm selection;
    public static CrosshairForm crosshair;
    public static SuperNotifyIcon ni;
    public static PictureBox spinnerNotification;
    public static int iconX;
    public static int iconY;

    public static int trayX;
    public static int trayY;
    public static int trayWidth;
    public static int trayHeight;


    public static NotificationsForm notifications;
    public static ButtonsForm buttons;
    public static PreferencesForm preferences;
    public static string appVersion;
    public static string session;
    public static string sessionId;
    public static UIController UIController;
    public static UploadController uploadController;
    public static UploadControllerRest uploadControllerRest;
    public static Menu menu;
    /// <summary>
    /// Used as a mailbox. UIController seeds it with the new session id when recording starts,
    /// polls it every 100 ms until it reads "ok", then clears it.
    /// </summary>
    public static string response;
    /// <summary>
    /// Polled alongside response: any text starting with "error" ends the recording as failed and
    /// is then cleared.
    /// </summary>
    public static string error;
    public static string socketServerStatus;
    /// <summary>
    /// Menu and UIController compare this by exact string, so a value outside the known set matches
    /// none of their branches.
    /// </summary>
    public static string appState = "idle";
    public static ushort recorditSocketPort = 57487;
    public static Utils utils;
    public static bool isMenuOpen = false;
    public static bool isMouseDown = false;
    public static bool isFromMouse = false;
    public static bool canFinalize = false;
    public static MouseButtons e_Button;
    public static MouseEventArgs e_Events;
    public static bool restFallback = false;
    public static string msgStart = "";
    public static string msgEnd = "";
    public static string titleStart = "";
    public static string titleEnd = "";
    public static string callbackUrl = "";
    public static string encode = "all";
    public static string quality = "l";
    public static string url;
    public static int highlight = 0;
    public static int showCursor = 1;
    public static bool placeitShown = false;
    public static string browser = "";
    public static int progress = 0;
    public static int imagesCapturedTotal = 0;
    public static int imagesSentTotal = 0;
    public static Taskbar taskbar;
    public static float ratio = 0.0f;
    public static int selectionWidth = 0;
    public static int selectionHeight = 0;
    public static int selectionX = 0;
    public static int selectionY = 0;

    public static int uriParamsFps;
    public static float uriParamsWidth;
    public static float uriParamsHeight;
    /// <summary>
    /// "placeit" switches the frame header, the frame rate, the notifications and the link shown
    /// after upload. A successful recording clears it.
    /// </summary>
    public static string appMode;
    public static string actionUrl;
    public static int metadata;
    public static string recorditRequestString = "";
    public static string recorditApiUrl = "http://screencasts.example/api/";
    public static string recorditUrl = "screencasts.example";
    /// <summary>
    /// Stays null until the UIController constructor resolves recorditUrl through DNS and stores
    /// the first address returned.
    /// </summary>
    public static string recorditIp = null;
    public static string recorditIdentityUrl = "http://screencasts.example/api/ip/validate";
    public static string recorditCancelUrl = "http://screencasts.example/api/ip/cancel";
  }
}
