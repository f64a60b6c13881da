using System.Drawing;

namespace Alvilix.Controls
{
    /// <summary>
    /// Double buffer: kresli se do bitmapy v pameti (g) a Render ji prenese na obrazovku najednou.
    /// </summary>
    public class DBGraphics
    {
        private Bitmap mMemoryBitmap;
        private Graphics mGraphics;

        /// <summary>
        /// Graphics bufferu; null, dokud CreateDoubleBuffer buffer nevytvori.
        /// </summary>
        public Graphics g
        {
            get { return mGraphics; }
        }

        /// <summary>
        /// Vytvori (znovu) buffer o dane velikosti ve formatu pixelu aGraphics. Pri nulove velikosti
        /// zustane bez bufferu.
        /// </summary>
        public void CreateDoubleBuffer(Graphics aGraphics, int aWidth, int aHeight)
        {
            if (mGraphics != null)
            {
                mGraphics.Dispose();
                mGraphics = null;
            }
            if (mMemoryBitmap != null)
            {
                mMemoryBitmap.Dispose();
                mMemoryBitmap = null;
            }
            if (aWidth <= 0 || aHeight <= 0)
                return;

            mMemoryBitmap = new Bitmap(aWidth, aHeight, aGraphics);
            mGraphics = Graphics.FromImage(mMemoryBitmap);
        }

        /// <summary>
        /// True, kdyz je buffer vytvoren.
        /// </summary>
        public bool CanDoubleBuffer()
        {
            return mGraphics != null;
        }

        /// <summary>
        /// Prenese obsah bufferu do aGraphics na pozici 0,0.
        /// </summary>
        public void Render(Graphics aGraphics)
        {
            if (mMemoryBitmap != null)
                aGraphics.DrawImageUnscaled(mMemoryBitmap, 0, 0);
        }
    }
}
