/*
 * Draws a row of rounded tabs from a bindable list and tracks the active tab and the one under the
 * mouse. Tab rectangles are not stored: GetTabRect recomputes a tab's position by walking the list
 * and summing measured widths plus TabSpacing, and hit-testing, hover tracking and painting all
 * rely on it. OnPaint fills a gradient strip and draws the baseline, then paints the inactive tabs
 * from last to first and the active tab last so that it overlaps its neighbours. In design mode,
 * three sample tabs built on the first paint are laid out and drawn in place of Tabs, with the
 * second one forced active. A mouse click raises ActiveTabChanged, but setting ActiveTab or
 * ActiveObjectTag in code does not.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows.Forms.VisualStyles;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Security.Permissions;

namespace ZalsaRen.Common.Controls.Navigation {
    [Designer("System.Windows.Forms.Design.ParentControlDesigner, System.Design", typeof(IDesigner))]
    internal class NavigationTabs : UserControl  {
        /// <summary>
        /// Null means no tab is drawn as active.
        /// </summary>
        private NavigationTab _activeTab;
        /// <summary>
        /// Created by the first design-mode paint; in design mode GetTabRect lays tabs out from it
        /// instead of Tabs once it exists.
        /// </summary>
        private List<NavigationTab> _designModeTabs;
        /// <summary>
        /// BindingList raises ListChanged on adds and removes, which repaints the strip.
        /// </summary>
        private BindingList<NavigationTab> _tabs = new BindingList<NavigationTab>();
        /// <summary>
        /// Extra horizontal run of each tab's slanted right edge: that side goes from rect.Right -
        /// 1 at the top to rect.Right - 1 + this value at the bottom.
        /// </summary>
        private int _rightBottom = 0;
        private int _tabSpacing = 0;
        /// <summary>
        /// A value of 0 or less makes each tab as tall as the control.
        /// </summary>
        private int _tabsHeight = -1;
        /// <summary>
        /// Size of the square bounding the arcs that round each tab's top corners.
        /// </summary>
        private int _angleSize = 10;
        /// <summary>
        /// Tab under the pointer, or null; only inactive tabs are drawn differently when hot.
        /// </summary>
        private NavigationTab _hotTab = null;

        #region Component Designer generated code
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.SuspendLayout();
            // 
            // NavigationTabs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "NavigationTabs";
            this.Size = new System.Drawing.Size(611, 119);
            this.ResumeLayout(false);

        }
        #endregion

        public NavigationTabs()
        {
            // UserPaint with AllPaintingInWmPaint and DoubleBuffer sends all drawing through
            // OnPaint without flicker; ResizeRedraw repaints fully on resize because tab height
            // can follow Height.
            SetStyle(ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ContainerControl, true);
            SetStyle(ControlStyles.Selectable, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            InitializeComponent();
            _tabs.ListChanged += new ListChangedEventHandler(_tabs_ListChanged);
        }
        private void _tabs_ListChanged(object sender, ListChangedEventArgs e) {
            Invalidate();
        }

        /// <summary>
        /// Content serialization lets the designer write the tabs into generated code; the list
        /// instance is fixed, so tabs change only by editing it.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Category("Behavior")]
        public BindingList<NavigationTab> Tabs {
            get {
                return _tabs;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public NavigationTab ActiveTab {
            get {
                return _activeTab;
            }
            set {
                // Does not raise ActiveTabChanged; only OnMouseDown does.
                _activeTab = value;
                Invalidate();
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object ActiveObjectTag {
            get {
                if(_activeTab != null) return _activeTab.Tag;
                else return null;
            }
            set {
                foreach(NavigationTab tab in _tabs) {
                    // Tags are compared with object.Equals, so separately boxed equal values
                    // match. The first match wins, and no match clears the active tab.
                    if(object.Equals(tab.Tag, value)) {
                        // A match that is already active causes no repaint.
                        if(tab != _activeTab) ActiveTab = tab;
                        return;
                    }
                }
                ActiveTab = null;
            }
        }

        [DefaultValue(0)]
        [Category("Appearance")]
        public int BottomRightOffset {
            get {
                return _rightBottom;
            }
            set {
                _rightBottom = value;
                Invalidate();
            }
        }
        [DefaultValue(0)]
        [Category("Appearance")]
        public int TabSpacing {
            get {
                return _tabSpacing;
            }
            set {
                _tabSpacing = value;
                Invalidate();
            }
        }

        [DefaultValue(-1)]
        [Category("Appearance")]
        public int TabsHeight {
            get {
                return _tabsHeight;
            }
            set {
                _tabsHeight = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Width is the measured text plus 8, plus 26 with an icon; 40-pixel text with an icon
        /// gives 40 + 8 + 26 = 74. An override changes hit-testing and painting together, because
        /// GetTabRect calls this for each tab.
        /// </summary>
        protected virtual int OnMeasureItem(NavigationTab tab) {
            int width = TextRenderer.MeasureText(tab.Text, Font).Width + 8;
            if(tab.IconIndex >= 0) width += 26;
            return width;
        }
        /// <summary>
        /// Walks the tabs in order, adding each width plus TabSpacing until it reaches the
        /// requested tab. With Padding.Left 0, spacing 2 and widths 74 and 60, the second tab
        /// starts at 0 + 74 + 2 = 76. A tab not in the list gets an empty rectangle, which contains
        /// no point and skips the gradient fill in OnDrawTab.
        /// </summary>
        private Rectangle GetTabRect(NavigationTab tab) {
            IList<NavigationTab> tabs = Tabs;
            if(DesignMode && _designModeTabs != null) {
                tabs = _designModeTabs;
            }
            int offsetX = Padding.Left;
            int height = _tabsHeight > 0 ? _tabsHeight : Height;
            foreach(NavigationTab pTab in tabs) {
                int width = OnMeasureItem(pTab);
                if(pTab == tab) return new Rectangle(offsetX, Padding.Top, width, height);
                else offsetX += width + TabSpacing;
            }

            return new Rectangle(0, 0, 0, 0);
        }

        protected override void OnMouseMove(MouseEventArgs e) {
            base.OnMouseMove(e);
            NavigationTab tab = HitTest(e.Location);
            // Repaints only when the hot tab actually changes, not on every mouse move.
            if(tab != _hotTab) {
                _hotTab = tab;
                Invalidate();
            }
        }
        protected override void OnMouseLeave(EventArgs e) {
            base.OnMouseLeave(e);
            // Clears the hover highlight when the pointer leaves the control.
            if(_hotTab != null) {
                _hotTab = null;
                Invalidate();
            }
        }

        /// <summary>
        /// Occurs when the active tab is changed.
        /// </summary>
        public event EventHandler ActiveTabChanged;
        protected override void OnMouseDown(MouseEventArgs e) {
            base.OnMouseDown(e);
            NavigationTab tab = HitTest(e.Location);
            // Clicking the active tab or empty space changes nothing and raises no event.
            if(tab != null && tab != ActiveTab) {
                ActiveTab = tab;
                if(ActiveTabChanged != null) ActiveTabChanged(this, EventArgs.Empty);
                Invalidate();
            }
        }

        /// <summary>
        /// Returns the first tab in Tabs order whose computed rectangle contains the point, or
        /// null.
        /// </summary>
        private NavigationTab HitTest(Point pt) {
            foreach(NavigationTab tab in Tabs) {
                if(GetTabRect(tab).Contains(pt)) return tab;
            }
            return null;
        }

        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);

            // A renderer border color overrides the ControlDark default; OnDrawTab repeats the
            // same choice.
            Color borderColor = SystemColors.ControlDark;
            if(SkinManager.Renderer.ControlBorderColor != Color.Empty) borderColor = SkinManager.Renderer.ControlBorderColor;
            int topOffset = Padding.Top;
            int offsetX = Padding.Left;
            int childIndex = 0;
            int height = _tabsHeight > 0 ? _tabsHeight : Height;

            Graphics g = e.Graphics;
            // The strip covers the top padding plus the tab height, not the full control height.
            Rectangle backrect = new Rectangle(0, 0, Width - 1, Padding.Top + height);
            // Throughout this class, Aero with a black BackColor selects the glass path: here the
            // strip fades from transparent to partly opaque, and the baseline is left out.
            if(ControlTools.IsAeroThemeActive && BackColor == Color.Black) {
                using(LinearGradientBrush brush = new LinearGradientBrush(backrect,
                    Color.FromArgb(0, ControlTools.ColorMixBtnFace),
                    Color.FromArgb(80, ControlTools.ColorBtnFace),
                    LinearGradientMode.Vertical)) {
                    g.FillRectangle(brush, backrect);
                }
            }
            else {
                using(LinearGradientBrush brush = new LinearGradientBrush(backrect, ControlTools.ColorMixBtnFace, ControlTools.ColorBtnFace, LinearGradientMode.Vertical)) {
                    brush.Blend = ControlTools.GetBlend(55, 20);
                    g.FillRectangle(brush, backrect);
                }
            }
           
            if(ControlTools.IsAeroThemeActive && BackColor == Color.Black) {
            }
            else {
                using(Pen pen = new Pen(borderColor)) {
                    // Baseline along the tabs' bottom edge; the active tab later paints over its
                    // own stretch of it.
                    g.DrawLine(pen, 0, topOffset + height, Width - 1, topOffset + height);
                }
            }

            IList<NavigationTab> tabs = Tabs;
            // The sample tabs are built once, but the second one is forced active on every
            // design-time paint, overwriting _activeTab.
            if(DesignMode) {
                if(_designModeTabs == null) {
                    _designModeTabs = new List<NavigationTab>();
                    NavigationTab pTab = new NavigationTab();
                    pTab.IconIndex = 69;
                    pTab.Text = "Tab #1";
                    _designModeTabs.Add(pTab);
                    pTab = new NavigationTab();
                    pTab.IconIndex = 68;
                    pTab.Text = "Tab #2";
                    _designModeTabs.Add(pTab);
                    pTab = new NavigationTab();
                    pTab.IconIndex = 67;
                    pTab.Text = "Tab #3";
                    _designModeTabs.Add(pTab);
                }
                tabs = _designModeTabs;
                _activeTab = _designModeTabs[1];
            }
            // Painting right to left lets each tab's slanted right edge fall under the tab to its
            // left; the active tab comes after the loop so it covers both neighbours.
            for(int index = tabs.Count - 1; index >= 0; index--) {
                NavigationTab tab = tabs[index];
                if(tab == _activeTab) continue;
                OnDrawTab(g, tabs[index], GetTabRect(tab));
            }
            if(_activeTab != null)
                OnDrawTab(g, _activeTab, GetTabRect(_activeTab));
        }

        /// <summary>
        /// Builds the tab outline as a path (left edge up, top-left arc, top edge, top-right arc,
        /// then a right edge slanting out by BottomRightOffset), fills it and strokes it. The
        /// active tab gets a window-to-button-face fill, bold embossed text and an erased baseline;
        /// inactive tabs get a paler fill whose alpha and hover state change on glass.
        /// </summary>
        private void OnDrawTab(Graphics g, NavigationTab ti, Rectangle rect)
        {
            Color borderColor = SystemColors.ControlDark;
            if(SkinManager.Renderer.ControlBorderColor != Color.Empty) borderColor = SkinManager.Renderer.ControlBorderColor;
            if(ti.Equals(_activeTab))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                using(GraphicsPath path = new GraphicsPath()) {
                    // Coordinates are inset one pixel from the tab rectangle, and both arcs use a
                    // square of _angleSize pixels.
                    path.AddLine(rect.Left + 1, rect.Bottom, rect.Left + 1, rect.Top + _angleSize / 2 - 1);
                    path.AddArc(rect.Left + 1, rect.Top + 1, _angleSize, _angleSize, 180, 90);
                    path.AddLine(rect.Left + _angleSize / 2 - 1, rect.Top + 1, rect.Right - _angleSize / 2 + 1, rect.Top + 1);
                    path.AddArc(rect.Right - 1 - _angleSize, rect.Top + 1, _angleSize, _angleSize, 270, 90);
                    path.AddLine(rect.Right - 1, rect.Top + _angleSize / 2 - 1, rect.Right - 1 + _rightBottom, rect.Bottom);
                    path.CloseFigure();

                    // A LinearGradientBrush cannot be built from an empty rectangle, so zero-sized
                    // tabs skip the fill.
                    if(rect.Width > 0 && rect.Height > 0) {
                        using(Brush brush = new LinearGradientBrush(rect, ControlTools.ColorWindow, ControlTools.ColorMixBtnFace, LinearGradientMode.Vertical)) {
                            g.FillPath(brush, path);
                        }
                    }
                }
                // The outline is stroked segment by segment rather than with DrawPath, so the
                // closing bottom line of the path is not drawn.
                using(Pen pen = new Pen(borderColor, 1)) {
                    g.DrawLine(pen, rect.Left + 1, rect.Bottom, rect.Left + 1, rect.Top + _angleSize / 2 - 1);
                    g.DrawArc(pen, rect.Left + 1, rect.Top + 1, _angleSize, _angleSize, 180, 90);
                    g.DrawLine(pen, rect.Left + _angleSize / 2 - 1, rect.Top + 1, rect.Right - _angleSize / 2 + 1, rect.Top + 1);
                    g.DrawArc(pen, rect.Right - 1 - _angleSize, rect.Top + 1, _angleSize, _angleSize, 270, 90);
                    g.DrawLine(pen, rect.Right - 1, rect.Top + _angleSize / 2 - 1, rect.Right - 1 + _rightBottom, rect.Bottom);
                }
                g.SmoothingMode = SmoothingMode.None;
                // Paints over the baseline under the active tab so the tab looks joined to the
                // area below.
                using(Pen pen = new Pen(ControlTools.ColorMixBtnFace)) {
                    g.DrawLine(pen, rect.Left + 2, rect.Bottom, rect.Right + _rightBottom - 1, rect.Bottom);
                }

                if(ti.IconIndex >= 0) {
                    // The 16-pixel icon is vertically centered 8 pixels in, and the text area then
                    // skips 24 pixels.
                    Point point = new Point(rect.X + 8, rect.Y + ((rect.Height / 2) - (16 / 2)));
                    Bitmap shadowedImage = SharedImageList.GetShadowedImage(ti.IconIndex);
                    if(shadowedImage != null) g.DrawImage(shadowedImage, point);
                    else SharedImageList.ImageList.Draw(g, point, ti.IconIndex);
                    rect.X += 24;
                    rect.Width -= 24;
                }
                using(Font boldFont = new Font(Font, FontStyle.Bold)) {
                    if(ControlTools.IsAeroThemeActive && BackColor == Color.Black) GlassTextRenderer.DrawText(g,
                        ti.Text,
                        Font,
                        rect,
                        8,
                        SystemColors.WindowText,
                        TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                    else {
                        // The label is drawn first in Window color one pixel down and right, then
                        // in WindowText on top, which gives an embossed edge.
                        Rectangle rect2 = rect;
                        rect2.Offset(1, 1);
                        TextRenderer.DrawText(g, ti.Text, boldFont, rect2, SystemColors.Window, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                        rect2.Offset(-1, -1);
                        TextRenderer.DrawText(g, ti.Text, boldFont, rect2, SystemColors.WindowText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                    }
                }
            }
            else {
                // Full opacity normally; on glass the fill alpha is 140, or 190 for the hot tab.
                int alpha = 255;
                if(ControlTools.IsAeroThemeActive && BackColor == Color.Black) {
                    if(ti.Equals(_hotTab)) alpha = 190;
                    else alpha = 140;
                }
                g.SmoothingMode = SmoothingMode.AntiAlias;
                using(GraphicsPath path = new GraphicsPath()) {
                    path.AddLine(rect.Left + 1, rect.Bottom, rect.Left + 1, rect.Top + _angleSize / 2 - 1);
                    path.AddArc(rect.Left + 1, rect.Top + 1, _angleSize, _angleSize, 180, 90);
                    path.AddLine(rect.Left + _angleSize / 2 - 1, rect.Top + 1, rect.Right - _angleSize / 2 + 1, rect.Top + 1);
                    path.AddArc(rect.Right - 1 - _angleSize, rect.Top + 1, _angleSize, _angleSize, 270, 90);
                    path.AddLine(rect.Right - 1, rect.Top + _angleSize / 2 - 1, rect.Right - 1 + _rightBottom, rect.Bottom);
                    path.CloseFigure();

                    // A hot inactive tab gets a flat fill; other tabs get a vertical gradient,
                    // again skipped for empty rectangles.
                    if(ti.Equals(_hotTab)) {
                        using(Brush brush = new SolidBrush(Color.FromArgb(alpha, ControlTools.ColorMixBtnFace))) {
                            g.FillPath(brush, path);
                        }
                    }
                    else if(rect.Width > 0 && rect.Height > 0) {
                        using(Brush brush = new LinearGradientBrush(rect,
                            Color.FromArgb(alpha, ControlTools.ColorWindow),
                            Color.FromArgb(alpha, ControlTools.ColorBtnFace), LinearGradientMode.Vertical)) {
                            g.FillPath(brush, path);
                        }
                    }
                }
                // Outline color is mixed from button face and border color by ShadePixels at 50,
                // with alpha 20 above the fill and capped at 255: 160 idle and 210 hot on glass,
                // 255 otherwise.
                using(Pen pen = new Pen(Color.FromArgb(Math.Min(255, alpha + 20), ControlTools.ShadePixels(ControlTools.ColorBtnFace, borderColor, 50)))) {
                    g.DrawLine(pen, rect.Left + 1, rect.Bottom, rect.Left + 1, rect.Top + _angleSize / 2 - 1);
                    g.DrawArc(pen, rect.Left + 1, rect.Top + 1, _angleSize, _angleSize, 180, 90);
                    g.DrawLine(pen, rect.Left + _angleSize / 2 - 1, rect.Top + 1, rect.Right - _angleSize / 2 + 1, rect.Top + 1);
                    g.DrawArc(pen, rect.Right - 1 - _angleSize, rect.Top + 1, _angleSize, _angleSize, 270, 90);
                    g.DrawLine(pen, rect.Right - 1, rect.Top + _angleSize / 2 - 1, rect.Right - 1 + _rightBottom, rect.Bottom);
                }
                g.SmoothingMode = SmoothingMode.None;
                if(ControlTools.IsAeroThemeActive && BackColor == Color.Black) {
                }
                else {
                    using(Pen pen = new Pen(borderColor)) {
                        // Unlike the active tab, an inactive tab keeps a border line along its
                        // bottom, from one pixel left of the tab to the end of its slanted edge.
                        g.DrawLine(pen, rect.Left - 1, rect.Bottom, rect.Right + _rightBottom, rect.Bottom);
                    }
                }

                if(ti.IconIndex >= 0) {
                    Point point = new Point(rect.X + 8, rect.Y + ((rect.Height / 2) - (16 / 2)));
                    Bitmap shadowedImage = SharedImageList.GetShadowedImage(ti.IconIndex);
                    if(shadowedImage != null) g.DrawImage(shadowedImage, point);
                    else SharedImageList.ImageList.Draw(g, point, ti.IconIndex);
                    rect.X += 24;
                    rect.Width -= 24;
                }
                // Inactive labels use the regular font; the glass path passes 0 here, where the
                // active tab passes 8.
                if(ControlTools.IsAeroThemeActive && BackColor == Color.Black) GlassTextRenderer.DrawText(g,
                    ti.Text,
                    Font,
                    rect,
                    0,
                    SystemColors.WindowText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                else TextRenderer.DrawText(g, ti.Text, Font, rect, SystemColors.WindowText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }
    }

}
