/*
 * Builds the tray icon's context menu and keeps its "Recent Screencasts" submenu in step with the
 * recordings setting. That setting is a '|'-separated list of entries, each a timestamp, a '%' and
 * a session id. Each entry becomes a submenu item whose Name is the session id and whose Tag is
 * the whole entry. Its Paint and MouseMove handlers draw a delete icon at the right edge that
 * turns hot under the cursor. Clicking that icon deletes the recording through the API after
 * confirmation; clicking elsewhere opens the recording's link.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.Collections.Generic;
using System.Linq;
using System.Web.Script.Serialization;
using Microsoft.Win32;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Diagnostics;

namespace RecordIt {
	class Menu
	{
    public ContextMenuStrip menu;
    public ToolStripMenuItem item;
    public ToolStripMenuItem recordingsItem;
    public ToolStripMenuItem recordItem;
    public ToolStripMenuItem prefItem;
    public ToolStripMenuItem subitem;
    public ToolStripSeparator sep;
    private CancelEventArgs args = new CancelEventArgs();

    private struct DeleteResponseStruct
    {
      public bool deleted;
    }

    /// <summary>
    /// Releases the two delete bitmaps, which are created lazily only once a recording item is
    /// painted.
    /// </summary>
    ~Menu()
    {
      if (m_bmpDelete != null)
      {
        m_bmpDelete.Dispose();
      }
      if (m_bmpHotDelete != null)
      {
        m_bmpHotDelete.Dispose();
      }
    }

    public ContextMenuStrip Create() {
      
      menu = new ContextMenuStrip();


      menu.Closed += new ToolStripDropDownClosedEventHandler(this.Menu_Closing);
      menu.Opening +=new CancelEventHandler(this.Menu_Opening);

      recordItem = new ToolStripMenuItem();
      recordItem.Text = "Record";
      recordItem.Click += new EventHandler(Record_Click);
      menu.Items.Add(recordItem);

      // Add our divider
      sep = new ToolStripSeparator();
      menu.Items.Add(sep);

      // access our previous recordings
      recordingsItem = new ToolStripMenuItem();
      recordingsItem.Text = "Recent Screencasts";
      menu.Items.Add(recordingsItem);

      // Grab our recordings
      string recordings = Properties.Settings.Default.recordings.ToString();

      // if we have some go ahead and create them
      if (!String.IsNullOrEmpty(recordings)) {
        Create_Recordings(recordingsItem);
      } 

      // preferences
      prefItem = new ToolStripMenuItem();
      prefItem.Text = "Preferences";
      prefItem.Click += new EventHandler(this.Preferences_Click);
      menu.Items.Add(prefItem);
      
      // exit
      item = new ToolStripMenuItem();
      item.Text = "Quit";
      item.Click += new EventHandler(Exit_Click);
      menu.Items.Add(item);

      return menu;

    }

    /// <summary>
    /// Cancels opening on a right click while an area is being chosen or recorded. It uses the
    /// button that UIController.Mouse_Down stored in AppData.e_Button.
    /// </summary>
    private void Menu_Opening(object sender,CancelEventArgs e) {

      // Restores the Record caption when idle, because during upload the item shows
      // "Processing..." or a progress percent.
      if (AppData.appState == "idle" && AppData.appState != "processing")
        this.recordItem.Text = "Record";

      if (AppData.appState == "selecting" || AppData.appState == "ready" || AppData.appState == "recording") {
        if (AppData.e_Button == MouseButtons.Right) {
          e.Cancel = true;
        }
      }
    }

    public void Menu_Closing(object sender, EventArgs e) {
    }

    /// <summary>
    /// Items are built in reverse of storage order because new entries are appended at the end, so
    /// the newest appears at the top.
    /// </summary>
    public void Create_Recordings(ToolStripMenuItem recordingsItem) {

      // break our recording sessions out of storage
      string[] recordings = Properties.Settings.Default.recordings.Split('|');
      string[] recordingsRev = recordings.Select(s => s.Trim()).ToArray();

      // and show the newst first
      Array.Reverse(recordingsRev);

      foreach (String recording in recordingsRev) {

        // get our time out of it
        Match match = Regex.Match(recording, @"^.*?(?=%)");
        // The first pattern takes the text before the first '%' and the second the text after it,
        // so an entry "T%abc" gives date text "T" and session id "abc". DateTime.Parse throws on
        // unparseable date text, which stops the remaining entries from being added.
        Match matchSession = Regex.Match(recording, @"%(.+)$");
        string originalDate = match.Groups[0].ToString();
        DateTime date = DateTime.Parse(originalDate);
        string sessionId = matchSession.Groups[1].ToString();


        // be clever about the way we display it
        string displayDate = date.ToString("MMMM dd, yyyy h:mm tt");

        subitem = new ToolStripMenuItem();
        subitem.AutoSize = true;
        // Name carries the session id used to build the link. Tag holds the full stored entry,
        // which deletion later matches against the setting.
        subitem.Name = sessionId;
        subitem.Click += new EventHandler(Recording_Click);
        subitem.Text = displayDate + " (" + sessionId + ")";
        subitem.Tag = recording;
        recordingsItem.DropDownItems.Add(subitem);
        // Paint draws the delete icon over the item and MouseMove forces a repaint, so the icon
        // switches between normal and hot as the cursor moves.
        subitem.Paint += new PaintEventHandler(subitem_Paint);
        subitem.MouseMove += new MouseEventHandler(subitem_MouseMove);
      } 

    }

    Bitmap m_bmpDelete;
    Bitmap m_bmpHotDelete;
    /// <summary>
    /// A zero width marks these cached sizes as not yet computed.
    /// </summary>
    Size m_DeleteBitmapSize = new Size(0, 0);
    Size m_DeleteBitmapHotArea = new Size(0, 0);

    private Size _DeleteBitmapSize
    {
      get
      {
        if (m_DeleteBitmapSize.Width == 0)
        {
          m_DeleteBitmapSize = this._DeleteBitmap.Size;
        }
        return m_DeleteBitmapSize;
      }
    }

    /// <summary>
    /// Grows the bitmap size by 4 pixels in each dimension, so a 16x16 icon gets a 20x20 hot area.
    /// </summary>
    private Size _DeleteBitmapHotArea
    { //鼠标在此区域内时，才算是hot状态
      get
      {
        if (m_DeleteBitmapHotArea.Width == 0)
        {
          m_DeleteBitmapHotArea = this._DeleteBitmapSize;
          m_DeleteBitmapHotArea.Width += 4;
          m_DeleteBitmapHotArea.Height += 4;
        }
        return m_DeleteBitmapHotArea;
      }
    }

    private Bitmap _DeleteBitmap
    {
      get
      {
        return m_bmpDelete ?? (m_bmpDelete = new Bitmap(Properties.Resources.close));
      }
    }

    private Bitmap _HotDeleteBitmap
    {
      get
      {
        return m_bmpHotDelete ?? (m_bmpHotDelete = new Bitmap(Properties.Resources.close_hot));
      }
    }

    void subitem_Paint(object sender, PaintEventArgs e)
    {
      ToolStripMenuItem item = sender as ToolStripMenuItem;
      bool isHot = _IsHot(item);
      // Right-aligns the icon with a right margin equal to its vertical margin. For a 200x22 item
      // and a 16x16 icon the margin is (22-16)/2 = 3, so the icon is drawn at x = 200-16-3 = 181,
      // y = 3 in item coordinates.
      e.Graphics.DrawImage(isHot ? _HotDeleteBitmap : _DeleteBitmap, item.Bounds.Width - _DeleteBitmapSize.Width - (item.Bounds.Height - _DeleteBitmapSize.Height) / 2, (item.Bounds.Height - _DeleteBitmapSize.Height) / 2);
      // The cursor is set during this item's paint, so the hand appears after the repaint that
      // MouseMove triggers.
      Cursor.Current = (isHot ? Cursors.Hand : Cursors.Default);
    }

    void subitem_MouseMove(object sender, MouseEventArgs e)
    {
      ToolStripMenuItem item = sender as ToolStripMenuItem;
      item.Invalidate();
      item.Owner.Update();
    }

    private bool _IsHot(ToolStripMenuItem item)
    {
      Point point = Control.MousePosition;
      ToolStrip toolstrip = item.Owner;
      // Uses the same right-alignment as subitem_Paint but with the larger hot area. The point is
      // offset by the item's Y within the owner strip and mapped to screen coordinates to compare
      // with Control.MousePosition. For a 200x22 item the 20x20 area starts at x = 179, one pixel
      // below the item's top.
      Point pointDelete = toolstrip.PointToScreen(new Point(item.Bounds.Width - _DeleteBitmapHotArea.Width - (item.Bounds.Height - _DeleteBitmapHotArea.Height) / 2, item.Bounds.Y + (item.Bounds.Height - _DeleteBitmapHotArea.Height) / 2));
      Rectangle rect = new Rectangle(pointDelete, _DeleteBitmapHotArea);
      return rect.Contains(point);
    }
    
    /// <summary>
    /// Appends one item with the same parsing and handlers as Create_Recordings, so it lands at the
    /// bottom rather than among the newest at the top.
    /// </summary>
    public void Add(String newRecording) {

      // get our time out of it
      Match match = Regex.Match(newRecording, @"^.*?(?=%)");
      Match matchSession = Regex.Match(newRecording, @"%(.+)$");
      string originalDate = match.Groups[0].ToString();
      DateTime date = DateTime.Parse(originalDate);
      string sessionId = matchSession.Groups[1].ToString();


      // be clever about the way we display it
      string displayDate = date.ToString("MMMM dd, yyyy h:mm tt");

      subitem = new ToolStripMenuItem();
      subitem.AutoSize = true;
      subitem.Name = sessionId;
      subitem.Click += new EventHandler(Recording_Click);
      subitem.Text = displayDate + " (" + sessionId + ")";
      subitem.Tag = newRecording;
      recordingsItem.DropDownItems.Add(subitem);
      subitem.Paint += new PaintEventHandler(subitem_Paint);
      subitem.MouseMove += new MouseEventHandler(subitem_MouseMove);

    }

    private void Recording_Click (object sender,EventArgs e) {

      ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem)sender;

      string recording = "http://" + AppData.recorditUrl + "/" + toolStripMenuItem.Name;

      // A click counts as a delete only when the cursor is over the icon's hot area at that
      // moment; otherwise the recording link is opened through Process.Start.
      if (_IsHot(toolStripMenuItem))
      {
        using (Forms.ConfirmDeleteForm confirmDeleteForm = new Forms.ConfirmDeleteForm(toolStripMenuItem.Name))
        {
          if (confirmDeleteForm.ShowDialog() == DialogResult.OK)
          {
            // Tries the delete request up to three times. A failed call, an empty body, a body
            // that fails to deserialize or one with deleted false all move on to the next attempt,
            // and the loop stops at the first confirmed deletion.
            for (int i = 0; i < 3; i++)
            {
              bool success = false;
              // The session id is taken from the Tag entry after its first '%' and the app id from
              // settings, so session "abc" posts to the API base followed by abc/delete?app_id=….
              var response = Utils.InvokeApiPOST(String.Format("{0}{1}/delete?app_id={2}", AppData.recorditApiUrl, Regex.Match(toolStripMenuItem.Tag.ToString().Trim(), @"%(.+)$").Groups[1].ToString().Trim(), Properties.Settings.Default.AppId), null, ref success);              
              if (success && !string.IsNullOrEmpty(response))
              {
                try
                {
                  var jsonSerializer = new JavaScriptSerializer();
                  var deleteResponse = jsonSerializer.Deserialize<DeleteResponseStruct>(response);
                  if (deleteResponse.deleted)
                  {
                    // Rewrites the stored list without this entry, writing an empty string when
                    // nothing remains. It saves that list, then removes the menu item so the menu
                    // and the setting stay aligned.
                    var recordingsList = Properties.Settings.Default.recordings.Split('|');
                    List<string> recordings = recordingsList.Select(rec => rec.Trim()).ToList();
                    recordings.Remove(toolStripMenuItem.Tag.ToString());
                    Properties.Settings.Default.recordings = recordings.Count == 0 ? string.Empty : string.Join("|", recordings.ToArray());
                    Properties.Settings.Default.Save();
                    this.recordingsItem.DropDownItems.Remove(toolStripMenuItem);
                    break;
                  }
                }
                catch (Exception)
                {
                  continue;
                }
              }
            }
          }
        }
      }
      else
      {
      Process.Start(recording);
      AppData.isMenuOpen = false;
      }
    }

    private void Record_Click (object sender,EventArgs e) {
      if (AppData.appState == "idle") {
        AppData.appState = "selecting";
        // A reference is kept here as well as in AppData.capture so Current_Capture can return it.
        capture = new CaptureForm();
        AppData.capture = capture;
        capture.Show();
        capture.Activate();
        capture.SetIcon(AppData.ni);
      }
      AppData.isMenuOpen = false;  
    }

    private CaptureForm capture;
    public CaptureForm Current_Capture() {
      return capture;
    }

    private void Preferences_Click (object sender,EventArgs e) {
      AppData.preferences = new PreferencesForm();
      AppData.preferences.Activate();
      AppData.preferences.Show();
      AppData.isMenuOpen = false;
    }

    private void Exit_Click (object sender,EventArgs e) {
      Application.Exit();
    }
  }
}
