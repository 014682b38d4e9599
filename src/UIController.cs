/*
 * Drives the tray icon through one recording at a time, keyed on AppData.appState. A left click in
 * idle opens the area selector, a click in ready starts recording, and a click while recording
 * stops capture and waits for the upload. Display builds the menu and Utils and Init builds the
 * notification and button forms; the click and result paths use both, so both must run before the
 * icon is clicked. A 100 ms timer polls AppData.response and AppData.error and ends in
 * Recording_Success or Recording_Fail. Each of those starts a 4 s timer back to idle.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;
using System.Collections.Generic;
using System.Linq;
using System.Web.Script.Serialization;
using Microsoft.Win32;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using Zhwang.SuperNotifyIcon;

namespace RecordIt {
  class UIController : IDisposable {
    private SuperNotifyIcon ni = new SuperNotifyIcon();
    private System.Windows.Forms.Timer iconTimer = new System.Windows.Forms.Timer();
    private System.Windows.Forms.Timer spinnerTimer = new System.Windows.Forms.Timer();
    private System.Windows.Forms.Timer monitorTimer = new System.Windows.Forms.Timer();
    private System.Windows.Forms.Timer resetTimer = new System.Windows.Forms.Timer();
    private System.Windows.Forms.Timer placeitTimer = new System.Windows.Forms.Timer();
    private ResourceManager rm = new System.Resources.ResourceManager("RecordIt.Properties.Resources",Assembly.GetExecutingAssembly());

    private int[]coordinates;
    private int[]dimensions;

    public Upload.Session sessionManager = null;
    CaptureController captureController;

    public bool stopBtnShown=false;
    public bool stopBtnClicked = false;
    public bool finished = false;
    public bool captureStarted = false;

    /// <summary>
    /// Resolves the service host once per process and keeps the first address. Dns.GetHostAddresses
    /// throws when the name cannot be resolved, so construction fails in that case.
    /// </summary>
    public UIController () {

      AppData.ni = ni;

      // Grab the IP address for the host
      if (AppData.recorditIp == null) {
        System.Net.IPAddress[] addresslist = System.Net.Dns.GetHostAddresses(AppData.recorditUrl);
        AppData.recorditIp = addresslist[0].ToString();
      }
      Console.WriteLine("ip: {0}", AppData.recorditIp);  
    }

    public void Display() {
      ni.NotifyIcon.MouseDown  += new MouseEventHandler(Mouse_Down);
      ni.Icon = Properties.Resources.Recordit_Idle;
      ni.NotifyIcon.Visible = true;

      Menu menu = new Menu();

      AppData.menu = menu;
      ni.NotifyIcon.ContextMenuStrip = menu.Create();
      AppData.utils = new Utils();
      AppData.utils.setIconLocation();
    }

    public void Init () {
      AppData.notifications = new NotificationsForm();
      AppData.notifications.Activate();
      AppData.notifications.Show();
      AppData.buttons = new ButtonsForm();

      Assembly assembly = Assembly.GetExecutingAssembly();
      FileVersionInfo fileVersionInfo = FileVersionInfo.GetVersionInfo(assembly.Location);
      AppData.appVersion = fileVersionInfo.ProductVersion;

      // this timer is for checking if we should launch the placeit
      placeitTimer.Interval = 1000;
      placeitTimer.Tick += new EventHandler(this.placeit);
      placeitTimer.Start();
    }

    public void Dispose () {
      ni.Dispose();
    }

    /// <summary>
    /// Runs every second. The first tick after placeit mode is set shows the custom start prompt
    /// once, until Recording_Success clears placeitShown.
    /// </summary>
    private void placeit (object sender, EventArgs e)
    {
      if (AppData.appMode == "placeit" && !AppData.placeitShown) {
        AppData.placeitShown = true;
        AppData.notifications.Display_Notification("customstart", 0, true, true);
      }
    }

    private void Mouse_Up(object sender, System.ComponentModel.CancelEventArgs e) {
      if (AppData.isMouseDown) {
        e.Cancel = true;
        AppData.isMouseDown = false;
      }
    }

    public void Mouse_Down(object sender, MouseEventArgs e) {

      // Stores the button so Menu_Opening can decide whether to cancel the context menu.
      AppData.e_Button = e.Button;
      AppData.e_Events = e;

      if (AppData.appState != "processing") {
        try {
          // In placeit mode a right click leaves the success notification up; any exception from
          // the notifications form is swallowed.
          if (AppData.appMode != "placeit" || e.Button == MouseButtons.Left)
            AppData.notifications.hideSuccess();
        }
        catch { }
      }

      if (e.Button == MouseButtons.Left) {

        if (AppData.appState == "idle" && AppData.notifications.Opacity > 0)
          AppData.notifications.Hide_Notification();

        // The state moves one step per click: entering selecting here does not also match the
        // ready or recording checks below in the same call.
        if (AppData.appState == "idle") {
          AppData.appState = "selecting";
          AppData.capture = new CaptureForm();
          AppData.capture.Show();
          AppData.capture.Activate();
          AppData.capture.SetIcon(AppData.ni);


        }

        if (AppData.appState == "ready") {
          Console.WriteLine("-- record");
          this.Record();
        } else if (AppData.appState == "recording") {
          this.Finish();
        }

      } else {
        ni.NotifyIcon.ContextMenuStrip.Close();
      }

      AppData.isMouseDown = true;

    }

    private void Record() {
      AppData.buttons.Hide();
    

      AppData.capture.SetTransparency();
      AppData.capture.StopTimer();

      AppData.appState = "recording";
      ni.Icon = Properties.Resources.stop_01;

      // dimensions[0] and dimensions[1] are used as width and height below; coordinates go to
      // CaptureController unchanged.
      coordinates = AppData.capture.GetCoordinates();

      dimensions = AppData.capture.GetDimensions();

      // Placeit recordings use 12 frames per second; all others use the fps setting.
      int fpsToUse;
      if (AppData.appMode == "placeit") {
        fpsToUse = 12;
      } else {
        fpsToUse = Properties.Settings.Default.fps;
      }

      sessionManager = new Upload.Session();
      sessionManager.sessionId = new Uuid().id;
      sessionManager.fps = fpsToUse;
      sessionManager.width = dimensions[0];
      sessionManager.height = dimensions[1];
      sessionManager.is_from_retina = "false";
      sessionManager.app_version = AppData.appVersion;
      sessionManager.version = "2.1";
      sessionManager.app_id = Properties.Settings.Default.AppId;
      sessionManager.is_diff = 0;
      sessionManager.content_type = "image/jpeg";
      sessionManager.callback = AppData.callbackUrl;
      sessionManager.encode = AppData.encode;
      sessionManager.quality = AppData.quality;
      // Overwrites any earlier response with the new session id before polling starts.
      AppData.response = sessionManager.sessionId;
      AppData.sessionId = sessionManager.sessionId;

      // The session is started before capture begins; both Recording_Success and Recording_Fail
      // dispose it.
      sessionManager.Run();

      captureController = new CaptureController();
      captureController.start(dimensions, coordinates, sessionManager);

      // stopBtnShown keeps the stop button from being shown twice in one recording; both result
      // paths reset it.
      if (!this.stopBtnShown)
      {
        AppData.buttons.Show();
        AppData.buttons.showStop();
        this.stopBtnShown = true;
      }

      this.monitorTimer.Interval = 100;
      // Removing the handler before adding it keeps a single subscription across repeated
      // recordings. Removing a handler that was never added does nothing.
      this.monitorTimer.Tick -= new EventHandler(this.Response_Monitor);
      this.monitorTimer.Tick += new EventHandler(this.Response_Monitor);
      this.monitorTimer.Start();

    }

    /// <summary>
    /// Stops capture but not the controller; the result path stops the controller once the upload
    /// answer arrives.
    /// </summary>
    private void Finish() {
      AppData.utils.iconVisible();

      AppData.notifications.Display_Notification("processing", 0, true, false);
      AppData.appState = "processing";

      AppData.utils.stopIconAnimation();
      AppData.selection.Hide();
      AppData.capture.TrashCapture();
      AppData.buttons.Hide();

      captureController.StopCapture();

      ni.Icon = Properties.Resources.spinner_01;
      // Grays and recaptions the Record item; Response_Monitor then replaces the caption with a
      // percent on every tick.
      AppData.menu.recordItem.Text = "Processing...";
      AppData.menu.recordItem.ForeColor = Color.Gray;
      AppData.utils.startIconAnimation("spinner", 12);
    }


    /// <summary>
    /// On a single tick "ok" in response takes precedence over an error. While neither has arrived,
    /// the Record caption shows progress, so progress 42 gives "42%".
    /// </summary>
    private void Response_Monitor(object sender, EventArgs e) {
      if (!string.IsNullOrEmpty(AppData.response) && AppData.response == "ok") {
        AppData.response = "";
        this.monitorTimer.Stop();
        Recording_Success();
        return;
      }

      if (!string.IsNullOrEmpty(AppData.error) && AppData.error.StartsWith("error")) {
        AppData.error = "";
        this.monitorTimer.Stop();
        Recording_Fail();
        return;
      }

      Recording_Status();
    }

    /// <summary>
    /// Fires once, 4 s after a result, returning to idle so the next click can start a new
    /// selection.
    /// </summary>
    private void Reset(object sender, EventArgs e) {
      this.resetTimer.Stop();
      AppData.appState = "idle";
      ni.Icon = Properties.Resources.Recordit_Idle;
    }

    public void Recording_Status() {
      AppData.menu.recordItem.Text = AppData.progress.ToString() + "%";
    }

    public void Recording_Success() {

      // Clears the per-recording flags and counters so the next recording starts from zero.
      this.stopBtnShown = false;
      this.stopBtnClicked = false;
      this.finished = false;
      this.captureStarted = false;

      captureController.StopController();
      AppData.imagesCapturedTotal = 0;
      AppData.imagesSentTotal = 0;
      AppData.restFallback = false;
      AppData.placeitShown = false;

      AppData.notifications.Hide_Processing();
      AppData.selection.Hide();

      AppData.utils.stopIconAnimation();
      AppData.response = "";
      AppData.appState = "success";
      ni.Icon = Properties.Resources.Recordit_Success;
      AppData.menu.recordItem.Text = "Record";
      AppData.progress = 0;
      AppData.menu.recordItem.ForeColor = Color.Black;


      // get stored recordings
      string recordings = Properties.Settings.Default.recordings;

      // Parse the session paramater and grab the record id and date
      string sessionIdSub;
      string timestamp;
      var jsonSerializer = new JavaScriptSerializer();
      // Reads the session JSON as a string dictionary and picks values by position, the second as
      // session id and the ninth as timestamp. This depends on the key order in that JSON, and
      // fewer than nine values make ElementAt throw. The pair is stored as timestamp%sessionId,
      // appended with '|', the format Menu.Create_Recordings parses.
      var jsonObject = jsonSerializer.Deserialize<Dictionary<string, string>>(AppData.session);
      sessionIdSub = jsonObject.Values.ElementAt(1).ToString();
      timestamp = jsonObject.Values.ElementAt(8).ToString();


      // conver the timestamp to a DateTime so we can reformat it for grouping display
      DateTime date = DateTime.Parse(timestamp);
      string displayDate = date.ToString("MMMM dd, yyyy h:mm tt");

      // Do we have any recordings yet?

      if (String.IsNullOrEmpty(recordings))
      {
        // Not yet lets put in our first one
        Properties.Settings.Default.recordings=timestamp + "%" + sessionIdSub ;
      } else {
        // Adding this recording to the list 
        Properties.Settings.Default.recordings=recordings + "|" + timestamp + "%" + sessionIdSub;
      }

      // Save it back
      Properties.Settings.Default.Save();

      // Recreate the menu and assign it over so we can see new recordings
      Menu menu = new Menu();
      // A fresh Menu is built because Create reads the setting just saved, so the new entry
      // appears at the top of the submenu.
      ni.NotifyIcon.ContextMenuStrip = menu.Create();
      AppData.menu = menu;

      // Both branches copy the recording link to the clipboard and ignore clipboard failures.
      // Placeit then points AppData.url at the request's action URL instead of the link.
      if (AppData.appMode == "placeit") {
        try {
          Clipboard.SetText("http://" + AppData.recorditUrl + "/" + sessionManager.sessionId);
        } catch {
          Console.WriteLine("Cant set clipboard");
        }
        AppData.url=AppData.actionUrl;
        AppData.notifications.Display_Notification("customend", 0, true, true);

      } else {
        try {
          Clipboard.SetText("http://" + AppData.recorditUrl + "/" + sessionManager.sessionId);
        } catch {
          Console.WriteLine("Cant set clipboard");
        }


        AppData.url = "http://" + AppData.recorditUrl + "/" + sessionManager.sessionId;

        AppData.notifications.Display_Notification("success", 0, true, false);

      }

      // Clears placeit mode and the capture options so the next recording starts from the
      // defaults.
      AppData.appMode = "";
      AppData.highlight = 0;
      AppData.showCursor = 1;
      sessionManager.Dispose();

      // The success icon stays for 4 s until Reset returns to idle; remove-then-add keeps a single
      // Tick handler.
      this.resetTimer.Interval = 4000;
      this.resetTimer.Tick -= new EventHandler(this.Reset);
      this.resetTimer.Tick += new EventHandler(this.Reset);
      this.resetTimer.Start();
    }

    public void Recording_Fail() {

      this.stopBtnShown = false;
      this.stopBtnClicked = false;
      this.finished = false;
      this.captureStarted = false;

      // Unlike success, failure also stops capture here, since the monitor runs from the start of
      // recording and an error can arrive while frames are still being taken.
      captureController.StopCapture();
      captureController.StopController();
      AppData.imagesCapturedTotal = 0;
      AppData.imagesSentTotal = 0;
      AppData.restFallback = false;

      AppData.utils.stopIconAnimation();
      AppData.notifications.Hide_Processing();
      AppData.selection.Hide();
      AppData.capture.TrashCapture();
      AppData.response = "";
      AppData.buttons.Hide();

      AppData.appState = "error";
      ni.Icon = Properties.Resources.Recordit_Error;
      AppData.menu.recordItem.Text = "Record";
      AppData.progress = 0;
      AppData.menu.recordItem.ForeColor = Color.Black;

      // Placeit failures go straight back to idle and keep appMode, so the placeit request stays
      // active. Other failures show the error notification and reach idle through Reset.
      if (AppData.appMode == "placeit") { // Failure
        AppData.notifications.Display_Notification("customstarterror", 0, true, true);
        AppData.appState = "idle";
        ni.Icon = Properties.Resources.Recordit_Idle;
      }
      else {
        AppData.notifications.Display_Notification("error", 4000, true, false);
      }
      if (AppData.appMode != "placeit") AppData.appMode = "";
      AppData.highlight = 0;
      AppData.showCursor = 1;
      sessionManager.Dispose();

      this.resetTimer.Interval = 4000;
      this.resetTimer.Tick -= new EventHandler(this.Reset);
      this.resetTimer.Tick += new EventHandler(this.Reset);
      this.resetTimer.Start();
    }

  }
}
