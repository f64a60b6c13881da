/*
 * Shows a decimal value in a borderless TextBox set on a rounded surface, with an up and a down
 * ArrowButton in a column on one side. Every change made through code, arrows or the Up/Down keys
 * goes through Step and the Value setter, which clamp to MinValue..MaxValue and rewrite the text.
 * Typed text is parsed on each change but is stored only when it is a number inside the range.
 * Leaving the field rewrites it from the stored value. OnLayout places the children inside a 2 px
 * rim. OnPaint draws the surface and the light field under the TextBox.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;

namespace Alvilix.Controls.Vista
{
    /// <summary>
    /// NumericUpDown na vistovsky zpusob: zaoblena plocha (podklad BaseColor, odstin
    /// NumericUpDownColor) s polem pro text a dvema sipkami na strane ArrowsAlign. Hodnota je
    /// decimal v rozsahu MinValue..MaxValue, sipka (i drzena, i klavesy nahoru/dolu) ji meni
    /// o Increment.
    /// </summary>
    public class VistaNumericUpDown : UserControl
    {
        #region Promenne
        private TextBox textBox;
        private ArrowButton numUp;
        private ArrowButton numDown;
        private ToolTip mToolTip;
        /// <summary>
        /// Last accepted value. While the user types, the text in the field can differ from it
        /// until the field is left.
        /// </summary>
        private decimal mValue;
        private decimal mMinValue;
        /// <summary>
        /// The defaults give a range of 0..100 with a step of 1; mValue starts at 0.
        /// </summary>
        private decimal mMaxValue = 100;
        private decimal mIncrement = 1;
        private ArrowAlign mArrowsAlign = ArrowAlign.Right;
        private Color mBaseColor = Color.Black;
        private Color mNumericUpDownColor = Color.Black;
        private Color mArrowButtonBackColor = Color.FromKnownColor(KnownColor.Control);
        private Color mTextAreaBackground = Color.White;
        private int mCornerRadius = 3;
        /// <summary>
        /// Sirka sloupce se sipkami.
        /// </summary>
        private const int cmArrowWidth = 15;
        #endregion

        #region Konstruktor
        /// <summary>
        /// Standardni konstruktor
        /// </summary>
        public VistaNumericUpDown()
        {
            InitializeComponent();

            // ResizeRedraw makes a resize repaint the whole rounded surface, not just the newly
            // exposed strip.
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        /// <summary>
        /// Creates the children and wires the TextBox handlers. The field starts showing the
        /// initial value, 0 formatted in the current culture.
        /// </summary>
        private void InitializeComponent()
        {
            textBox = new TextBox();
            numUp = new ArrowButton(this, true);
            numDown = new ArrowButton(this, false);
            mToolTip = new ToolTip();
            SuspendLayout();
            textBox.BorderStyle = BorderStyle.None;
            textBox.BackColor = mTextAreaBackground;
            textBox.Name = "textBox";
            textBox.TabIndex = 0;
            textBox.Text = FormatValue(mValue);
            textBox.TextChanged += new EventHandler(textBox_TextChanged);
            textBox.KeyDown += new KeyEventHandler(textBox_KeyDown);
            textBox.Leave += new EventHandler(textBox_Leave);
            numUp.Name = "numUp";
            numDown.Name = "numDown";
            Controls.Add(textBox);
            Controls.Add(numUp);
            Controls.Add(numDown);
            Name = "VistaNumericUpDown";
            ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            // The ToolTip is not a child control, so it is released here. The TextBox and the
            // arrows sit in Controls and are disposed by the base class.
            if (disposing)
                mToolTip.Dispose();
            base.Dispose(disposing);
        }
        #endregion

        #region Vlastnosti
        /// <summary>
        /// Hodnota; mimo MinValue..MaxValue se orizne na kraj rozsahu a zobrazi v poli.
        /// </summary>
        [Category("Appearance")]
        [Description("Hodnota")]
        public decimal Value
        {
            get { return mValue; }
            set
            {
                // The maximum is tested first, so a value above MaxValue becomes MaxValue and a
                // value below MinValue becomes MinValue.
                if (value > mMaxValue)
                    value = mMaxValue;
                else if (value < mMinValue)
                    value = mMinValue;
                mValue = value;
                // Writing Text raises TextChanged, which parses the freshly formatted value and,
                // since it is in range, stores the same number again.
                textBox.Text = FormatValue(mValue);
            }
        }

        /// <summary>
        /// Minimalni mozna hodnota; plati od pristiho nastaveni nebo zmeny hodnoty.
        /// </summary>
        [Category("Data")]
        [Description("Minimalni mozna hodnota")]
        public decimal MinValue
        {
            get { return mMinValue; }
            // Only stores the bound. The current value is not re-clamped until Value is set again
            // or Step runs.
            set { mMinValue = value; }
        }

        /// <summary>
        /// Maximalni mozna hodnota; plati od pristiho nastaveni nebo zmeny hodnoty.
        /// </summary>
        [Category("Data")]
        [Description("Maximalni mozna hodnota")]
        public decimal MaxValue
        {
            get { return mMaxValue; }
            set { mMaxValue = value; }
        }

        /// <summary>
        /// O kolik se hodnota zmeni jednim krokem sipky.
        /// </summary>
        [Category("Data")]
        [Description("Urcuje o kolik se ma zmenit hodnota pri kliknuti na sipku")]
        public decimal Increment
        {
            get { return mIncrement; }
            set { mIncrement = value; }
        }

        /// <summary>
        /// Strana, na ktere jsou sipky.
        /// </summary>
        [Category("Appearance")]
        [Description("Urcuje, na ktere strane maji byt sipky")]
        [DefaultValue(typeof(ArrowAlign), "Right")]
        public ArrowAlign ArrowsAlign
        {
            get { return mArrowsAlign; }
            set
            {
                mArrowsAlign = value;
                // The arrow column and the text field swap sides, so the children are laid out
                // again and the surface is repainted.
                PerformLayout();
                Invalidate();
            }
        }

        /// <summary>
        /// Tooltip sipky nahoru.
        /// </summary>
        [Category("Appearance")]
        [Description("Tooltip sipky nahoru")]
        [DefaultValue("")]
        public string ArrowUpToolTip
        {
            // The tooltip is attached to the up arrow button itself, so it shows while the pointer
            // is over that button.
            get { return mToolTip.GetToolTip(numUp); }
            set { mToolTip.SetToolTip(numUp, value); }
        }

        /// <summary>
        /// Tooltip sipky dolu.
        /// </summary>
        [Category("Appearance")]
        [Description("Tooltip sipky dolu")]
        [DefaultValue("")]
        public string ArrowDownToolTip
        {
            get { return mToolTip.GetToolTip(numDown); }
            set { mToolTip.SetToolTip(numDown, value); }
        }

        /// <summary>
        /// Barva pozadi (pruhledna = pozadi rodice vedle zaoblenych rohu).
        /// </summary>
        [Category("Appearance")]
        [Description("Barva pozadi")]
        public Color Background
        {
            get { return BackColor; }
            set { BackColor = value; }
        }

        /// <summary>
        /// Podklad, pres ktery se kresli odstin NumericUpDownColor.
        /// </summary>
        [Category("Appearance")]
        [Description("Podkladova barva pod odstinem NumericUpDownColor")]
        [DefaultValue(typeof(Color), "Black")]
        public Color BaseColor
        {
            get { return mBaseColor; }
            set
            {
                mBaseColor = value;
                // Invalidate(true) also repaints the arrow buttons, because they draw their
                // surface over the owner's BaseColor.
                Invalidate(true);
            }
        }

        /// <summary>
        /// Zakladni barva: odstin plochy a ramecek.
        /// </summary>
        [Category("Appearance")]
        [Description("Zakladni barva numericUpDownu")]
        [DefaultValue(typeof(Color), "Black")]
        public Color NumericUpDownColor
        {
            get { return mNumericUpDownColor; }
            set
            {
                mNumericUpDownColor = value;
                // Only the control's own surface uses this colour, so the children are not
                // repainted.
                Invalidate();
            }
        }

        /// <summary>
        /// Barva sipek.
        /// </summary>
        [Category("Appearance")]
        [Description("Barva pozadi sipek")]
        [DefaultValue(typeof(Color), "Control")]
        public Color ArrowButtonBackColor
        {
            get { return mArrowButtonBackColor; }
            set
            {
                mArrowButtonBackColor = value;
                // Only the arrow buttons paint with this colour, so only they are invalidated.
                numUp.Invalidate();
                numDown.Invalidate();
            }
        }

        /// <summary>
        /// Barva plochy pro zadavani hodnoty.
        /// </summary>
        [Category("Appearance")]
        [Description("Barva plochy pro zadavani hodnot")]
        [DefaultValue(typeof(Color), "White")]
        public Color TextAreaBackground
        {
            get { return mTextAreaBackground; }
            set
            {
                mTextAreaBackground = value;
                // The TextBox gets the same colour because OnPaint fills the area around it from
                // textBox.BackColor; both must match for the field to look like one piece.
                textBox.BackColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Vodorovne zarovnani textu.
        /// </summary>
        [Category("Appearance")]
        [Description("Horizontalni zarovnani textu")]
        [DefaultValue(typeof(HorizontalAlignment), "Left")]
        public HorizontalAlignment TextAlign
        {
            get { return textBox.TextAlign; }
            set { textBox.TextAlign = value; }
        }

        protected override Size DefaultSize
        {
            get { return new Size(80, 22); }
        }
        #endregion

        #region Hodnota a vstup
        private static string FormatValue(decimal aValue)
        {
            // Uses the current culture, the same one textBox_TextChanged parses with, so a
            // formatted value always parses back.
            return aValue.ToString(CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Zmeni hodnotu o aSteps kroku Increment (orizne se na rozsah).
        /// </summary>
        private void Step(int aSteps)
        {
            // For example, value 99, Increment 1 and Step(2) give 101, which the setter clamps to
            // 100. Setting the text moves the caret, so it is put back at the end of the field.
            Value = mValue + aSteps * mIncrement;
            textBox.SelectionStart = textBox.TextLength;
        }

        /// <summary>
        /// Platne cislo v rozsahu se prevezme hned pri psani; jine zustane v poli jen do opusteni
        /// pole, pak se vrati posledni platna hodnota.
        /// </summary>
        private void textBox_TextChanged(object sender, EventArgs e)
        {
            decimal aValue;
            // For example, "150" with MaxValue 100 parses but is out of range. It stays in the
            // field, mValue keeps its previous value, and textBox_Leave restores the text later.
            // Partial input such as "-" does not parse, so it is ignored the same way.
            if (decimal.TryParse(textBox.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out aValue)
                && aValue >= mMinValue && aValue <= mMaxValue)
                mValue = aValue;
        }

        private void textBox_Leave(object sender, EventArgs e)
        {
            // Replaces whatever was typed with the last accepted value, formatted.
            textBox.Text = FormatValue(mValue);
        }

        private void textBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                // Up steps by +1 increment and Down by −1. Marking the key handled keeps the
                // TextBox from also acting on it.
                Step(e.KeyCode == Keys.Up ? 1 : -1);
                e.Handled = true;
            }
        }
        #endregion

        #region Rozvrzeni a kresleni
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            // The UserControl forwards focus to the TextBox so keyboard input lands in the field
            // at once.
            textBox.Focus();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            // The TextBox uses the control's font unless it is given its own, so its height may
            // change and it has to be centred again.
            PerformLayout();
        }

        /// <summary>
        /// Sipky zabiraji sloupec cmArrowWidth na strane ArrowsAlign (horni a dolni polovina
        /// uvnitr ramecku), TextBox stoji svisle uprostred zbytku.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // For example, an 80×22 control with the arrows on the right gets inner height 18. The
            // up arrow takes y 2..10 and the down arrow y 11..19, both at x 63 and 15 px wide.
            int aInnerHeight = Math.Max(2, Height - 4);
            int aUpHeight = aInnerHeight / 2;
            int aArrowX = (mArrowsAlign == ArrowAlign.Right) ? Width - cmArrowWidth - 2 : 2;
            numUp.Bounds = new Rectangle(aArrowX, 2, cmArrowWidth, aUpHeight);
            numDown.Bounds = new Rectangle(aArrowX, 2 + aUpHeight, cmArrowWidth, aInnerHeight - aUpHeight);
            // The text starts 5 px from the left edge, or just past the arrow column (x 21) when
            // the arrows are on the left.
            int aTextX = (mArrowsAlign == ArrowAlign.Right) ? 5 : cmArrowWidth + 6;
            // The width leaves room for the arrow column and the margins. At width 80 it is 54 px,
            // so the field ends at x 59 on the right layout and at x 75 on the left layout.
            textBox.Bounds = new Rectangle(aTextX, Math.Max(2, (Height - textBox.Height) / 2), Math.Max(0, Width - cmArrowWidth - 11), textBox.Height);
        }

        /// <summary>
        /// Pozadi kresli zakladni trida (pri pruhledne BackColor pozadi rodice), pres nej zaoblenou
        /// plochu a pod TextBoxem pole v barve TextAreaBackground.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // The surface fills the whole client area with the normal state, since the control
            // itself has no hover or pressed look.
            Renderer.DrawVistaSurface(g, ClientRectangle, mCornerRadius, mBaseColor, mNumericUpDownColor, Color.White, State.Normal);
            g.SmoothingMode = SmoothingMode.Default;
            // The field is 2 px wider on the left and 1 px wider on the right than the TextBox,
            // and it covers the inner height, so the text sits on an even pad.
            Rectangle aArea = new Rectangle(textBox.Left - 2, 2, textBox.Width + 3, Height - 4);
            using (SolidBrush aBrush = new SolidBrush(textBox.BackColor))
            {
                g.FillRectangle(aBrush, aArea);
            }
            // Called last, so Paint event handlers draw on top of the surface.
            base.OnPaint(e);
        }
        #endregion

        #region Sipka
        /// <summary>
        /// Sipka nahoru nebo dolu. Stisk zmeni hodnotu o jeden krok, pri drzeni se po 400 ms
        /// opakuje kazdych 50 ms.
        /// </summary>
        private class ArrowButton : Control
        {
            private VistaNumericUpDown mOwner;
            /// <summary>
            /// True for the up arrow. It decides the sign of every step this button makes.
            /// </summary>
            private bool mUp;
            private State mState = State.Normal;
            /// <summary>
            /// Drives auto-repeat while the button is held. It runs only between a left press and
            /// the release or the pointer leaving.
            /// </summary>
            private Timer mRepeat = new Timer();

            public ArrowButton(VistaNumericUpDown aOwner, bool aUp)
            {
                mOwner = aOwner;
                mUp = aUp;
                SetStyle(ControlStyles.UserPaint, true);
                SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
                SetStyle(ControlStyles.SupportsTransparentBackColor, true);
                SetStyle(ControlStyles.ResizeRedraw, true);
                // Not selectable, so clicking an arrow does not take focus away from the TextBox.
                SetStyle(ControlStyles.Selectable, false);
                BackColor = Color.Transparent;
                mRepeat.Tick += new EventHandler(mRepeat_Tick);
            }

            protected override void Dispose(bool disposing)
            {
                if (disposing)
                    mRepeat.Dispose();
                base.Dispose(disposing);
            }

            private void mRepeat_Tick(object sender, EventArgs e)
            {
                // The first tick comes after the 400 ms set on mouse down. From then on ticks come
                // every 50 ms.
                mRepeat.Interval = 50;
                mOwner.Step(mUp ? 1 : -1);
            }

            protected override void OnMouseEnter(EventArgs e)
            {
                mState = State.MouseOver;
                Invalidate();
                base.OnMouseEnter(e);
            }

            protected override void OnMouseLeave(EventArgs e)
            {
                mState = State.Normal;
                // Moving off the button stops repeating even if the mouse button is still held.
                mRepeat.Stop();
                Invalidate();
                base.OnMouseLeave(e);
            }

            protected override void OnMouseDown(MouseEventArgs e)
            {
                // Only the left button steps, and not while the owner is disabled. One step
                // happens at once, and repeating starts after 400 ms.
                if ((e.Button & MouseButtons.Left) == MouseButtons.Left && mOwner.Enabled)
                {
                    mState = State.MouseDown;
                    Invalidate();
                    mOwner.Step(mUp ? 1 : -1);
                    mRepeat.Interval = 400;
                    mRepeat.Start();
                }
                base.OnMouseDown(e);
            }

            protected override void OnMouseUp(MouseEventArgs e)
            {
                mRepeat.Stop();
                // After release, the hover look is kept only if the pointer is still over the
                // button.
                mState = ClientRectangle.Contains(e.Location) ? State.MouseOver : State.Normal;
                Invalidate();
                base.OnMouseUp(e);
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                Graphics g = e.Graphics;
                g.SmoothingMode = SmoothingMode.AntiAlias;
                // Uses radius 2 and the button's own hover or pressed state, so each arrow reacts
                // on its own.
                Renderer.DrawVistaSurface(g, ClientRectangle, 2, mOwner.BaseColor, mOwner.ArrowButtonBackColor, Color.White, mState);
                // A blue glow is added for both hover and pressed.
                if (mState != State.Normal)
                    Renderer.DrawVistaGlow(g, ClientRectangle, 2, Color.FromArgb(141, 189, 255), 200);

                // Trojuhelnik 7 x 4 px uprostred
                float aCenterX = Width / 2f;
                float aCenterY = Height / 2f;
                PointF[] aPoints;
                // For example, at height 9 the centre y is 4.5. The up arrow has its 7 px base at
                // y 6.5 and its tip at 2.5; the down arrow is the same shape mirrored.
                if (mUp)
                    aPoints = new PointF[] { new PointF(aCenterX - 3.5f, aCenterY + 2f), new PointF(aCenterX + 3.5f, aCenterY + 2f), new PointF(aCenterX, aCenterY - 2f) };
                else
                    aPoints = new PointF[] { new PointF(aCenterX - 3.5f, aCenterY - 2f), new PointF(aCenterX + 3.5f, aCenterY - 2f), new PointF(aCenterX, aCenterY + 2f) };
                // The arrows turn grey when the owner is disabled, matching the check in
                // OnMouseDown.
                Color aArrowColor = mOwner.Enabled ? Color.FromArgb(40, 40, 40) : Color.FromKnownColor(KnownColor.GrayText);
                using (SolidBrush aBrush = new SolidBrush(aArrowColor))
                {
                    g.FillPolygon(aBrush, aPoints);
                }
            }
        }
        #endregion
    }
}
