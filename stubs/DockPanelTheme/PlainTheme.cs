// Stands in for a DockPanelSuite theme package (ThemeVS2005/ThemeVS2012/ThemeVS2015...), which is not
// served: a plain-drawn theme. DockPanelSuite 3.x refuses to show content until DockPanel.Theme is set
// to a theme whose Extender holds all its factories; this one fills them with the small controls in
// PlainControls.cs. Set it on the DockPanel before any content is shown.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace Alvilix.Stubs.Docking
{
    /// <summary>
    /// Plain-drawn DockPanelSuite theme: system colours, text tabs, text captions.
    /// </summary>
    public class PlainTheme : ThemeBase
    {
        public PlainTheme()
        {
            Extender.DockPaneStripFactory = new Factory();
            Extender.DockPaneCaptionFactory = new Factory();
            Extender.AutoHideStripFactory = new Factory();
            Extender.AutoHideWindowFactory = new Factory();
            Extender.DockWindowFactory = new Factory();
            Extender.WindowSplitterControlFactory = new Factory();
            Extender.DockPaneSplitterControlFactory = new Factory();
            Extender.DockOutlineFactory = new Factory();
            Extender.DockIndicatorFactory = new Factory();
            Extender.PaneIndicatorFactory = new Factory();
            Extender.PanelIndicatorFactory = new Factory();
        }

        /// <summary>
        /// One factory object serving every factory interface of the Extender.
        /// </summary>
        private class Factory :
            DockPanelExtender.IDockPaneStripFactory, DockPanelExtender.IDockPaneCaptionFactory,
            DockPanelExtender.IAutoHideStripFactory, DockPanelExtender.IAutoHideWindowFactory,
            DockPanelExtender.IDockWindowFactory, DockPanelExtender.IWindowSplitterControlFactory,
            DockPanelExtender.IDockPaneSplitterControlFactory, DockPanelExtender.IDockOutlineFactory,
            DockPanelExtender.IDockIndicatorFactory, DockPanelExtender.IPaneIndicatorFactory,
            DockPanelExtender.IPanelIndicatorFactory
        {
            public DockPaneStripBase CreateDockPaneStrip(DockPane aPane) { return new PlainPaneStrip(aPane); }
            public DockPaneCaptionBase CreateDockPaneCaption(DockPane aPane) { return new PlainPaneCaption(aPane); }
            public AutoHideStripBase CreateAutoHideStrip(DockPanel aPanel) { return new PlainAutoHideStrip(aPanel); }
            public DockPanel.AutoHideWindowControl CreateAutoHideWindow(DockPanel aPanel) { return new PlainAutoHideWindow(aPanel); }
            public DockWindow CreateDockWindow(DockPanel aPanel, DockState aDockState) { return new PlainDockWindow(aPanel, aDockState); }
            public SplitterBase CreateSplitterControl(ISplitterHost aHost) { return new PlainSplitter(aHost); }
            public DockPane.SplitterControlBase CreateSplitterControl(DockPane aPane) { return new DockPane.SplitterControlBase(aPane); }
            public DockOutlineBase CreateDockOutline() { return new PlainOutline(); }
            public DockPanel.DockDragHandler.DockIndicator CreateDockIndicator(DockPanel.DockDragHandler aHandler) { return new DockPanel.DockDragHandler.DockIndicator(aHandler); }
            public DockPanel.IPaneIndicator CreatePaneIndicator(ThemeBase aTheme) { return new PlainIndicator(); }
            public DockPanel.IPanelIndicator CreatePanelIndicator(DockStyle aDockStyle, ThemeBase aTheme) { return new PlainIndicator(); }
        }
    }

    /// <summary>
    /// Drag outline and indicators: DockPanel asks for them only while the user drags a pane, which
    /// needs AllowEndUserDocking (off in the client). They show nothing and accept no drop.
    /// </summary>
    internal class PlainOutline : DockOutlineBase
    {
        protected override void OnShow() { }
        protected override void OnClose() { }
    }

    internal class PlainIndicator : DockPanel.IPaneIndicator, DockPanel.IPanelIndicator
    {
        public Point Location { get; set; }
        public bool Visible { get; set; }
        public DockStyle Status { get; set; }
        public int Width { get { return 0; } }
        public int Height { get { return 0; } }
        public int Left { get { return Location.X; } }
        public int Top { get { return Location.Y; } }
        public int Right { get { return Location.X; } }
        public int Bottom { get { return Location.Y; } }
        public Rectangle Bounds { get { return new Rectangle(Location, Size.Empty); } }
        public Rectangle ClientRectangle { get { return Rectangle.Empty; } }
        public GraphicsPath DisplayingGraphicsPath { get { return new GraphicsPath(); } }
        public DockStyle HitTest(Point aPoint) { return DockStyle.None; }
    }
}
