/*
 * Draws a combo box entirely by hand, turning on user painting and owner-drawn items so the base
 * control paints neither the box nor the list rows. When the window handle is created, a helper
 * object asks Win32 (through GetComboBoxInfo) for the edit and drop-down button rectangles and
 * attaches NativeWindow wrappers to the combo, edit and list handles. At the same time an
 * off-screen buffer is built at client size. OnPaint layers the background, highlight, strokes,
 * arrow and glow into that buffer in a fixed order and then renders it to the screen. Mouse enter
 * and leave events start two 30 ms timers that step the shared mGlowAlpha value up or down;
 * DrawGlow reads that value on each repaint. OnPaint needs mWMIntercept, which exists only once
 * the handle has been created.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;

namespace Alvilix.Controls.Vista
{
	public class VistaComboBox : ComboBox
	{
    #region Instance variables
    /// <summary>
    /// Created in InitializeComponent and disposed in Dispose(true).
    /// </summary>
    System.ComponentModel.IContainer components = null;
    /// <summary>
    /// Off-screen buffer, rebuilt at client size in OnHandleCreated and OnResize; OnPaint draws
    /// nothing while CanDoubleBuffer reports false.
    /// </summary>
    private DBGraphics memGraphics;
    /// <summary>
    /// Set by the mouse, focus and drop-down handlers. MouseDown raises the background shade alpha
    /// from 127 to 204 and lowers the highlight alpha from 150 to 60.
    /// </summary>
    private State mState=State.Normal;
    private Color mBorderColor= Color.Black;
    /// <summary>
    /// Used as the same radius for all four corners in every RoundRect call.
    /// </summary>
    private int mCornerRadius=4;
    private Color mComboBoxColor= Color.Black;
    private Color mHighlightColor=Color.White;
    private Color mBaseColor=Color.Black;
    private Color mGlowColor=Color.FromArgb(141,189,255);
    private Color mFocusColor = Color.Blue;
    private Color mDisabledTextColor=Color.FromKnownColor(KnownColor.ControlLight);
    private Color mDisabledBackColor = Color.FromKnownColor(KnownColor.ControlLight);
    #endregion

    #region Priprava drawing
    /// <summary>
    /// The call is made by VistaComboBox_InterceptWindowMessages; when the entry point is missing,
    /// that constructor catches EntryPointNotFoundException and builds the rectangles itself.
    /// </summary>
    internal const String cmDLL_User32 = "user32";
    [DllImport(VistaComboBox.cmDLL_User32, CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
    internal static extern bool GetComboBoxInfo(IntPtr hwndCombo, ref ComboBoxInfo info);
    #endregion

    #region construktor, destruktor
    /// <summary>
    /// Starndardni konstruktor
    /// </summary>
		public VistaComboBox()
		{
			// This call is required by the Windows.Forms Designer.
      memGraphics = new DBGraphics();
      // memGraphics is assigned before InitializeControl so it exists before any resize or paint
      // can reach it; the timers are field initializers, so they already exist when
      // InitializeControl wires them.
      InitializeComponent();

      InitializeControl();

    }
    /// <summary>
    /// Construktor
    /// </summary>
    /// <param name="container"></param>
    public VistaComboBox(System.ComponentModel.IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
      // container.Add registers this control so that disposing the container also disposes it.
      memGraphics = new DBGraphics();
      InitializeComponent();

      InitializeControl();
    }

    protected override void Dispose(bool disposing)
    {
      // Only managed components are released, and only on an explicit Dispose call, not during
      // finalization.
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
    }
    #endregion

    #region Inicializace control
    /// <summary>
    /// Any exception from the style setup is swallowed by the empty catch, and the timer wiring
    /// below still runs.
    /// </summary>
    private void InitializeControl()
    {
      try
      {
        // UserPaint together with AllPaintingInWmPaint sends all drawing to OnPaint without a
        // separate erase pass, and OnPaintBackground is left empty to match.
        this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
        this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        this.SetStyle(ControlStyles.StandardDoubleClick, false);
        this.SetStyle(ControlStyles.Selectable, true);
        this.SetStyle(ControlStyles.UserPaint, true);
        this.ResizeRedraw = true;
        // OwnerDrawFixed routes every list row and the edit text through OnDrawItem below.
        DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      }
      catch
      {

      }

      // At a 30 ms interval with steps of 30, a fade in from 0 reaches 255 on the ninth tick,
      // about 270 ms; a fade out from 255 takes the same time.
      mFadeIn.Tick += new EventHandler(mFadeIn_Tick);
      mFadeOut.Tick += new EventHandler(mFadeOut_Tick);
      mFadeIn.Interval = 30;
      mFadeOut.Interval = 30;
    }
    #endregion

    #region Metody a vlastnosti

    /// <summary>
    /// Flat styl je povinny, protoze pouzivame vlastni zpusob vykreslovani.
    /// </summary>
    [DefaultValue(typeof (FlatStyle), "Flat")]
    [Category("Appearance")]
    [Description("FlatStyle je vzdy Flat")]
    public new FlatStyle FlatStyle 
    {
      // The getter always reports Flat, whatever was assigned.
      get 
      {
        return FlatStyle.Flat;
      }
      set 
      {
        // The assigned value is ignored and the base style is forced to Flat.
        base.FlatStyle=FlatStyle.Flat;
        this.Invalidate();
      }
    }

    /// <summary>
    /// Barva pro pozadi v nevybranem comboboxu
    /// </summary>
    [Description("Barva pro pozadi kdyz je combo disabled")]
    [Category("Appearance")]
    [DefaultValue(typeof (Color), "ControlLight")]
    public Color DisabledBackColor
    {
      get {return mDisabledBackColor;}
      // Each colour setter invalidates the control so the next OnPaint uses the new value; the
      // same pattern holds for the colour properties below.
      set 
      {
        mDisabledBackColor=value;
        this.Invalidate();
      }
    }

    /// <summary>
    /// Barva pro text v nevybranem comboboxu
    /// </summary>
    [Description("Barva pro text kdyz je combo disabled")]
    [Category("Appearance")]
    [DefaultValue(typeof (Color), "ControlLight")]
    public Color DisabledTextColor
    {
      get {return mDisabledTextColor;}
      set 
      {
        mDisabledTextColor=value;
        this.Invalidate();
      }
    }

    /// <summary>
    /// Barva pro pozadi pod aktualni polozkou v rozbalenem combu
    /// </summary>
    [Description("Barva pro pozadi pod aktualne vybranou polozkou  v rozbalenem seznamu")]
    [Category("Appearance")]
    [DefaultValue(typeof (Color), "Blue")]
    public Color FocusColor 
    {
      get {return mFocusColor;}
      set 
      {
        mFocusColor=value;
        this.Invalidate();
      }
    }

    /// <summary>
    /// Barva pro zarici efekt po najeti nad tlacitko.
    /// </summary>
    [Description("Barva pro zarici efekt po najeti nad tlacitko")]
    [Category("Appearance")]
    [DefaultValue(typeof (Color), "141,189,255")]
    public Color GlowColor
    {
      get{return mGlowColor;}
      set
      {
        mGlowColor=value;
        this.Invalidate();
      }
    }

    /// <summary>
    /// The backing color that the rest ofthe combobox is drawn. For a glassier effect set this property to Transparent.
    /// </summary>
    [Description("The backing color that the rest ofthe combobox is drawn. For a glassier effect set this property to Transparent.")]
    [Category("Appearance")]
    [DefaultValue(typeof (Color), "Black")]
    public Color BaseColor
    {
      get{return mBaseColor;}
      set
      {
        mBaseColor=value;
        this.Invalidate();
      }
    }

    /// <summary>
    /// Barva pro efekt prechodu v horni polovine
    /// </summary>
    [Description("Barva pro efekt prechodu v horni polovine")]
    [Category("Appearance")]
    [DefaultValue(typeof (Color), "White")]
    public Color HighlightColor
    {
      get {return mHighlightColor;}
      set 
      {
        mHighlightColor=value;
        this.Invalidate();
      }
    }

    /// <summary>
    /// Zakladni barva comboboxu
    /// </summary>
    [Description("Zakladni barva comboboxu")]
    [Category("Appearance")]
    [DefaultValue(typeof (Color), "Black")]
    public Color ComboBoxColor
    {
      get {return mComboBoxColor;}
      set 
      {
        mComboBoxColor=value;
        this.Invalidate();
      }
    }

    /// <summary>
    /// Zaokrouhleni rohu.
    /// </summary>
    [Description("The radius for the combobox corners. The greater this value is, the more 'smooth' the corners are. This property should not be greater than half of the controls height.")]
    [Category("Appearance")]
    [DefaultValue(4)]
    public int CornerRadius
    {
      get {return mCornerRadius;}
      set 
      {
        // There is no clamping. With a radius of 10 on a 16 px high control, the right edge line
        // runs from y+10 up to y+6, so the outline crosses itself.
        mCornerRadius=value;
        this.Invalidate();
      }
    }

    /// <summary>
    /// Image list s obrazky pro polozky seznamu mZobrazovaneCSS.
    /// </summary>
    [Description("ImageList s obrazky pro jednotlive polozky seznamu (musi byt DrawMode=OwnerDrawFixed)")]
    public ImageList ImageList
    {
      // The setter does not invalidate. OnDrawItem reads the ImageList for the images and uses its
      // ImageSize.Width as the text indent for every row.
      get {return mImageList;}
      set {mImageList=value;}
    }

    #endregion

    #region Windows handles

    internal IntPtr HwndCombo
    {
      get {return mCbxInfo.hwndCombo;}
    }
    internal IntPtr HwndEdit
    {
      get {return mCbxInfo.hwndEdit;}
    }
    internal IntPtr HwndList
    {
      get {return mCbxInfo.hwndList;}
    }

    #endregion

    /// <summary>
    /// Glow intensity in the range 0 to 255, changed only by the fade timers and used by DrawGlow
    /// as the alpha of the ellipse centre.
    /// </summary>
    private int mGlowAlpha;
    private ImageList mImageList;
    private Timer mFadeIn = new Timer();
    private Timer mFadeOut = new Timer();

    /// <summary>
    /// Created in OnHandleCreated. OnPaint and DrawGlow read its RectangleButton and RectangleEdit,
    /// so painting depends on the handle existing.
    /// </summary>
    private VistaComboBox_InterceptWindowMessages mWMIntercept;

    #region System events

    /// <summary>
    /// Set in OnEnabledChanged and cleared after OnPaint has drawn the edit text, so one paint
    /// after an Enabled change always redraws the text.
    /// </summary>
    private bool mEnabledChanged;

    /// <summary>
    /// Losing focus is handled like the pointer leaving: the state drops to Normal and the glow
    /// starts fading out.
    /// </summary>
    protected override void OnLostFocus(System.EventArgs e)
    {
      OnMouseLeave(e);

      base.OnLostFocus(e);
    }

    protected override void OnMouseEnter(System.EventArgs e)
    {
      mState=State.MouseOver;

      // The fade-out timer is stopped first so the two timers do not step mGlowAlpha in opposite
      // directions at the same time.
      mFadeOut.Stop();
      mFadeIn.Start();

      base.OnMouseEnter(e);
    }

    protected override void OnMouseLeave(System.EventArgs e)
    {
      mState=State.Normal;

			mFadeIn.Stop();
			mFadeOut.Start();

      base.OnMouseLeave(e);
    }

    protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
    {
      mState=State.MouseDown;

      base.OnMouseDown (e);
    }

    /// <summary>
    /// Closing the list resets the state and runs the leave logic, so the glow fades whether or not
    /// the pointer is still over the control.
    /// </summary>
    protected override void OnDropDownClosed(System.EventArgs e)
    {
      mState=State.Normal;
      OnMouseLeave(e);

      base.OnDropDownClosed(e);
    }

    private ComboBoxInfo mCbxInfo=new ComboBoxInfo();


    /// <summary>
    /// HandleCreated attaching NativeWindows to the combobox handles
    /// </summary>
    /// <param name="args"></param>
    protected override void OnHandleCreated(EventArgs args)
    {
      // base runs first so that Handle exists; the intercept constructor passes that handle to
      // GetComboBoxInfo.
      base.OnHandleCreated (args);
      mWMIntercept = new VistaComboBox_InterceptWindowMessages(this);      
      memGraphics.CreateDoubleBuffer(this.CreateGraphics(), this.ClientRectangle.Width, this.ClientRectangle.Height);
    }

    /// <summary>
    /// Zakazeme standardni paintBackground
    /// </summary>
    /// <param name="pevent"></param>
    protected override void OnPaintBackground(PaintEventArgs pevent)
    {
      
    }

    protected override void OnEnabledChanged(EventArgs e)
    {
      // base runs first, then the flag forces the next OnPaint to draw the edit text even while
      // the control has focus.
      base.OnEnabledChanged (e);
      mEnabledChanged=true;
      this.Invalidate();
    }

    protected override void OnResize(System.EventArgs e)
    {
      // The buffer is rebuilt at the new client size before invalidating, so the following paint
      // draws into a buffer of matching size.
      // CreateGraphics would create the window before its parents have one (Mono then detaches
      // it), so a control without a handle gets its buffer in OnHandleCreated.
      if (IsHandleCreated)
      {
        memGraphics.CreateDoubleBuffer(this.CreateGraphics(), this.ClientRectangle.Width, this.ClientRectangle.Height);
        this.Invalidate();
      }
      
      base.OnResize (e);
    }

    #endregion

    #region Vlastni drawing

    /// <summary>
    /// Kreslim v event OnPaint, kde budu mit dostupny clip mZobrazovaneCSS celeho radku polozky.
    /// </summary>
    /// <param name="e"></param>
    protected override void OnPaint(PaintEventArgs e)
    {
      // With no buffer ready, the whole paint is skipped.
      if (memGraphics.CanDoubleBuffer())
      {
        memGraphics.g.SmoothingMode=SmoothingMode.AntiAlias;
        memGraphics.g.InterpolationMode=InterpolationMode.HighQualityBicubic;

        // A second Graphics on the window handle is used for the edit text, which is drawn
        // straight to the window rather than into the buffer.
        Graphics aGraphics=Graphics.FromHwnd(this.Handle);
        Rectangle aClipRectangle=Rectangle.Ceiling(aGraphics.VisibleClipBounds);
        // The edit zone starts at (3,3) and ends just left of the button. For example, with
        // button.left = 100 its width is 95 and its Right is 98, so aZoneButton starts at x = 99.
        Rectangle aZoneEdit=new Rectangle(3, 3, mWMIntercept.RectangleButton.left-5, this.Height-6);
        Rectangle aZoneButton=new Rectangle(aZoneEdit.Right+1, mWMIntercept.RectangleButton.top, mWMIntercept.RectangleButton.right-mWMIntercept.RectangleButton.left-1, this.Height-5);

        // Priprava mZobrazovaneCSS mementu: nakreslim do mementu (pixels)
        Region aZoneInvalid= new Region(aZoneEdit);
        // Complement makes aZoneInvalid the client area minus the edit zone; that area is then
        // pre-filled with the parent's BackColor so the rounded corners blend into the parent.
        Region aZoneControl = new Region(this.ClientRectangle);
        aZoneInvalid.Complement(aZoneControl);
        using (SolidBrush brush=new SolidBrush(this.Parent.BackColor))
        {
          memGraphics.g.FillRegion(brush, aZoneInvalid);
        }
        // The order matters. DrawBackground leaves a clip that excludes the edit zone, and the
        // highlight and strokes inherit it; DrawArrow intersects it with the button zone; DrawGlow
        // replaces it with the inner rounded rectangle and resets it afterwards, so the glow
        // paints over everything else.
        DrawBackground(memGraphics.g, aZoneEdit);
        DrawHighlight(memGraphics.g);
        DrawOuterStroke(memGraphics.g);
        DrawInnerStroke(memGraphics.g);
        DrawArrow(memGraphics.g, aZoneButton);
        DrawGlow(memGraphics.g);
        // Tohle resi situaci: kdyz ma combo focus a uzivatel vybere polozku z seznamu a zavre. V techto situacich se nahodou 
        // nevykresli text. 
        if ((this.mEnabledChanged) || ((!this.Focused) || (Environment.OSVersion.Version.Major == 6)))
        {
          // Nakreslim dole do prenosoveho mementu aby se mi to nepekrylo :-(
          aGraphics.SetClip(aZoneEdit);
          // The state flags ComboBoxEdit, Focus and Selected make OnDrawItem fill the box with
          // BackColor (or DisabledBackColor) instead of FocusColor. The branch runs only after an
          // Enabled change, when the control is unfocused, or when the OS major version is 6.
          OnDrawItem(new System.Windows.Forms.DrawItemEventArgs(aGraphics, this.Font,
                                                                  aZoneEdit, this.SelectedIndex,
                                                                  DrawItemState.ComboBoxEdit | DrawItemState.Focus | 
                                                                  DrawItemState.Selected));     
          // The flag is cleared only when the edit text has actually been drawn.
          mEnabledChanged = false;
        }

        // Prenos mZobrazovaneCSS mementu na obrazovku
        memGraphics.Render(e.Graphics);
        // The buffer has already been rendered to e.Graphics; only the handle Graphics created
        // above is disposed here.
        aGraphics.Dispose();
      }


    }

    /// <summary>
    /// e.Index is -1 when no item is selected, and then the else branch draws this.Text instead of
    /// an item.
    /// </summary>
    protected override void OnDrawItem(DrawItemEventArgs e)
    {
      if (e.Index >= 0)
      {
        // Ctverec pod lajnou
        Color aBackColor;

        aBackColor= FocusColor;
        // List rows use FocusColor only while selected; all other rows use BackColor.
        if((e.State & DrawItemState.Selected) == 0)
        {
          aBackColor=this.BackColor;
        }
        using (SolidBrush aBrush=new SolidBrush(aBackColor))
        {
          e.Graphics.FillRectangle(aBrush, e.Bounds);
        }

        // The edit part of the box is repainted over the FocusColor fill, so FocusColor shows only
        // in the open list.
        if ((e.State & DrawItemState.Selected) != 0 && (e.State & DrawItemState.ComboBoxEdit) != 0 && (e.State & DrawItemState.Focus) != 0)
        {
          aBackColor=this.BackColor;
          if (!this.Enabled)
          {
            aBackColor=this.DisabledBackColor;
          }
          using (SolidBrush aBrush=new SolidBrush(aBackColor))
          {
            e.Graphics.FillRectangle(aBrush, e.Bounds);
          }
        }

        // Podle toho jestli je polozka ImageComboBoxItem nebo RadComboBoxItem
        if (this.Items[e.Index] is ImageComboBoxItem)
        {
          ImageComboBoxItem aItemLoc;
          Font aFonTmp;
          Color aForeColor;

          aItemLoc=(ImageComboBoxItem)this.Items[e.Index];
          // An item whose ForeColor is Transparent counts as having no colour set and inherits
          // e.ForeColor.
          if (aItemLoc.ForeColor==Color.FromKnownColor(KnownColor.Transparent))
          {
            // Barva polozky nastavena neni, zkusim nastavit barvu z default Parenta
            aForeColor= e.ForeColor;
          }
          else
          {
            // Barva polozky je nastavena, pouziju ji
            aForeColor= aItemLoc.ForeColor;
          }
          // Kontorlovat jestli nema byt tucne
          if (aItemLoc.Mark)
            aFonTmp=new Font(e.Font, FontStyle.Bold);
          else
            aFonTmp=e.Font;
          // Pripravime si barvu
          using (SolidBrush aBrush=new SolidBrush(aForeColor))
          {
            // Jestli je nastaven image tak aUkazatObrazek, jinak ne
            if (aItemLoc.ImageIndex!=-1 && this.ImageList!=null)
            {
              // The image is drawn at the row's top-left corner, and the text starts one image
              // width to its right.
              this.ImageList.Draw(e.Graphics, e.Bounds.Left, e.Bounds.Top, aItemLoc.ImageIndex);
              e.Graphics.DrawString(aItemLoc.Text, aFonTmp, aBrush, e.Bounds.Left+this.ImageList.ImageSize.Width, e.Bounds.Top);
            }
            else
            {
              // Without an image, the text is still shifted by the ImageList's image width, if there is
              // one, so it lines up with image rows, and it is drawn 1 px lower.
              e.Graphics.DrawString(aItemLoc.Text, aFonTmp, aBrush, e.Bounds.Left+(this.ImageList==null ? 0 : this.ImageList.ImageSize.Width), e.Bounds.Top+1);
            }
          }
        }
        else
        {
          // Dalsi verze pro StringComboBoxItemy
          Color aForeColor=this.ForeColor;
          // Disabled plain items use ControlDark, not DisabledTextColor.
          if (this.Enabled==false)
            aForeColor=Color.FromKnownColor(KnownColor.ControlDark);

          SolidBrush aBrush=new SolidBrush(aForeColor);
          try
          {
            // Without an ImageList the text sits at the left edge, 1 px lower; with one, it is
            // indented by the image width to line up with image rows.
            if (this.ImageList==null)
              e.Graphics.DrawString(this.Items[e.Index].ToString(), e.Font, aBrush, e.Bounds.Left, e.Bounds.Top+1);
            else
              e.Graphics.DrawString(this.Items[e.Index].ToString(), e.Font, aBrush, e.Bounds.Left+this.ImageList.ImageSize.Width, e.Bounds.Top);
          }
          finally
          {
            if (aBrush!=null)
              aBrush.Dispose();
          }
        }
      }
      else // Tohle resi situaci: kdyz se uzivatel prepne mezi comboboxy pomoci tabu, tak se mi nevykresli text
      {
        // In the -1 case, a selected state only clears the bounds to BackColor before the text is
        // drawn.
        if((e.State & DrawItemState.Selected) != 0)
        {
          SolidBrush aBrush=new SolidBrush(this.BackColor);
          try
          {
            e.Graphics.FillRectangle(aBrush, e.Bounds);
          }
          finally
          {
            if (aBrush!=null)
              aBrush.Dispose();
          }
        }

        SolidBrush aBrush2=new SolidBrush(this.ForeColor);
        try
        {
          if (this.ImageList==null)
            e.Graphics.DrawString(this.Text, e.Font, aBrush2, e.Bounds.Left, e.Bounds.Top+1);
          else
            e.Graphics.DrawString(this.Text, e.Font, aBrush2, e.Bounds.Left+this.ImageList.ImageSize.Width, e.Bounds.Top);
        }
        finally
        {
          if (aBrush2!=null)
            aBrush2.Dispose();
        }
      }
    }

    /// <summary>
    /// Draws a downward triangle 8 px tall, centred vertically in the button clip. For example, a
    /// 17×22 clip at (99,2) gives a usable width of 15, a base line at (22-8)/2 = 7, and the points
    /// (101,9), (112,9) and (106.5,17).
    /// </summary>
    private void DrawArrow(Graphics g, Rectangle aRectangleButton)
    {
      if ((FlatStyle == FlatStyle.Standard) && (this.mState==State.Normal))
      {
        return;
      }

      // The clip is intersected with the button zone, so the result also keeps the edit-zone
      // exclusion left by DrawBackground.
      g.SetClip(aRectangleButton, CombineMode.Intersect);

      float aRectangleX=g.VisibleClipBounds.X;
      float aRectangleY=g.VisibleClipBounds.Y;
      float aRectangleHeight=g.VisibleClipBounds.Height;
      float aRectangleWidth=g.VisibleClipBounds.Width-2;
      float aArrowSize=8.0f;
      int aArrowOffsetX=2;
      float aArrowBaseLine= (aRectangleHeight-aArrowSize)/2;


      GraphicsPath path=new GraphicsPath();
      try
      {
        PointF aPoint1=new PointF(aRectangleX+aArrowOffsetX, aRectangleY+aArrowBaseLine);
        PointF aPoint2=new PointF(aRectangleX+aRectangleWidth-aArrowOffsetX, aRectangleY+aArrowBaseLine);
        PointF aPoint3=new PointF(aPoint1.X+(aPoint2.X - aPoint1.X)/2, aPoint1.Y+aArrowSize);
        path.AddPolygon(new PointF[]{aPoint1, aPoint2, aPoint3});

        Color aBackColor= HighlightColor;
        if (!this.Enabled)
        {
          aBackColor=this.DisabledTextColor;
        }
        SolidBrush gr=new SolidBrush(aBackColor);
        
        try
        {
          g.FillPath(gr, path);
        }
        finally
        {
          if (gr!=null)
            gr.Dispose();
        }
      }
      finally
      {
        if (path!=null)
          path.Dispose();
      }
    }

    private void DrawHighlight(Graphics g)
    {
      if ((FlatStyle == FlatStyle.Standard) && (this.mState==State.Normal))
      {
        return;
      }

      // The gradient runs from aAlpha at the top to a third of it at the bottom: 150 to 50
      // normally, 60 to 20 while the mouse is down.
      int aAlpha=(this.mState == State.MouseDown) ? 60 : 150;
      Rectangle aHighlightRectangle = new Rectangle(0,0,this.Width,this.Height/2);
      // Passing 0 for r3 and r4 rounds only the top corners; the lower edge sits at half the
      // height and stays square.
      using (GraphicsPath roundedRect = RoundRect(aHighlightRectangle, mCornerRadius, mCornerRadius,0.0f,0.0f))
      {
        using (LinearGradientBrush highlightBrush = new LinearGradientBrush(
                                                                              roundedRect.GetBounds(),
                                                                              Color.FromArgb(aAlpha,HighlightColor),
                                                                              Color.FromArgb(aAlpha/3, HighlightColor), 
                                                                              LinearGradientMode.Vertical
                                                                            )
              )
        {
          g.FillPath(highlightBrush, roundedRect);
        }
      }
    }

    /// <summary>
    /// A radial glow on the right side. For Height = 22 the ellipse is 33 px tall starting at y =
    /// 1, so its lower part falls outside the rounded clip. The centre alpha is mGlowAlpha and the
    /// edge alpha is 0.
    /// </summary>
    private void DrawGlow(Graphics g)
    {
      this.SetClip(g);

      using (GraphicsPath gp = new GraphicsPath())
      {
        gp.AddEllipse(this.ClientRectangle.Right-20, this.Height/2-10, mWMIntercept.RectangleButton.right-mWMIntercept.RectangleEdit.right+15 , this.Height+(this.Height/2)) ;
        PathGradientBrush pgb=new PathGradientBrush(gp) ;
        try
        {
          pgb.CenterColor = Color.FromArgb(mGlowAlpha, GlowColor) ;
          pgb.SurroundColors = new Color [] {Color.FromArgb(0, GlowColor)} ;
          g.FillPath(pgb, gp) ;
        }
        finally
        {
          if (pgb!=null)
            pgb.Dispose();
        }
      }

      // The clip is reset so that later drawing on the buffer is not limited to the rounded area.
      g.ResetClip();
    }

    private void DrawBackground(Graphics g, Rectangle aClipRectangle)
    {
      if ((FlatStyle == FlatStyle.Standard) && (this.mState==State.Normal))
      {
        return;
      }
      // The ComboBoxColor shade is drawn at alpha 127 over an opaque BaseColor fill, or at 204
      // while the mouse is down.
      int aAlpha = (this.mState == State.MouseDown) ? 204 : 127;      
      Rectangle r=this.ClientRectangle;
      // Shrinking the rectangle by 1 px keeps the rightmost and bottom pixels of the path inside
      // the client area.
      r.Width -=1;
      r.Height -=1;
      using (GraphicsPath roundedRect = RoundRect(r, mCornerRadius, mCornerRadius, mCornerRadius, mCornerRadius))
      {
        // This clip stays set after the method returns, and the following drawing steps inherit
        // it.
        g.SetClip(aClipRectangle, CombineMode.Exclude);
        using (SolidBrush baseBrush = new SolidBrush(BaseColor))
        {
          g.FillPath(baseBrush, roundedRect);
        }

        using (SolidBrush shadeBrush = new SolidBrush(Color.FromArgb(aAlpha,this.ComboBoxColor)))
        {
          g.FillPath(shadeBrush, roundedRect);
        }
      }
    }
    private void DrawOuterStroke(Graphics g)
    {      
      if ((FlatStyle == FlatStyle.Standard) && (this.mState==State.Normal))
      {
        return;
      }
      // The 1 px reduction matches DrawBackground, so the outline traces the edge of the filled
      // shape.
      Rectangle borderRectangle = this.ClientRectangle;
      borderRectangle.Width -= 1;
      borderRectangle.Height -= 1;
      using (GraphicsPath roundedRect = RoundRect(borderRectangle, mCornerRadius, mCornerRadius, mCornerRadius, mCornerRadius))
      {
        using (Pen p = new Pen(ComboBoxColor))
        {
          g.DrawPath(p, roundedRect);
        }
      }
    }
    private void DrawInnerStroke(Graphics g)
    {
      if ((FlatStyle == FlatStyle.Standard) && (this.mState==State.Normal))
      {
        return;
      }
      Rectangle r=this.ClientRectangle;
      // Insetting X and Y by 1 and shrinking by 3 puts this path one pixel inside the outer stroke
      // on every side: for a width of W, it spans from 1 to W-2, while the outer stroke spans from
      // 0 to W-1.
      r.X +=1;
      r.Y +=1;
      r.Width -=3;
      r.Height -=3;
      using (GraphicsPath roundedRect = RoundRect(r, mCornerRadius, mCornerRadius, mCornerRadius, mCornerRadius))
      {
        Color aColor = HighlightColor;
        if (!this.Enabled)
        {
          aColor=DisabledBackColor;
        }

        using (Pen white = new Pen(aColor))
        {
          g.DrawPath(white, roundedRect);
        }
      }
    }

    #endregion

    #region Metody pro resizewani a vytvareni cest
    private void mFadeIn_Tick(object sender, EventArgs e)
		{
			if (this.FlatStyle != FlatStyle.Flat)
			{
				this.mGlowAlpha = 0;
			}

			// Fade in steps through 30, 60 … 240; the next step would pass 255, so the value is
			// clamped to 255 and the timer stops.
			if (this.mGlowAlpha + 30 >= 255)
			{
				this.mGlowAlpha = 255;
				this.mFadeIn.Stop();
			}
			else
			{
				this.mGlowAlpha +=30;
			}

			Invalidate();
		}
    private void mFadeOut_Tick(object sender, EventArgs e)
    {
      if (this.FlatStyle != FlatStyle.Flat)
      {
        this.mGlowAlpha = 0;
      }
      // Fade out from 255 steps through 225 … 15; the next step would go below zero, so the value
      // is set to 0 and the timer stops.
      if (mGlowAlpha - 30 <= 0)
      {
        mGlowAlpha = 0;
        mFadeOut.Stop();
      }
      else
      {
        mGlowAlpha -=30;
      }
      Invalidate();
    }

    /// <summary>
    /// Builds a rounded rectangle from cubic Béziers whose two inner control points both sit on the
    /// corner. r1 is the top-left radius, r2 the top-right, r3 the bottom-right and r4 the
    /// bottom-left. The final line ends at the start point (x, y+r1), so the outline closes. The
    /// caller owns and disposes the returned path.
    /// </summary>
    private GraphicsPath RoundRect(RectangleF r,float r1,float r2,float r3,float r4)
    {
      float x=r.X;
      float y=r.Y;
      float width=r.Width;
      float height=r.Height;
      GraphicsPath aPath=new GraphicsPath();
      // Top left
      aPath.AddBezier(x,y+r1,x,y,x+r1,y,x+r1,y);
      // Top right
      aPath.AddLine(x+r1,y,x+width-r2,y);
      aPath.AddBezier(x+width-r2,y, x + width, y, x + width,y+r2, x + width,y+r2);
      // Bottom right
      aPath.AddLine(x + width,y+r2,x + width,y + height - r3);
      aPath.AddBezier(x + width,y + height - r3,x + width,y + height,x + width - r3,y+height,x + width - r3,y+height);
      // Bottom left
      aPath.AddLine(x + width - r3,y + height,x + r4,y + height);
      aPath.AddBezier(x + r4,y + height,x,y + height,x,y+height - r4, x,y+height - r4);
      // Back to top Left
      aPath.AddLine(x,y+height - r4,x,y+r1);
      return aPath;
    }

    /// <summary>
    /// Udelam string format pro klic textu
    /// </summary>
    /// <param name="textalign">align enum</param>
    /// <returns>string format</returns>
    private StringFormat StringFormatAlignment(ContentAlignment textalign)
		{
			// The caller owns the returned StringFormat. The first switch sets the vertical
			// placement and the second the horizontal; for example, BottomCenter gives
			// LineAlignment Far and Alignment Center.
			StringFormat fmt = new StringFormat();
			switch(textalign)
			{
				case ContentAlignment.TopLeft:
				case ContentAlignment.TopCenter:
				case ContentAlignment.TopRight:
					fmt.LineAlignment = StringAlignment.Near;
					break;
				case ContentAlignment.MiddleLeft:
				case ContentAlignment.MiddleCenter:
        case ContentAlignment.MiddleRight:
					fmt.LineAlignment = StringAlignment.Center;
					break;
				case ContentAlignment.BottomLeft:
				case ContentAlignment.BottomCenter:
				case ContentAlignment.BottomRight:
					fmt.LineAlignment = StringAlignment.Far;
					break;
      }

      switch(textalign)
      {
        case ContentAlignment.TopLeft:
        case ContentAlignment.MiddleLeft:
        case ContentAlignment.BottomLeft:
          fmt.Alignment = StringAlignment.Near;
          break;
        case ContentAlignment.TopCenter:
        case ContentAlignment.MiddleCenter:
        case ContentAlignment.BottomCenter:
          fmt.Alignment = StringAlignment.Center;
          break;
        case ContentAlignment.TopRight:
        case ContentAlignment.MiddleRight:
        case ContentAlignment.BottomRight:
          fmt.Alignment = StringAlignment.Far;
          break;
			}

			return fmt;
		}

    /// <summary>
    /// Nastavim clip podle toho jake je barevne schema
    /// </summary>
    /// <param name="g"></param>
    private void SetClip(Graphics g)
    {
      {
        // The same inset rectangle as DrawInnerStroke, so the glow stays inside the inner stroke.
        // SetClip replaces any clip that was already set.
        Rectangle r=this.ClientRectangle;
        r.X +=1;
        r.Y +=1;
        r.Width -=3;
        r.Height -=3;
        using (GraphicsPath roundedRect = RoundRect(r, mCornerRadius, mCornerRadius, mCornerRadius, mCornerRadius))
        {
          g.SetClip(roundedRect);
        }
      }
      
    }
    #endregion


    /// <summary>
    /// Nativni window prover window message intercepting ve vistacombo
    /// </summary>
    internal class VistaComboBox_InterceptWindowMessages
    {
      /// <summary>
      /// Typy natinich handles na kt. attacheuju NativeWindow
      /// </summary>
      internal enum NativeWindowType
      {
        /// <summary>
        /// Identifies which of the three combo handles a wrapper is attached to.
        /// </summary>
        ComboCtl = 0,
        EditBox = 1,
        ListBox = 2
      }
      /// <summary>
      /// Prirazene natinivni handle ComboBoctlu, Editboxu a LisBoxu

      /// </summary>
      private ComboBoxInfo mCbxInfo;
      /// <summary>
      /// NativeWindows pro ComboBox, Edit, List
      /// </summary>
      private VistaComboBox_NativeWindow mNWCtrl;
      /// <summary>
      /// The three wrappers are kept in fields so they stay referenced for as long as this object
      /// lives.
      /// </summary>
      private VistaComboBox_NativeWindow mNWEdit;
      private VistaComboBox_NativeWindow mNWList;

      /// <summary>
      /// General native windows class
      /// </summary>
      private class VistaComboBox_NativeWindow:NativeWindow
      {
        private VistaComboBox mParentComboBox;
        private NativeWindowType mNWType;
        /// <summary>
        /// AssignHandle attaches this NativeWindow to an existing window, so that window's messages
        /// pass through this wrapper's WndProc.
        /// </summary>
        public VistaComboBox_NativeWindow(VistaComboBox aParentComboBox, NativeWindowType aNWType, IntPtr aHwnd)
        {
          mParentComboBox=aParentComboBox;
          mNWType=aNWType;
          // Release handle, if we already got some
          if (!Handle.Equals(IntPtr.Zero))
            this.ReleaseHandle();

          // Now assign the handle of the control to NativeWindow
          this.AssignHandle(aHwnd);
          
        }
      }


      public VistaComboBox_InterceptWindowMessages(VistaComboBox aParentComboBox)
      {
        mCbxInfo = new ComboBoxInfo();
        // Win32 requires cbSize to hold the struct size before the call. The return value is not
        // checked, so if the call fails, the rectangles and handles keep their zeroed values.
        mCbxInfo.cbSize = Marshal.SizeOf(mCbxInfo); // Moudrost: Zjistit velikost toht combobox info structu
        // Try getting combobox information
        try
        {
          GetComboBoxInfo(aParentComboBox.Handle, ref this.mCbxInfo);
        }
        catch (EntryPointNotFoundException)
        {
          // Mono has no user32: the button is the standard arrow column at the right edge.
          int aButtonLeft = aParentComboBox.Width - SystemInformation.VerticalScrollBarWidth - 2;
          // For example, with a width of 120 and a 17 px scroll bar width, aButtonLeft is 101: the
          // item area spans from 3 to 100 and the button from 101 to 118, inset 2 px vertically.
          mCbxInfo.rcItem = new RECT { left = 3, top = 3, right = aButtonLeft - 1, bottom = aParentComboBox.Height - 3 };
          mCbxInfo.rcButton = new RECT { left = aButtonLeft, top = 2, right = aParentComboBox.Width - 2, bottom = aParentComboBox.Height - 2 };
        }
        
        // Assign coomboctl window class
        this.mNWCtrl = new VistaComboBox_NativeWindow(aParentComboBox, NativeWindowType.ComboCtl, aParentComboBox.Handle);
        // Assign editbox class
        this.mNWEdit = new VistaComboBox_NativeWindow(aParentComboBox, NativeWindowType.EditBox, this.mCbxInfo.hwndEdit);
        // Assign listbox class
        this.mNWList = new VistaComboBox_NativeWindow(aParentComboBox, NativeWindowType.ListBox, this.mCbxInfo.hwndList); 
      }

      #region Windows handles

      internal IntPtr HwndCombo
      {
        get {return mCbxInfo.hwndCombo;}
      }
      internal IntPtr HwndEdit
      {
        get {return mCbxInfo.hwndEdit;}
      }
      internal IntPtr HwndList
      {
        get {return mCbxInfo.hwndList;}
      }

      #endregion

      #region Rectangle metody

      /// <summary>
      /// Souradnice rectangle editboxu
      /// </summary>
      internal RECT RectangleEdit
      {
        // DrawGlow uses this rectangle's right edge to size the glow ellipse.
        get{return mCbxInfo.rcItem;}
      }

      /// <summary>
      /// Souradnice rectangle buttonu
      /// </summary>
      internal RECT RectangleButton
      {
        get{return mCbxInfo.rcButton;}
      }

      #endregion
    }
    #region Native structy

    /// <summary>
    /// The field order and types follow the Win32 COMBOBOXINFO layout and must not change, because
    /// the struct is passed by ref to GetComboBoxInfo. rcItem is the edit area, rcButton the
    /// drop-down button, and the three handles are the combo, edit and list windows.
    /// </summary>
    internal struct ComboBoxInfo
    {
      public int cbSize;
      public RECT rcItem;
      public RECT rcButton;
      public int stateButton;
      public IntPtr hwndCombo;
      public IntPtr hwndEdit;
      public IntPtr hwndList;
    }

    /// <summary>
    /// As in Win32, right and bottom are exclusive, so widths are computed as right minus left.
    /// </summary>
    internal struct RECT
    {
      public int left;
      public int top;
      public int right;
      public int bottom;
    }

    #endregion
  }
}
