using System.Drawing;

namespace Alvilix.Controls
{
    /// <summary>
    /// Kresleni snimku z pasku obrazku, ve kterem maji vsechny snimky stejnou sirku.
    /// </summary>
    public static class ImageControl
    {
        /// <summary>
        /// Nakresli snimek s indexem aIndex z pasku aImages roztazeny do obdelniku aRect.
        /// Sirka snimku je sirka pasku / aCount.
        /// </summary>
        public static void DrawNormalRectangle(Graphics aGraphics, Bitmap aImages, Rectangle aRect, int aIndex, ImagesCount aCount)
        {
            int aWidth = aImages.Width / (int)aCount;
            Rectangle aSource = new Rectangle(aIndex * aWidth, 0, aWidth, aImages.Height);
            aGraphics.DrawImage(aImages, aRect, aSource, GraphicsUnit.Pixel);
        }
    }
}
