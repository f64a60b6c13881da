/*
 * The button paints itself through Renderer. Mouse events set a State that picks the surface look.
 * Two 30 ms timers step mGlowAlpha up on enter and down on leave, and each step invalidates the
 * button so OnPaint redraws the glow at its new strength. Disabling the button stops both timers
 * and clears the glow at once.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Alvilix.Controls.Vista
{
    /// <summary>
    /// Tlacitko kreslene na vistovsky zpusob jako VistaComboBox: bily podklad, odstin ButtonColor,
    /// leskla horni polovina a zare, ktera se po najeti mysi rozsviti a po odjeti zhasne.
    /// </summary>
    public class VistaButton : Button
    {
        #region Promenne
        private State mState = State.Normal;
        private Color mButtonColor = Color.Black;
        private Color mBaseColor = Color.White;
        private Color mHighlightColor = Color.White;
        private Color mGlowColor = Color.FromArgb(141, 189, 255);
        private int mCornerRadius = 3;
        /// <summary>
        /// Alfa stredu zare, fade timery ji drzi v rozsahu 0..255.
        /// </summary>
        private int mGlowAlpha;
        private Timer mFadeIn = new Timer();
        private Timer mFadeOut = new Timer();
        #endregion

        #region Konstruktor
        /// <summary>
        /// Konstruktor; tlacitko se prida do kontejneru, ktery ho pri Dispose uvolni.
        /// </summary>
        public VistaButton(IContainer container)
        {
            container.Add(this);

            // UserPaint, AllPaintingInWmPaint and OptimizedDoubleBuffer together send all drawing
            // through OnPaint into an off-screen buffer, so the frequent glow repaints don't
            // flicker. ResizeRedraw repaints the whole face whenever the size changes.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.ResizeRedraw, true);

            // 30 ms na krok a 30 alfy na krok: cely prechod trva 9 kroku, asi 270 ms.
            mFadeIn.Interval = 30;
            mFadeOut.Interval = 30;
            mFadeIn.Tick += new EventHandler(mFadeIn_Tick);
            mFadeOut.Tick += new EventHandler(mFadeOut_Tick);
        }

        /// <summary>
        /// The fade timers are created by the button, not added to the container, so they are
        /// disposed here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                mFadeIn.Dispose();
                mFadeOut.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Vlastnosti
        /// <summary>
        /// Zakladni barva tlacitka.
        /// </summary>
        [Category("Appearance")]
        [Description("Zakladni barva tlacitka")]
        [DefaultValue(typeof(Color), "Black")]
        public Color ButtonColor
        {
            get { return mButtonColor; }
            set
            {
                mButtonColor = value;
                Invalidate();
            }
        }
        #endregion

        #region Mys
        protected override void OnMouseEnter(EventArgs e)
        {
            mState = State.MouseOver;
            // The opposite timer is stopped first so the two timers never both change mGlowAlpha.
            // Fading in then resumes from wherever a fade-out left the alpha.
            mFadeOut.Stop();
            mFadeIn.Start();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            mState = State.Normal;
            mFadeIn.Stop();
            mFadeOut.Start();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                mState = State.MouseDown;
                Invalidate();
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                // Releasing inside the bounds returns the state to MouseOver and releasing outside
                // returns it to Normal, so a press dragged off the button does not stay drawn as
                // pressed.
                mState = ClientRectangle.Contains(e.Location) ? State.MouseOver : State.Normal;
                Invalidate();
            }
            base.OnMouseUp(e);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            // Disabling resets the hover look at once, without a fade: the state becomes Normal,
            // both timers stop and the glow alpha drops to zero.
            if (!Enabled)
            {
                mState = State.Normal;
                mFadeIn.Stop();
                mFadeOut.Stop();
                mGlowAlpha = 0;
            }
            base.OnEnabledChanged(e);
            Invalidate();
        }

        private void mFadeIn_Tick(object sender, EventArgs e)
        {
            // The last step is clamped. From 240, 240 + 30 = 270 passes 255, so the alpha is set
            // to 255 and the timer stops. Starting from 0, this takes 9 ticks.
            if (mGlowAlpha + 30 >= 255)
            {
                mGlowAlpha = 255;
                mFadeIn.Stop();
            }
            else
                mGlowAlpha += 30;
            Invalidate();
        }

        private void mFadeOut_Tick(object sender, EventArgs e)
        {
            // The fade-out mirrors the fade-in. From 255 the steps run 225, 195, ..., 15, and on
            // the next tick 15 - 30 <= 0, so the alpha is set to 0 and the timer stops.
            if (mGlowAlpha - 30 <= 0)
            {
                mGlowAlpha = 0;
                mFadeOut.Stop();
            }
            else
                mGlowAlpha -= 30;
            Invalidate();
        }
        #endregion

        #region Kresleni
        /// <summary>
        /// Pozadi kresli zakladni trida (pri pruhledne BackColor pozadi rodice), plochu tlacitka
        /// a text OnPaint.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            // A disabled button is drawn in ControlDark whatever ButtonColor is. The glow is
            // painted over the surface, so it has to be drawn second.
            Color aColor = Enabled ? mButtonColor : Color.FromKnownColor(KnownColor.ControlDark);
            Renderer.DrawVistaSurface(g, ClientRectangle, mCornerRadius, mBaseColor, aColor, mHighlightColor, mState);
            Renderer.DrawVistaGlow(g, ClientRectangle, mCornerRadius, mGlowColor, mGlowAlpha);

            g.SmoothingMode = SmoothingMode.Default;
            Rectangle aTextRect = Rectangle.Inflate(ClientRectangle, -4, -2);
            // Moving the text one pixel right and down while the button is pressed gives a
            // pushed-in look.
            if (mState == State.MouseDown)
                aTextRect.Offset(1, 1);
            Color aForeColor = Enabled ? ForeColor : Color.FromKnownColor(KnownColor.GrayText);
            TextFormatFlags aFlags = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine;
            // Without NoPrefix, an ampersand in Text is drawn as an underline under the next
            // letter. With UseMnemonic off, the ampersand is shown as it is.
            if (!UseMnemonic)
                aFlags |= TextFormatFlags.NoPrefix;
            TextRenderer.DrawText(g, Text, Font, aTextRect, aForeColor, aFlags);

            // ShowFocusCues is false while Windows hides keyboard cues, so the focus rectangle can
            // stay hidden even when the button has focus.
            if (Focused && ShowFocusCues)
                ControlPaint.DrawFocusRectangle(g, Rectangle.Inflate(ClientRectangle, -3, -3));
        }
        #endregion
    }
}
