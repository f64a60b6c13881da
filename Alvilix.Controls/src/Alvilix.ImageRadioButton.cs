using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using Alvilix.Common;

namespace Alvilix.Controls
{
    /// <summary>
    /// RadioButton drawn from an image strip.
    /// </summary>
    public partial class ImageRadioButton : RadioButton
    {
        //Used to store the current state of the button.
        private State mState = State.Normal;
        /// <summary>
        /// A null strip means the standard radio button painting is used.
        /// </summary>
        private Bitmap mImages;

        public ImageRadioButton()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adding the control to the container ties its disposal to the container's disposal.
        /// </summary>
        public ImageRadioButton(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }

        //Called when the mouse enters the control's space.
        //Changes the state to MouseOver and causes the control to update
        protected override void OnMouseEnter(EventArgs e)
        {
            mState = State.MouseOver;
            Invalidate();
            base.OnMouseEnter(e);
        }

        //Called when the mouse leaves the controls space.
        //Sets the state back to normal, and flags the control to repaint
        protected override void OnMouseLeave(EventArgs e)
        {
            mState = State.Normal;
            Invalidate();
            base.OnMouseLeave(e);
        }

        //When the mouse is clicked down, set the Pressed state.
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Only the left button enters the pressed state. Other buttons return early, so
            // base.OnMouseDown and the MouseDown event are skipped for them.
            if ((e.Button & MouseButtons.Left) != MouseButtons.Left)
                return;
            mState = State.MouseDown;
            Invalidate();
            base.OnMouseDown(e);
        }

        //When the mouse is released, return the state to normal.
        protected override void OnMouseUp(MouseEventArgs e)
        {
            // A release of any button repaints, but only a left release resets the state.
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
                mState = State.Normal;
            Invalidate();
            base.OnMouseUp(e);
        }
       
        //Override the paint method to catch repaint calls.
        protected override void OnPaint(PaintEventArgs e)
        {
            if (mImages == null)
            {
                base.OnPaint(e);
                return;
            }
            //Calculate how far across the image strip should be drawn based on state.
            int iX = Convert.ToInt16(mState);
            //If the button isn't Enabled display it disabled.
            if (!Enabled)
                iX = 3;
            //Offset X if Checked
            if (Checked)
                iX += 4;
            // A disabled button shows frame 3, or 7 when checked, whatever the mouse state.
            // Checked frames are the unchecked ones shifted by four.
            Rectangle rGlyph = ClientRectangle;
            Graphics g = e.Graphics;
            // The base painting draws the text and the standard glyph first; the image frame is
            // then drawn over the glyph area.
            base.OnPaint(e);
            //Find out how big the checkbox is.
            Size sz = SystemInformation.MenuCheckSize;
            //we're a square, and we only need one value.
            int iSize = sz.Width;
            // The glyph area is a square of MenuCheckSize width placed according to CheckAlign,
            // with small vertical nudges for the top and bottom rows. For example, with Height 20
            // and size 13, MiddleLeft spans y 3 to 16.
            switch (CheckAlign)
            {
                case ContentAlignment.TopRight:
                    rGlyph = Rectangle.FromLTRB(rGlyph.Right - iSize - 1,
                        (rGlyph.Height - iSize) / 2 - 2,
                        rGlyph.Right, (rGlyph.Height + iSize) / 2 - 2);
                    break;
                case ContentAlignment.TopCenter:
                    rGlyph = Rectangle.FromLTRB(rGlyph.Width / 2 - iSize / 2,
                        (rGlyph.Height - iSize) / 2 - 6,
                        rGlyph.Width / 2 + iSize / 2, (rGlyph.Height + iSize) / 2 - 6);
                    break;
                case ContentAlignment.MiddleLeft:
                    rGlyph = Rectangle.FromLTRB(0, (rGlyph.Height - iSize) / 2,
                        iSize, (rGlyph.Height + iSize) / 2);
                    break;
                case ContentAlignment.MiddleCenter:
                    rGlyph = Rectangle.FromLTRB(rGlyph.Width / 2 - iSize / 2,
                        (rGlyph.Height - iSize) / 2,
                        rGlyph.Width / 2 + iSize / 2, (rGlyph.Height + iSize) / 2);
                    break;
                case ContentAlignment.MiddleRight:
                    rGlyph = Rectangle.FromLTRB(rGlyph.Right - iSize - 1,
                        (rGlyph.Height - iSize) / 2,
                        rGlyph.Right, (rGlyph.Height + iSize) / 2);
                    break;
                case ContentAlignment.BottomLeft:
                    rGlyph = Rectangle.FromLTRB(0, (rGlyph.Height - iSize) / 2 + 2,
                        iSize, (rGlyph.Height + iSize) / 2 + 2);
                    break;
                case ContentAlignment.BottomRight:
                    rGlyph = Rectangle.FromLTRB(rGlyph.Right - iSize - 1, (rGlyph.Height - iSize) / 2 + 2,
                        rGlyph.Right, (rGlyph.Height + iSize) / 2 + 2);
                    break;
                case ContentAlignment.BottomCenter:
                    rGlyph = Rectangle.FromLTRB(rGlyph.Width / 2 - iSize / 2, (rGlyph.Height - iSize) / 2 + 8,
                        rGlyph.Width / 2 + iSize / 2, (rGlyph.Height + iSize) / 2 + 8);
                    break;
                // Any other alignment, including TopLeft, is placed like MiddleLeft.
                default:
                    rGlyph = Rectangle.FromLTRB(0, (rGlyph.Height - iSize) / 2,
                        iSize, (rGlyph.Height + iSize) / 2);
                    break;
            }
            ImageControl.DrawNormalRectangle(g, mImages, rGlyph, iX, ImagesCount.RadioButton);
        }

        [Description("Pasek s obrazky pro radio button")]
        public Bitmap Images
        {
            set
            {
                // The bitmap is kept as given, and the control repaints with it.
                mImages = value;
                Invalidate();
            }
            get
            {
                return mImages;
            }
        }
    }
}
