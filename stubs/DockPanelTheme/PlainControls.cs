// Stands in for a DockPanelSuite theme package (ThemeVS2005/ThemeVS2012/ThemeVS2015...), which is not
// served: the plain-drawn controls PlainTheme's factories make (pane tab strip, pane caption, auto-hide
// strip and window, dock window, window splitter).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace Alvilix.Stubs.Docking
{
    /// <summary>
    /// Tabs of a pane: always shown for documents, for tool windows only when they hold several contents.
    /// </summary>
    internal class PlainPaneStrip : DockPaneStripBase
    {
        private const int TabPadding = 16;

        public PlainPaneStrip(DockPane aPane) : base(aPane)
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        protected override int MeasureHeight()
        {
            if (Appearance == DockPane.AppearanceStyle.ToolWindow && Tabs.Count <= 1)
            {
                return 0;
            }
            return Font.Height + 8;
        }

        protected override Rectangle GetTabBounds(Tab aTab)
        {
            int lLeft = 2;
            int lMaxWidth = Tabs.Count == 0 ? 0 : (ClientSize.Width - 4) / Tabs.Count;
            foreach (Tab lTab in Tabs)
            {
                int lWidth = Math.Min(lMaxWidth, TextRenderer.MeasureText(lTab.Content.DockHandler.TabText ?? "", Font).Width + TabPadding);
                if (lTab == aTab)
                {
                    return new Rectangle(lLeft, 2, lWidth, ClientSize.Height - 2);
                }
                lLeft += lWidth;
            }
            return Rectangle.Empty;
        }

        protected override int HitTest(Point aPoint)
        {
            for (int i = 0; i < Tabs.Count; i++)
            {
                if (GetTabBounds(Tabs[i]).Contains(aPoint))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Called when the pane's active content changes. All tabs share the strip's width and are
        /// always visible; only the highlight moves.
        /// </summary>
        protected override void EnsureTabVisible(IDockContent aContent)
        {
            Invalidate();
        }

        public override GraphicsPath GetOutline(int aIndex)
        {
            GraphicsPath lPath = new GraphicsPath();
            lPath.AddRectangle(RectangleToScreen(GetTabBounds(Tabs[aIndex])));
            return lPath;
        }

        protected override void OnRefreshChanges()
        {
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(SystemColors.Control);
            foreach (Tab lTab in Tabs)
            {
                Rectangle lBounds = GetTabBounds(lTab);
                lTab.Rectangle = lBounds;
                bool lActive = DockPane.ActiveContent == lTab.Content;
                Color lBack = lActive ? (DockPane.IsActivated ? SystemColors.Highlight : SystemColors.Window) : SystemColors.Control;
                Color lFore = lActive && DockPane.IsActivated ? SystemColors.HighlightText : SystemColors.ControlText;
                using (SolidBrush lBrush = new SolidBrush(lBack))
                {
                    e.Graphics.FillRectangle(lBrush, lBounds);
                }
                e.Graphics.DrawRectangle(SystemPens.ControlDark, lBounds.X, lBounds.Y, lBounds.Width - 1, lBounds.Height - 1);
                TextRenderer.DrawText(e.Graphics, lTab.Content.DockHandler.TabText, Font, lBounds, lFore,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);
            }
        }
    }

    /// <summary>
    /// Caption bar of a tool window pane showing the pane's caption text.
    /// </summary>
    internal class PlainPaneCaption : DockPaneCaptionBase
    {
        public PlainPaneCaption(DockPane aPane) : base(aPane)
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        protected override int MeasureHeight()
        {
            return Font.Height + 6;
        }

        protected override void OnRefreshChanges()
        {
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            bool lActive = DockPane.IsActivated;
            e.Graphics.Clear(lActive ? SystemColors.ActiveCaption : SystemColors.InactiveCaption);
            Rectangle lText = new Rectangle(4, 0, ClientSize.Width - 8, ClientSize.Height);
            TextRenderer.DrawText(e.Graphics, DockPane.CaptionText, Font, lText,
                lActive ? SystemColors.ActiveCaptionText : SystemColors.InactiveCaptionText,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);
        }
    }

    /// <summary>
    /// Strips along the dock panel's edges with one tab per auto-hidden content.
    /// </summary>
    internal class PlainAutoHideStrip : AutoHideStripBase
    {
        private static readonly DockState[] AutoHideStates =
            { DockState.DockLeftAutoHide, DockState.DockRightAutoHide, DockState.DockTopAutoHide, DockState.DockBottomAutoHide };

        public PlainAutoHideStrip(DockPanel aPanel) : base(aPanel)
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            // The panel reorders its dock windows (and lays itself out) after the strip's own layout.
            aPanel.Layout += (aSender, aArgs) => OnLayout(aArgs);
        }

        protected override int MeasureHeight()
        {
            return Font.Height + 8;
        }

        /// <summary>
        /// The strip fills the whole dock panel and is meant to be cut to its tab strips by a window
        /// region, which Mono does not apply to the window itself: kept behind the dock windows (they
        /// lie inside the strips' margins), it does not cover them.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (Parent != null && Parent.Controls.GetChildIndex(this) != Parent.Controls.Count - 1)
            {
                SendToBack();
            }
        }

        /// <summary>
        /// Every tab with its bounds: tabs follow each other along their state's strip, panes apart by a gap.
        /// </summary>
        private IEnumerable<KeyValuePair<Tab, Rectangle>> TabsWithBounds()
        {
            foreach (DockState lState in AutoHideStates)
            {
                Rectangle lStrip = GetTabStripRectangle(lState);
                bool lHorizontal = lState == DockState.DockTopAutoHide || lState == DockState.DockBottomAutoHide;
                int lPosition = 0;
                foreach (Pane lPane in GetPanes(lState))
                {
                    foreach (Tab lTab in lPane.AutoHideTabs)
                    {
                        int lLength = TextRenderer.MeasureText(lTab.Content.DockHandler.TabText ?? "", Font).Width + 16;
                        yield return new KeyValuePair<Tab, Rectangle>(lTab, lHorizontal
                            ? new Rectangle(lStrip.X + lPosition, lStrip.Y, lLength, lStrip.Height)
                            : new Rectangle(lStrip.X, lStrip.Y + lPosition, lStrip.Width, lLength));
                        lPosition += lLength;
                    }
                    lPosition += 8;
                }
            }
        }

        protected override Rectangle GetTabBounds(Tab aTab)
        {
            foreach (KeyValuePair<Tab, Rectangle> lItem in TabsWithBounds())
            {
                if (lItem.Key == aTab)
                {
                    return lItem.Value;
                }
            }
            return Rectangle.Empty;
        }

        protected override IDockContent HitTest(Point aPoint)
        {
            foreach (KeyValuePair<Tab, Rectangle> lItem in TabsWithBounds())
            {
                if (lItem.Value.Contains(aPoint))
                {
                    return lItem.Key.Content;
                }
            }
            return null;
        }

        protected override void OnRefreshChanges()
        {
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(SystemColors.Control);
            using (StringFormat lFormat = new StringFormat(StringFormatFlags.NoWrap))
            {
                lFormat.Alignment = StringAlignment.Center;
                lFormat.LineAlignment = StringAlignment.Center;
                foreach (KeyValuePair<Tab, Rectangle> lItem in TabsWithBounds())
                {
                    Rectangle lBounds = lItem.Value;
                    e.Graphics.DrawRectangle(SystemPens.ControlDark, lBounds.X, lBounds.Y, lBounds.Width - 1, lBounds.Height - 1);
                    // Tabs of the left and right strips are written top to bottom.
                    bool lVertical = lBounds.Height > lBounds.Width;
                    e.Graphics.TranslateTransform(lVertical ? lBounds.Right : lBounds.X, lBounds.Y);
                    e.Graphics.RotateTransform(lVertical ? 90 : 0);
                    e.Graphics.DrawString(lItem.Key.Content.DockHandler.TabText, Font, SystemBrushes.ControlText,
                        new RectangleF(0, 0, lVertical ? lBounds.Height : lBounds.Width, lVertical ? lBounds.Width : lBounds.Height), lFormat);
                    e.Graphics.ResetTransform();
                }
            }
        }
    }

    /// <summary>
    /// Window sliding out of an auto-hide strip; it places its active pane itself, the other
    /// panes it holds are moved out of sight.
    /// </summary>
    internal class PlainAutoHideWindow : DockPanel.AutoHideWindowControl
    {
        public PlainAutoHideWindow(DockPanel aPanel) : base(aPanel)
        {
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            Rectangle lDisplaying = DisplayingRectangle;
            Rectangle lHidden = new Rectangle(-lDisplaying.Width, lDisplaying.Y, lDisplaying.Width, lDisplaying.Height);
            foreach (Control lControl in Controls)
            {
                DockPane lPane = lControl as DockPane;
                if (lPane != null)
                {
                    lPane.Bounds = lPane == ActivePane ? lDisplaying : lHidden;
                }
            }
            base.OnLayout(e);
        }
    }

    /// <summary>
    /// Window holding the panes docked to one side of the dock panel (or the document area).
    /// </summary>
    internal class PlainDockWindow : DockWindow
    {
        public PlainDockWindow(DockPanel aPanel, DockState aDockState) : base(aPanel, aDockState)
        {
        }
    }

    /// <summary>
    /// Splitter between a dock window (or auto-hide window) and the rest; dragging it resizes the window.
    /// </summary>
    internal class PlainSplitter : SplitterBase
    {
        private readonly ISplitterHost mHost;

        public PlainSplitter(ISplitterHost aHost)
        {
            mHost = aHost;
            BackColor = SystemColors.Control;
        }

        protected override int SplitterSize
        {
            get { return mHost.IsDockWindow ? mHost.DockPanel.Theme.Measures.SplitterSize : mHost.DockPanel.Theme.Measures.AutoHideSplitterSize; }
        }

        protected override void StartDrag()
        {
            mHost.DockPanel.BeginDrag(mHost, mHost.DragControl.RectangleToScreen(Bounds));
        }
    }
}
