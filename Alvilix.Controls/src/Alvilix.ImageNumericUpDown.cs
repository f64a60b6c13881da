/*
 * A user control that shows an integer in a borderless text box beside up and down arrow buttons
 * whose pictures are cut from one image strip. Typed text and arrow clicks both pass through the
 * Value setter, which clamps the number to MinValue..MaxValue and writes it back to the text box;
 * the handlers then raise ValueChanged. The Images setter splits the strip into four frames, and
 * the hover and leave handlers swap each button between its normal and hover frame. ArrowsAlign
 * moves the buttons to one side and the text box to the other, while OnPaint and the Resize
 * handler keep the painted areas and the text box width in step with the arrow column.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Alvilix.Common;

namespace Alvilix.Controls
{
    public partial class ImageNumericUpDown : UserControl
    {
        /// <summary>
        /// Raised after typed input or an arrow click; setting Value from code does not raise it.
        /// </summary>
        [Category("Action")]
        [Description("Fires when the value is changed.")]
        public event ValueChangedHandler ValueChanged;
        /// <summary>
        /// Only the text box receives this value, and mValue is left unchanged, so Value keeps
        /// returning its previous number until the next key release or click.
        /// </summary>
        private int mDefaultValue;
        private int mMinValue;
        /// <summary>
        /// Changing MinValue or MaxValue does not clamp the current value again; the new bounds
        /// apply at the next typed input, arrow click or Value set.
        /// </summary>
        private int mMaxValue = 100;
        private int mValue;
        /// <summary>
        /// Added or subtracted by the arrow clicks; its sign and size are not checked.
        /// </summary>
        private int mStep = 1;
        private ArrowAlign mArrowsAlign;
        private Color mBorderColor = Color.Black;
        /// <summary>
        /// Holds the whole strip; the four frame fields below stay null until a non-null strip is
        /// set, so until then the hover and leave handlers assign null images to the buttons.
        /// </summary>
        private Bitmap mImages;
        private Bitmap mArrowUpImageNormal;
        private Bitmap mArrowDownImageNormal;
        private Bitmap mArrowUpImageHover;
        private Bitmap mArrowDownImageHover;

        public ImageNumericUpDown()
        {
            InitializeComponent();
            // If any of these style calls throws, the empty catch leaves the control with only the
            // settings from InitializeComponent.
            try
            {
                SetStyle(ControlStyles.DoubleBuffer, true);
                SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                SetStyle(ControlStyles.SupportsTransparentBackColor, true);
                SetStyle(ControlStyles.StandardDoubleClick, false);
                SetStyle(ControlStyles.Selectable, true);
                ResizeRedraw = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Every key release parses the whole text again, so ValueChanged fires even when the
        /// number is unchanged, for example after a cursor key.
        /// </summary>
        private void textBox_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Empty text counts as 0. Parsing goes through a 32-bit conversion, so typed text
                // must fit in the int range.
                mValue = string.IsNullOrEmpty(textBox.Text) ? Convert.ToInt16(0) : Convert.ToInt32(textBox.Text);
                // With MinValue 0 and MaxValue 100, typing 150 first stores 150 in mValue; the box
                // is rewritten as 100, and the Value setter below then stores 100.
                if (mValue > mMaxValue)
                    textBox.Text = mMaxValue.ToString();
                else if (mValue < mMinValue)
                    textBox.Text = mMinValue.ToString();
                else
                    textBox.Text = mValue.ToString();
                // Reading back the clamped text and going through the setter keeps mValue and the
                // box in agreement before the event fires.
                Value = Convert.ToInt32(textBox.Text);
                OnValueChanged();
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException)
            {
                // For non-numeric or out-of-range text, the last accepted number is put back in the box.
                textBox.Text = mValue.ToString();
            }
        }
        /// <summary>
        /// The setter clamps the sum, so with MaxValue 100, Value 98 and Step 5 the result is 100;
        /// at the limit a click leaves the value unchanged but still raises ValueChanged.
        /// </summary>
        private void numUp_Click(object sender, EventArgs e)
        {
            Value += mStep;
            OnValueChanged();
        }
        private void numDown_Click(object sender, EventArgs e)
        {
            Value -= mStep;
            OnValueChanged();
        }

        [Description("Hodnota")]
        public int Value
        {
            set
            {
                // The text box is rewritten on every set, so a value set from code is shown at
                // once, clamped the same way as typed input.
                mValue = value;
                if (mValue > mMaxValue)
                {
                    textBox.Text = mMaxValue.ToString();
                    mValue = mMaxValue;
                }
                else if (mValue < mMinValue)
                {
                    textBox.Text = mMinValue.ToString();
                    mValue = mMinValue;
                }
                else
                    textBox.Text = mValue.ToString();
            }
            get
            {
                return mValue;
            }
        }
        [Description("Minimalni mozna hodnota")]
        public int MinValue
        {
            set
            {
                mMinValue = value;
            }
            get
            {
                return mMinValue;
            }
        }
        [Description("Maximalni mozna hodnota")]
        public int MaxValue
        {
            set
            {
                mMaxValue = value;
            }
            get
            {
                return mMaxValue;
            }
        }
        [Description("Urcuje o kolik se ma zmenit hodnota pri kliknuti na sipku")]
        public int Step
        {
            set
            {
                mStep = value;
            }
            get
            {
                return mStep;
            }
        }
        [Description("Vychozi hodnota")]
        public int DefaultValue
        {
            set
            {
                mDefaultValue = value;
                textBox.Text = mDefaultValue.ToString();
            }
            get
            {
                return mDefaultValue;
            }
        }
        [Description("Font pisma")]
        public Font TextFont
        {
            set
            {
                textBox.Font = value;
            }
            get
            {
                return textBox.Font;
            }
        }
        [Description("Barva plochy pro zadavani hodnot")]
        public Color TextAreaBackground
        {
            set
            {
                textBox.BackColor = value;
            }
            get
            {
                return textBox.BackColor;
            }
        }
        [Description("Horizontalni zarovnani textu")]
        public HorizontalAlignment TextAlign
        {
            set
            {
                textBox.TextAlign = value;
            }
            get
            {
                return textBox.TextAlign;
            }
        }
        [Description("Barva pozadi")]
        public Color Background
        {
            set
            {
                BackColor = value;
            }
            get
            {
                return BackColor;
            }
        }
        [Description("Barva pozadi pro sipku nahoru")]
        public Color ButtonUpBackground
        {
            set
            {
                numUp.BackColor = value;
            }
            get
            {
                return numUp.BackColor;
            }
        }
        [Description("Barva pozadi pro sipku dolu")]
        public Color ButtonDownBackground
        {
            set
            {
                numDown.BackColor = value;
            }
            get
            {
                return numDown.BackColor;
            }
        }
        [Description("Urcuje, na ktere strane maji byt sipky")]
        public ArrowAlign ArrowsAlign
        {
            set
            {
                // Positions are taken from the text box and button sizes at the moment of this
                // call and are not recomputed when Images later changes the button sizes.
                mArrowsAlign = value;
                if (mArrowsAlign == ArrowAlign.Right)
                {
                    // The down button starts at the up button's height less one, directly under
                    // the up button, which sits at y -1; the right or left anchors keep both
                    // buttons on their edge when the control is resized.
                    numUp.Location = new Point(textBox.Width + 4, -1);
                    numUp.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                    numDown.Location = new Point(textBox.Width + 4, numUp.Height - 1);
                    numDown.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
                    textBox.Location = new Point(1, 2);
                }
                else
                {
                    numUp.Location = new Point(-1, -1);
                    numUp.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                    numDown.Location = new Point(-1, numUp.Height - 1);
                    numDown.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
                    // With the arrows on the left, the text box starts six pixels short of the
                    // arrow column's right edge.
                    textBox.Location = new Point(numUp.Width - 6, 2);
                }
                // Update forces the repaint to happen now instead of waiting for the next paint
                // message.
                Invalidate();
                Update();
            }
            get
            {
                return mArrowsAlign;
            }
        }
        [Description("Pasek s obrazky pro sipky numericUpDownu")]
        public Bitmap Images
        {
            set
            {
                mImages = value;
                if (mImages != null)
                {
                    // Frame width is the strip width divided by the frame count from ImagesCount,
                    // rounded down; the clones take the first four frames from left to right as up
                    // normal, up hover, down normal, down hover.
                    int w = mImages.Width / Convert.ToInt16(ImagesCount.NumericUpDown);
                    Rectangle cloneRect = new Rectangle(0, 0, w, mImages.Height);
                    mArrowUpImageNormal = mImages.Clone(cloneRect, PixelFormat.Format32bppPArgb);
                    cloneRect = new Rectangle(w, 0, w, mImages.Height);
                    mArrowUpImageHover = mImages.Clone(cloneRect, PixelFormat.Format32bppPArgb);
                    cloneRect = new Rectangle(2 * w, 0, w, mImages.Height);
                    mArrowDownImageNormal = mImages.Clone(cloneRect, PixelFormat.Format32bppPArgb);
                    cloneRect = new Rectangle(3 * w, 0, w, mImages.Height);
                    mArrowDownImageHover = mImages.Clone(cloneRect, PixelFormat.Format32bppPArgb);
                    numUp.Image = mArrowUpImageNormal;
                    // Each button is made one pixel wider and taller than a single frame.
                    numUp.Width = mArrowUpImageNormal.Width + 1;
                    numDown.Image = mArrowDownImageNormal;
                    numDown.Width = mArrowDownImageNormal.Width + 1;
                    numUp.Height = mImages.Height + 1;
                    numDown.Height = mImages.Height + 1;
                    Invalidate();
                }
            }
            get
            {
                return mImages;
            }
        }
        [Description("Barva ramecku (musi byt DrawMode=OwnerDrawFixed)")]
        public Color BorderColor
        {
            set
            {
                mBorderColor = value;
                Invalidate();
            }
            get
            {
                return mBorderColor;
            }
        }

        /// <summary>
        /// MouseHover fires only after the pointer rests on the button, so the hover frame appears
        /// with a delay; MouseLeave puts the normal frame back.
        /// </summary>
        private void numUp_MouseHover(object sender, EventArgs e)
        {
            Invalidate();
            numUp.Image = mArrowUpImageHover;
            numUp.Invalidate();
            Invalidate();
        }
        private void numUp_MouseLeave(object sender, EventArgs e)
        {
            numUp.Image = mArrowUpImageNormal;
        }
        private void numDown_MouseHover(object sender, EventArgs e)
        {
            numDown.Image = mArrowDownImageHover;
        }
        private void numDown_MouseLeave(object sender, EventArgs e)
        {
            numDown.Image = mArrowDownImageNormal;
        }

        /// <summary>
        /// Delegat pro udalost ValueChanged.
        /// </summary>
        public delegate void ValueChangedHandler();
        /// <summary>
        /// Vyvola udalost ValueChanged.
        /// </summary>
        protected virtual void OnValueChanged()
        {
            // Without subscribers the event field is null and nothing is called.
            if (ValueChanged != null)
                ValueChanged();
        }

        /// <summary>
        /// With the designer sizes, a 73-pixel width and a 22-pixel up button give a text box 50
        /// wide, and a 16-pixel text box gives a height of 21; setting Height here raises Resize
        /// again, but the second pass computes the same height.
        /// </summary>
        private void ImageNumericUpDownControl_Resize(object sender, EventArgs e)
        {
            textBox.Width = Width - numUp.Width - 1;
            Height = textBox.Height + 5;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Parent.BackColor is read here, so the control has to be inside a parent when it
            // paints.
            Brush brush = new SolidBrush(Parent.BackColor);
            Pen pen = new Pen(BorderColor);
            if (mArrowsAlign == ArrowAlign.Right)
            {
                e.Graphics.Clear(Color.White);
                // With the arrows on the right, the area is cleared to white, a column as wide as
                // the down button at the right edge takes the parent's color so the arrows blend
                // with it, and the rest takes BackColor.
                e.Graphics.FillRectangle(brush, new Rectangle(ClientRectangle.Width - numDown.Width, 0, numDown.Width, ClientRectangle.Height));
                brush = new SolidBrush(BackColor);
                // These widths come from the clip rectangle, not the client area, so a partial
                // repaint sizes the fill and border from the invalidated region; ResizeRedraw
                // makes a resize repaint the whole control.
                e.Graphics.FillRectangle(brush, new Rectangle(0, 0, e.ClipRectangle.Width - numDown.Width, e.ClipRectangle.Height));
                e.Graphics.DrawRectangle(pen, new Rectangle(0, 0, e.ClipRectangle.Width + 1, e.ClipRectangle.Height - 1));
            }
            else
            {
                // With the arrows on the left, the parent-colored column sits at the left edge,
                // and the border starts two pixels inside it.
                e.Graphics.FillRectangle(brush, new Rectangle(0, 0, numDown.Width, ClientRectangle.Height));
                brush = new SolidBrush(BackColor);
                e.Graphics.FillRectangle(brush, new Rectangle(numDown.Width, 0, e.ClipRectangle.Width, e.ClipRectangle.Height));
                e.Graphics.DrawRectangle(pen, new Rectangle(numDown.Width - 2, 0, e.ClipRectangle.Width, e.ClipRectangle.Height - 1));
            }
            brush.Dispose();
            pen.Dispose();
        }
    }
}
