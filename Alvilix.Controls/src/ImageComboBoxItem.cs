using System.Drawing;

namespace Alvilix.Controls
{
    /// <summary>
    /// Polozka VistaComboBoxu s obrazkem z jeho ImageListu, vlastni barvou a tucnym zvyraznenim.
    /// </summary>
    public class ImageComboBoxItem
    {
        private string mText = string.Empty;
        private int mImageIndex = -1;
        private Color mForeColor = Color.FromKnownColor(KnownColor.Transparent);
        private bool mMark;

        /// <summary>
        /// Text polozky.
        /// </summary>
        public string Text
        {
            get { return mText; }
            set { mText = value; }
        }

        /// <summary>
        /// Index obrazku v ImageListu comboboxu, -1 = bez obrazku.
        /// </summary>
        public int ImageIndex
        {
            get { return mImageIndex; }
            set { mImageIndex = value; }
        }

        /// <summary>
        /// Barva textu; KnownColor.Transparent = barva comboboxu.
        /// </summary>
        public Color ForeColor
        {
            get { return mForeColor; }
            set { mForeColor = value; }
        }

        /// <summary>
        /// True = polozka se kresli tucne.
        /// </summary>
        public bool Mark
        {
            get { return mMark; }
            set { mMark = value; }
        }

        /// <summary>
        /// ComboBox zobrazuje polozku pres ToString (editacni cast, vyhledavani).
        /// </summary>
        public override string ToString()
        {
            return mText;
        }
    }
}
