/*
 * The tab control draws every tab itself. The constructor turns on owner drawing, and for each tab
 * OnDrawItem paints the parent's colour, then a rounded surface tinted by selection, then the
 * page's ImageList picture, then the text centred in the space that remains.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Alvilix.Controls
{
    /// <summary>
    /// TabControl se zalozkami kreslenymi na vistovsky zpusob (OwnerDrawFixed): vybrana zalozka
    /// modre, ostatni sede, obrazek zalozky z ImageListu pred textem.
    /// </summary>
    public class CustomTabControl : TabControl
    {
        private Color mSelectedTabColor = Color.LightSkyBlue;
        private Color mTabColor = Color.Silver;

        /// <summary>
        /// Standardni konstruktor
        /// </summary>
        public CustomTabControl()
        {
            // The base class raises OnDrawItem only in an owner-draw mode, so without this line
            // none of the drawing below runs.
            DrawMode = TabDrawMode.OwnerDrawFixed;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= TabPages.Count)
                return;
            TabPage aPage = TabPages[e.Index];
            bool aSelected = (e.Index == SelectedIndex);
            Rectangle aRect = e.Bounds;
            Graphics g = e.Graphics;

            // The parent's colour goes down first, so the antialiased rounded corners blend into
            // what surrounds the control.
            using (SolidBrush aBrush = new SolidBrush(Parent != null ? Parent.BackColor : BackColor))
            {
                g.FillRectangle(aBrush, aRect);
            }
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Renderer.DrawVistaSurface(g, aRect, 2, Color.White, aSelected ? mSelectedTabColor : mTabColor, Color.White, State.Normal);
            g.SmoothingMode = SmoothingMode.Default;

            Rectangle aTextRect = Rectangle.Inflate(aRect, -3, 0);
            int aImageIndex = aPage.ImageIndex;
            // A page that names its image by key gets the index looked up. IndexOfKey returns -1
            // for an unknown key, and the next check then skips the image.
            if (ImageList != null && aImageIndex < 0 && !string.IsNullOrEmpty(aPage.ImageKey))
                aImageIndex = ImageList.Images.IndexOfKey(aPage.ImageKey);
            if (ImageList != null && aImageIndex >= 0 && aImageIndex < ImageList.Images.Count)
            {
                Size aImageSize = ImageList.ImageSize;
                ImageList.Draw(g, aTextRect.X, aRect.Y + (aRect.Height - aImageSize.Height) / 2, aImageIndex);
                // The text loses the image width plus a 2-pixel gap. For example, a 100-pixel tab
                // with a 16-pixel image: 100 - 6 = 94 after the insets, then 94 - 18 = 76 for the
                // text.
                aTextRect.X += aImageSize.Width + 2;
                aTextRect.Width -= aImageSize.Width + 2;
            }

            Color aForeColor = aPage.Enabled && Enabled ? ForeColor : Color.FromKnownColor(KnownColor.GrayText);
            TextRenderer.DrawText(g, aPage.Text, Font, aTextRect, aForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);

            base.OnDrawItem(e);
        }
    }
}
