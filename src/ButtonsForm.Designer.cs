using System.Drawing;
using System.Windows.Forms;

namespace RecordIt
{
    public class ButtonsForm : Form
    {
        private System.Windows.Forms.Timer buttonTimer = new System.Windows.Forms.Timer();
        private bool isWaiting;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ButtonsForm()
        {
            InitializeComponent();

            record.MouseDown += new System.Windows.Forms.MouseEventHandler(mouse_Click);
            stop.MouseDown += new System.Windows.Forms.MouseEventHandler(mouse_Click);

            TopMost = true;
            record.Hide();
            stop.Hide();
            record.Left = 0;
            record.Top = 0;

            stop.Left = 0;
            stop.Top = 0;

            Opacity = 0;
        }
        private void mouse_Click(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            
            AppData.UIController.Mouse_Down(sender, e);
            
        }

        public void hideAll()
        {
            
                Opacity = 0;
                if (isWaiting == true)
                {
                    
                    isWaiting = false;
                    record.Hide();
                    buttonTimer.Stop();
                    
                }
        }
        public void showRecord()
        {
            Opacity = 0;
            isWaiting = true;
            buttonTimer.Interval = 500;
            buttonTimer.Tick += new System.EventHandler(showButton);
            buttonTimer.Start();
        }
        public void showButton(object sender, System.EventArgs e)
        {
           
            buttonTimer.Stop();
            stop.Hide();
            this.Width = record.Width;
            this.Height = record.Height;
            AppData.capture.GetCoordinates();
            AppData.capture.GetDimensions();
            int[] buttonCoords = getButtonCoordsXY();
            Left = buttonCoords[0];
            Top = buttonCoords[1];
            record.Show();

            AppData.capture.TopMost = true;
            TopMost = true;
            Opacity = 1;
            return;
        }
        
        public void showStop()
        {
            Opacity = 1;
            record.Hide();
            this.Width = stop.Width;
            this.Height = stop.Height;
            AppData.capture.GetCoordinates();
            AppData.capture.GetDimensions();
            int[] buttonCoords = getButtonCoordsXY();
            Left = buttonCoords[0];
            Top = buttonCoords[1];
            stop.Show();
            AppData.capture.TopMost = true;
            TopMost = true;
            return;
        }
       
        private int[] getButtonCoordsXY()
        {
            int padding = 10;
            int[] captureCoords = AppData.capture.GetCoordinates();
            int[] captureDimens = AppData.capture.GetDimensions();
           
            Rectangle workingArea = Screen.PrimaryScreen.WorkingArea;

            int[] buttonCoordinate = new int[2];
            int btnYBottom = captureCoords[1] + this.Height + captureDimens[1] + padding;
            int btnYRight = captureCoords[0] + Width + captureDimens[0] + padding;
            int btnYLeft = captureCoords[0] - Width - padding;

            int btnYTop = captureCoords[1] - Height - padding;
            if (btnYBottom < workingArea.Height)
            {
                buttonCoordinate[0] = captureCoords[0] + (captureDimens[0] / 2) - (this.Width / 2);
                buttonCoordinate[1] = captureCoords[1] + captureDimens[1] + padding;

            }
            else if (btnYRight < workingArea.Width)
            {
                buttonCoordinate[0] = captureCoords[0] + captureDimens[0] + padding;
                buttonCoordinate[1] = captureCoords[1] + (captureDimens[1] / 2) - (this.Height / 2);
            }
            else if(btnYLeft >= 0)
            {
                buttonCoordinate[0] = captureCoords[0] - Width - padding;
                buttonCoordinate[1] = captureCoords[1] + (captureDimens[1] / 2) - (this.Height / 2);
            }
            else if(btnYTop >= 0)
            {
                buttonCoordinate[0] = captureCoords[0] + (captureDimens[0] / 2) - (this.Width / 2);
                buttonCoordinate[1] = captureCoords[1] - Height - padding;
            }
            return buttonCoordinate;
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.record = new System.Windows.Forms.PictureBox();
            this.stop = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.record)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stop)).BeginInit();
            this.SuspendLayout();
            // 
            // record
            // 
            this.record.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.record.Image = global::RecordIt.Properties.Resources.Button_Record_Int;
            this.record.Location = new System.Drawing.Point(92, 12);
            this.record.Name = "record";
            this.record.Size = new System.Drawing.Size(82, 29);
            this.record.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.record.TabIndex = 0;
            this.record.TabStop = false;
            // 
            // stop
            // 
            this.stop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.stop.Image = global::RecordIt.Properties.Resources.Button_Stop_Int;
            this.stop.Location = new System.Drawing.Point(93, 95);
            this.stop.Name = "stop";
            this.stop.Size = new System.Drawing.Size(82, 29);
            this.stop.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.stop.TabIndex = 1;
            this.stop.TabStop = false;
            // 
            // ButtonsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(346, 192);
            this.Controls.Add(this.stop);
            this.Controls.Add(this.record);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ButtonsForm";
            this.ShowInTaskbar = false;
            this.Text = "ButtonsForm";
            ((System.ComponentModel.ISupportInitialize)(this.record)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stop)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox record;
        private System.Windows.Forms.PictureBox stop;



    }

}
