/*
 * Draws a group box entirely by itself: a header bar with bold text, a toggle image that collapses
 * the box to a fixed height, and an optional edit image with a painted tooltip. OnPaint calls
 * HandleResize, so the expanded size is recorded on each repaint. The IsCollapsed setter stores
 * that size when collapsing and restores it when expanding. Mouse handlers hit-test mToggleRect
 * and mEditRect and raise CollapseBoxClick or EditButtonClick. mEditRect is only assigned while
 * the edit image is painted, so edit clicks are recognized only after such a paint.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace Alvilix.Controls
{
  /// <summary>
  /// Rozbalovací group box
  /// </summary>
  [ToolboxBitmap(typeof(CollapsibleGroupBox))]
  public class CollapsibleGroupBox : GroupBox
  {
    public delegate void CollapseBoxClickedEventHandler(object sender);
    public event CollapseBoxClickedEventHandler CollapseBoxClick;

    public delegate void EditButtonClickedEventHandler(object sender);
    public event EditButtonClickedEventHandler EditButtonClick;
    
    #region Private atributtes
    private Color mTextColor = Color.Black;
    private Image mExpandImage,
                  mCollapseImage,
                  mEditImage;
    private bool mUseEditButton = false;
    /// <summary>
    /// OnMouseUp hit-tests this rectangle exactly as stored. DrawToggleButton adds Margin.Top only
    /// while it draws.
    /// </summary>
    private Rectangle mToggleRect = new Rectangle(8, 5, 11, 11);
    /// <summary>
    /// Stays empty until DrawEditButton first draws the image, so Contains is false before then.
    /// </summary>
    private Rectangle mEditRect = new Rectangle();
    private string mEditButtonToolTip = string.Empty;
    private System.ComponentModel.IContainer components;
    #endregion //Privates atributtes

    #region Publics Propertys

    [Description("Barva textu")]
    public Color TextColor
    {
      get { return mTextColor; }
      set { mTextColor = value; Invalidate(); }
    }
    
    /// <summary>
    /// mResizingFromCollapse marks the moment when the setter itself changes Height.
    /// </summary>
    private bool mCollapsed = false,
                 mResizingFromCollapse = false,
                 mMouseHover = false;
    
    /// <summary>
    /// The actual collapsed Height also adds Margin.Top. For example, 20 plus a top margin of 3
    /// gives 23.
    /// </summary>
    private int mCollapsedHeight = 20;
    /// <summary>
    /// Last expanded size, recorded during OnPaint and on collapse. Expanding restores it.
    /// </summary>
    private Size mFullSize = Size.Empty;
    
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public int FullHeight
    {
      // Returns 0 until a paint or a collapse has recorded a size.
      get { return mFullSize.Height; }
    }

    [DefaultValue(false)]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool IsCollapsed
    {
      get { return mCollapsed; }
      set
      {
        // Assigning the current value again does nothing, so mFullSize is never overwritten with
        // the collapsed size.
        if (value != mCollapsed)
        {
          mCollapsed = value;
          if (!value)
          {
            // mFullSize was stored by the collapse branch when this state was entered.
            this.Size = mFullSize;
          }
          else
          {
            mFullSize = this.Size;
            // The flag, together with mCollapsed already being true, keeps HandleResize from
            // taking the collapsed height as the full size.
            mResizingFromCollapse = true;
            Height = mCollapsedHeight + this.Margin.Top;
            mResizingFromCollapse = false;
          }
          Invalidate();
        }
      }
    }
    
    [Description("Indikuje, zda se ma zobrazit tlacitko pro editaci")]
    public bool UseEditButton
    {
      get { return mUseEditButton; }
      set { mUseEditButton = value; Invalidate(); }
    }

    [Description("Obrazek pro editaci")]
    public Image EditImage
    {
      get { return mEditImage; }
      set { mEditImage = value; Invalidate(); }
    }
    
    [Description("Obrazek pro rozbaleni")]
    public Image ExpandImage
    {
      get { return mExpandImage; }
      set { mExpandImage = value; Invalidate(); }
    }
    
    [Description("Obrazek pro sbaleni")]
    public Image CollapseImage
    {
      get { return mCollapseImage; }
      set { mCollapseImage = value; Invalidate(); }
    }

    [Description("Vyska sbaleneho groupboxu")]
    public int CollapsedHeight
    {
      get { return mCollapsedHeight; }
      // There is no Invalidate here. A new value is applied at the next collapse.
      set { mCollapsedHeight = value; }
    }
    
    [Description("Tooltip pro editacni tlacitko")]
    public string EditButtonToolTip
    {
      get { return mEditButtonToolTip; }
      set { mEditButtonToolTip = value; }
    }
    
    #endregion //Publics propertys

    #region Constructs
    public CollapsibleGroupBox()
      : base()
    {
      InitializeComponent();
      try
      {
        this.SetStyle(ControlStyles.DoubleBuffer, true);
        this.ResizeRedraw = true;
      }
      catch { }
    }
    #endregion //Constructs
    
    #region Privates Methods
    
    private void ToggleCollapsed()
    {
      // The state flips before the event is raised, so handlers read the new IsCollapsed value.
      this.IsCollapsed = !this.IsCollapsed;
      if (CollapseBoxClick != null)
      {
        CollapseBoxClick(this);
      }
    }

    private void EditButtonClicked()
    {
      if (EditButtonClick != null)
      {
        EditButtonClick(this);
      }
    }

    private void HandleResize()
    {
      // Runs from OnPaint, so mFullSize follows the latest expanded size seen at paint time,
      // including layout and designer resizes.
      if (!mResizingFromCollapse && !mCollapsed)
      {
        mFullSize = this.Size;
      }
    }
    #endregion //Privates Methods
    
    #region Proteceds Methods
    
    protected override void OnMouseUp(MouseEventArgs e)
    {
      // The toggle is checked before the edit button. A handled click returns without calling
      // base.OnMouseUp, so the MouseUp event is not raised for it.
      if (mToggleRect.Contains(e.Location) && e.Button == System.Windows.Forms.MouseButtons.Left)
      {
        this.ToggleCollapsed();
        return;
      } else if (mEditRect.Contains(e.Location) && e.Button == System.Windows.Forms.MouseButtons.Left && mUseEditButton)
      {
        this.EditButtonClicked();
        return;
      }
      
      base.OnMouseUp(e);
    }

    protected override void OnMouseMove(MouseEventArgs e)
    {
      // Hover is tracked even when the edit button is off. OnPaint checks UseEditButton before
      // drawing the tooltip.
      if (mEditRect.Contains(e.Location))
      {
        mMouseHover = true;
      }
      else
      {
        mMouseHover = false;
      }
            
      // Every mouse move repaints the whole control, so the tooltip appears and disappears as the
      // pointer crosses the edit image.
      Invalidate();
      base.OnMouseMove(e);
    }

    protected override void OnMouseLeave(EventArgs e)
    {
      mMouseHover = false;
      Invalidate();
      base.OnMouseLeave(e);
    }

    /// <summary>
    /// Draws back to front, with the frame first, then the images and the tooltip last, so the
    /// tooltip covers everything. base.OnPaint is not called.
    /// </summary>
    protected override void OnPaint(PaintEventArgs e)
    {
      HandleResize();
      this.DrawGroupBox(e.Graphics);
      this.DrawToggleButton(e.Graphics);
      this.DrawEditButton(e.Graphics);
      if (mMouseHover && mUseEditButton)
      {
        this.DrawEditButtonToolTip(e.Graphics);
      }
    }
    
    private void DrawGroupBox(Graphics g)
    {
      // rc is the client area moved right by Margin.Left and down by Margin.Top plus 6.
      Rectangle rc = new Rectangle(base.ClientRectangle.X + base.Margin.Left, base.ClientRectangle.Y + base.Margin.Top + 6,
                                   base.ClientRectangle.Width - base.Margin.Right, base.ClientRectangle.Height + base.Margin.Top - base.Margin.Bottom);
      
      // vnejsi pozadi OK
      using (Brush white = new SolidBrush(base.Parent.BackColor))
      {
        // The whole client area is first filled with the parent's color, so any pixels outside the
        // drawn frame match the parent.
        g.FillRectangle(white, base.ClientRectangle);
      }

      // pozadi pod groupboxem
      Rectangle licRec = new Rectangle(rc.X, rc.Y + 14, rc.Width - base.Margin.Right - 1, rc.Height - 21 - base.Margin.Top);
      // The body starts 14 below rc, which is Margin.Top plus 20, directly under the 20-pixel
      // header. With margins of 3 and a client height of 100, it runs from y 23 with height 100 -
      // 21 - 3 = 76.
      using (Brush white = new SolidBrush(Color.White))
      {
        g.FillRectangle(white, licRec);
      }

      int x = rc.X + 8;
      
      using (Pen edgePen = new Pen(Color.Black))
      {
        g.DrawRectangle(edgePen, licRec);
      }

      using (Brush gray = new SolidBrush(Color.SlateGray))
      {
        // The header bar is 20 pixels tall, starts at the top margin and has the same width as the
        // body.
        Rectangle rect = new Rectangle(rc.X, this.ClientRectangle.Y + this.Margin.Top, rc.Width - base.Margin.Right - 1, 20);
        g.FillRectangle(gray, rect);
        using (Pen edgePen2 = new Pen(Color.Black))
        {
          g.DrawRectangle(edgePen2, rect);
        }
      }
      
      Font f = new Font(base.Font, FontStyle.Bold);
      using (Brush brText = new SolidBrush(mTextColor))
      {
        // The text starts at rc.X + 8 + 11, which is Margin.Left + 19, just right of the toggle
        // image.
        g.DrawString(Text, f, brText, x + mToggleRect.Width, 4 + base.Margin.Top);
      }
    }
    
    private void DrawToggleButton(Graphics g)
    {
      // The shift is undone at the end of the method, so the stored rectangle stays in unshifted
      // coordinates.
      mToggleRect.Y = mToggleRect.Y + base.Margin.Top;
      if (IsCollapsed)
      {
        if (ExpandImage != null)
        {
          g.DrawImage(ExpandImage, mToggleRect);
        }
      }
      else
      {
        if (CollapseImage != null)
        {
          g.DrawImage(CollapseImage, mToggleRect);
        }
      }
      mToggleRect.Y = mToggleRect.Y - base.Margin.Top;
    }

    private void DrawEditButtonToolTip(Graphics g)
    {
      // An empty tooltip string draws nothing.
      if (this.EditButtonToolTip != string.Empty)
      {
        Font toolTipFont = new Font("Microsoft Sans Serif", 7.0f);
        int xEditRight = 15;
        SizeF sizeF = g.MeasureString(EditButtonToolTip, toolTipFont);
        // The box ends 20 pixels from the right edge at a fixed y of 8. For example, Width 200 and
        // a text width of 60 give x = 120. Convert.ToInt16 rounds the measured sizes.
        Rectangle infoRect = new Rectangle(this.Width - xEditRight - Convert.ToInt16(sizeF.Width) - 5, 8, Convert.ToInt16(sizeF.Width),
                                           Convert.ToInt16(sizeF.Height) + 2);
        using (Brush infoBrush = new SolidBrush(Color.FromKnownColor(KnownColor.Info)))
        {
          g.FillRectangle(infoBrush, infoRect);
          g.DrawRectangle(new Pen(Color.Black), infoRect);
        }

        using (Brush infoTextBrush = new SolidBrush(Color.Black))
        {
          g.DrawString(EditButtonToolTip, toolTipFont, infoTextBrush, new PointF(this.Width - xEditRight - Convert.ToInt16(sizeF.Width) - 5, 8));
        }
      }
    }
    
    private void DrawEditButton(Graphics g)
    {
      if (UseEditButton && EditImage != null)
      {
        // Recomputed on each paint, so the 15×15 image follows width changes at 25 pixels from the
        // right edge.
        mEditRect = new Rectangle(this.Width - 25, 3 + this.Margin.Top, 15, 15);
        g.DrawImage(EditImage, mEditRect);
      }
    }
    #endregion //Proteceds methods
    
    #region Component Designer generated code
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if(disposing)
      {
        if(components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }
    
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion		
    #endregion //Component Designer generated code
  }
}
