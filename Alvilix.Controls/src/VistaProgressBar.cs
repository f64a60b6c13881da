/*
 * Draws a progress bar from a percentage. OnPaint fills a rounded, vertically graded track, then a
 * green bar whose width is proportional to Value, with a lighter shine on its upper half. The
 * outline is drawn last. GetThemeColors supplies all colours from Theme. Setting Value or Theme
 * invalidates the control so the next paint uses them.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Alvilix.Controls
{
    /// <summary>
    /// Barevne schema VistaProgressBaru.
    /// </summary>
    public enum VistaProgressBarTheme
    {
        /// <summary>
        /// Zeleny pruh ve svetle sedem zlabku jako ve Windows Vista.
        /// </summary>
        Default
    }

    /// <summary>
    /// Ukazatel prubehu kresleny na vistovsky zpusob. Hodnota je v procentech 0 az 100.
    /// </summary>
    public class VistaProgressBar : Control
    {
        #region Promenne
        /// <summary>
        /// Kept within 0..100 by the Value setter, so the bar width never exceeds the track.
        /// </summary>
        private float mValue;
        private VistaProgressBarTheme mTheme = VistaProgressBarTheme.Default;
        /// <summary>
        /// Radius shared by the track fill and the outline, so the two paths match.
        /// </summary>
        private int mCornerRadius = 2;
        #endregion

        #region Konstruktor
        /// <summary>
        /// Standardni konstruktor
        /// </summary>
        public VistaProgressBar()
        {
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            // A display-only control: it does not take focus.
            SetStyle(ControlStyles.Selectable, false);
        }
        #endregion

        #region Vlastnosti
        /// <summary>
        /// Hodnota v procentech; mimo rozsah 0..100 se orizne na jeho kraj.
        /// </summary>
        [Category("Behavior")]
        [Description("Hodnota v procentech (0 - 100)")]
        [DefaultValue(0F)]
        public float Value
        {
            get { return mValue; }
            set
            {
                // For example, −5 becomes 0 and 130 becomes 100.
                if (value < 0F)
                    value = 0F;
                else if (value > 100F)
                    value = 100F;
                mValue = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Barevne schema.
        /// </summary>
        [Category("Appearance")]
        [Description("Barevne schema")]
        [DefaultValue(typeof(VistaProgressBarTheme), "Default")]
        public VistaProgressBarTheme Theme
        {
            get { return mTheme; }
            set
            {
                mTheme = value;
                Invalidate();
            }
        }

        protected override Size DefaultSize
        {
            get { return new Size(100, 23); }
        }
        #endregion

        #region Kresleni
        /// <summary>
        /// Barvy schematu: zlabek nahore a dole, okraj zlabku, pruh nahore a dole.
        /// </summary>
        private void GetThemeColors(out Color aTrackTop, out Color aTrackBottom, out Color aBorder, out Color aBarTop, out Color aBarBottom)
        {
            // The only branch is default, so every theme value gets the same colours.
            switch (mTheme)
            {
                default:
                    aTrackTop = Color.FromArgb(243, 243, 243);
                    aTrackBottom = Color.FromArgb(218, 218, 218);
                    aBorder = Color.FromArgb(178, 178, 178);
                    aBarTop = Color.FromArgb(140, 230, 140);
                    aBarBottom = Color.FromArgb(6, 176, 37);
                    break;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Color aTrackTop, aTrackBottom, aBorder, aBarTop, aBarBottom;
            GetThemeColors(out aTrackTop, out aTrackBottom, out aBorder, out aBarTop, out aBarBottom);

            // One pixel smaller than the control, so the 1 px outline drawn on this rectangle
            // stays inside the bounds. Smaller sizes draw nothing.
            Rectangle r = new Rectangle(0, 0, Width - 1, Height - 1);
            if (r.Width <= 2 || r.Height <= 2)
                return;

            // Zlabek
            using (GraphicsPath aPath = Renderer.RoundRect(r, mCornerRadius))
            {
                // The brush rectangle reaches one pixel beyond the control above and below, so the
                // gradient's edge colour does not wrap into the first or last row.
                using (LinearGradientBrush aBrush = new LinearGradientBrush(new Rectangle(0, -1, Width, Height + 2), aTrackTop, aTrackBottom, LinearGradientMode.Vertical))
                {
                    g.FillPath(aBrush, aPath);
                }
            }

            // Pruh: sirka vnitrku zlabku * Value / 100
            int aBarWidth = (int)((r.Width - 2) * mValue / 100F);
            // For example, width 100 gives r.Width 99 and an inner width of 97. At Value 50 that
            // is 48.5, truncated to 48 px. At 0 no bar is drawn.
            if (aBarWidth > 0)
            {
                // Starts 1 px in from the outline on the left and top.
                Rectangle aBar = new Rectangle(1, 1, aBarWidth, r.Height - 1);
                using (LinearGradientBrush aBrush = new LinearGradientBrush(new Rectangle(aBar.X, aBar.Y - 1, aBar.Width, aBar.Height + 2), aBarTop, aBarBottom, LinearGradientMode.Vertical))
                {
                    g.FillRectangle(aBrush, aBar);
                }
                // Lesk horni poloviny pruhu
                Rectangle aShine = new Rectangle(aBar.X, aBar.Y, aBar.Width, aBar.Height / 2);
                // A bar only 1 px tall has no upper half, so the shine is skipped.
                if (aShine.Height > 0)
                {
                    using (LinearGradientBrush aBrush = new LinearGradientBrush(new Rectangle(aShine.X, aShine.Y - 1, aShine.Width, aShine.Height + 2),
                        Color.FromArgb(150, Color.White), Color.FromArgb(40, Color.White), LinearGradientMode.Vertical))
                    {
                        g.FillRectangle(aBrush, aShine);
                    }
                }
            }

            // Drawn after the bar so the outline covers the bar's edges.
            using (GraphicsPath aPath = Renderer.RoundRect(r, mCornerRadius))
            using (Pen aPen = new Pen(aBorder))
            {
                g.DrawPath(aPen, aPath);
            }
        }
        #endregion
    }
}
