using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Alvilix.Controls.Vista
{
    /// <summary>
    /// TextBox v ramecku na vistovsky zpusob. Ramecek ma barvu BackColor (pri validaci se tak
    /// obarvi cely okraj), plocha pro text barvu TextAreaBackground, v zakazanem stavu
    /// DisabledColor. Udalosti TextChanged, KeyDown a MouseUp vnitrniho TextBoxu se vyvolavaji
    /// s VistaTextBoxem jako odesilatelem.
    /// </summary>
    public class VistaTextBox : UserControl
    {
        #region Promenne
        private TextBox textBox;
        private Color mTextAreaBackground = Color.White;
        private Color mDisabledColor = Color.FromKnownColor(KnownColor.ControlLight);
        /// <summary>
        /// Sirka okraje mezi hranou prvku a vnitrnim TextBoxem: 1 px ramecek a 2 px vnitrni okraj.
        /// </summary>
        private const int cmPadding = 3;
        #endregion

        #region Konstruktor
        /// <summary>
        /// Standardni konstruktor
        /// </summary>
        public VistaTextBox()
        {
            InitializeComponent();

            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        private void InitializeComponent()
        {
            textBox = new TextBox();
            SuspendLayout();
            textBox.BorderStyle = BorderStyle.None;
            textBox.BackColor = mTextAreaBackground;
            textBox.Name = "textBox";
            textBox.TabIndex = 0;
            textBox.TextChanged += new EventHandler(textBox_TextChanged);
            textBox.KeyDown += new KeyEventHandler(textBox_KeyDown);
            textBox.MouseUp += new MouseEventHandler(textBox_MouseUp);
            Controls.Add(textBox);
            Name = "VistaTextBox";
            ResumeLayout(false);
        }
        #endregion

        #region Vlastnosti
        /// <summary>
        /// Text v poli.
        /// </summary>
        [Category("Appearance")]
        [Description("Text v poli")]
        [DefaultValue("")]
        public string TextString
        {
            get { return textBox.Text; }
            set { textBox.Text = value; }
        }

        /// <summary>
        /// Maximalni pocet znaku.
        /// </summary>
        [Category("Behavior")]
        [Description("Maximalni pocet znaku")]
        [DefaultValue(32767)]
        public int MaxLenght
        {
            get { return textBox.MaxLength; }
            set { textBox.MaxLength = value; }
        }

        /// <summary>
        /// Radky textu.
        /// </summary>
        [Category("Appearance")]
        [Description("Radky textu")]
        public string[] Lines
        {
            get { return textBox.Lines; }
            set { textBox.Lines = value; }
        }

        /// <summary>
        /// Viceradkove pole.
        /// </summary>
        [Category("Behavior")]
        [Description("Viceradkove pole")]
        [DefaultValue(false)]
        public bool Multiline
        {
            get { return textBox.Multiline; }
            set
            {
                textBox.Multiline = value;
                PerformLayout();
            }
        }

        /// <summary>
        /// Znak zobrazovany misto znaku hesla, '\0' = text se zobrazuje.
        /// </summary>
        [Category("Behavior")]
        [Description("Znak zobrazovany misto znaku hesla")]
        [DefaultValue('\0')]
        public char PasswordChar
        {
            get { return textBox.PasswordChar; }
            set { textBox.PasswordChar = value; }
        }

        /// <summary>
        /// Pole jen pro cteni.
        /// </summary>
        [Category("Behavior")]
        [Description("Pole jen pro cteni")]
        [DefaultValue(false)]
        public bool ReadOnly
        {
            get { return textBox.ReadOnly; }
            set
            {
                textBox.ReadOnly = value;
                UpdateTextAreaColor();
            }
        }

        /// <summary>
        /// Posuvniky viceradkoveho pole.
        /// </summary>
        [Category("Appearance")]
        [Description("Posuvniky viceradkoveho pole")]
        [DefaultValue(typeof(ScrollBars), "None")]
        public ScrollBars ScrollBars
        {
            get { return textBox.ScrollBars; }
            set { textBox.ScrollBars = value; }
        }

        /// <summary>
        /// Barva plochy pro zadavani textu.
        /// </summary>
        [Category("Appearance")]
        [Description("Barva plochy pro zadavani textu")]
        [DefaultValue(typeof(Color), "White")]
        public Color TextAreaBackground
        {
            get { return mTextAreaBackground; }
            set
            {
                mTextAreaBackground = value;
                UpdateTextAreaColor();
            }
        }

        /// <summary>
        /// Barva plochy pro text, kdyz je pole zakazane.
        /// </summary>
        [Category("Appearance")]
        [Description("Barva plochy pro text kdyz je pole disabled")]
        [DefaultValue(typeof(Color), "ControlLight")]
        public Color DisabledColor
        {
            get { return mDisabledColor; }
            set
            {
                mDisabledColor = value;
                UpdateTextAreaColor();
            }
        }

        protected override Size DefaultSize
        {
            get { return new Size(100, 22); }
        }
        #endregion

        #region Metody
        /// <summary>
        /// Oznaci cely text.
        /// </summary>
        public void SelectAll()
        {
            textBox.SelectAll();
        }

        /// <summary>
        /// Zrusi oznaceni textu.
        /// </summary>
        public void DeselectAll()
        {
            textBox.DeselectAll();
        }

        /// <summary>
        /// Smaze text.
        /// </summary>
        public void Clear()
        {
            textBox.Clear();
        }

        /// <summary>
        /// Prida text na konec.
        /// </summary>
        public void AppendText(string aText)
        {
            textBox.AppendText(aText);
        }

        private void UpdateTextAreaColor()
        {
            textBox.BackColor = Enabled ? mTextAreaBackground : mDisabledColor;
            Invalidate();
        }
        #endregion

        #region Udalosti vnitrniho TextBoxu
        private void textBox_TextChanged(object sender, EventArgs e)
        {
            OnTextChanged(e);
        }

        private void textBox_KeyDown(object sender, KeyEventArgs e)
        {
            OnKeyDown(e);
        }

        private void textBox_MouseUp(object sender, MouseEventArgs e)
        {
            // Souradnice se prevedou z TextBoxu na VistaTextBox.
            OnMouseUp(new MouseEventArgs(e.Button, e.Clicks, e.X + textBox.Left, e.Y + textBox.Top, e.Delta));
        }
        #endregion

        #region Systemove udalosti
        /// <summary>
        /// Fokus prvku predava vnitrnimu TextBoxu.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            textBox.Focus();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            UpdateTextAreaColor();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            PerformLayout();
        }

        /// <summary>
        /// Jednoradkovy TextBox ma vysku podle pisma a stoji svisle uprostred, viceradkovy vyplni
        /// celou plochu uvnitr ramecku.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int aWidth = Math.Max(0, Width - 2 * cmPadding - 1);
            if (textBox.Multiline)
                textBox.Bounds = new Rectangle(cmPadding + 1, cmPadding, aWidth, Math.Max(0, Height - 2 * cmPadding));
            else
                textBox.Bounds = new Rectangle(cmPadding + 1, Math.Max(cmPadding, (Height - textBox.Height) / 2), aWidth, textBox.Height);
        }
        #endregion

        #region Kresleni
        /// <summary>
        /// BackColor vyplni okraj 1 px (ramecek), uvnitr je plocha pro text a pod ramec
        /// svetlejsi linka v barve ramecku.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            Rectangle aArea = new Rectangle(1, 1, Width - 2, Height - 2);
            if (aArea.Width <= 0 || aArea.Height <= 0)
                return;
            using (SolidBrush aBrush = new SolidBrush(textBox.BackColor))
            {
                e.Graphics.FillRectangle(aBrush, aArea);
            }
            using (Pen aPen = new Pen(Color.FromArgb(90, BackColor)))
            {
                e.Graphics.DrawRectangle(aPen, new Rectangle(1, 1, Width - 3, Height - 3));
            }
        }
        #endregion
    }
}
