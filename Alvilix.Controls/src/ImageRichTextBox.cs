/*
 * Derives from RichTextBox but paints its own gradient background and text, and shows its own
 * horizontal and vertical scrollbars plus a corner panel as child controls. ScrollBarsOverrided
 * records which bars are wanted and forces the base ScrollBars to None, so the native bars stay
 * off. OnResize turns that setting and WordWrap into bar visibility and lays the bars out, 16
 * pixels thick, along the bottom and right edges. OnPaint fills the gradient, measures the text,
 * sets the bar ranges from that size and draws the text shifted by the bar values. A bar's
 * ValueChanged invalidates the control, so scrolling repaints the text at its new offset.
 */
#region using

using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

#endregion

namespace Alvilix.Controls
{
    /// <summary>
    /// Represents a Windows rich text box control with scrollbars and gradient background.
    /// </summary>
    [DesignTimeVisible(true)]
    [ToolboxItem(true)]
    public class ImageRichTextBox : RichTextBox
    {
        #region Private members

        /// <summary>
        /// Scrollbars shown by the control
        /// </summary>
        private RichTextBoxScrollBars mScrollBars;

        #endregion

        #region Private members

        /// <summary>
        /// Gradient start color of background
        /// </summary>
        private Color mGradientStartColor = Color.Silver;

        #endregion

        #region Private members

        /// <summary>
        /// Gradient end color of background
        /// </summary>
        private Color mGradientEndColor = Color.Black;

        #endregion

        #region Private members

        /// <summary>
        /// Gradient angle
        /// </summary>
        private float mGradientAngle = 90f;

        #endregion

        #region Constructor, Destructor

        /// <summary>
        /// Standard constructor
        /// </summary>
        public ImageRichTextBox()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Required by the Win Forms Designer: Add to a container
        /// </summary>
        public ImageRichTextBox(System.ComponentModel.IContainer container)
        {
            // Required to support the Winforms Component Designer
            container.Add(this);
            // InitializeComponent only creates the bars and corner panel; they become children
            // below, and only in this constructor.
            InitializeComponent();

            // Add control to container 
            this.Controls.Add(hScrollBar);
            // The corner panel is added between the two bars, so it sits above the horizontal bar
            // and under the vertical one where they overlap.
            this.Controls.Add(panelScrollBar);
            this.Controls.Add(vScrollBar);
        }

        #endregion

        #region Component Designer generated code
    
        /// <summary>
        /// Clean up any resources being used
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Disposing is true only when called through Dispose(), so the components container is
            // released then and not from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base call runs in both cases so the RichTextBox frees its own window handle.
            base.Dispose( disposing );
        }
              
        /// <summary>
        /// Required for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            hScrollBar = new System.Windows.Forms.HScrollBar();
            vScrollBar = new System.Windows.Forms.VScrollBar();
            panelScrollBar = new System.Windows.Forms.Panel();
        }

        #region Declare

        /// <summary>
        /// Holds designer components; disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Its Value is the horizontal text offset in pixels used by OnPaint.
        /// </summary>
        private System.Windows.Forms.HScrollBar hScrollBar;
        /// <summary>
        /// Its Value is the vertical text offset in pixels used by OnPaint.
        /// </summary>
        private System.Windows.Forms.VScrollBar vScrollBar;
        /// <summary>
        /// Fills the bottom-right square where the two bars meet.
        /// </summary>
        private System.Windows.Forms.Panel panelScrollBar;

        #endregion
        #endregion

        #region Property

        /// <summary>
        /// Property of the background start color
        /// </summary>
        [DisplayName("GradientStartColor")]
        [Description("Pocatecni barva gradientu")]
        public Color GradientStartColor
        {
            get
            {
                return mGradientStartColor;
            }
            set
            {
                mGradientStartColor = value;
                // Invalidate repaints with the new start color at once.
                this.Invalidate();
            }
        }

        /// <summary>
        /// Property of the background gradient angle
        /// </summary>
        [Description("Uhel gradientu")]
        [DisplayName("GradientAngle")]
        public float GradientAngle
        {
            get
            {
                return mGradientAngle;
            }
            set
            {
                mGradientAngle = value;
                // The angle goes straight to the LinearGradientBrush in OnPaint.
                this.Invalidate();
            }
        }

        /// <summary>
        /// Poperty of the background end color
        /// </summary>
        [Description("Koncova barva gradientu")]
        [DisplayName("GradientEndColor")]
        public Color GradientEndColor
        {
            get
            {
                return mGradientEndColor;
            }
            set
            {
                mGradientEndColor = value;
                // Invalidate repaints with the new end color at once.
                this.Invalidate();
            }
        }

        /// <summary>
        /// Property of the scrollbars
        /// </summary>
        [DisplayName("ScrollBarsOverride")]
        [Description("Zobrazovane scrollbary, ScrollBars se nepouziva")]
        public RichTextBoxScrollBars ScrollBarsOverrided
        {
            get
            {
                return mScrollBars;
            }
            set
            {
                // Bar visibility is recomputed only in OnResize, so a new value shows after the
                // next resize.
                mScrollBars = value;
                // Keeps the native RichTextBox bars hidden so they do not appear alongside the
                // drawn ones.
                this.ScrollBars = RichTextBoxScrollBars.None;
                this.Invalidate();
            }
        }

        #endregion

        #region Event processing

        /// <summary>
        /// Shows an arrow pointer over the bar instead of the text box pointer.
        /// </summary>
        private void hScrollBar_MouseHover(object sender, EventArgs e)
        {
            hScrollBar.Cursor = Cursors.Arrow;
        }

        private void hScrollBar_ValueChanged(object sender, EventArgs e)
        {
            // Repaint so OnPaint redraws the text at the new horizontal offset.
            this.Invalidate();
        }

        private void vScrollBar_MouseHover(object sender, EventArgs e)
        {
            vScrollBar.Cursor = Cursors.Arrow;
        }

        private void vScrollBar_ValueChanged(object sender, EventArgs e)
        {
            // Repaint so OnPaint redraws the text at the new vertical offset.
            this.Invalidate();
        }

        private void panelScrollBar_MouseHover(object sender, EventArgs e)
        {
            panelScrollBar.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// OnResize event override
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            // All three start hidden on each resize, so only the cases matched below turn a bar
            // on.
            hScrollBar.Visible = false;
            vScrollBar.Visible = false;
            panelScrollBar.Visible = false;

            if (ScrollBarsOverrided == RichTextBoxScrollBars.Horizontal ||
                ScrollBarsOverrided == RichTextBoxScrollBars.Both ||
                ScrollBarsOverrided == RichTextBoxScrollBars.ForcedHorizontal ||
                ScrollBarsOverrided == RichTextBoxScrollBars.ForcedBoth)
            {
                hScrollBar.Visible = true;
            }

            if (ScrollBarsOverrided == RichTextBoxScrollBars.Vertical ||
                ScrollBarsOverrided == RichTextBoxScrollBars.Both ||
                ScrollBarsOverrided == RichTextBoxScrollBars.ForcedVertical ||
                ScrollBarsOverrided == RichTextBoxScrollBars.ForcedBoth)
            {
                vScrollBar.Visible = true;
            }

            // Only Both shows the corner panel; ForcedBoth shows the bars without it.
            if (ScrollBarsOverrided == RichTextBoxScrollBars.Both)
            {
                // If both visible put corner panel
                panelScrollBar.Visible = true;
                hScrollBar.Location = new Point(0, this.Width - panelScrollBar.Width);
                vScrollBar.Location = new Point(0, this.Height - panelScrollBar.Height);
            }

            // Wrapped text never runs past the right edge, so WordWrap hides the horizontal bar;
            // without it ScrollBarsOverrided decides.
            if (this.WordWrap)
            {
                hScrollBar.Visible = false;
            }

            // hScrollBar
            hScrollBar.Dock = DockStyle.None;
            // For example, a width of 200 gives 200x16 with WordWrap, else 184x16, leaving 16
            // pixels for the vertical bar.
            hScrollBar.Size = (this.WordWrap) ? new Size(this.Width, 16) : new Size(this.Width - 16, 16);
            hScrollBar.Location = new Point(0, this.Height - hScrollBar.Height);
            hScrollBar.Name = "hScrollBar";
            hScrollBar.TabIndex = 1;
            hScrollBar.SmallChange = 10;
            hScrollBar.ValueChanged += new EventHandler(hScrollBar_ValueChanged);
            hScrollBar.MouseHover += new EventHandler(hScrollBar_MouseHover);

            // vScrollBar
            vScrollBar.Dock = DockStyle.None;
            // For example, a height of 100 gives 16x84 when the horizontal bar is visible, so the
            // two bars do not overlap.
            vScrollBar.Size = (hScrollBar.Visible) ? new Size(16, this.Height - 16) : new Size(16, this.Height);
            // The vertical bar hugs the right edge, 16 pixels in from the width.
            vScrollBar.Location = new Point(this.Width - 16, 0);

            vScrollBar.Name = "vScrollBar";
            vScrollBar.TabIndex = 1;
            vScrollBar.SmallChange = 10;
            vScrollBar.ValueChanged += new EventHandler(vScrollBar_ValueChanged);
            vScrollBar.MouseHover += new EventHandler(vScrollBar_MouseHover);
            
            // Panel ScrollBar
            panelScrollBar.Dock = DockStyle.None;
            // Sized from the two bar thicknesses, 16x16 here, and placed in the bottom-right
            // corner.
            panelScrollBar.Width = vScrollBar.Width;
            panelScrollBar.Height = hScrollBar.Height;
            panelScrollBar.Location = new Point(this.Width - panelScrollBar.Width, this.Height - panelScrollBar.Height);
            panelScrollBar.BackColor = Color.FromKnownColor(KnownColor.Control);
            panelScrollBar.MouseHover += new EventHandler(panelScrollBar_MouseHover);

            // The base handler runs after the bars are laid out.
            base.OnResize(e);
        }

        protected override void OnCreateControl()
        {
            // The base call comes first so the window exists before its styles change.
            base.OnCreateControl();

            // Any exception from the style changes is ignored and the control keeps its earlier
            // styles.
            try
            {
                this.SetStyle(ControlStyles.DoubleBuffer, true);
                this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                // UserPaint makes WinForms raise OnPaint for this control instead of leaving all
                // drawing to the native rich edit window.
                this.SetStyle(ControlStyles.UserPaint, true);
                this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
                // With StandardDoubleClick off, two clicks do not raise DoubleClick.
                this.SetStyle(ControlStyles.StandardDoubleClick, false);
                this.SetStyle(ControlStyles.Selectable, true);

                this.ResizeRedraw = true;
            }
            catch { }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Starts as the whole client area so the gradient covers it.
            Rectangle rect = new Rectangle();
            rect = this.ClientRectangle;

            // Disposed at the end of OnPaint after the text is drawn.
            Brush txtBrush = new SolidBrush(this.ForeColor);

            // Draw Gradient
            using (LinearGradientBrush gradientBrush = new LinearGradientBrush(
                                                        rect, 
                                                        this.GradientStartColor, 
                                                        this.GradientEndColor, 
                                                        this.GradientAngle))
            {
                e.Graphics.FillRectangle(gradientBrush, rect);
            }

            // Draw text 
            SizeF size = e.Graphics.MeasureString(this.Text, this.Font);
            // The measured float size is truncated to whole pixels.
            int textWidth = (int)size.Width;
            int textHeight = (int)e.Graphics.MeasureString(this.Text, this.Font).Height;

            rect.Width = (vScrollBar.Visible) ? vScrollBar.Width + textWidth : textWidth;
            rect.Height = (hScrollBar.Visible) ? hScrollBar.Height + textHeight : textHeight;
            rect.X = this.ClientRectangle.X - hScrollBar.Value;
            rect.Y = this.ClientRectangle.Y - vScrollBar.Value;

            // Horizontal scrollbar
            hScrollBar.LargeChange = 150;
            // The horizontal bar moves 150 pixels per large step, the vertical one 15.
            vScrollBar.LargeChange = 15;

            // For example, textWidth 400 with the vertical bar shown gives 200 + 150 + 16 = 366; a
            // ScrollBar's Value then reaches at most Maximum - LargeChange + 1 = 217.
            hScrollBar.Maximum = (vScrollBar.Visible) ? textWidth / 2 + hScrollBar.LargeChange + vScrollBar.Width : textWidth / 2 + hScrollBar.LargeChange;
            // For example, textHeight 60 with the horizontal bar shown gives 30 + 15 + 32 = 77.
            vScrollBar.Maximum = (hScrollBar.Visible) ? textHeight / 2 + vScrollBar.LargeChange + hScrollBar.Height * 2 : textHeight / 2 + vScrollBar.LargeChange;
 
            // The width is set again here from the text alone; the height from the earlier step is
            // kept.
            rect.Width = this.ClientRectangle.X + textWidth;

            // DrawString lays the text out inside rect, whose X and Y are negative by the scroll
            // values, so scrolling moves the text up and left.
            e.Graphics.DrawString(this.Text, this.Font, txtBrush, rect);
            // The gradient brush is disposed by its using block; this frees the text brush.
            txtBrush.Dispose();
        }

        #endregion
    }
}
