/*
 * Draws a checkbox with custom painting: a filled square behind the box, a hand-drawn check mark
 * and a soft glow that fades in on hover and out on leave or focus loss. The mouse and focus
 * overrides set the state and swap which of two 30 ms timers runs. Each tick moves the glow alpha
 * 30 steps toward 255 or 0 and invalidates. The Paint handler then places a 12x12 box by
 * CheckAlign and paints background, check and glow in that order, with the glow using the current
 * alpha.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace Alvilix.Controls.Vista
{
    /// <summary>
    /// Modifikovana trida System.Windows.Forms.CheckBox pro zobrazovani licidel na vistovski zpusob
    /// </summary>
    public class VistaCheckBox : CheckBox
    {
        private Color mCheckColor;
        private Color mCheckedBackgroundColor;
        /// <summary>
        /// Current glow opacity, 0 to 255; the fade timers change it and DrawGlow reads it.
        /// </summary>
        private int mGlowAlpha;
        private State mState = State.Normal;
        private Color mCheckBoxColor = Color.Black;
        private Color mBaseColor = Color.Black;
        private Color mGlowColor = Color.FromArgb(141, 189, 255);
        private Color mDisabledColor = Color.FromKnownColor(KnownColor.ControlLight);
        private System.Windows.Forms.Timer mFadeIn = new System.Windows.Forms.Timer();
        private System.Windows.Forms.Timer mFadeOut = new System.Windows.Forms.Timer();

        #region Metody

        public VistaCheckBox()
        {
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            // Copies ForeColor once at construction, so later ForeColor changes do not alter the
            // check colour unless CheckColor is set.
            this.mCheckColor = this.ForeColor;
            mCheckedBackgroundColor = Color.FromKnownColor(KnownColor.Window);

            // Subscribing to its own Paint event draws over what the base CheckBox has already
            // rendered.
            this.Paint += new PaintEventHandler(this.PaintHandler);

            this.mFadeIn.Tick += new EventHandler(this.mFadeIn_Tick);
            this.mFadeOut.Tick += new EventHandler(this.mFadeOut_Tick);

            this.mFadeIn.Interval = 30;
            this.mFadeOut.Interval = 30;
        }

        /// <summary>
        /// Treats losing focus like the mouse leaving, so the glow fades out; it also raises the
        /// MouseLeave event to any subscribers.
        /// </summary>
        protected override void OnLostFocus(EventArgs e)
        {
            this.OnMouseLeave(e);
            base.OnLostFocus(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            this.mState = State.MouseOver;

            // Stopping the opposite timer first keeps the two fades from changing mGlowAlpha in
            // turns.
            this.mFadeOut.Stop();
            this.mFadeIn.Start();

            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            this.mState = State.Normal;

            this.mFadeIn.Stop();
            this.mFadeOut.Start();

            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            this.mState = State.MouseDown;
            base.OnMouseDown(e);
        }

        /// <summary>
        /// The ellipse is shifted left by 3, widened by 5 and starts 6 below the box's vertical
        /// centre; for aRect (0,2,12,12) it is (-3,2,17,12). The gradient runs from mGlowAlpha at
        /// the centre to fully transparent at the edge.
        /// </summary>
        private void DrawGlow(Graphics g, Rectangle aRect)
        {
            using (System.Drawing.Drawing2D.GraphicsPath glowPath = new System.Drawing.Drawing2D.GraphicsPath())
            {
                glowPath.AddEllipse(aRect.Left - 3, aRect.Top + (aRect.Height / 2) - 6, aRect.Width + 5, aRect.Height);

                using (System.Drawing.Drawing2D.PathGradientBrush glowBrush = new System.Drawing.Drawing2D.PathGradientBrush(glowPath))
                {
                    glowBrush.CenterColor = Color.FromArgb(this.mGlowAlpha, this.GlowColor);
                    glowBrush.SurroundColors = new Color[] { Color.FromArgb(0, this.GlowColor) };

                    g.FillPath(glowBrush, glowPath);
                }
            }
        }

        private void DrawBackground(Graphics g, Rectangle aRect)
        {
            if (this.FlatStyle == FlatStyle.Standard && this.mState == State.Normal)
                return;

            // Insets the box to a 7x7 square offset by 1.5 and 2.5; for aRect (0,2,12,12) this
            // gives (1.5,4.5,7,7).
            RectangleF glowRect = new RectangleF(aRect.X, aRect.Y, aRect.Width, aRect.Height);
            glowRect.X = glowRect.X + 1.5f;
            glowRect.Y = glowRect.Y + 2.5f;
            glowRect.Width = glowRect.Width - 5;
            glowRect.Height = glowRect.Height - 5;

            // Checked boxes use CheckedBackgroundColor, unchecked use CheckBoxColor, and a
            // disabled control overrides both with DisabledColor.
            Color clr = this.Checked ? this.mCheckedBackgroundColor : this.mCheckBoxColor;
            clr = this.Enabled ? clr : mDisabledColor;

            using (System.Drawing.SolidBrush glow = new System.Drawing.SolidBrush(clr))
            {
                g.FillRectangle(glow, glowRect);
            }

        }

        /// <summary>
        /// Computes the top-left of a 7x7 check mark from CheckAlign and Width/Height on its own,
        /// separate from the rectangle PaintHandler builds, so both position tables must be changed
        /// together. With MiddleLeft and Height 17, p is (2,5), which falls inside the background
        /// square at y 4.5 to 11.5.
        /// </summary>
        public void DrawCheck(Graphics aGraphics)
        {

            Point p;

            p = new Point();
            if (this.CheckAlign == ContentAlignment.BottomCenter)
            {
                p.X = (this.Width / 2 - 4);
                p.Y = this.Height - 9;
            }

            if (this.CheckAlign == ContentAlignment.BottomLeft)
            {
                p.X = (2);
                p.Y = this.Height - 9;
            }

            if (this.CheckAlign == ContentAlignment.BottomRight)
            {
                p.X = this.Width - 9;
                p.Y = this.Height - 9;
            }

            if (this.CheckAlign == ContentAlignment.MiddleCenter)
            {
                p.X = (this.Width / 2 - 3);
                p.Y = this.Height / 2 - 4;
            }

            if (this.CheckAlign == ContentAlignment.MiddleLeft)
            {
                p.X = (2);
                p.Y = this.Height / 2 - 3;
            }

            if (this.CheckAlign == ContentAlignment.MiddleRight)
            {
                p.X = this.Width - 9;
                p.Y = this.Height / 2 - 3;
            }

            if (this.CheckAlign == ContentAlignment.TopCenter)
            {
                p.X = (this.Width / 2 - 4);
                p.Y = (4);
            }

            if (this.CheckAlign == ContentAlignment.TopLeft)
            {
                p.X = (2);
                p.Y = (4);
            }

            if (this.CheckAlign == ContentAlignment.TopRight)
            {
                p.X = this.Width - 9;
                p.Y = (4);
            }

            Color clr = this.Enabled ? mCheckColor : Color.FromKnownColor(KnownColor.ControlDark);

            using (Pen check = new Pen(clr))
            {
                // Each stroke is three one-pixel lines stacked one pixel apart to make it thicker:
                // a short left stroke going down, then a longer right stroke rising to p.Y.
                aGraphics.DrawLine(check, p.X, p.Y + 2, p.X + 2, p.Y + 4);
                aGraphics.DrawLine(check, p.X, p.Y + 3, p.X + 2, p.Y + 5);
                aGraphics.DrawLine(check, p.X, p.Y + 4, p.X + 2, p.Y + 6);

                aGraphics.DrawLine(check, p.X + 3, p.Y + 3, p.X + 6, p.Y);
                aGraphics.DrawLine(check, p.X + 3, p.Y + 4, p.X + 6, p.Y + 1);
                aGraphics.DrawLine(check, p.X + 3, p.Y + 5, p.X + 6, p.Y + 2);
            }
        }

        /// <summary>
        /// From 0, eight ticks reach 240; the ninth sees 270 &gt;= 255, clamps to 255 and stops,
        /// about 270 ms in all.
        /// </summary>
        private void mFadeIn_Tick(object sender, EventArgs e)
        {
            if (this.FlatStyle != FlatStyle.Flat)
                this.mGlowAlpha = 0;

            if (this.mGlowAlpha + 30 >= 255)
            {
                this.mGlowAlpha = 255;
                this.mFadeIn.Stop();
            }
            else
            {
                this.mGlowAlpha = this.mGlowAlpha + 30;
            }
            this.Invalidate();
        }

        /// <summary>
        /// From 255, eight ticks reach 15; the ninth sees -15 &lt;= 0, clamps to 0 and stops.
        /// </summary>
        private void mFadeOut_Tick(object sender, EventArgs e)
        {
            if (this.FlatStyle != FlatStyle.Flat)
                this.mGlowAlpha = 0;

            if (this.mGlowAlpha - 30 <= 0)
            {
                this.mGlowAlpha = 0;
                this.mFadeOut.Stop();
            }
            else
            {
                this.mGlowAlpha = this.mGlowAlpha - 30;
            }
            this.Invalidate();
        }
        #endregion

        #region Vlastnosti

        [Description("Barva zaskrtavatka")]
        public Color CheckColor
        {
            get { return this.mCheckColor; }
            set
            {
                // Each appearance setter invalidates, so the control repaints with the new value.
                this.mCheckColor = value;
                this.Invalidate();
            }
        }

        [Description("Barva pozadi ramecku pod zaskrtavatkem pri zaskrtnuti")]
        public Color CheckedBackgroundColor
        {
            get { return this.mCheckedBackgroundColor; }
            set
            {
                this.mCheckedBackgroundColor = value;
                this.Invalidate();
            }
        }

        [DefaultValue(FlatStyle.Flat),
        Category("Appearance"),
        Description("FlatStyle je vzdy Flat")]
        public new FlatStyle FlatStyle
        {
            get { return FlatStyle.Flat; }
            set { base.FlatStyle = FlatStyle.Flat; this.Invalidate(); }
        }
        
        [Category("Appearance"),
        Description("Barva pro pozadi kdyz je checkbox diasabled"),
        DefaultValue(typeof(Color), "ControlLight")]
        public Color DisabledColor
        {
            get { return mDisabledColor; }
            set { mDisabledColor = value; this.Invalidate(); }
        }
        
        [Category("Appearance"),
        Description("Barva pro zarici efekt po najeti nad checkbox"),
        DefaultValue(typeof(Color), "141,189,255")]
        public Color GlowColor
        {
            get { return mGlowColor; }
            set { mGlowColor = value; this.Invalidate(); }
        }

        [Category("Appearance"),
        Description("The backing color that the rest ofthe checkbox is drawn. For a glassier effect set this property to Transparent."),
        DefaultValue(typeof(Color), "Black")]
        public Color BaseColor
        {
            get { return mBaseColor; }
            set { mBaseColor = value; this.Invalidate(); }
        }

        [Category("Appearance"),
        Description("Zakladni barva checkboxu"),
        DefaultValue(typeof(Color), "Black")]
        public Color CheckBoxColor
        {
            get { return mCheckBoxColor; }
            set { mCheckBoxColor = value; this.Invalidate(); }
        }
        #endregion

        #region Promenne
        private void PaintHandler(object sender, PaintEventArgs pe)
        {
            pe.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            pe.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;

            // The default rectangle, 12x12 at the left and vertically centred, applies when
            // CheckAlign matches none of the cases below. Right-aligned boxes start at Width - 11.
            Rectangle aRect = new Rectangle(0, (this.Height / 2) - 6, 12, 12);
            if (this.CheckAlign == ContentAlignment.BottomCenter)
            {
                aRect.X = (this.Width / 2 - 6);
                aRect.Y = this.Height - 12;
            }

            if (this.CheckAlign == ContentAlignment.BottomLeft)
            {
                aRect.X = (0);
                aRect.Y = this.Height - 12;
            }

            if (this.CheckAlign == ContentAlignment.BottomRight)
            {
                aRect.X = this.Width - 11;
                aRect.Y = this.Height - 12;
            }

            if (this.CheckAlign == ContentAlignment.MiddleCenter)
            {
                aRect.X = (this.Width / 2 - 6);
                aRect.Y = (this.Height / 2 - 6);
            }

            if (this.CheckAlign == ContentAlignment.MiddleLeft)
            {
                aRect.X = (0);
                aRect.Y = (this.Height / 2 - 6);
            }

            if (this.CheckAlign == ContentAlignment.MiddleRight)
            {
                aRect.X = this.Width - 11;
                aRect.Y = (this.Height / 2 - 6);
            }

            if (this.CheckAlign == ContentAlignment.TopCenter)
            {
                aRect.X = (this.Width / 2 - 6);
                aRect.Y = (1);
            }

            if (this.CheckAlign == ContentAlignment.TopLeft)
            {
                aRect.X = (0);
                aRect.Y = (1);
            }

            if (this.CheckAlign == ContentAlignment.TopRight)
            {
                aRect.X = this.Width - 11;
                aRect.Y = (1);
            }

            // Order matters: background first, then the check, then the translucent glow over
            // both.
            this.DrawBackground(pe.Graphics, aRect);

            if (this.Checked)
                this.DrawCheck(pe.Graphics);

            this.DrawGlow(pe.Graphics, aRect);
        }
        #endregion
    }
}
