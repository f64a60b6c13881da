/*
 * Paints menus and tool strips in fixed colours by overriding the professional renderer's hooks.
 * Item backgrounds, the strip background and border, item text, the image margin and check marks
 * are drawn directly without calling the base methods, so these colours replace the default look.
 * Colours come from public fields that are read on every paint, so changing one affects later
 * repaints. A separate set of static helpers builds rounded-rectangle paths and paints a layered
 * Vista-style surface and a hover glow; they use RoundRect and dispose the paths they create.
 */
namespace Alvilix.Controls
{
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    internal class Renderer: ToolStripProfessionalRenderer
    {
        /// <summary>
        /// Public colour fields, read on every paint call. The defaults give grey highlights with a
        /// navy border, black text that turns white when selected in a drop-down or when pressed,
        /// and grey text for disabled items.
        /// </summary>
        public Color mMenuImageBackgroundColor = Color.FromArgb(224, 224, 224);
        public Color mMenuSubItemBackgroundColor = Color.Gray;
        public Color mMenuSelectedItemBorderColor = Color.Navy;
        public Color mMenuSelectedItemBackgroundColor = Color.Gray;
        public Color mMenuSelectedSubItemTextColor = Color.White;
        public Color mMenuPressedItemTextColor = Color.White;
        public Color mMenuSubItemTextColor = Color.Black;
        public Color mMenuSelectedItemTextColor = Color.Black;
        public Color mMenuItemTextColor = Color.Black;
        public Color mMenuSelectedItemDisabledTextColor = Color.LightGray;
        public Color mMenuItemDisabledTextColor = Color.Gray;
        
        /// <summary>
        /// Used both for the strip background and for the drop-down border fill.
        /// </summary>
        public Color mBackColor = Color.FromKnownColor(KnownColor.Control);
        
        /// <summary>
        /// Draws only highlights. Items that are neither selected nor pressed get nothing painted
        /// here, so the strip background shows through.
        /// </summary>
        protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
        {
            
            if (e.Item.Selected)
            {
                // OwnerItem is null for items sitting directly on the top-level strip. Those get a
                // highlight inset from the sides; sub-items get one spanning the content
                // rectangle.
                if (e.Item.OwnerItem == null)
                {
                    using (Pen p = new Pen(mMenuSelectedItemBorderColor))
                    {
                        // The border is inset 2 px on the left and 3 px on the right, because
                        // DrawRectangle covers Width + 1 pixels. For a content rectangle at X 0
                        // that is 40 wide, it spans x 2 to 37.
                        Rectangle r = e.Item.ContentRectangle;
                        r.Width = r.Width - 5;
                        r.X = r.X + 2;
                        e.Graphics.DrawRectangle(p, r);
                    }
                    using (Brush b = new SolidBrush(mMenuSelectedItemBackgroundColor))
                    {
                        // The fill sits one pixel inside the border on every side. With the same
                        // 40 px item it covers x 3 to 36 and starts one row below the border's
                        // top.
                        Rectangle r = e.Item.ContentRectangle;
                        r.Width = r.Width - 6;
                        r.Height = r.Height - 1;
                        r.X = r.X + 3;
                        r.Y = r.Y + 1;
                        e.Graphics.FillRectangle(b, r);
                    }
                }
                else
                {
                    using (Pen p = new Pen(mMenuSelectedItemBorderColor))
                    {
                        e.Graphics.DrawRectangle(p, e.Item.ContentRectangle);
                    }
                    using (Brush b = new SolidBrush(mMenuSelectedItemBackgroundColor))
                    {
                        Rectangle r = e.Item.ContentRectangle;
                        r.Height = r.Height - 1;
                        r.Y = r.Y + 1;

                        // With an image, the fill starts 23 px right of the content rectangle,
                        // leaving the image area unhighlighted; without one, it is only inset a
                        // pixel from the border.
                        if (e.Item.Image == null)
                        {
                            r.Width = r.Width - 1;
                            r.X = r.X + 1;
                        }
                        else
                        {
                            r.Width = r.Width - 23;
                            r.X = r.X + 23;
                        }

                        e.Graphics.FillRectangle(b, r);
                    }
                }
            }
            else
            {
                // A top-level item that is pressed but not selected gets the same highlight as a
                // selected one.
                if (e.Item.OwnerItem == null && e.Item.Pressed)
                {
                    using (Pen p = new Pen(mMenuSelectedItemBorderColor))
                    {
                        Rectangle r = e.Item.ContentRectangle;
                        r.Width = r.Width - 5;
                        r.X = r.X + 2;
                        e.Graphics.DrawRectangle(p, r);
                    }
                    using (Brush b = new SolidBrush(mMenuSelectedItemBackgroundColor))
                    {
                        Rectangle r = e.Item.ContentRectangle;
                        r.Width = r.Width - 6;
                        r.Height = r.Height - 1;
                        r.X = r.X + 3;
                        r.Y = r.Y + 1;
                        e.Graphics.FillRectangle(b, r);
                    }
                }
            }

        }

        /// <summary>
        /// Fills the whole affected area with mBackColor without calling the base, so no
        /// professional gradient appears.
        /// </summary>
        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            using (Brush b = new SolidBrush(mBackColor))
            {
                e.Graphics.FillRectangle(b, e.AffectedBounds);
            }
            
        }

        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {           
            using (Brush b =  new SolidBrush(mBackColor))
            {
                // Repaints the connected area, where a drop-down meets its owner item, in the back
                // colour, leaving its first 24 px untouched.
                Rectangle r = new Rectangle(e.ConnectedArea.X + 24, e.ConnectedArea.Y, e.ConnectedArea.Width - 24, e.ConnectedArea.Height);
                e.Graphics.FillRectangle(b, r);
            }
        }
            
        /// <summary>
        /// Text colour is chosen in order of priority: pressed beats disabled, and disabled beats
        /// the selected or plain colour, which is picked by top-level versus sub-item.
        /// </summary>
        protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
        {
            if (e.Item.Selected)
            {
                if (e.Item.OwnerItem == null)
                {
                    e.TextColor = mMenuSelectedItemTextColor;
                }
                else
                {
                    e.TextColor = mMenuSelectedSubItemTextColor;
                }

                if (!e.Item.Enabled)
                {
                    e.TextColor = mMenuSelectedItemDisabledTextColor;
                }
            }
            else
            {
                if (e.Item.OwnerItem == null)
                {
                    e.TextColor = mMenuItemTextColor;
                }
                else
                {
                    e.TextColor = mMenuSubItemTextColor;
                }

                if (!e.Item.Enabled)
                {
                    e.TextColor = mMenuItemDisabledTextColor;
                }
            }

            if (e.Item.Pressed)
            {
                e.TextColor = mMenuPressedItemTextColor;
            }

            // Text is drawn with DrawString from the text rectangle's top-left corner; drop-down
            // items are moved 3 px down.
            PointF pt = new PointF(e.TextRectangle.X, e.TextRectangle.Y);

            if (e.Item.OwnerItem != null)
            {
                pt.Y = pt.Y + 3;
            }

            ToolStripMenuItem tsi = e.Item as ToolStripMenuItem;

            // This hook also renders shortcut text. When the text equals the item's shortcut as
            // KeysConverter formats it, or equals its ShortcutKeyDisplayString, it is moved to
            // start 15 px before the text rectangle's right edge.
            if (tsi != null && ((new KeysConverter().ConvertToString(tsi.ShortcutKeys) == e.Text) || (tsi.ShortcutKeyDisplayString == e.Text)))
            {
                pt.X = pt.X + e.TextRectangle.Width - 15;
            }
        
            // A brush built from e.TextColor carries the colour chosen above to the text.
            using (Brush b = new SolidBrush(e.TextColor))
            {
                e.Graphics.DrawString(e.Text, e.TextFont, b, pt);
            }


        }

        /// <summary>
        /// Paints the drop-down image margin in the same colour used behind checked marks.
        /// </summary>
        protected override void OnRenderImageMargin(ToolStripRenderEventArgs e)
        {
            using (Brush b = new SolidBrush(mMenuImageBackgroundColor))
            {
                e.Graphics.FillRectangle(b, e.AffectedBounds);
            }
        }

        /// <summary>
        /// Replaces the default check with a box sized from the system menu check size plus 5 px,
        /// moved one pixel up and left of the image rectangle.
        /// </summary>
        protected override void OnRenderItemCheck(ToolStripItemImageRenderEventArgs e)
        {
            Point pt = new Point();

            Rectangle r = e.ImageRectangle;
            r.Width = System.Windows.Forms.SystemInformation.MenuCheckSize.Width + 5;
            r.Height = System.Windows.Forms.SystemInformation.MenuCheckSize.Height + 5;
            r.Y = e.ImageRectangle.Y - 1;
            r.X = e.ImageRectangle.X - 1;

            // Only the menu item's Checked state matters. Checked boxes take the image-margin
            // colour and a drawn mark, unchecked ones stay white, and both get a black border.
            if ((e.Item as ToolStripMenuItem).Checked)
            {
                pt.X = r.X + 6;
                // The mark starts 6 px in and is placed 3 px above the box's middle. For a box 18
                // px high, pt.Y is r.Y + 6, so the 7 px tall mark spans rows 6 to 12.
                pt.Y = r.Y + (r.Height / 2) - 3; 
                          
                DrawCheckBackground(e.Graphics, mMenuImageBackgroundColor, r);
                DrawCheck(e.Graphics, Color.Black, pt);
            }
            else
            {

                DrawCheckBackground(e.Graphics, Color.White, r);
            }

            DrawCheckBorder(e.Graphics, Color.Black, r);

        }

        /// <summary>
        /// Draws a 7 by 7 px tick from six one-pixel lines. Three stacked copies of the short
        /// stroke go down from x to x + 2, then three of the long stroke go up from x + 3 to x + 6,
        /// giving the tick a thickness of 3 px.
        /// </summary>
        public void DrawCheck(Graphics aGraphics, Color aColor, Point aPoint)
        {
            using (Pen p = new Pen(aColor))
            {
                aGraphics.DrawLine(p, aPoint.X, aPoint.Y + 2, aPoint.X + 2, aPoint.Y + 4);
                aGraphics.DrawLine(p, aPoint.X, aPoint.Y + 3, aPoint.X + 2, aPoint.Y + 5);
                aGraphics.DrawLine(p, aPoint.X, aPoint.Y + 4, aPoint.X + 2, aPoint.Y + 6);

                aGraphics.DrawLine(p, aPoint.X + 3, aPoint.Y + 3, aPoint.X + 6, aPoint.Y);
                aGraphics.DrawLine(p, aPoint.X + 3, aPoint.Y + 4, aPoint.X + 6, aPoint.Y + 1);
                aGraphics.DrawLine(p, aPoint.X + 3, aPoint.Y + 5, aPoint.X + 6, aPoint.Y + 2);
            }
        }
        
        public void DrawCheckBackground(Graphics aGraphics, Color aColor, Rectangle aRect)
        {
            using (Brush b = new SolidBrush(aColor))
            {
                aGraphics.FillRectangle(b, aRect);
            }
        }

        public void DrawCheckBorder(Graphics aGraphics, Color aColor, Rectangle aRect)
        {
            using (Pen p = new Pen(aColor))
            {
                aGraphics.DrawRectangle(p, aRect);
            }
        }

        #region Vista styl

        /// <summary>
        /// Obdelnik se zaoblenymi rohy o polomeru aRadius (0 = ostre rohy). Cesta lezi primo na
        /// hranach aRect, pro tah se proto predava obdelnik o 1 px uzsi a nizsi. Volajici cestu
        /// uvolni.
        /// </summary>
        internal static GraphicsPath RoundRect(Rectangle aRect, int aRadius)
        {
            GraphicsPath aPath = new GraphicsPath();
            if (aRadius <= 0)
            {
                aPath.AddRectangle(aRect);
                return aPath;
            }
            // Each corner is a quarter circle inside a square of side aDiameter, added clockwise
            // from the top-left. Consecutive arcs are joined by straight edges, and CloseFigure
            // adds the last one. For a 20 by 10 rectangle at the origin with radius 3, the squares
            // start at (0,0), (14,0), (14,4) and (0,4).
            int aDiameter = aRadius * 2;
            aPath.AddArc(aRect.X, aRect.Y, aDiameter, aDiameter, 180, 90);
            aPath.AddArc(aRect.Right - aDiameter, aRect.Y, aDiameter, aDiameter, 270, 90);
            aPath.AddArc(aRect.Right - aDiameter, aRect.Bottom - aDiameter, aDiameter, aDiameter, 0, 90);
            aPath.AddArc(aRect.X, aRect.Bottom - aDiameter, aDiameter, aDiameter, 90, 90);
            aPath.CloseFigure();
            return aPath;
        }

        /// <summary>
        /// Vistova plocha stejne jako u VistaComboBoxu: podklad aBaseColor, pres nej odstin aColor
        /// (alfa 127, pri stisku 204), leskla horni polovina v aHighlightColor (alfa 150 az 50, pri
        /// stisku 60 az 20), vnejsi tah v aColor a vnitrni v aHighlightColor.
        /// </summary>
        internal static void DrawVistaSurface(Graphics g, Rectangle aRect, int aRadius, Color aBaseColor, Color aColor, Color aHighlightColor, State aState)
        {
            // Shrinking by 1 px keeps the outer stroke, which is drawn on the path edges, inside
            // aRect; rectangles that leave nothing are skipped.
            Rectangle r = new Rectangle(aRect.X, aRect.Y, aRect.Width - 1, aRect.Height - 1);
            if (r.Width <= 0 || r.Height <= 0)
                return;
            // The pressed state darkens the tint and dims the gloss; any other State value uses
            // the normal alphas.
            int aShadeAlpha = (aState == State.MouseDown) ? 204 : 127;
            int aHighlightAlpha = (aState == State.MouseDown) ? 60 : 150;
            using (GraphicsPath aPath = RoundRect(r, aRadius))
            {
                // Layer order matters: first the opaque base, then the translucent tint over it,
                // then the gloss, and both strokes last so no fill covers them.
                using (SolidBrush aBrush = new SolidBrush(aBaseColor))
                {
                    g.FillPath(aBrush, aPath);
                }
                using (SolidBrush aBrush = new SolidBrush(Color.FromArgb(aShadeAlpha, aColor)))
                {
                    g.FillPath(aBrush, aPath);
                }
            }
            // The gloss covers the upper half and is rounded with the same radius. For r 21 px
            // high it is 10 px tall, and a surface under 2 px high gets none.
            Rectangle aHighlight = new Rectangle(r.X, r.Y, r.Width, r.Height / 2);
            if (aHighlight.Height > 0)
            {
                using (GraphicsPath aPath = RoundRect(aHighlight, aRadius))
                using (LinearGradientBrush aBrush = new LinearGradientBrush(new Rectangle(aHighlight.X, aHighlight.Y - 1, aHighlight.Width, aHighlight.Height + 2),
                    Color.FromArgb(aHighlightAlpha, aHighlightColor), Color.FromArgb(aHighlightAlpha / 3, aHighlightColor), LinearGradientMode.Vertical))
                {
                    g.FillPath(aBrush, aPath);
                }
            }
            using (GraphicsPath aPath = RoundRect(r, aRadius))
            using (Pen aPen = new Pen(aColor))
            {
                g.DrawPath(aPen, aPath);
            }
            // The inner stroke runs 1 px inside the outer one, in the highlight colour at alpha
            // 150, and is skipped when the surface is too small.
            Rectangle aInner = new Rectangle(r.X + 1, r.Y + 1, r.Width - 2, r.Height - 2);
            if (aInner.Width > 0 && aInner.Height > 0)
            {
                using (GraphicsPath aPath = RoundRect(aInner, aRadius))
                using (Pen aPen = new Pen(Color.FromArgb(150, aHighlightColor)))
                {
                    g.DrawPath(aPen, aPath);
                }
            }
        }

        /// <summary>
        /// Zare po najeti mysi: elipsa ze spodniho stredu plochy, ve stredu alfa aAlpha (ji meni
        /// fade timery 0..255), na okraji pruhledna, orezana na zaoblenou plochu.
        /// </summary>
        internal static void DrawVistaGlow(Graphics g, Rectangle aRect, int aRadius, Color aGlowColor, int aAlpha)
        {
            // Zero alpha, or a size of 2 px or less, draws nothing; this limit keeps the clip
            // rectangle below, which is 3 px smaller, from having a negative size.
            if (aAlpha <= 0 || aRect.Width <= 2 || aRect.Height <= 2)
                return;
            // The caller's clip is saved here and restored at the end, so the rounded clip set
            // below does not leak into later drawing.
            Region aOldClip = g.Clip;
            using (GraphicsPath aClip = RoundRect(new Rectangle(aRect.X + 1, aRect.Y + 1, aRect.Width - 3, aRect.Height - 3), aRadius))
            using (GraphicsPath aPath = new GraphicsPath())
            {
                g.SetClip(aClip, CombineMode.Intersect);
                // The ellipse is 1.5 times as wide as the surface and just as tall, with its top
                // at the middle. Its centre, where the brush is strongest, therefore lies on the
                // bottom edge: for a 40 by 20 surface at the origin it is (-10, 10, 60, 20),
                // centred at (20, 20).
                aPath.AddEllipse(aRect.X - aRect.Width / 4, aRect.Y + aRect.Height / 2, aRect.Width + aRect.Width / 2, aRect.Height);
                using (PathGradientBrush aBrush = new PathGradientBrush(aPath))
                {
                    aBrush.CenterColor = Color.FromArgb(aAlpha, aGlowColor);
                    // A single surround colour applies to the whole rim, fading the glow to
                    // transparent at the ellipse edge.
                    aBrush.SurroundColors = new Color[] { Color.FromArgb(0, aGlowColor) };
                    g.FillPath(aBrush, aPath);
                }
            }
            g.Clip = aOldClip;
        }

        #endregion

    }
}
