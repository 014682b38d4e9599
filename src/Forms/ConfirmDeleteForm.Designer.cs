namespace RecordIt.Forms
{
    partial class ConfirmDeleteForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.lblPermanentlyDeleteTheVideo = new System.Windows.Forms.Label();
            this.lblVideo = new System.Windows.Forms.Label();
            this.lblThisOperationCannotBeUndone = new System.Windows.Forms.Label();
            this.cmdDelete = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblPermanentlyDeleteTheVideo
            // 
            this.lblPermanentlyDeleteTheVideo.AutoSize = true;
            this.lblPermanentlyDeleteTheVideo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPermanentlyDeleteTheVideo.Location = new System.Drawing.Point(13, 13);
            this.lblPermanentlyDeleteTheVideo.Name = "lblPermanentlyDeleteTheVideo";
            this.lblPermanentlyDeleteTheVideo.Size = new System.Drawing.Size(205, 15);
            this.lblPermanentlyDeleteTheVideo.TabIndex = 0;
            this.lblPermanentlyDeleteTheVideo.Text = "Permanently Delete the Video?";
            // 
            // lblVideo
            // 
            this.lblVideo.AutoSize = true;
            this.lblVideo.Location = new System.Drawing.Point(13, 43);
            this.lblVideo.Name = "lblVideo";
            this.lblVideo.Size = new System.Drawing.Size(185, 13);
            this.lblVideo.TabIndex = 1;
            this.lblVideo.Text = "You are about to delete the video {0}.";
            // 
            // lblThisOperationCannotBeUndone
            // 
            this.lblThisOperationCannotBeUndone.AutoSize = true;
            this.lblThisOperationCannotBeUndone.Location = new System.Drawing.Point(13, 60);
            this.lblThisOperationCannotBeUndone.Name = "lblThisOperationCannotBeUndone";
            this.lblThisOperationCannotBeUndone.Size = new System.Drawing.Size(167, 13);
            this.lblThisOperationCannotBeUndone.TabIndex = 2;
            this.lblThisOperationCannotBeUndone.Text = "This operation cannot be undone.";
            // 
            // cmdDelete
            // 
            this.cmdDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdDelete.Location = new System.Drawing.Point(138, 102);
            this.cmdDelete.Name = "cmdDelete";
            this.cmdDelete.Size = new System.Drawing.Size(75, 23);
            this.cmdDelete.TabIndex = 4;
            this.cmdDelete.Text = "&Delete";
            this.cmdDelete.UseVisualStyleBackColor = true;
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(219, 102);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 3;
            this.cmdCancel.Text = "&Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            // 
            // ConfirmDeleteForm
            // 
            this.AcceptButton = this.cmdCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(306, 137);
            this.ControlBox = false;
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdDelete);
            this.Controls.Add(this.lblThisOperationCannotBeUndone);
            this.Controls.Add(this.lblVideo);
            this.Controls.Add(this.lblPermanentlyDeleteTheVideo);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfirmDeleteForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RecordIt";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblPermanentlyDeleteTheVideo;
        private System.Windows.Forms.Label lblVideo;
        private System.Windows.Forms.Label lblThisOperationCannotBeUndone;
        private System.Windows.Forms.Button cmdDelete;
        private System.Windows.Forms.Button cmdCancel;

    }
}
