/*
 * Shows notification balloons near the tray on a borderless form that covers the working area; the
 * form's white background is keyed transparent, so only the chosen picture box and its labels
 * show. Display_Notification picks a designer image by name, taskbar side and the big/custom flags
 * and sets its text. It then calls Position_Notification, shows the image and starts fade_in; a
 * timer or Hide_Notification later runs fade_out. The notification, currentStep and flag fields
 * are shared across these steps, so each display replaces the previous one's state. Balloon clicks
 * open AppData.url, and Cancel posts a cancel request to the server.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using System.Net;

namespace RecordIt
{
    public partial class NotificationsForm : Form
    {
        //-----------------------------------------------------------------
        // VARIABLES
        //-----------------------------------------------------------------
        PictureBox notification;
        /// <summary>
        /// True for the corner-anchored balloons (the isBig argument), false for the small ones
        /// that point at the tray icon.
        /// </summary>
        bool isNotification      = false;
        /// <summary>
        /// Set per display from isCust. It switches to the custom images and labels, and it also
        /// turns off the slide animation in fade_in.
        /// </summary>
        bool isCustom            = false;
        /// <summary>
        /// True while fade_out's timer is running, so fade_in knows it must stop that timer before
        /// starting its own.
        /// </summary>
        bool isFading            = false;
            
        /// <summary>
        /// Tick counter shared by fade_in (counts up from 0) and fade_out (counts down from 10).
        /// Only one fade may run at a time or each will overwrite the other's count.
        /// </summary>
        int currentStep          = 0;
        public bool cancelFade   = false;

        /// <summary>
        /// Created in Display_Notification, so Position_Notification must not run before the first
        /// display.
        /// </summary>
        Taskbar tb;
        /// <summary>
        /// Holds the taskbar edge as the enum name string, compared below against "Bottom", "Left",
        /// "Top" and "Right".
        /// </summary>
        String tbPosition;
        /// <summary>
        /// Counts a cancel's failed posts; cancelRequest retries while this is below 10.
        /// </summary>
        int cancelRequestTries = 0;
        /// <summary>
        /// Key passed to Display_Notification. goToUrl and Position_Notification read it later to
        /// choose click behaviour, buttons and the PointR image swap.
        /// </summary>
        String notificationName = "";
        /// <summary>
        /// Milliseconds before the automatic fade-out; 0 means the balloon stays until hidden.
        /// </summary>
        int fadeOutTimer;


        //-----------------------------------------------------------------
        // TIMERS
        //-----------------------------------------------------------------
        public System.Windows.Forms.Timer fadeTimer = new System.Windows.Forms.Timer();
        System.Windows.Forms.Timer opacityTimer = new System.Windows.Forms.Timer();
        System.Windows.Forms.Timer fadeInTimer = new System.Windows.Forms.Timer();
        public System.Windows.Forms.Timer fadingTimer = new System.Windows.Forms.Timer();

        /// <summary>
        /// Each balloon is a separate designer picture box. Start and ready have one image per
        /// taskbar edge, plus PointR images for when the icon sits too near the right screen edge.
        /// </summary>
        public PictureBox start;
        private PictureBox ready;
        private PictureBox success;
        private PictureBox error;
        public PictureBox startLeft;
        public PictureBox startTop;
        public PictureBox startRight;
        private PictureBox readyLeft;
        private PictureBox readyTop;
        private PictureBox readyRight;
        public PictureBox readyIcon;
        public PictureBox startTopPointR;
        private PictureBox readyTopPointR;
        private PictureBox readyPointR;
        public PictureBox startPointR;
        private PictureBox processing;
        private PictureBox spinner;
        private PictureBox custom_left;
        private PictureBox custom_right;
        private PictureBox custom_center;
        private System.Windows.Forms.Label custom_text;
        private PictureBox custom;
        private PictureBox custommid;
        private PictureBox customnotification;
        private System.Windows.Forms.Label customnotification_text;
        private System.Windows.Forms.Label custom_title;
        private PictureBox customnotificationbig;
        private PictureBox customPointR;
        private PictureBox custommidPointR;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.Button btnCancel;
        private PictureBox customnotificationbigbtn;
        
        //-----------------------------------------------------------------
        // CONSTRUCTOR
        //-----------------------------------------------------------------
        public NotificationsForm()
        {
            // Must run first, because every control used below is created there.
            InitializeComponent();

            // Clicks on the success and custom balloons and their labels all go to goToUrl, so
            // clicking the text acts the same as clicking the image.
            success.MouseDown += new MouseEventHandler(this.goToUrl);
            
            customnotification.MouseDown += new MouseEventHandler(this.goToUrl);
            customnotification_text.MouseDown += new MouseEventHandler(this.goToUrl);
            custom_text.MouseDown += new MouseEventHandler(this.goToUrl);
            custom_title.MouseDown += new MouseEventHandler(this.goToUrl);
            custom.MouseDown += new MouseEventHandler(this.goToUrl);
            custommid.MouseDown += new MouseEventHandler(this.goToUrl);
            customPointR.MouseDown += new MouseEventHandler(this.goToUrl);
            custommidPointR.MouseDown += new MouseEventHandler(this.goToUrl);

            btnSelect.MouseClick += new MouseEventHandler(this.buttonAction);
            btnCancel.MouseClick += new MouseEventHandler(this.buttonCancel);

            // The form spans the whole working area, so balloon Left/Top values set later are
            // effectively screen coordinates measured from the working-area origin.
            this.Left       = 0;
            this.Top        = 0;
            this.Width      = SystemInformation.WorkingArea.Width;
            this.Height     = SystemInformation.WorkingArea.Height;

            // set up the starting notification
            start.Hide();

            // set up the ready notification
            ready.Hide();

            // set up the left notification
            startLeft.Hide();
            readyLeft.Hide();

            // set up the Top notification
            startTop.Hide();
            readyTop.Hide();

            // set up the Right notification
            startRight.Hide();
            readyRight.Hide();

            // set up the ready icon notification
            readyIcon.Hide();

            // set up the point notification
            startPointR.Hide();
            startTopPointR.Hide();
            readyPointR.Hide();
            readyTopPointR.Hide();

            // set up the successful notification
            success.Hide();

            // set up the error notification
            error.Hide(); 

            // set up the processing notification
            processing.Hide();


            // set up the success custom notification
            custom_right.Hide();
            custom_left.Hide();
            custom_center.Hide();
            custom_text.Hide();
            custom.Hide();
            custommid.Hide();
            customPointR.Hide();
            custommidPointR.Hide();
            customnotification.Hide();
            customnotificationbig.Hide();
            customnotificationbigbtn.Hide();
            customnotification_text.Hide();
            custom_title.Hide();
            btnCancel.Hide();
            btnSelect.Hide();

            // set up the spinner to be off the screen
            spinner.Top     = -3000;
            // The spinner is moved off screen rather than hidden; fade_in shows it and moves it
            // onto the processing balloon when that fade finishes.
            spinner.Left    = -3000;

            
            //Fade == 0 is fade out complete
            this.Opacity = 0.0;

        }

        /// <summary>
        /// Select Area hides the prompt first, then passes the same mouse event to the UI
        /// controller as if the user had pressed there.
        /// </summary>
        private void buttonAction(object sender, MouseEventArgs e)
        {
            this.Hide_Notification();
            AppData.UIController.Mouse_Down(sender, e);
        }

        private void buttonCancel(object sender, MouseEventArgs e)
        {
            // Clears the app mode, highlight and placeit flag before posting, so the local state
            // is reset even when the server cannot be reached.
            this.Hide_Notification();
            AppData.appMode = "";
            AppData.highlight = 0;
            AppData.placeitShown = false;
            cancelRequestTries = 0;
            // Posted from a thread of its own, so the program doesn't freeze while it retries.
            new Thread(cancelRequest).Start();
        }

        // sends a message to the server to cancel a highlight request
        private void cancelRequest()
        {
            // contruct the message
            string messageData = "request=" + Uri.EscapeDataString(AppData.recorditRequestString);
            // EscapeDataString yields only ASCII characters, so the byte count here equals the
            // string length. That is why ContentLength and the character count passed to Write
            // below agree.
            var data = System.Text.Encoding.ASCII.GetBytes(messageData);

            // send the post
            var postRequest = (HttpWebRequest)WebRequest.Create(AppData.recorditCancelUrl);
            postRequest.ContentType = "application/x-www-form-urlencoded";
            postRequest.Method = "POST";
            postRequest.ContentLength = data.Length;
            // Each attempt waits up to 30 seconds for the server.
            postRequest.Timeout = 30000;

            try
            {
                using (var stream = new System.IO.StreamWriter(postRequest.GetRequestStream()))
                {
                    stream.Write(messageData, 0, data.Length);
                    stream.Flush();
                    stream.Close();

                    // The response is read only to be logged; nothing in the form depends on the
                    // server's answer.
                    HttpWebResponse response = (HttpWebResponse)postRequest.GetResponse();
                    using (System.IO.StreamReader responseStream = new System.IO.StreamReader(response.GetResponseStream()))
                    {
                        string jsonResult = responseStream.ReadToEnd();
                        Console.WriteLine("Cancel res: {0}", jsonResult);
                    }
                }
            }
            catch (WebException e)
            {
                Console.WriteLine("Cant Cancel! {0}", e);
                // The retry is a recursive call. The count starts at 0 for each cancel, and after
                // its tenth failure the user sees one message box.
                cancelRequestTries++;
                if (cancelRequestTries < 10)
                {
                    cancelRequest();
                }
                else if (cancelRequestTries == 10)
                {
                    MessageBox.Show("Can't cancel, please clear your cookies.");
                }
            }
        }


        private void goToUrl(object sender, MouseEventArgs e)
        {
            // In placeit mode the start prompts ignore clicks because their own buttons drive the
            // flow; other balloons open the URL or, with no URL, pass the click to the UI
            // controller.
            if (AppData.appMode == "placeit")
            {
                if (notificationName == "customstart")
                {
                    return;
                }
                else if (notificationName == "customstarterror")
                {
                    return;
                }
                else
                {
                    if (AppData.url != "")
                    {
                        try
                        {
                            // Chrome and Firefox are launched by executable name with the URL as
                            // argument; any other value opens the URL through the shell's default
                            // handler.
                            if (AppData.browser == "chrome")
                            {
                                System.Diagnostics.Process.Start("chrome.exe", AppData.url);
                            } else if (AppData.browser == "firefox")
                            {
                                System.Diagnostics.Process.Start("firefox.exe", AppData.url);
                            } else
                            {
                                System.Diagnostics.Process.Start(AppData.url);
                            }
                        } catch
                        {
                            // If launching the named browser throws, for example because it is not
                            // installed, the URL is opened through the shell instead.
                            System.Diagnostics.Process.Start(AppData.url);
                        }
                        // Clearing url and browser after opening means a second click on the same
                        // balloon does nothing.
                        notification.Hide();
                        currentStep = 0;
                        AppData.url = "";
                        AppData.browser = "";
                    }
                    else
                    {
                        AppData.UIController.Mouse_Down(sender, e);
                    }
                }
            }
            else
            {
                // Outside placeit mode a click with no URL is ignored.
                if (AppData.url != "")
                {
                    try
                    {
                        if (AppData.browser == "chrome")
                        {
                            System.Diagnostics.Process.Start("chrome.exe", AppData.url);
                        } else if (AppData.browser == "firefox")
                        {
                            System.Diagnostics.Process.Start("firefox.exe", AppData.url);
                        } else
                        {
                            System.Diagnostics.Process.Start(AppData.url);
                        }
                    } catch
                    {
                        System.Diagnostics.Process.Start(AppData.url);
                    }
                    notification.Hide();
                    currentStep = 0;
                    AppData.url = "";
                    AppData.browser = "";
                }
            }
        }

        /// <summary>
        /// Hides whichever balloon is current, not only the success one, and clears the URL so
        /// later clicks open nothing.
        /// </summary>
        public void hideSuccess()
        {
            if (this.notification != null)
            {
                this.notification.Hide();
            }
            AppData.url = "";
        }

        //-----------------------------------------------------------------
        // DISPLAY THE NOTIFICATION
        //-----------------------------------------------------------------
        public void Display_Notification(String nName, int fadeOut = 0, bool isBig = false, bool isCust = false)
        {
            // These fields persist after this call, so Position_Notification, the fades and
            // goToUrl all act on this display's settings.
            isNotification      = isBig;
            isCustom            = isCust;
            notificationName    = nName;
            fadeOutTimer        = fadeOut;
            
            // get the position of the taskbar
            this.tb = new Taskbar();
            // The taskbar is queried on every display, so moving it between notifications picks
            // the matching image set.
            this.tbPosition = this.tb.Position.ToString();

            // bottom normal start notification
            if (this.tbPosition == "Bottom")
            {

                // Only start, ready and readyicon have edge-specific images; a name that matches
                // nothing leaves the previous balloon in notification.
                if (notificationName == "start") { this.notification = this.start; }
                if (notificationName == "ready") { this.notification = this.ready; }
                if (notificationName == "readyicon") { this.notification = this.readyIcon; }
                
            }

            // left normal start notification
            if (this.tbPosition == "Left")
            {
                if (notificationName == "start") { this.notification = this.startLeft; }
                if (notificationName == "ready") { this.notification = this.readyLeft; }
                if (notificationName == "readyicon") { this.notification = this.readyIcon; }
            }

            // top normal start notification
            if (this.tbPosition == "Top")
            {
                if (notificationName == "start") { this.notification = this.startTop; }
                if (notificationName == "ready") { this.notification = this.readyTop; }
                if (notificationName == "readyicon") { this.notification = this.readyIcon; }
            }

            // right normal start notification
            if (this.tbPosition == "Right")
            {
                if (notificationName == "start") { this.notification = this.startRight; }
                if (notificationName == "ready") { this.notification = this.readyRight; }
                if (notificationName == "readyicon") { this.notification = this.readyIcon; }
            }

            if (notificationName == "success") { this.notification = this.success; }
            if (notificationName == "error") { this.notification = this.error; }
            if (notificationName == "processing") { this.notification = this.processing; }

            // Big balloons must stay above the capture form. The catch handles the case where no
            // capture form has been created yet.
            if (isNotification)
            {
                this.TopMost = true;
                try
                {
                    AppData.capture.TopMost = true;
                } catch
                {
                    Console.WriteLine("+ No capture from initialized");
                }
            }
           

            if (isCustom && !isNotification)
            {
                this.custom_text.Text = AppData.msgStart;

                // custom_text is AutoSize, so after its Text is set its Width reflects the
                // message. Messages up to 200 px use the 268 px mid image; longer ones use the 388
                // px image.
                int txtWidth    = this.custom_text.Width;
                if (txtWidth <= 200)
                {
                    // The PointR variant is chosen when the space right of the icon is under half
                    // the mid image (134 px), as it is under half the wide image (194 px) below.
                    if (this.Width - AppData.iconX < (this.custommid.Width / 2))
                    {
                        this.notification = this.custommidPointR;
                    }
                    else
                    {
                        this.notification = this.custommid;
                    }
                }
                else 
                {
                    if (this.Width - AppData.iconX < (this.custom.Width / 2))
                    {
                        this.notification = this.customPointR;
                    }
                    else
                    {
                        this.notification = this.custom;
                    }
                }
            }
            else if(isCustom && isNotification)
            {
                if (this.notification != null)
                {
                    // The previous balloon is hidden first because a different image is about to
                    // replace it in notification.
                    this.notification.Hide();
                }

                if (notificationName == "customresize")
                {
                    this.customnotification_text.Text = "Remember you can resize and move your selection";
                    this.custom_title.Text = "Click the 'Record' button to start";
                }
                else if (notificationName == "customstart" || notificationName == "customstarterror")
                {
                    if (notificationName == "customstarterror")
                    {
                        this.customnotification_text.Text = "Please click the Select Area button and try again.";
                        this.custom_title.Text = "Sorry, something happened!";
                            
                    } else
                    {

                        this.customnotification_text.Text = AppData.msgStart;
                        this.custom_title.Text = AppData.titleStart;
                    }
                }
                else
                {
                    this.customnotification_text.Text = AppData.msgEnd;
                    this.custom_title.Text = AppData.titleEnd;
                }

                // The start prompts use the image with room for the Select Area and Cancel
                // buttons; every other custom big message uses the plain big image.
                if (notificationName == "customstart" || notificationName == "customstarterror")
                {
                    this.notification = this.customnotificationbigbtn;
                }
                else
                {
                    this.notification = this.customnotificationbig;
                }
       
            }

            // Positioning runs before Show, and for small balloons it may swap in a PointR image,
            // so the image shown is already the final one at its final place.
            this.Position_Notification();

            if (this.isCustom && !isNotification)
            {
                this.notification.Show();
                this.custom_text.Show();
            }
            else if (this.isCustom && isNotification)
            {
                this.notification.Show();
                this.customnotification_text.Show();
                this.custom_title.Show();
            }
            else
            {
                this.notification.Show();
            }

            this.fade_in();

            // Each display with a positive fadeOut re-arms fadeTimer, and timeout_Notification
            // stops it after its first tick.
            if (fadeOut > 0)
            {
                this.fadeTimer.Interval          = fadeOut;
                this.fadeTimer.Tick             -= new EventHandler(this.timeout_Notification);
                this.fadeTimer.Tick             += new EventHandler(this.timeout_Notification);
                this.fadeTimer.Start();
            }
        }

        //-----------------------------------------------------------------
        // HIDE THE NOTIFICATION
        //-----------------------------------------------------------------
        public void Hide_Notification()
        {
            // The running fade-in is stopped so it cannot raise opacity while fade_out lowers it.
            // fade_in creates a new timer each time, so disposing this one is fine.
            fadeInTimer.Stop();
            fadeInTimer.Dispose();
            this.fade_out();
        }

        /// <summary>
        /// Hides the processing balloon at once with no fade. The spinner animation is stopped only
        /// if processing is the current balloon.
        /// </summary>
        public void Hide_Processing()
        {
            if (this.notification == processing)
            {
                AppData.utils.stopSpinnerAnimation();
                spinner.Hide();
            }

            this.processing.Hide();
            this.Opacity = 0.0;
        }

        //-----------------------------------------------------------------
        // FADE IN
        //-----------------------------------------------------------------
        public void fade_in()
        {
            // If a fade-out is still running, both timers stop, so the new fade-in alone drives
            // currentStep and Opacity.
            if (this.isFading)
            {
                fadeInTimer.Stop();
                fadingTimer.Stop();
            }

            int timeBetweenSteps    = 500;
            int steps               = 10;
                
            // A fade-in still running stops too, so its handler can't go on driving currentStep.
            fadeInTimer.Stop();
            fadeInTimer             = new System.Windows.Forms.Timer();
            // 500 ms over 10 steps gives a 50 ms tick.
            fadeInTimer.Interval    = (timeBetweenSteps / steps);


            this.currentStep        = 0;
            fadeInTimer.Tick        += delegate
            {
                // currentStep is 0 to 9 during the ten ticks, so a small balloon slides 10 px away
                // from the taskbar edge. Custom balloons do not move.
                if (this.currentStep < 11 && !this.isCustom)
                {
                    if (this.tbPosition == "Bottom") { this.notification.Top -= 1; }
                    if (this.tbPosition == "Left") { this.notification.Left += 1; }
                    if (this.tbPosition == "Top") { this.notification.Top += 1; }
                    if (this.tbPosition == "Right") { this.notification.Left -= 1; }
                }
                    
                // Ticks write 0.0, 0.1 … 0.9. After the tenth tick currentStep is 10 and the timer
                // stops, so the form rests at 0.9 opacity.
                this.Opacity = ((double)this.currentStep / (double)steps);
                this.currentStep++;
                    
                if (this.currentStep >= steps)
                {
                    fadeInTimer.Stop();
                    fadeInTimer.Dispose();

                    if (this.notification == processing)
                    {
                        spinner.Show();
                        // The spinner is centred vertically on the balloon and placed 43 px in.
                        // For the 51 px processing image and 16 px spinner that is (51-16)/2 = 17
                        // px below its top.
                        spinner.Top         = (notification.Height - spinner.Height)/2 + notification.Top;
                        spinner.Left        = notification.Left + 43;

                        AppData.spinnerNotification  = spinner;
                        AppData.utils.startSpinnerAnimation("spinner", 12);
                    }
                }
            };

            fadeInTimer.Start();
        }

        //-----------------------------------------------------------------
        // FADE OUT
        //-----------------------------------------------------------------
        public void fade_out()
        {
            int timeBetweenSteps    = 250;
            int steps               = 10;          
            // 250 ms over 10 steps gives a 25 ms tick, twice as fast as fade_in.
            // A fade-out still running stops, and each fade-out ticks on a timer of its own, so
            // no timer gathers one handler per fade-out.
            this.fadingTimer.Stop();
            this.fadingTimer                    = new System.Windows.Forms.Timer();
            this.fadingTimer.Interval           = (timeBetweenSteps / steps);
            this.currentStep                    = 10;

            this.isFading                       = true;
            this.fadingTimer.Tick              += delegate
            {
                // Ticks write 1.0 down to 0.1. When currentStep reaches 0 the balloon is hidden,
                // and because BackColor equals TransparencyKey the remaining form shows nothing.
                this.Opacity        = ((double)this.currentStep / (double)steps);
                this.currentStep--;
                        
                if (this.currentStep <= 0)
                {
                    // Custom balloons also hide their labels and both buttons, since these were
                    // reparented into the balloon and shown separately.
                    if (this.isCustom)
                    {
                        this.notification.Hide();
                        this.custom_text.Hide();
                        this.custom_title.Hide();
                        this.customnotification_text.Hide();
                        this.btnSelect.Hide();
                        this.btnCancel.Hide();
                    }
                    else if(this.notification != null)
                    {
                        this.notification.Hide();
                    }
                    
                    fadingTimer.Stop();
                    fadingTimer.Dispose();
                    this.isFading = false;
                }
            };
        
            fadingTimer.Start();
        }

        //-----------------------------------------------------------------
        // POSITION THE NOTIFICATION
        //-----------------------------------------------------------------
        public void Position_Notification()
        {
            // The notification form, the selection form and the capture form are all raised to
            // TopMost on every positioning.
            this.TopMost = true;

            if (AppData.selection != null)
            {
                AppData.selection.TopMost = true;
            }

            if (AppData.capture != null)
            {
                AppData.capture.TopMost = true;
            }

            this.tbPosition = this.tb.Position.ToString();
            // These helpers run before the AppData icon and tray coordinates are read below, and
            // fitFormToPrimary gets this form so Width and Height below match the primary screen.
            AppData.utils.setIconLocation();
            AppData.utils.setTrayLocation(); 
            AppData.utils.fitFormToPrimary(this);
                

            // position the notification
            if (this.isNotification && !this.isCustom)
            {
                // BOTTOM POSITION x_wwww_xx
                if (this.tbPosition == "Bottom")
                {
                    // Big balloons sit 20 px from the screen edge and the taskbar. For example,
                    // with Width 1920, trayY 1040 and a 300×56 image: Top = 1040-56-20 = 964 and
                    // Left = 1920-300-20 = 1600.
                    this.notification.Top   = AppData.trayY - notification.Height - 20;
                    this.notification.Left  = this.Width - notification.Width - 20;
                }

                // LEFT POSITION x_wwww_xx
                if (this.tbPosition == "Left")
                {
                    this.notification.Top   = this.Height - notification.Height - 20;
                    this.notification.Left  = AppData.trayWidth + 20;
                }

                // TOP POSITION x_wwww_xx
                if (this.tbPosition == "Top")
                {
                    this.notification.Top   = AppData.trayHeight + 20;
                    this.notification.Left  = this.Width - notification.Width - 20;
                }

                // RIGHT POSITION x_wwww_xx
                if (this.tbPosition == "Right")
                {
                    this.notification.Top   = this.Height - notification.Height - 20;
                    this.notification.Left  = this.Width - AppData.trayWidth - 
                                              notification.Width - 20;
                }
            }
            else if(this.isCustom && !this.isNotification)
            {

                // BOTTOM POSITION x_wwww_xx
                this.notification.Top   = AppData.trayY - notification.Height;

                // Once reparented, custom_text's Location is relative to the balloon, so it moves
                // with the image.
                this.custom_text.Parent = this.notification;

                // The balloon is centred 13 px right of iconX. If that would leave less than half
                // its width to the right, it is right-aligned instead. For example, iconX 1850,
                // Width 1920, width 388: Left = 1850+13-388+46 = 1521.
                this.notification.Left  = (AppData.iconX - this.notification.Width/2) + 13;
                
                // This centres the text horizontally 20 px down. For example, 294 px of text in
                // the 388 px image starts at (388-294)/2 = 47.
                this.custom_text.Location = new Point((this.notification.Width - this.custom_text.Width)/2, 20);


                if (this.Width - AppData.iconX < this.notification.Width/2)
                {
                    this.notification.Left  = AppData.iconX + 13 - this.notification.Width + 46;   
                }
            }
            else if (this.isCustom && this.isNotification)
            {
                // BOTTOM POSITION x_wwww_xx
                this.notification.Top       = AppData.trayY - notification.Height - 20;

                // Title and message are reparented into the big balloon so their fixed offsets
                // below are inside the image.
                this.customnotification_text.Parent = this.notification;
                this.custom_title.Parent            = this.notification;

                this.notification.Left      = this.Width - notification.Width - 20;

                this.custom_title.Location  = new Point(45, 13);
                this.customnotification_text.Location = new Point(45, 31);
                this.custom_title.Width             = 250;
                this.customnotification_text.Width  = 250;

                // With buttons, the text narrows from 250 to 220 px. The 75 px buttons at x 265
                // then span 265–340 inside the 345 px button image.
                if (this.notificationName == "customstart" || this.notificationName == "customstarterror")
                {
                    this.btnCancel.Show();
                    this.btnSelect.Show();

                    this.btnCancel.Parent = this.notification;
                    this.btnSelect.Parent = this.notification;

                    this.btnSelect.Left = 265;
                    this.btnSelect.Top = 13;

                    this.btnCancel.Left = 265;
                    this.btnCancel.Top = 41;


                    this.custom_title.Width = 220;
                    this.customnotification_text.Width = 220;

                }
                
            } 
            else
            {
                // BOTTOM POSITION x_wwww_xx
                if (this.tbPosition == "Bottom")
                {
                    // The balloon centres on the icon while more than half its width fits to the
                    // right. Otherwise the PointR image replaces it and shifts 120 px left. For
                    // example, Width 1920, iconX 1800, width 314: 120 ≤ 157, so Left =
                    // 1813-157-120 = 1536.
                    if(this.Width - AppData.iconX > (this.notification.Width/2) )
                    {
                        this.notification.Top   = AppData.iconY - notification.Height + 10 ;
                        this.notification.Left  = (AppData.iconX + 13) - (this.notification.Width/2);
                    } else
                    {
                        if (this.notificationName == "start") { this.notification = this.startPointR;}
                        if (this.notificationName == "ready") { this.notification = this.readyPointR;}
                        this.notification.Top   = AppData.iconY - notification.Height + 10 ;
                        this.notification.Left  = (AppData.iconX + 13) - (this.notification.Width/2) - 120;
                    }
                }

                // LEFT POSITION x_wwww_xx
                if (this.tbPosition == "Left")
                {
                    // For side taskbars the balloon is centred vertically on the icon and placed
                    // beside it: 16 px right of iconX on the left edge, and ending at iconX+13 on
                    // the right edge.
                    this.notification.Top   = AppData.iconY - (notification.Height/2) + 12;
                    this.notification.Left  = AppData.iconX + 16;
                }

                // TOP POSITION x_wwww_xx
                if (this.tbPosition == "Top")
                {
                    if(this.Width - AppData.iconX > (this.notification.Width/2) )
                    {
                        this.notification.Top   = AppData.iconY + 16;
                        this.notification.Left  = (AppData.iconX - (this.notification.Width/2)) + 13;
                    } else
                    {
                        if (this.notificationName == "start") { this.notification = this.startTopPointR;}
                        if (this.notificationName == "ready") { this.notification = this.readyTopPointR;}
                        this.notification.Top   = AppData.iconY + 16;
                        this.notification.Left  = (AppData.iconX - (this.notification.Width/2)) + 13 - 120;
                    }
                }

                // RIGHT POSITION x_wwww_xx
                if (this.tbPosition == "Right")
                {
                    this.notification.Top   = AppData.iconY - (notification.Height/2) + 10;
                    this.notification.Left  = (AppData.iconX + 13) - notification.Width;
                }

            }
        }

        //-----------------------------------------------------------------
        // TIMEOUT THE NOTIFICATION
        //-----------------------------------------------------------------
        public void timeout_Notification(Object sender, EventArgs e)
        {
            // Stopping here makes the timer fire once per display.
            fadeTimer.Stop();
            
            if (this.fadeOutTimer > 0)
            {
                this.fade_out();
            }
        }




        delegate void ChangeOpacityDelegate(double value);
        

        /// <summary>
        /// Opacity may only be set on the form's own thread, so calls from other threads are
        /// re-sent through Invoke with the same value.
        /// </summary>
        private void ChangeOpacity(double value)
        {
            if ( this.InvokeRequired )
            {
                ChangeOpacityDelegate s = new ChangeOpacityDelegate( ChangeOpacity );
                this.Invoke( s, new object[] { value } );
            }
            else
            {
                this.Opacity = value;
            }
        }

        /// <summary>
        /// The top-left pixel's colour is treated as the background. Every other pixel adds a 1×1
        /// rectangle to the returned path, so a 300×56 image costs 16,800 GetPixel calls.
        /// </summary>
        public static System.Drawing.Drawing2D.GraphicsPath Transparent(System.Drawing.Image im)
        {
            // METHOD SCANS THROUGH ALL PIXELS IN THE PICTURE AND CAPTURE ONLY PIXELS THAT ARE NOT TRANSPARENT
            var bm = new Bitmap(im); // convert image into bitmap
            var gp = new System.Drawing.Drawing2D.GraphicsPath();
            Color c = bm.GetPixel(0, 0);
            for (int X = 0; X <= bm.Width - 1; X++)
            {
                for (int Y = 0; Y <= bm.Height - 1; Y++)
                {
                    if (!bm.GetPixel(X, Y).Equals(c))
                        gp.AddRectangle(new Rectangle(X, Y, 1, 1));
                }
            }
            bm.Dispose();
            return gp;

        }



        /// <summary>
        /// Wired by the designer to readyTopPointR.Click; with an empty body, clicks on that image
        /// have no effect.
        /// </summary>
        private void pictureBox3_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Wired by the designer to custom_title.Click. The work for a title click is done by
        /// goToUrl through the MouseDown handler added in the constructor.
        /// </summary>
        private void custom_title_Click(object sender, EventArgs e)
        {

        }

    }
}
