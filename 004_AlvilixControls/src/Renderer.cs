namespace Alvilix.Controls
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Paints menus and toolbars from the public colour fields below. The fields are read at each
    /// paint, so changing one takes effect on the next repaint.
    /// </summary>
    internal class Renderer: ToolStripProfessionalRenderer
    {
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
        
        public Color mBackColor = Color.FromKnownColor(KnownColor.Control);
        
        protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
        {
            
            if (e.Item.Selected)
            {
                // A null OwnerItem means a top-level item on the strip itself. Items inside a
                // dropdown have an owner.
                if (e.Item.OwnerItem == null)
                {
                    using (Pen p = new Pen(mMenuSelectedItemBorderColor))
                    {
                        // The top-level frame is inset 2 px on the left and made 5 px narrower. A
                        // 60 px content width gives a frame spanning x+2 to x+57.
                        Rectangle r = e.Item.ContentRectangle;
                        r.Width = r.Width - 5;
                        r.X = r.X + 2;
                        e.Graphics.DrawRectangle(p, r);
                    }
                    using (Brush b = new SolidBrush(mMenuSelectedItemBackgroundColor))
                    {
                        // The fill sits one pixel inside the frame on the left, top and right, so
                        // the border stays visible. With width 60 the fill covers x+3 to x+56.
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

                        // With an image, the fill starts 23 px in so the image column keeps its
                        // own background colour.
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
                // An unselected top-level item that is pressed is framed and filled like a
                // selected one. This keeps it highlighted while its dropdown is open.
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
                // Covers the connected area with the back colour but leaves its leftmost 24 px
                // untouched.
                Rectangle r = new Rectangle(e.ConnectedArea.X + 24, e.ConnectedArea.Y, e.ConnectedArea.Width - 24, e.ConnectedArea.Height);
                e.Graphics.FillRectangle(b, r);
            }
        }
            
        protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
        {
            // The order matters here. The owner-based colour is chosen first, disabled overrides
            // it, and pressed overrides both.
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

            PointF pt = new PointF(e.TextRectangle.X, e.TextRectangle.Y);

            if (e.Item.OwnerItem != null)
            {
                // Dropdown item text is moved 3 px down.
                pt.Y = pt.Y + 3;
            }

            ToolStripMenuItem tsi = (ToolStripMenuItem)e.Item;

            // Text equal to the shortcut, as KeysConverter formats it or as the display string,
            // starts 15 px before the right edge of its text rectangle.
            if ((new KeysConverter().ConvertToString(tsi.ShortcutKeys) == e.Text) || (tsi.ShortcutKeyDisplayString == e.Text))
            {
                pt.X = pt.X + e.TextRectangle.Width - 15;
            }
        
            // The text is drawn here directly, without the base renderer, so no base text layout
            // or colouring applies.
            using (Brush b = new SolidBrush(e.TextColor))
            {
                e.Graphics.DrawString(e.Text, e.TextFont, b, pt);
            }


        }

        protected override void OnRenderImageMargin(ToolStripRenderEventArgs e)
        {
            using (Brush b = new SolidBrush(mMenuImageBackgroundColor))
            {
                e.Graphics.FillRectangle(b, e.AffectedBounds);
            }
        }

        protected override void OnRenderItemCheck(ToolStripItemImageRenderEventArgs e)
        {
            Point pt = new Point();

            Rectangle r = e.ImageRectangle;
            // The box is MenuCheckSize plus 5 px each way and starts 1 px up and left of the image
            // rectangle. A 13x13 check size gives an 18x18 box.
            r.Width = System.Windows.Forms.SystemInformation.MenuCheckSize.Width + 5;
            r.Height = System.Windows.Forms.SystemInformation.MenuCheckSize.Height + 5;
            r.Y = e.ImageRectangle.Y - 1;
            r.X = e.ImageRectangle.X - 1;

            if ((e.Item as ToolStripMenuItem).Checked)
            {
                // The mark starts 6 px from the box's left edge and 3 px above its vertical
                // middle. An 18 px box at y 0 puts the mark's top at 6.
                pt.X = r.X + 6;
                pt.Y = r.Y + (r.Height / 2) - 3; 
                          
                DrawCheckBackground(e.Graphics, mMenuImageBackgroundColor, r);
                DrawCheck(e.Graphics, Color.Black, pt);
            }
            else
            {

                DrawCheckBackground(e.Graphics, Color.White, r);
            }

            // The border is drawn after the background so the fill cannot cover it.
            DrawCheckBorder(e.Graphics, Color.Black, r);

        }

        /// <summary>
        /// Draws a 7x7 check mark from two strokes, each three pixels thick. A short falling stroke
        /// spans X to X+2, then a rising one spans X+3 to X+6.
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

    }
}
