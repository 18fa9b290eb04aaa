/*
 * Builds a vertical navigation panel with three parts: a header docked at the top, a middle area,
 * and a stack of selectable page tabs painted along the bottom from the Pages list. The middle
 * area holds either the NavigationCommands strip, filled from a ToolStrip's items, or another
 * hosted control. PositionControls sizes the middle area from the control's size, the header and
 * the tab count. It is rerun on handle creation, resize, ShowPages changes, LoadControl and every
 * Pages list change. Mouse moves hit-test the tabs to set a hover index, and left clicks set
 * ActivePageIndex; both invalidate so that OnPaint redraws. GetPageRect and OnPaint compute the
 * same bottom-up tab rectangles, so hit testing matches what is drawn.
 */
using System.Drawing;
using System.Windows.Forms;
using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.Reflection;
using System.Collections.Generic;
using System.IO;
using ZalsaRen.Common.Controls.Navigation;
using System.Windows.Forms.VisualStyles;
using Ralbenex.Common.Controls.UI.Properties;
using System.Windows.Forms.Layout;

namespace ZalsaRen.Common.Controls.Navigation
{
    internal class NavigationBar : UserControl, ISkinable
    {

        #region Properties

        private string _cssClass = string.Empty;
        /// <summary>
        /// Gets or sets the CSS class name of the control.
        /// </summary>
        [DefaultValue("")]
        public string CssClass
        {
            get { return _cssClass; }
            set
            {
                if (_cssClass != value)
                {
                    _cssClass = value;
                    this.Invalidate();
                }
            }
        }

        [Category("Appearance")]
        public SystemSkinRenderer SkinRenderer
        {
            // Returns the explicitly assigned renderer when there is one. Otherwise it falls back
            // first to the renderer WinnotForm.FindControlRenderer finds for this control, then to
            // SkinManager.Renderer.
            get
            {
                if (_renderer == null)
                {
                    SystemSkinRenderer renderer = WinnotForm.FindControlRenderer(this);
                    if (renderer != null)
                        return renderer;
                    return SkinManager.Renderer;
                }
                return _renderer;
            }
            set
            {
                if (_renderer != value)
                {
                    _renderer = value;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// The designer writes the renderer only when one was assigned explicitly and it differs
        /// from the one the lookup would find anyway.
        /// </summary>
        private bool ShouldSerializeSkinRenderer()
        {
            return ((_renderer != null) && (_renderer != WinnotForm.FindControlRenderer(this)));
        }

        /// <summary>
        /// Clearing the field restores the fallback lookup in the getter.
        /// </summary>
        private void ResetSkinRenderer()
        {
            this.SkinRenderer = null;
        }

        private SystemSkinRenderer _renderer;


        private bool _showPages = true;
        /// <summary>
        /// Height in pixels of each page tab. PositionControls, GetPageRect and OnPaint all step by
        /// this value, so they must keep using the same one for clicks to land on the drawn tabs.
        /// </summary>
        private int _itemHeight = 28;

        [DefaultValue(true)]
        public bool ShowPages
        {
            get
            {
                return _showPages;
            }
            set
            {
                if (_showPages != value)
                {
                    _showPages = value;
                    // The header is hidden together with the tabs. PositionControls must run
                    // afterwards because the middle area's top edge depends on whether the header
                    // is shown.
                    header.Visible = _showPages;
                    this.PositionControls();
                    this.Invalidate();
                }
            }
        }

        public string HeaderText
        {
            get
            {
                return this.header.Text;
            }
            set
            {
                this.header.Text = value;
            }
        }

        NavigationHeader header;
        /// <summary>
        /// Non-ToolStrip control set by LoadControl; when non-null it takes the middle area instead
        /// of navigationStrip.
        /// </summary>
        Control _customControl;
        NavigationCommands navigationStrip;


        /// <summary>
        /// Both images are loaded from resources on first background paint and then reused.
        /// </summary>
        Image fondBarreGauche;
        Image logoRalbenex;
        System.ComponentModel.IContainer components;
        #endregion

        #region Construction / Initialization

        public NavigationBar()
        {
            // Transparent back colour support, painting only in WM_PAINT and double buffering let
            // the gradient background paint without flicker. ResizeRedraw repaints everything on
            // resize because the tabs hang from the bottom edge.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ContainerControl, true);
            this.SetStyle(ControlStyles.Selectable, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.InitializeComponent();
            this.DoubleBuffered = true;
            // _pages is created by its field initializer, so it already exists here; each later
            // add or remove reruns layout and repaints.
            _pages.ListChanged += new ListChangedEventHandler(OnPagesListChanged);
            // The command strip shows by default until LoadControl decides which middle element is
            // visible.
            this.navigationStrip.Visible = true;
        }

        /// <summary>
        /// Fire when the control handle has been configured.
        /// </summary>
        /// <param name="e">Empty argnuments</param>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // Layout is recomputed with the size the control has once its handle exists.
            this.PositionControls();
        }

        /// <summary>
        /// Load a navigation command strip into the navigation bar.
        /// </summary>
        /// <param name="control">The navigation strip to load into the bar.</param>
        public void LoadControl(Control control)
        {
            // A previously hosted control is detached only when a different control is loaded;
            // reloading the same one keeps it. Passing null removes the current one and, through
            // the last line, leaves the middle area empty.
            if (_customControl != null && _customControl != control)
            {
                this.Controls.Remove(_customControl);
                _customControl = null;
            }
            // A ToolStrip is not hosted itself: its items are handed to navigationStrip, which
            // becomes visible at the end of the method.
            if ((control as ToolStrip) != null)
            {
                this.navigationStrip.LoadActions((control as ToolStrip).Items);
            }
            else
            {
                _customControl = control;
                if (_customControl != null)
                {
                    // SetStyle is protected on Control, so reflection is used to give the hosted
                    // control the same transparency and double-buffering styles this control sets
                    // on itself.
                    MethodInfo setStyleMethod = typeof(Control).GetMethod("SetStyle", BindingFlags.NonPublic | BindingFlags.Instance);
                    setStyleMethod.Invoke(_customControl, new object[] { ControlStyles.SupportsTransparentBackColor, true });
                    setStyleMethod.Invoke(_customControl, new object[] { ControlStyles.ResizeRedraw, true });
                    setStyleMethod.Invoke(_customControl, new object[] { ControlStyles.OptimizedDoubleBuffer, true });
                    setStyleMethod.Invoke(_customControl, new object[] { ControlStyles.AllPaintingInWmPaint, true });
                    // Assigning Color.Transparent can throw for controls that still reject it; the
                    // exception is swallowed and the control keeps its own back colour.
                    try
                    {
                        _customControl.BackColor = Color.Transparent;
                    }
                    catch
                    {
                    }
                    // Anchor and Dock are cleared so the layout engine does not override the
                    // Bounds that PositionControls assigns.
                    _customControl.Anchor = AnchorStyles.None;
                    _customControl.Dock = DockStyle.None;
                    this.Controls.Add(_customControl);
                    _customControl.Visible = true;
                }
            }
            this.PositionControls();
            // Only one middle element is visible: the strip for a ToolStrip argument, otherwise
            // the hosted control, or nothing when null was passed.
            this.navigationStrip.Visible = (control as ToolStrip) != null;
        }

        private void PositionControls()
        {
            // The middle area is inset 4 pixels on each side; itemsHeight is zero, so it removes
            // nothing.
            int insetOffset = 4;
            int itemsHeight = 0;
            Size size = new Size(this.Width - 2 * insetOffset, this.Height - itemsHeight - 2 * insetOffset);
            Point location = new Point(insetOffset, insetOffset);

            // With tabs shown, their total height is taken off the bottom. Example: Height 408,
            // header Bottom 28 and 2 pages give 408 - 8 - 56 = 344, then 344 - 29 = 315, placed at
            // (4, 32); a 217-pixel width gives 209.
            if (_showPages)
                size = new Size(this.Width - 2 * insetOffset, this.Height - itemsHeight - 2 * insetOffset - _pages.Count * _itemHeight);

            if (_showPages)
            {
                location = new Point(insetOffset, header.Bottom + insetOffset);
                size.Height -= header.Bottom + 1;
            }

            // When a hosted control is present, only it is sized. navigationStrip keeps its old
            // bounds, but LoadControl has hidden it.
            if (_customControl == null)
            {
                this.navigationStrip.Bounds = new Rectangle(location, size);
            }
            else
            {
                _customControl.Bounds = new Rectangle(location, size);
            }
        }

        /// <summary>
        /// Fires when the size changes and re-positions child controls.
        /// </summary>
        /// <param name="e">Empty arguments</param>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            PositionControls();
        }

        #endregion

        #region Tab Stip Drawing

        /// <summary>
        /// Fires when redrawing the control.
        /// </summary>
        /// <param name="e">Encapsulate parameter for drawing sequence.</param>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);

            // Width and Height shrink by one because DrawRectangle draws one pixel past its width
            // and height, which keeps the outline inside the client area.
            Rectangle textBackRect = this.ClientRectangle;
            textBackRect.Width--;
            textBackRect.Height--;
            // Both branches fill a vertical gradient (angle 90) starting from the window colour.
            // With tabs shown it ends in a mixed button-face colour, otherwise in plain button
            // face.
            if (this.ShowPages)
            {
                using (LinearGradientBrush backBrush = new LinearGradientBrush(textBackRect, ControlTools.ColorWindow, ControlTools.ColorMixBtnFace, 90))
                {
                    e.Graphics.FillRectangle(backBrush, textBackRect);
                }
            }
            else
            {
                using (LinearGradientBrush backBrush = new LinearGradientBrush(textBackRect, ControlTools.ColorWindow, ControlTools.ColorBtnFace, 90))
                {
                    e.Graphics.FillRectangle(backBrush, textBackRect);
                }
            }

            using (Pen outlinePen = new Pen(this.GetBorderColor()))
            {
                e.Graphics.DrawRectangle(outlinePen, textBackRect);
            }

            // This image is drawn after the fill and outline, scaled to the whole client
            // rectangle, so it lies on top of both.
            if (fondBarreGauche == null) fondBarreGauche = Resources.fondBarreGauche;
            e.Graphics.DrawImage(fondBarreGauche, this.ClientRectangle);
            if (!ShowPages)
            {
                if (logoRalbenex == null) logoRalbenex = Resources.logoRalbenex;
                // Drawn only when tabs are hidden, since the tabs occupy the bottom. The image is
                // centred horizontally and aligned to the bottom edge; a 217-pixel control and a
                // 100-pixel image give x = 108 - 50 = 58.
                Rectangle destRectangle = new Rectangle((this.Width / 2) - (logoRalbenex.Width / 2), this.Height - logoRalbenex.Height, logoRalbenex.Width, logoRalbenex.Height);
                e.Graphics.DrawImage(logoRalbenex, destRectangle);
            }
        }

        private Image GetImageResource(string name)
        {
            // Returns a new Bitmap from the first manifest resource whose name ends with the given
            // name, or null when no name matches.
            string[] resources = typeof(NavigationBar).Assembly.GetManifestResourceNames();
            foreach (string res in resources)
            {
                if (res.EndsWith(name))
                {
                    Stream s = typeof(SharedImageList).Assembly.GetManifestResourceStream(res);
                    return new Bitmap(s);
                }
            }
            return null;
        }
        #endregion
        /// <summary>
        /// Release resources once the controls has exited.
        /// </summary>
        /// <param name="disposing">Indicates wether resources must be released.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.header = new NavigationHeader();
            this.navigationStrip = new NavigationCommands();
            this.SuspendLayout();
            // 
            // header
            // 
            this.header.Dock = DockStyle.Top;
            this.header.Location = new Point(0, 0);
            this.header.Name = "header";
            this.header.SearchBox = false;
            this.header.Size = new Size(217, 28);
            this.header.TabIndex = 9;
            this.header.Text = "Navigation";
            // 
            // navigationStrip
            // 
            this.navigationStrip.BackColor = Color.Transparent;
            this.navigationStrip.Dock = DockStyle.None;
            this.navigationStrip.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.navigationStrip.Location = new Point(10, 19);
            this.navigationStrip.Name = "navigationStrip";
            this.navigationStrip.Padding = new Padding(2);
            this.navigationStrip.Size = new Size(186, 326);
            this.navigationStrip.TabIndex = 2;
            this.navigationStrip.Text = "navigationStrip1";
            // 
            // NavigationControl
            // 
            this.Controls.Add(this.header);
            this.Controls.Add(this.navigationStrip);
            this.Name = "NavigationControl";
            this.Size = new Size(217, 408);
            this.ResumeLayout(false);
        }
        #endregion

        #region Pages Implementation

        // Fired when the "Pages" collection changes (either items are added or removed).
        private void OnPagesListChanged(object sender, ListChangedEventArgs e)
        {
            // Calling OnSizeChanged reruns PositionControls, so the middle area shrinks or grows
            // by one item height per page added or removed. It also raises SizeChanged to any
            // subscribers although the size is unchanged.
            this.OnSizeChanged(EventArgs.Empty);
            this.Invalidate();
        }

        // Returns bounding rectangle for tab at specified index.
        private Rectangle GetPageRect(int index)
        {
            // The client rectangle is shrunk by one pixel on every side. Example: a 217 x 408
            // client gives res = (1, 1, 215, 406) with Bottom 407. The last page then gets Y = 379
            // with height 28, the one before it 351, and so on upward.
            Rectangle res = this.ClientRectangle;
            res.Height--;
            res.Width--;
            res.Inflate(-1, -1);
            res.Width++;
            res.Height++;

            Rectangle rect = res;
            rect.X--;
            rect.Width++;
            rect.Y = rect.Bottom - _itemHeight;
            rect.Height = _itemHeight;
            // Tabs are laid out bottom-up, as in OnPaint: the last page sits at the bottom and
            // page 0 at the top of the stack. An index outside 0..Count-1 gets an empty rectangle.
            for (int i = _pages.Count - 1; i >= 0; i--)
            {
                if (i == index)
                    return rect;
                rect.Y -= _itemHeight;
                rect.Height = _itemHeight;
            }
            return new Rectangle(0, 0, 0, 0);
        }

        // Performs hit test for specified point in client coordinates.
        protected int HitTest(Point pt)
        {
            // Returns the index of the tab containing pt, or -1. It does not check ShowPages; the
            // mouse handlers test _showPages before calling it.
            for (int i = _pages.Count - 1; i >= 0; i--)
            {
                if (GetPageRect(i).Contains(pt))
                    return i;
            }
            return -1;
        }

        // Stores index of the tab being tracked under cursor.
        private int _trackedPageIndex = -1;
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected int TrackedPageIndex
        {
            get
            {
                return _trackedPageIndex;
            }
            set
            {
                // Repaints only when the hover index actually changes, so repeated moves within
                // one tab do not redraw.
                if (_trackedPageIndex != value)
                {
                    _trackedPageIndex = value;
                    this.Invalidate();
                }
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // Hover tracking is skipped entirely in low-resource mode, so in that mode there is no
            // highlight to clear.
            if (!ControlTools.LowResources)
                this.TrackedPageIndex = -1;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (_showPages)
            {
                if (!ControlTools.LowResources)
                {
                    // The hand cursor appears while a tab is under the pointer; -1 restores the
                    // default cursor.
                    int trackIndex = this.HitTest(e.Location);
                    if (trackIndex != this.TrackedPageIndex)
                        this.TrackedPageIndex = trackIndex;
                    if (trackIndex < 0)
                        this.Cursor = Cursors.Default;
                    else
                        this.Cursor = Cursors.Hand;
                }
            }
        }

        public event EventHandler ActivePageIndexChanged;

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (_showPages)
            {
                // Only the left button selects, and clicking the already active tab does nothing.
                // ActivePageIndexChanged is raised only from here, not when ActivePageIndex is set
                // in code.
                if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
                {
                    int downIndex = HitTest(e.Location);
                    if ((downIndex >= 0) && (downIndex != this.ActivePageIndex))
                    {
                        this.ActivePageIndex = downIndex;
                        if (this.ActivePageIndexChanged != null)
                        {
                            this.ActivePageIndexChanged(this, new EventArgs());
                        }
                    }
                }
            }
        }

        // Currently selected page index.

        private int _activePageIndex = 0;
        [DefaultValue(0)]
        [Browsable(false)]
        [Category("Behavior")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int ActivePageIndex
        {
            get
            {
                return _activePageIndex;
            }
            set
            {
                if (_activePageIndex != value)
                {
                    // An index at or beyond Pages.Count falls back to 0; with 3 pages, setting 5
                    // stores 0. Negative values are stored unchanged. With no pages, every
                    // positive value becomes 0.
                    if (value >= this.Pages.Count)
                        _activePageIndex = 0;
                    else
                        _activePageIndex = value;
                    this.Invalidate();
                }
            }
        }

        // Holds the list of tab strip pages.
        BindingList<TabStripPage> _pages = new BindingList<TabStripPage>();

        [Category("Behavior")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public BindingList<TabStripPage> Pages
        {
            get
            {
                return _pages;
            }
        }

        #endregion

        #region Rendering

        /// <summary>
        /// Color.Tomato marks that the fallback border colour has not been computed yet.
        /// </summary>
        private Color _borderColor = Color.Tomato;
        // Returns color to use for tab strip borders.
        private Color GetBorderColor()
        {
            // A skin renderer's border colour takes precedence whenever it is set and is read on
            // every call; only the theme-based fallback is cached.
            if (this.SkinRenderer.ControlBorderColor != Color.Empty)
                return this.SkinRenderer.ControlBorderColor;

            if (_borderColor == Color.Tomato)
            {
                if (ControlTools.IsThemeActive)
                {
                    // Special hack to make Aero borders look better.
                    if (ControlTools.IsAeroThemeActive && ControlTools.IsWindowsVista)
                        _borderColor = Color.FromArgb(130, 135, 144);
                    else
                    {
                        // Otherwise the colour comes from the visual style's text box border. It
                        // is computed once here and reused on later calls.
                        VisualStyleRenderer renderer = new VisualStyleRenderer(VisualStyleElement.TextBox.TextEdit.Normal);
                        _borderColor = renderer.GetColor(ColorProperty.BorderColor);
                    }
                }
                else
                    _borderColor = SystemColors.ControlDark;
            }
            return _borderColor;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics g = e.Graphics;
            Rectangle rc = this.ClientRectangle;
            rc.Height--;
            rc.Width--;
            // Default tab colours are the mixed button face for active and the plain one for
            // inactive. With Aero they become white and a ShadePixels blend of button face and its
            // darker mix.
            Color active = ControlTools.ColorMixBtnFace;
            Color inactive = ControlTools.ColorBtnFace;

            // Special hack for Windows Vista/Windows 7/Windows Server 2008 to make titlebars look better.
            if (ControlTools.IsAeroThemeActive)
            {
                active = Color.White;
                inactive = ControlTools.ShadePixels(ControlTools.ColorBtnFace, ControlTools.ColorDarkMixBtnFace, 66);
            }

            using (Pen outlinePen = new Pen(this.GetBorderColor()))
            {
                if (_showPages)
                {
                    // Inset by one on the left. After these adjustments rect spans X 0 to Width -
                    // 1 with Bottom at Height - 1, the same rectangle GetPageRect produces for the
                    // bottom tab.
                    rc.X++;
                    rc.Width--;
                    Rectangle rect = rc;
                    rect.X--;
                    rect.Width++;
                    rect.Y = rect.Bottom - _itemHeight;
                    rect.Height = _itemHeight;
                    // Iterates from the last page upward, drawing each tab and then moving rect up
                    // by one item height.
                    for (int i = _pages.Count - 1; i >= 0; i--)
                    {
                        TabStripPage p = _pages[i];
                        if (i == this.ActivePageIndex)
                        {
                            // The skin renderer gets a rectangle one pixel larger so its fill
                            // covers the pixels the outline later draws. When it returns false, a
                            // horizontal gradient from the ShadePixels blend to the window colour
                            // is filled instead.
                            Rectangle header = rect;
                            header.Width++;
                            header.Height++;

                            if (!this.SkinRenderer.PaintListItemBackground(g, header, true, true, true, true, true, true))
                            {
                                using (Brush bgBrush = new LinearGradientBrush(rect, ControlTools.ShadePixels(active, inactive, 50), SystemColors.Window, 0f))
                                {
                                    g.FillRectangle(bgBrush, rect);
                                }
                            }
                        }
                        else
                            if (i == this.TrackedPageIndex)
                            {
                                // The hovered tab uses the same enlarged rectangle, with a
                                // vertical active-to-highlight gradient when the skin renderer
                                // returns false.
                                Rectangle header = rect;
                                header.Width++;
                                header.Height++;
                                if (!this.SkinRenderer.PaintListItemBackground(g, header, false, true, true, true, true, true))
                                {
                                    using (Brush bgBrush = new LinearGradientBrush(rect, active, ControlTools.ColorHighlight, 90))
                                    {
                                        g.FillRectangle(bgBrush, rect);
                                    }
                                }
                            }
                            else
                            {
                                // Other tabs are painted as normal list-view header items, falling
                                // back to a vertical active-to-inactive gradient.
                                Rectangle header = rect;
                                header.Width++;
                                header.Height++;
                                if (!this.SkinRenderer.PaintListViewHeaderItem(g, header, VisualStyleElement.Header.Item.Normal))
                                {
                                    using (Brush bgBrush = new LinearGradientBrush(rect, active, inactive, 90))
                                    {
                                        g.FillRectangle(bgBrush, rect);
                                    }
                                }
                            }

                        // Draw image and text.
                        Rectangle textRect = rect;
                        // A page with an image index shifts its text 18 pixels right. The image is
                        // drawn 8 pixels in from the tab's left, with its top 8 pixels above the
                        // tab's vertical middle. The shadowed version from SharedImageList is
                        // preferred, with the plain image list entry as fallback.
                        if (p.ImageIndex >= 0)
                        {
                            textRect.X += 18;
                            textRect.Width -= 18;
                            Point pt = new Point(rect.X + 8, rect.Y + (rect.Height / 2) - 8);
                            // Draw the shadowed image when available.
                            Bitmap img = SharedImageList.GetShadowedImage(p.ImageIndex);
                            if (img != null)
                                g.DrawImage(img, pt);
                            else
                                SharedImageList.ImageList.Draw(g, pt, p.ImageIndex);
                        }

                        Font textFont = this.Font;
                        Font boldFont = null;
                        // The active tab's title is bold; the temporary bold font is disposed at
                        // the end of the iteration.
                        if (i == this.ActivePageIndex)
                        {
                            boldFont = new Font(this.Font, FontStyle.Bold);
                            textFont = boldFont;
                        }
                        // A further 10-pixel indent is applied for drawing the text only and
                        // undone afterwards.
                        textRect.X += 10;
                        TextRenderer.DrawText(g, p.Text, textFont, textRect, SystemColors.WindowText, TextFormatFlags.VerticalCenter);
                        textRect.X -= 10;

                        g.DrawRectangle(outlinePen, rect);
                        // rect moves up one item height for the next, lower-indexed page.
                        rect.Y -= _itemHeight;
                        rect.Height = _itemHeight;

                        if (boldFont != null)
                            boldFont.Dispose();
                    }

                    // After the loop rect lies one item above the topmost tab, so its Bottom
                    // equals that tab's top. A 3-pixel band just above the stack is filled and
                    // outlined. With Height 408 and 2 pages, the tabs start at 379 and 351 and the
                    // band covers Y 348 to 350.
                    if (this.Pages.Count > 0)
                    {
                        rect.Y = rect.Bottom - 3;
                        rect.Height = 3;
                        using (SolidBrush bgBrush = new SolidBrush(ControlTools.ColorBtnFace))
                        {
                            g.FillRectangle(bgBrush, rect);
                        }
                        g.DrawRectangle(outlinePen, rect);
                    }
                }
            }
        }

        #endregion

    }
}
