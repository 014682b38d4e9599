namespace RecordIt
{
    partial class NotificationsForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NotificationsForm));
            this.start = new System.Windows.Forms.PictureBox();
            this.ready = new System.Windows.Forms.PictureBox();
            this.success = new System.Windows.Forms.PictureBox();
            this.error = new System.Windows.Forms.PictureBox();
            this.startLeft = new System.Windows.Forms.PictureBox();
            this.startTop = new System.Windows.Forms.PictureBox();
            this.startRight = new System.Windows.Forms.PictureBox();
            this.readyLeft = new System.Windows.Forms.PictureBox();
            this.readyTop = new System.Windows.Forms.PictureBox();
            this.readyRight = new System.Windows.Forms.PictureBox();
            this.readyIcon = new System.Windows.Forms.PictureBox();
            this.startTopPointR = new System.Windows.Forms.PictureBox();
            this.readyTopPointR = new System.Windows.Forms.PictureBox();
            this.readyPointR = new System.Windows.Forms.PictureBox();
            this.startPointR = new System.Windows.Forms.PictureBox();
            this.processing = new System.Windows.Forms.PictureBox();
            this.spinner = new System.Windows.Forms.PictureBox();
            this.custom_left = new System.Windows.Forms.PictureBox();
            this.custom_right = new System.Windows.Forms.PictureBox();
            this.custom_center = new System.Windows.Forms.PictureBox();
            this.custom_text = new System.Windows.Forms.Label();
            this.custom = new System.Windows.Forms.PictureBox();
            this.custommid = new System.Windows.Forms.PictureBox();
            this.customnotification = new System.Windows.Forms.PictureBox();
            this.customnotification_text = new System.Windows.Forms.Label();
            this.custom_title = new System.Windows.Forms.Label();
            this.customnotificationbig = new System.Windows.Forms.PictureBox();
            this.customPointR = new System.Windows.Forms.PictureBox();
            this.custommidPointR = new System.Windows.Forms.PictureBox();
            this.btnSelect = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.customnotificationbigbtn = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.start)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ready)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.success)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.readyLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.readyTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.readyRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.readyIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startTopPointR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.readyTopPointR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.readyPointR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startPointR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.processing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.custom_left)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.custom_right)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.custom_center)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.custom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.custommid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customnotification)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customnotificationbig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customPointR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.custommidPointR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customnotificationbigbtn)).BeginInit();
            this.SuspendLayout();
            // 
            // start
            // 
            this.start.BackColor = System.Drawing.Color.Transparent;
            this.start.Image = global::RecordIt.Properties.Resources.Notification_Start;
            this.start.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.start.Location = new System.Drawing.Point(348, 12);
            this.start.Name = "start";
            this.start.Size = new System.Drawing.Size(314, 62);
            this.start.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.start.TabIndex = 0;
            this.start.TabStop = false;
            // 
            // ready
            // 
            this.ready.BackColor = System.Drawing.Color.Transparent;
            this.ready.Image = global::RecordIt.Properties.Resources.Notification_Ready;
            this.ready.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ready.Location = new System.Drawing.Point(12, 12);
            this.ready.Name = "ready";
            this.ready.Size = new System.Drawing.Size(314, 62);
            this.ready.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ready.TabIndex = 1;
            this.ready.TabStop = false;
            // 
            // success
            // 
            this.success.BackColor = System.Drawing.Color.Transparent;
            this.success.Image = global::RecordIt.Properties.Resources.Notification_Success;
            this.success.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.success.Location = new System.Drawing.Point(681, 12);
            this.success.Name = "success";
            this.success.Size = new System.Drawing.Size(300, 56);
            this.success.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.success.TabIndex = 2;
            this.success.TabStop = false;
            // 
            // error
            // 
            this.error.BackColor = System.Drawing.Color.Transparent;
            this.error.Image = global::RecordIt.Properties.Resources.Notification_Error;
            this.error.Location = new System.Drawing.Point(681, 86);
            this.error.Name = "error";
            this.error.Size = new System.Drawing.Size(300, 65);
            this.error.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.error.TabIndex = 3;
            this.error.TabStop = false;
            // 
            // startLeft
            // 
            this.startLeft.BackColor = System.Drawing.Color.Transparent;
            this.startLeft.Image = global::RecordIt.Properties.Resources.Notification_Start_Left;
            this.startLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.startLeft.Location = new System.Drawing.Point(348, 76);
            this.startLeft.Name = "startLeft";
            this.startLeft.Size = new System.Drawing.Size(325, 51);
            this.startLeft.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.startLeft.TabIndex = 4;
            this.startLeft.TabStop = false;
            // 
            // startTop
            // 
            this.startTop.BackColor = System.Drawing.Color.Transparent;
            this.startTop.Image = global::RecordIt.Properties.Resources.Notification_Start_Top;
            this.startTop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.startTop.Location = new System.Drawing.Point(348, 129);
            this.startTop.Name = "startTop";
            this.startTop.Size = new System.Drawing.Size(314, 62);
            this.startTop.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.startTop.TabIndex = 5;
            this.startTop.TabStop = false;
            // 
            // startRight
            // 
            this.startRight.BackColor = System.Drawing.Color.Transparent;
            this.startRight.Image = global::RecordIt.Properties.Resources.Notification_Start_Right;
            this.startRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.startRight.Location = new System.Drawing.Point(348, 197);
            this.startRight.Name = "startRight";
            this.startRight.Size = new System.Drawing.Size(325, 51);
            this.startRight.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.startRight.TabIndex = 6;
            this.startRight.TabStop = false;
            // 
            // readyLeft
            // 
            this.readyLeft.BackColor = System.Drawing.Color.Transparent;
            this.readyLeft.Image = global::RecordIt.Properties.Resources.Notification_Ready_Left;
            this.readyLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.readyLeft.Location = new System.Drawing.Point(12, 76);
            this.readyLeft.Name = "readyLeft";
            this.readyLeft.Size = new System.Drawing.Size(325, 51);
            this.readyLeft.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.readyLeft.TabIndex = 7;
            this.readyLeft.TabStop = false;
            // 
            // readyTop
            // 
            this.readyTop.BackColor = System.Drawing.Color.Transparent;
            this.readyTop.Image = global::RecordIt.Properties.Resources.Notification_Ready_Top;
            this.readyTop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.readyTop.Location = new System.Drawing.Point(12, 129);
            this.readyTop.Name = "readyTop";
            this.readyTop.Size = new System.Drawing.Size(314, 62);
            this.readyTop.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.readyTop.TabIndex = 8;
            this.readyTop.TabStop = false;
            // 
            // readyRight
            // 
            this.readyRight.BackColor = System.Drawing.Color.Transparent;
            this.readyRight.Image = global::RecordIt.Properties.Resources.Notification_Ready_Right;
            this.readyRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.readyRight.Location = new System.Drawing.Point(12, 197);
            this.readyRight.Name = "readyRight";
            this.readyRight.Size = new System.Drawing.Size(325, 51);
            this.readyRight.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.readyRight.TabIndex = 9;
            this.readyRight.TabStop = false;
            // 
            // readyIcon
            // 
            this.readyIcon.BackColor = System.Drawing.Color.Transparent;
            this.readyIcon.Image = global::RecordIt.Properties.Resources.Notification_Ready_Icon;
            this.readyIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.readyIcon.Location = new System.Drawing.Point(12, 254);
            this.readyIcon.Name = "readyIcon";
            this.readyIcon.Size = new System.Drawing.Size(348, 51);
            this.readyIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.readyIcon.TabIndex = 10;
            this.readyIcon.TabStop = false;
            // 
            // startTopPointR
            // 
            this.startTopPointR.BackColor = System.Drawing.Color.Transparent;
            this.startTopPointR.Image = global::RecordIt.Properties.Resources.Notification_Start_Top_PointR;
            this.startTopPointR.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.startTopPointR.Location = new System.Drawing.Point(379, 322);
            this.startTopPointR.Name = "startTopPointR";
            this.startTopPointR.Size = new System.Drawing.Size(314, 62);
            this.startTopPointR.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.startTopPointR.TabIndex = 14;
            this.startTopPointR.TabStop = false;
            // 
            // readyTopPointR
            // 
            this.readyTopPointR.BackColor = System.Drawing.Color.Transparent;
            this.readyTopPointR.Image = global::RecordIt.Properties.Resources.Notification_Ready_Top_PointR;
            this.readyTopPointR.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.readyTopPointR.Location = new System.Drawing.Point(12, 379);
            this.readyTopPointR.Name = "readyTopPointR";
            this.readyTopPointR.Size = new System.Drawing.Size(314, 62);
            this.readyTopPointR.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.readyTopPointR.TabIndex = 16;
            this.readyTopPointR.TabStop = false;
            this.readyTopPointR.Click += new System.EventHandler(this.pictureBox3_Click);
            // 
            // readyPointR
            // 
            this.readyPointR.BackColor = System.Drawing.Color.Transparent;
            this.readyPointR.Image = global::RecordIt.Properties.Resources.Notification_Ready_PointR;
            this.readyPointR.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.readyPointR.Location = new System.Drawing.Point(12, 311);
            this.readyPointR.Name = "readyPointR";
            this.readyPointR.Size = new System.Drawing.Size(314, 62);
            this.readyPointR.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.readyPointR.TabIndex = 15;
            this.readyPointR.TabStop = false;
            // 
            // startPointR
            // 
            this.startPointR.BackColor = System.Drawing.Color.Transparent;
            this.startPointR.Image = global::RecordIt.Properties.Resources.Notification_Start_PointR;
            this.startPointR.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.startPointR.Location = new System.Drawing.Point(379, 254);
            this.startPointR.Name = "startPointR";
            this.startPointR.Size = new System.Drawing.Size(314, 62);
            this.startPointR.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.startPointR.TabIndex = 17;
            this.startPointR.TabStop = false;
            // 
            // processing
            // 
            this.processing.BackColor = System.Drawing.Color.Transparent;
            this.processing.Image = global::RecordIt.Properties.Resources.Notification_Processing_Icon;
            this.processing.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.processing.Location = new System.Drawing.Point(681, 169);
            this.processing.Name = "processing";
            this.processing.Size = new System.Drawing.Size(284, 51);
            this.processing.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.processing.TabIndex = 18;
            this.processing.TabStop = false;
            // 
            // spinner
            // 
            this.spinner.BackColor = System.Drawing.Color.Transparent;
            this.spinner.Image = global::RecordIt.Properties.Resources.spinner_011;
            this.spinner.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.spinner.Location = new System.Drawing.Point(697, 245);
            this.spinner.Name = "spinner";
            this.spinner.Size = new System.Drawing.Size(16, 16);
            this.spinner.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.spinner.TabIndex = 19;
            this.spinner.TabStop = false;
            // 
            // custom_left
            // 
            this.custom_left.BackColor = System.Drawing.Color.Transparent;
            this.custom_left.Image = global::RecordIt.Properties.Resources.Notification_Custom_Left;
            this.custom_left.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.custom_left.Location = new System.Drawing.Point(379, 391);
            this.custom_left.Name = "custom_left";
            this.custom_left.Size = new System.Drawing.Size(217, 51);
            this.custom_left.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.custom_left.TabIndex = 20;
            this.custom_left.TabStop = false;
            // 
            // custom_right
            // 
            this.custom_right.BackColor = System.Drawing.Color.Transparent;
            this.custom_right.Image = global::RecordIt.Properties.Resources.Notification_Custom_Right;
            this.custom_right.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.custom_right.Location = new System.Drawing.Point(593, 391);
            this.custom_right.Name = "custom_right";
            this.custom_right.Size = new System.Drawing.Size(219, 51);
            this.custom_right.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.custom_right.TabIndex = 21;
            this.custom_right.TabStop = false;
            // 
            // custom_center
            // 
            this.custom_center.BackColor = System.Drawing.Color.Transparent;
            this.custom_center.Image = global::RecordIt.Properties.Resources.Notification_Custom_Center;
            this.custom_center.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.custom_center.Location = new System.Drawing.Point(583, 390);
            this.custom_center.Name = "custom_center";
            this.custom_center.Size = new System.Drawing.Size(22, 62);
            this.custom_center.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.custom_center.TabIndex = 22;
            this.custom_center.TabStop = false;
            // 
            // custom_text
            // 
            this.custom_text.AutoSize = true;
            this.custom_text.BackColor = System.Drawing.Color.Transparent;
            this.custom_text.Font = new System.Drawing.Font("Lucida Sans Unicode", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.custom_text.Location = new System.Drawing.Point(434, 411);
            this.custom_text.Name = "custom_text";
            this.custom_text.Size = new System.Drawing.Size(294, 16);
            this.custom_text.TabIndex = 24;
            this.custom_text.Text = "Click here to start recording for this working!";
            // 
            // custom
            // 
            this.custom.BackColor = System.Drawing.Color.Transparent;
            this.custom.Image = global::RecordIt.Properties.Resources.Notification_Custom;
            this.custom.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.custom.Location = new System.Drawing.Point(12, 464);
            this.custom.Name = "custom";
            this.custom.Size = new System.Drawing.Size(388, 62);
            this.custom.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.custom.TabIndex = 25;
            this.custom.TabStop = false;
            // 
            // custommid
            // 
            this.custommid.BackColor = System.Drawing.Color.Transparent;
            this.custommid.Image = global::RecordIt.Properties.Resources.Notification_Custom_Mid;
            this.custommid.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.custommid.Location = new System.Drawing.Point(406, 464);
            this.custommid.Name = "custommid";
            this.custommid.Size = new System.Drawing.Size(268, 62);
            this.custommid.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.custommid.TabIndex = 26;
            this.custommid.TabStop = false;
            // 
            // customnotification
            // 
            this.customnotification.BackColor = System.Drawing.Color.Transparent;
            this.customnotification.Image = global::RecordIt.Properties.Resources.Notification_Success_Custom;
            this.customnotification.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.customnotification.Location = new System.Drawing.Point(697, 464);
            this.customnotification.Name = "customnotification";
            this.customnotification.Size = new System.Drawing.Size(300, 56);
            this.customnotification.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.customnotification.TabIndex = 27;
            this.customnotification.TabStop = false;
            // 
            // customnotification_text
            // 
            this.customnotification_text.BackColor = System.Drawing.Color.Transparent;
            this.customnotification_text.Font = new System.Drawing.Font("Lucida Sans Unicode", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.customnotification_text.Location = new System.Drawing.Point(751, 484);
            this.customnotification_text.Margin = new System.Windows.Forms.Padding(0);
            this.customnotification_text.Name = "customnotification_text";
            this.customnotification_text.Size = new System.Drawing.Size(240, 72);
            this.customnotification_text.TabIndex = 28;
            this.customnotification_text.Text = "Click \"select area\" when you have the correct window open.";
            // 
            // custom_title
            // 
            this.custom_title.BackColor = System.Drawing.Color.Transparent;
            this.custom_title.Font = new System.Drawing.Font("Lucida Sans Unicode", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.custom_title.Location = new System.Drawing.Point(718, 271);
            this.custom_title.Name = "custom_title";
            this.custom_title.Size = new System.Drawing.Size(250, 45);
            this.custom_title.TabIndex = 29;
            this.custom_title.Text = "Click the \'Record\' button to start";
            this.custom_title.Click += new System.EventHandler(this.custom_title_Click);
            // 
            // customnotificationbig
            // 
            this.customnotificationbig.BackColor = System.Drawing.Color.Transparent;
            this.customnotificationbig.Image = global::RecordIt.Properties.Resources.Notification_Success_Custom_Big;
            this.customnotificationbig.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.customnotificationbig.Location = new System.Drawing.Point(697, 526);
            this.customnotificationbig.Name = "customnotificationbig";
            this.customnotificationbig.Size = new System.Drawing.Size(300, 76);
            this.customnotificationbig.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.customnotificationbig.TabIndex = 30;
            this.customnotificationbig.TabStop = false;
            // 
            // customPointR
            // 
            this.customPointR.BackColor = System.Drawing.Color.Transparent;
            this.customPointR.Image = global::RecordIt.Properties.Resources.Notification_Custom_Big_PointR;
            this.customPointR.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.customPointR.Location = new System.Drawing.Point(12, 540);
            this.customPointR.Name = "customPointR";
            this.customPointR.Size = new System.Drawing.Size(388, 62);
            this.customPointR.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.customPointR.TabIndex = 31;
            this.customPointR.TabStop = false;
            // 
            // custommidPointR
            // 
            this.custommidPointR.BackColor = System.Drawing.Color.Transparent;
            this.custommidPointR.Image = global::RecordIt.Properties.Resources.Notification_Custom_Mid_PointR;
            this.custommidPointR.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.custommidPointR.Location = new System.Drawing.Point(406, 540);
            this.custommidPointR.Name = "custommidPointR";
            this.custommidPointR.Size = new System.Drawing.Size(268, 62);
            this.custommidPointR.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.custommidPointR.TabIndex = 32;
            this.custommidPointR.TabStop = false;
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(865, 418);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(75, 23);
            this.btnSelect.TabIndex = 33;
            this.btnSelect.Text = "Select Area";
            this.btnSelect.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(865, 379);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 34;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // customnotificationbigbtn
            // 
            this.customnotificationbigbtn.BackColor = System.Drawing.Color.Transparent;
            this.customnotificationbigbtn.Image = global::RecordIt.Properties.Resources.Notification_Success_Custom_Big_Btn;
            this.customnotificationbigbtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.customnotificationbigbtn.Location = new System.Drawing.Point(593, 624);
            this.customnotificationbigbtn.Name = "customnotificationbigbtn";
            this.customnotificationbigbtn.Size = new System.Drawing.Size(345, 76);
            this.customnotificationbigbtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.customnotificationbigbtn.TabIndex = 35;
            this.customnotificationbigbtn.TabStop = false;
            // 
            // NotificationsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1024, 712);
            this.ControlBox = false;
            this.Controls.Add(this.customnotificationbigbtn);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.custommidPointR);
            this.Controls.Add(this.customPointR);
            this.Controls.Add(this.customnotificationbig);
            this.Controls.Add(this.custom_title);
            this.Controls.Add(this.customnotification_text);
            this.Controls.Add(this.customnotification);
            this.Controls.Add(this.custommid);
            this.Controls.Add(this.custom);
            this.Controls.Add(this.custom_text);
            this.Controls.Add(this.custom_center);
            this.Controls.Add(this.custom_right);
            this.Controls.Add(this.custom_left);
            this.Controls.Add(this.spinner);
            this.Controls.Add(this.processing);
            this.Controls.Add(this.startPointR);
            this.Controls.Add(this.readyTopPointR);
            this.Controls.Add(this.readyPointR);
            this.Controls.Add(this.startTopPointR);
            this.Controls.Add(this.readyIcon);
            this.Controls.Add(this.readyRight);
            this.Controls.Add(this.readyTop);
            this.Controls.Add(this.readyLeft);
            this.Controls.Add(this.startRight);
            this.Controls.Add(this.startTop);
            this.Controls.Add(this.startLeft);
            this.Controls.Add(this.error);
            this.Controls.Add(this.success);
            this.Controls.Add(this.ready);
            this.Controls.Add(this.start);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "NotificationsForm";
            this.ShowInTaskbar = false;
            this.Text = "NotificationsForm";
            this.TransparencyKey = System.Drawing.Color.White;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            ((System.ComponentModel.ISupportInitialize)(this.start)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ready)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.success)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.readyLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.readyTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.readyRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.readyIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startTopPointR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.readyTopPointR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.readyPointR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startPointR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.processing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.custom_left)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.custom_right)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.custom_center)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.custom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.custommid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customnotification)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customnotificationbig)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customPointR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.custommidPointR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customnotificationbigbtn)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
