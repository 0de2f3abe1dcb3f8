// Stand-in for a DockPanelSuite theme package. DockPanelSuite 3.1.1 shows nothing until
// DockPanel.Theme is set, and no theme package is served here. This plain theme keeps the
// library's own default factories and adds what they lack: the pane and float window factories,
// a pane caption that shows the window's text, and a tab strip with one tab per content. Auto-hide
// tabs are not drawn: the default auto-hide strip covers the whole panel under Mono, so this theme's
// strip keeps no size.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace DockSample
{
    public class PlainTheme : ThemeBase
    {
        public PlainTheme()
        {
            DockPanelExtender defaults;
            using (DockPanel panel = new DockPanel())
                defaults = panel.Theme.Extender;

            Extender.AutoHideWindowFactory = defaults.AutoHideWindowFactory;
            Extender.DockIndicatorFactory = defaults.DockIndicatorFactory;
            Extender.DockOutlineFactory = defaults.DockOutlineFactory;
            Extender.DockPaneSplitterControlFactory = defaults.DockPaneSplitterControlFactory;
            Extender.DockWindowFactory = defaults.DockWindowFactory;
            Extender.PaneIndicatorFactory = defaults.PaneIndicatorFactory;
            Extender.PanelIndicatorFactory = defaults.PanelIndicatorFactory;
            Extender.WindowSplitterControlFactory = defaults.WindowSplitterControlFactory;

            Extender.DockPaneFactory = new PlainFactory();
            Extender.FloatWindowFactory = new PlainFactory();
            Extender.DockPaneCaptionFactory = new PlainFactory();
            Extender.DockPaneStripFactory = new PlainFactory();
            Extender.AutoHideStripFactory = new PlainFactory();
        }

        private class PlainFactory : DockPanelExtender.IDockPaneFactory, DockPanelExtender.IFloatWindowFactory,
            DockPanelExtender.IDockPaneCaptionFactory, DockPanelExtender.IDockPaneStripFactory, DockPanelExtender.IAutoHideStripFactory
        {
            public DockPane CreateDockPane(IDockContent content, DockState visibleState, bool show)
            {
                return new PlainPane(content, visibleState, show);
            }

            public DockPane CreateDockPane(IDockContent content, FloatWindow floatWindow, bool show)
            {
                return new PlainPane(content, floatWindow, show);
            }

            public DockPane CreateDockPane(IDockContent content, DockPane previousPane, DockAlignment alignment, double proportion, bool show)
            {
                return new PlainPane(content, previousPane, alignment, proportion, show);
            }

            public DockPane CreateDockPane(IDockContent content, Rectangle floatWindowBounds, bool show)
            {
                return new PlainPane(content, floatWindowBounds, show);
            }

            public FloatWindow CreateFloatWindow(DockPanel dockPanel, DockPane pane)
            {
                return new PlainFloatWindow(dockPanel, pane);
            }

            public FloatWindow CreateFloatWindow(DockPanel dockPanel, DockPane pane, Rectangle bounds)
            {
                return new PlainFloatWindow(dockPanel, pane, bounds);
            }

            public DockPaneCaptionBase CreateDockPaneCaption(DockPane pane)
            {
                return new PlainCaption(pane);
            }

            public DockPaneStripBase CreateDockPaneStrip(DockPane pane)
            {
                return new PlainStrip(pane);
            }

            public AutoHideStripBase CreateAutoHideStrip(DockPanel panel)
            {
                return new HiddenAutoHideStrip(panel);
            }
        }

        private class HiddenAutoHideStrip : AutoHideStripBase
        {
            public HiddenAutoHideStrip(DockPanel panel) : base(panel) { }

            protected override Rectangle GetTabBounds(Tab tab)
            {
                return Rectangle.Empty;
            }

            protected override IDockContent HitTest(Point point)
            {
                return null;
            }

            protected override int MeasureHeight()
            {
                return 0;
            }

            protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
            {
                base.SetBoundsCore(0, 0, 0, 0, specified);
            }
        }

        private class PlainPane : DockPane
        {
            public PlainPane(IDockContent content, DockState visibleState, bool show) : base(content, visibleState, show) { }
            public PlainPane(IDockContent content, FloatWindow floatWindow, bool show) : base(content, floatWindow, show) { }
            public PlainPane(IDockContent content, DockPane previousPane, DockAlignment alignment, double proportion, bool show)
                : base(content, previousPane, alignment, proportion, show) { }
            public PlainPane(IDockContent content, Rectangle floatWindowBounds, bool show) : base(content, floatWindowBounds, show) { }
        }

        private class PlainFloatWindow : FloatWindow
        {
            public PlainFloatWindow(DockPanel dockPanel, DockPane pane) : base(dockPanel, pane) { }
            public PlainFloatWindow(DockPanel dockPanel, DockPane pane, Rectangle bounds) : base(dockPanel, pane, bounds) { }
        }

        /// <summary>
        /// Caption of a tool window pane: the active window's text on a plain band.
        /// </summary>
        private class PlainCaption : DockPaneCaptionBase
        {
            public PlainCaption(DockPane pane) : base(pane)
            {
                SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            }

            protected override int MeasureHeight()
            {
                return Font.Height + 6;
            }

            /// <summary>
            /// Only the band and the text are painted. There are no close, auto-hide or options
            /// buttons, which the library's own pane captions provide, so a tool window cannot be
            /// closed or pinned from this caption.
            /// </summary>
            protected override void OnPaint(PaintEventArgs e)
            {
                Color back = DockPane.IsActivated ? SystemColors.ActiveCaption : SystemColors.InactiveCaption;
                Color fore = DockPane.IsActivated ? SystemColors.ActiveCaptionText : SystemColors.InactiveCaptionText;
                using (Brush brush = new SolidBrush(back))
                    e.Graphics.FillRectangle(brush, ClientRectangle);
                TextRenderer.DrawText(e.Graphics, DockPane.CaptionText, Font, new Rectangle(4, 0, Width - 8, Height), fore,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);
            }

            protected override void OnRefreshChanges()
            {
                Invalidate();
            }
        }

        /// <summary>
        /// Tab strip: one tab a content, the active one highlighted. A tool window pane with a
        /// single content needs no tabs, so its strip has no height.
        /// </summary>
        private class PlainStrip : DockPaneStripBase
        {
            private const int TabPadding = 12;

            public PlainStrip(DockPane pane) : base(pane)
            {
                SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            }

            protected override int MeasureHeight()
            {
                if (Appearance == DockPane.AppearanceStyle.ToolWindow && Tabs.Count <= 1)
                    return 0;
                return Font.Height + 8;
            }

            /// <summary>
            /// This only repaints; tabs are never scrolled, so tabs beyond the strip's width stay
            /// out of view, where the library's strips scroll them into view or list them in an
            /// overflow menu.
            /// </summary>
            protected override void EnsureTabVisible(IDockContent content)
            {
                Invalidate();
            }

            public override GraphicsPath GetOutline(int index)
            {
                GraphicsPath path = new GraphicsPath();
                Rectangle tab = RectangleToScreen(GetTabBounds(Tabs[index]));
                Rectangle pane = DockPane.RectangleToClient(tab);
                path.AddRectangle(pane);
                return path;
            }

            protected override Rectangle GetTabBounds(Tab tab)
            {
                int x = 0;
                foreach (Tab each in Tabs)
                {
                    int width = TextRenderer.MeasureText(each.Content.DockHandler.TabText ?? "", Font).Width + TabPadding;
                    if (each == tab)
                        return new Rectangle(x, 0, width, Height);
                    x += width;
                }
                return Rectangle.Empty;
            }

            protected override int HitTest(Point point)
            {
                for (int i = 0; i < Tabs.Count; i++)
                    if (GetTabBounds(Tabs[i]).Contains(point))
                        return i;
                return -1;
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                e.Graphics.Clear(SystemColors.Control);
                foreach (Tab tab in Tabs)
                {
                    Rectangle bounds = GetTabBounds(tab);
                    bool active = tab.Content == DockPane.ActiveContent;
                    using (Brush brush = new SolidBrush(active ? SystemColors.Window : SystemColors.ControlLight))
                        e.Graphics.FillRectangle(brush, bounds);
                    e.Graphics.DrawRectangle(SystemPens.ControlDark, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
                    TextRenderer.DrawText(e.Graphics, tab.Content.DockHandler.TabText, Font, bounds, SystemColors.ControlText,
                        TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
                }
            }

            protected override void OnRefreshChanges()
            {
                Invalidate();
            }
        }
    }
}
