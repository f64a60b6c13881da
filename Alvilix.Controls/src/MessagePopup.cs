#region using

using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using Alvilix.Common;

#endregion

namespace Alvilix.Controls
{
    /// <summary>
    /// Represents message box which is shown on the corner of the screen 
    /// If error, information, warning occursed.
    /// </summary>
    public class MessagePopup : Form
    {
        #region Public constants

        /// <summary>
        /// Servis constant
        /// </summary>
        public const double cVisibilingStep = 0.1;

        #endregion

        #region Public definitions

        /// <summary>
        /// Represents the kind of popup message
        /// </summary>
        public enum Popup
        {
            /// <summary>
            /// Error message
            /// </summary>
            Error, 

            /// <summary>
            /// Warning message
            /// </summary>
            Warning, 

            /// <summary>
            /// Informationr message
            /// </summary>
            Information
        }

        #endregion

        #region Private members

        /// <summary>
        /// Indicates whether window is visibiling automatically
        /// </summary>
        private bool visibiling = false;

        /// <summary>
        /// Indicates whether window is invisibiling automatically
        /// </summary>
        private bool invisibiling = false;

        /// <summary>
        /// Type of the window know from PopupEnum
        /// </summary>
        private Popup mPopupType;

        #endregion

        #region Private members

        /// <summary>
        /// Width of window border
        /// </summary>
        private int mBorderWidth = 3;

        /// <summary>
        /// Angle of gradient
        /// </summary>
        private int mGradientAngle = 90;

        /// <summary>
        /// Start color of gradient
        /// </summary>
        private Color mStartGradientColor;

        /// <summary>
        /// End color of gradient
        /// </summary>
        private Color mEndGradientColor;

        /// <summary>
        /// Color of border
        /// </summary>
        private Color mBorderColor;
        
        /// <summary>
        /// Text of message
        /// </summary>
        private string mMessageText = string.Empty;

        /// <summary>
        /// Max opacity of the window 0.7 = 70%
        /// </summary>
        private double mMaxOpacity = 0.7;

        /// <summary>
        /// Image of the message box 
        /// </summary>
        private Image mImage;
        
        #endregion

        #region Constructor, Destructor

        /// <summary>
        /// Standard constructor for text window
        /// </summary>
        public MessagePopup(Popup aType, string aMessageText)
        {
            // InitializeComponent must run first. It creates lblMessage, pictureBox and the timer,
            // and sets the 300 by 120 client size that the positioning in InitializeWindow uses.
            InitializeComponent();
            InitializeWindow(aType, aMessageText);
 
        }

        /// <summary>
        /// Standard constructor for text and image window
        /// </summary>
        public MessagePopup(Popup aType, string aMessageText, Image aImage)
        {
            InitializeComponent();
            InitializeWindow(aType, aMessageText, aImage);
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Image of the message box
        /// </summary>
        public Image Image
        {
            get
            {
                return this.mImage;
            }
            set
            {
                this.mImage = value;
            }
        }

        /// <summary>
        /// Max opacity of the window 0.7 = 70%
        /// </summary>
        public double MaxOpacity
        {
            get
            {
                return this.mMaxOpacity;
            }
            set
            {
                this.mMaxOpacity = value;
            }
        }

        /// <summary>
        /// Angle of gradient
        /// </summary>
        public int GradientAngle
        {
            get
            {
                return this.mGradientAngle;
            }
            set
            {
                this.mGradientAngle = value;
            }
        }

        /// <summary>
        /// Color of border
        /// </summary>
        public Color BorderColor
        {
            get
            {
                return this.mBorderColor;
            }
            set
            {
                this.mBorderColor = value;
            }
        }

        /// <summary>
        /// Width of window border
        /// </summary>
        public int BorderWidth
        {
            get
            {
                return this.mBorderWidth;
            }
            set
            {
                this.mBorderWidth = value;
            }
        }

        /// <summary>
        /// Color end of gradient
        /// </summary>
        public Color EndGradientColor
        {
            get
            {
                return this.mEndGradientColor;
            }
            set
            {
                this.mEndGradientColor = value;
            }
        }

        /// <summary>
        /// Color start of gradient
        /// </summary>
        public Color StartGradientColor
        {
            get
            {
                return this.mStartGradientColor;
            }
            set
            {
                this.mStartGradientColor = value;
            }
        }

        /// <summary>
        /// Type of the window know from PopupEnum
        /// </summary>
        public Popup PopupType
        {
            get
            {
                return this.mPopupType;
            }
            set
            {
                this.mPopupType = value;
            }
        }

        #endregion

        #region Event processing

        /// <summary>
        /// Event form load
        /// </summary>
        private void MessagePopup_Load(object sender, EventArgs e)
        {
            // The fade-in starts on Load. The window first appears at opacity 0, and the timer
            // then raises it step by step.
            Visibiling();
        }

        /// <summary>
        /// Function - Gets active message box if is opened or hided
        /// </summary>
        private void PlaceAboveActiveMessagePopup()
        {
            
                // Every popup gets the window title "MessagePopup" in InitializeComponent, so this
                // finds an already open popup, if there is one.
                IntPtr hwnd = Win32.FindWindow(null, "MessagePopup");
                if (hwnd != IntPtr.Zero)
                {
                    Win32.RECT popupWin = new Win32.RECT();
                    Win32.GetWindowRect(hwnd, out popupWin);

                    // The new popup is stacked directly above the one found, but only if it would
                    // still lie below the top of the screen. For example, a found Top of 900 and a
                    // Height of 120 give 780. Otherwise the position above the taskbar stays.
                    if (popupWin.Top - Height > 0)
                    {
                        Top = popupWin.Top - Height;
                    }
                }
        }

        /// <summary>
        /// Timer Tick
        /// </summary>
        private void timerOpacity_Tick(object sender, EventArgs e)
        {
            // Each tick moves opacity by cVisibilingStep. With the default MaxOpacity of 0.7,
            // fading in or out takes about 7 ticks, and the timer Interval is left at its default.
            // Keep MaxOpacity within 0 to 1: Form.Opacity never goes above 1, so a larger value
            // would keep the fade-in running.
            if (visibiling)
            {
                Visible = true;
                Opacity += cVisibilingStep;

                if (Opacity >= MaxOpacity)
                {
                    timerOpacity.Enabled = false;
                    visibiling = false;
                }
            }
            else if (invisibiling)
            {
                Opacity -= cVisibilingStep;

                // Form.Opacity does not go below 0, so repeated subtraction always reaches this
                // check.
                if (Opacity <= 0)
                {
                    timerOpacity.Enabled = false;
                    Visible = false;
                    invisibiling = false;
                    // After fading out, the form is closed, not just hidden, so the same instance
                    // cannot be shown again.
                    Close();
                }
            }
        }

        /// <summary>
        /// Form click closing window
        /// </summary>
        private void MessagePopup_Click(object sender, EventArgs e)
        {
            // Only clicks on the form surface or on the close image start the fade-out. Clicks on
            // the label or the picture box go to those child controls.
            Invisibiling();
        }

        /// <summary>
        /// Close image click
        /// </summary>
        private void imgClose_Click(object sender, EventArgs e)
        {
            Invisibiling();
        }

        /// <summary>
        /// Window paint
        /// </summary>
        private void MessagePopup_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            Pen pen = new Pen(BorderColor, BorderWidth);

            Brush b;
            // When both colours are equal, a solid brush is used, so the gradient angle has no
            // effect.
            if (StartGradientColor != EndGradientColor)
            {
                b = new LinearGradientBrush(this.ClientRectangle, StartGradientColor, EndGradientColor, GradientAngle);
            }
            else
            {
                b = new SolidBrush(StartGradientColor);
            }

            e.Graphics.FillRectangle(b, this.ClientRectangle);
            // The outline is drawn one pixel inside the right and bottom edges so it stays
            // visible. A 300 by 120 client area gives a 299 by 119 rectangle.
            g.DrawRectangle(pen, this.ClientRectangle.X, this.ClientRectangle.Y, this.ClientRectangle.Width - 1, this.ClientRectangle.Height - 1);
        }

        #endregion

        #region Prepare window private function

        /// <summary>
        /// Function - Prepare window 
        /// </summary>
        private void InitializeWindow(Popup aType, string aMessageText)
        {
            // The text-only popup is the image variant with no image.
            InitializeWindow(aType, aMessageText, null);
        }

        /// <summary>
        /// Function - Prepare window 
        /// </summary>
        private void InitializeWindow(Popup aType, string aMessageText, Image aImage)
        {
            lblMessage.Text = aMessageText;
            mPopupType = aType;

            // Set or hide image container
            if (aImage == null)
            {
                // Without an image the picture box is hidden. The label keeps its fixed position
                // and size.
                pictureBox.Visible = false;
            }
            else
            {
                pictureBox.Image = aImage;
            }

            // Set position of window

            // The window is aligned to the right and bottom edges of the primary screen's working
            // area, which leaves out the taskbar on whichever side it is docked. For example, a
            // working area bottom of 1040 with height 120 gives Top 920.
            this.Left = Screen.PrimaryScreen.WorkingArea.Right - this.Width;
            this.Top = Screen.PrimaryScreen.WorkingArea.Bottom - this.Height;

            // This runs after the default placement, so it can only move the popup upward to stack
            // it over another open popup.
            PlaceAboveActiveMessagePopup();

            // Customize window
            switch (mPopupType)
            {
                // Each type sets its colours in the order start gradient, end gradient, text,
                // border. Warning is the only one with black text and a red border.
                case Popup.Error :
                {
                    PrepareWindow(Color.Firebrick, Color.Red, Color.White, Color.White);
            
                    break;
                }
                case Popup.Information :
                {
                    PrepareWindow(Color.CadetBlue, Color.Blue, Color.White, Color.White);
            
                    break;
                }
                case Popup.Warning :
                {
                    PrepareWindow(Color.Orange, Color.DarkOrange, Color.Black, Color.Red);
                    break;
                }
            }
        }

        /// <summary>
        /// Function - Prepare window 
        /// </summary>
        private void PrepareWindow(Color aStartGradientColor, Color aEndGradientColor, Color aTextColor, Color aBorderColor)
        {
            StartGradientColor = aStartGradientColor;
            EndGradientColor = aEndGradientColor;
            BorderColor = aBorderColor;
            lblMessage.ForeColor = aTextColor;
        }

        /// <summary>
        /// Function - Start visibling
        /// </summary>
        private void Visibiling()
        {
            timerOpacity.Enabled = true;
            // Opacity is set to 0 before the window is first shown, so it never flashes at full
            // strength.
            Opacity = 0;
            visibiling = true;
        }

        /// <summary>
        /// Function - Start invisibling
        /// </summary>
        private void Invisibiling()
        {
            timerOpacity.Enabled = true;
            // The fade-out always starts from MaxOpacity, even during an unfinished fade-in.
            // Clearing visibiling is needed because the tick handler checks visibiling before
            // invisibiling.
            Opacity = MaxOpacity;
            visibiling = false;
            invisibiling = true;
        }

        #endregion

        #region Component Designer generated code
        
        /// <summary>
        /// Clean up any resources being used
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessagePopup));
            this.imgClose = new System.Windows.Forms.PictureBox();
            this.timerOpacity = new System.Windows.Forms.Timer(this.components);
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.lblMessage = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.imgClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // imgClose
            // 
            this.imgClose.Image = ((System.Drawing.Image)(resources.GetObject("imgClose.Image")));
            this.imgClose.Location = new System.Drawing.Point(281, 3);
            this.imgClose.Name = "imgClose";
            this.imgClose.Size = new System.Drawing.Size(16, 16);
            this.imgClose.TabIndex = 4;
            this.imgClose.TabStop = false;
            this.imgClose.Click += new System.EventHandler(this.imgClose_Click);
            // 
            // timerOpacity
            // 
            this.timerOpacity.Tick += new System.EventHandler(this.timerOpacity_Tick);
            // 
            // pictureBox
            // 
            this.pictureBox.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox.Location = new System.Drawing.Point(12, 12);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(49, 50);
            this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox.TabIndex = 5;
            this.pictureBox.TabStop = false;
            // 
            // lblMessage
            // 
            this.lblMessage.BackColor = System.Drawing.Color.Transparent;
            this.lblMessage.Location = new System.Drawing.Point(67, 28);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(221, 83);
            this.lblMessage.TabIndex = 6;
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MessagePopup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Yellow;
            this.ClientSize = new System.Drawing.Size(300, 120);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.imgClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MessagePopup";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "MessagePopup";
            this.TopMost = true;
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.MessagePopup_Paint);
            this.Click += new System.EventHandler(this.MessagePopup_Click);
            this.Load += new System.EventHandler(this.MessagePopup_Load);
            ((System.ComponentModel.ISupportInitialize)(this.imgClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region Declare

        private System.Windows.Forms.PictureBox imgClose;
        private System.Windows.Forms.Timer timerOpacity;
        private System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.Label lblMessage;
        private System.ComponentModel.IContainer components;

        #endregion
        #endregion

    }
}
