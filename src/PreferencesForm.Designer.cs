namespace RecordIt
{
    partial class PreferencesForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.updatesButton = new System.Windows.Forms.Button();
            this.launchCheckbox = new System.Windows.Forms.CheckBox();
            this.helpLabel = new System.Windows.Forms.LinkLabel();
            this.versionLabel = new System.Windows.Forms.Label();
            this.labelInfo = new System.Windows.Forms.Label();
            this.gesturesCheckbox = new System.Windows.Forms.CheckBox();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.buttonPicker = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // updatesButton
            // 
            this.updatesButton.Location = new System.Drawing.Point(119, 154);
            this.updatesButton.Name = "updatesButton";
            this.updatesButton.Size = new System.Drawing.Size(126, 23);
            this.updatesButton.TabIndex = 0;
            this.updatesButton.Text = "Check for Updates";
            this.updatesButton.UseVisualStyleBackColor = true;
            this.updatesButton.Click += new System.EventHandler(this.updatesButton_Click);
            // 
            // launchCheckbox
            // 
            this.launchCheckbox.AutoSize = true;
            this.launchCheckbox.Checked = true;
            this.launchCheckbox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.launchCheckbox.Location = new System.Drawing.Point(131, 73);
            this.launchCheckbox.Name = "launchCheckbox";
            this.launchCheckbox.Size = new System.Drawing.Size(102, 17);
            this.launchCheckbox.TabIndex = 1;
            this.launchCheckbox.Text = "Launch on login";
            this.launchCheckbox.UseVisualStyleBackColor = true;
            // 
            // helpLabel
            // 
            this.helpLabel.AutoSize = true;
            this.helpLabel.Location = new System.Drawing.Point(150, 203);
            this.helpLabel.Name = "helpLabel";
            this.helpLabel.Size = new System.Drawing.Size(64, 13);
            this.helpLabel.TabIndex = 2;
            this.helpLabel.TabStop = true;
            this.helpLabel.Text = "Need Help?";
            // 
            // versionLabel
            // 
            this.versionLabel.AutoSize = true;
            this.versionLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.versionLabel.Location = new System.Drawing.Point(140, 229);
            this.versionLabel.Name = "versionLabel";
            this.versionLabel.Size = new System.Drawing.Size(84, 13);
            this.versionLabel.TabIndex = 3;
            this.versionLabel.Text = "Version 1.0 beta";
            // 
            // labelInfo
            // 
            this.labelInfo.AutoSize = true;
            this.labelInfo.Location = new System.Drawing.Point(51, 31);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size(262, 13);
            this.labelInfo.TabIndex = 4;
            this.labelInfo.Text = "You can record up to 5 minutes with Recordit for Free!";
            // 
            // gesturesCheckbox
            // 
            this.gesturesCheckbox.AutoSize = true;
            this.gesturesCheckbox.Location = new System.Drawing.Point(131, 103);
            this.gesturesCheckbox.Name = "gesturesCheckbox";
            this.gesturesCheckbox.Size = new System.Drawing.Size(101, 17);
            this.gesturesCheckbox.TabIndex = 5;
            this.gesturesCheckbox.Text = "Highlight mouse";
            this.gesturesCheckbox.UseVisualStyleBackColor = true;
            // 
            // colorDialog
            // 
            this.colorDialog.AllowFullOpen = false;
            this.colorDialog.AnyColor = true;
            this.colorDialog.Color = System.Drawing.Color.Red;
            this.colorDialog.SolidColorOnly = true;
            // 
            // buttonPicker
            // 
            this.buttonPicker.BackColor = System.Drawing.SystemColors.HotTrack;
            this.buttonPicker.Location = new System.Drawing.Point(234, 102);
            this.buttonPicker.Name = "buttonPicker";
            this.buttonPicker.Size = new System.Drawing.Size(20, 20);
            this.buttonPicker.TabIndex = 6;
            this.buttonPicker.UseVisualStyleBackColor = false;
            // 
            // PreferencesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(364, 251);
            this.Controls.Add(this.buttonPicker);
            this.Controls.Add(this.gesturesCheckbox);
            this.Controls.Add(this.labelInfo);
            this.Controls.Add(this.versionLabel);
            this.Controls.Add(this.helpLabel);
            this.Controls.Add(this.launchCheckbox);
            this.Controls.Add(this.updatesButton);
            this.Name = "PreferencesForm";
            this.Text = "Recordit";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button updatesButton;
        private System.Windows.Forms.CheckBox launchCheckbox;
        private System.Windows.Forms.LinkLabel helpLabel;
        private System.Windows.Forms.Label versionLabel;
        private System.Windows.Forms.Label labelInfo;
        private System.Windows.Forms.CheckBox gesturesCheckbox;
        private System.Windows.Forms.ColorDialog colorDialog;
        private System.Windows.Forms.Button buttonPicker;
    }
}
