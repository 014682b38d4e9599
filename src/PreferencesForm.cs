/*
 * Runs the preferences window. The constructor wires the event handlers and loads the
 * launch-on-login and mouse-highlight flags from application settings, and Load parses the stored
 * highlight colour. Checkbox changes write straight back to settings and save them. The launch
 * option also creates or deletes a shortcut in the user's Startup folder through the Windows
 * Script Host COM object. When the user closes the form it is only hidden, so the same instance
 * can be shown again and placed above the tray icon with Position.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;

namespace RecordIt
{
    public partial class PreferencesForm : Form
    {
        /// <summary>
        /// Holds the empty Color value until PreferencesForm_Load parses the saved setting into it.
        /// </summary>
        public Color gestureColor = new Color();
 
        public PreferencesForm()
        {
            InitializeComponent();
            this.Load += new System.EventHandler(PreferencesForm_Load);
            this.FormClosing += new FormClosingEventHandler(PreferencesForm_FormClosing);
            this.launchCheckbox.CheckedChanged += new System.EventHandler(this.lauchCheckbox_CheckedChanged);
            this.buttonPicker.MouseDown += new System.Windows.Forms.MouseEventHandler(this.showPicker);
            this.helpLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.showHelp);

            // The designer starts this box checked and its handler is already attached, so
            // unchecking it here raises lauchCheckbox_CheckedChanged. That handler removes the
            // Startup shortcuts and saves settings.
            if(!Properties.Settings.Default.openOnLogin)
            {
                this.launchCheckbox.Checked = false;
            }

            // The handler is attached before the setting is applied. A stored true flips the box
            // from its unchecked designer state and saves the same value back; a stored false
            // raises no event.
            this.gesturesCheckbox.CheckedChanged += new System.EventHandler(this.gesturesCheckbox_CheckedChanged);

            if(Properties.Settings.Default.gestures)
            {
                this.gesturesCheckbox.Checked = true;
            }
            else
            {
                this.gesturesCheckbox.Checked = false;
            }

            versionLabel.Text = "ver. " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        private void PreferencesForm_Load(object sender, System.EventArgs e)
        { 
            // The setting holds "R,G,B" in the form showPicker writes. Parts are trimmed, so "255,
            // 0, 0" gives red. Fewer than three parts, non-numeric text or a value outside 0 to
            // 255 throws here.
            string[] strArray = Properties.Settings.Default.gesturesColor.Split(',');
            string[] colorArray = strArray.Select(s => s.Trim()).ToArray();

            gestureColor = Color.FromArgb(Convert.ToInt32(colorArray[0]), Convert.ToInt32(colorArray[1]), Convert.ToInt32(colorArray[2]));
            buttonPicker.BackColor = gestureColor;
        }

        private void PreferencesForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only Application.Exit lets the form really close; any other close is cancelled and
            // the window is hidden instead.
            if (e.CloseReason == CloseReason.ApplicationExitCall)
                return;
            this.Hide();
            e.Cancel = true;
        }

        private void gesturesCheckbox_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.gesturesCheckbox.Checked)
            {
                Properties.Settings.Default.gestures = true;
            }
            else
            {
                Properties.Settings.Default.gestures = false;
            }

            // Writes every setting to disk, not just the gestures flag.
            Properties.Settings.Default.Save();
        }

        private void lauchCheckbox_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.launchCheckbox.Checked)
            {
                Properties.Settings.Default.openOnLogin = true;
            }
            else
            {
                Properties.Settings.Default.openOnLogin = false;
            }

            // Runs after the flag is updated, because ApplyStartupSetting reads the setting and
            // not the checkbox.
            this.ApplyStartupSetting();

            Properties.Settings.Default.Save();
        }

        private void showHelp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            System.Diagnostics.Process.Start("http://help.example");
        }

        private void showPicker(object sender, System.Windows.Forms.MouseEventArgs e)
        { 
            // The dialog is modal, and its colour is used only when the user confirms with OK.
            DialogResult result = colorDialog.ShowDialog();

            if (result == DialogResult.OK)
            {
                buttonPicker.BackColor = colorDialog.Color;
                // Stored in the same comma form that PreferencesForm_Load parses. It reaches disk
                // at the next Settings.Save, such as the one each checkbox handler makes.
                Properties.Settings.Default.gesturesColor = colorDialog.Color.R.ToString() + "," + colorDialog.Color.G.ToString() + "," + colorDialog.Color.B.ToString();
            }
        }

        public void Position()
        {
            // Centres the form on the tray icon and puts its bottom edge 20 pixels above it. An
            // icon at (1800, 1050) with a 380x290 form gives Left 1610 and Top 740.
            this.Left = AppData.iconX - this.Width/2;
            this.Top = AppData.iconY - this.Height - 20;
        }

        public void ApplyStartupSetting()
        {
            if (Properties.Settings.Default.openOnLogin)
            {
                CreateStartupFolderShortcut();
            }
            else
            {
                DeleteStartupFolderShortcuts();
            }
        }

        public void CreateStartupFolderShortcut()
        {
            IWshRuntimeLibrary.WshShellClass wshShell = new IWshRuntimeLibrary.WshShellClass();

            string shortcutLocation = Environment.GetFolderPath(Environment.SpecialFolder.Startup);
            // The shortcut path is Startup\<ProductName>.lnk and it points at this executable, so
            // repeated calls rewrite the same shortcut.
            IWshRuntimeLibrary.IWshShortcut shortcut = (IWshRuntimeLibrary.IWshShortcut)wshShell.CreateShortcut(
                shortcutLocation + @"\" + Application.ProductName + ".lnk");
            shortcut.TargetPath = Application.ExecutablePath;
            shortcut.WorkingDirectory = Application.StartupPath;
            shortcut.Description = "Recordit";
            shortcut.Save();
        }

        public string GetShortcutTargetFile(string shortcutFilename)
        {
            // The result depends only on whether the fixed Startup\<ProductName>.lnk file exists.
            // It returns that full path if so, otherwise an empty string.
            string pathOnly = Environment.GetFolderPath(Environment.SpecialFolder.Startup);
            string filenameOnly = Application.ProductName + ".lnk";
            string fullPath = pathOnly + @"\" + filenameOnly;
            string target = string.Empty;

            if (System.IO.File.Exists(fullPath))
            {
                target = fullPath;
            }

            return target;
        }

        public void DeleteStartupFolderShortcuts()
        {
            string shortcutLocation = Environment.GetFolderPath(Environment.SpecialFolder.Startup);
            DirectoryInfo dir = new DirectoryInfo(shortcutLocation);
            // The pattern matches every file whose name ends in <ProductName>.lnk, including names
            // with a prefix.
            FileInfo[] files = dir.GetFiles("*" + Application.ProductName + ".lnk");

            foreach (FileInfo file in files)
            {
                string shortcutTarget = GetShortcutTargetFile(file.FullName);
                // This is true exactly when the fixed shortcut exists, because
                // GetShortcutTargetFile returns that path or an empty string. In that case each
                // matching file is deleted.
                if (shortcutTarget.EndsWith(Application.ProductName + ".lnk", StringComparison.InvariantCultureIgnoreCase))
                    System.IO.File.Delete(file.FullName);
            }
        }

        private void updatesButton_Click(object sender, EventArgs e)
        {
            // When an update is reported, the whole process ends with exit code 0. Otherwise the
            // button text changes to say none is available.
            if(WhyUpdater.isThereAnUpdate())
            {
                Environment.Exit(0);
                return;
            }
            updatesButton.Text = "No updates available";
        }

    }
}
