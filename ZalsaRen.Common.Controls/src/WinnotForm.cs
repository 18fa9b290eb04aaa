/*
 * Base window that applies a skin renderer's colours and fonts and extends the Aero glass frame
 * into the client area. The renderer is either set on the form or found through parents and
 * owners, and forms fall back to SkinManager.Renderer. The Dwm* helpers store the glass margins in
 * _aeroGlassMargins, and OnPaintBackground then paints that frame band black, which is where DWM
 * shows the extended frame. GlassToolStripRenderer draws tool strips marked with a black BackColor
 * as translucent bars over the glass. The form subscribes to SkinManager.RendererChanged while it
 * has a handle, and reapplies colours and font on each change.
 */
#region using
using System;
using System.Linq; 
using System.ComponentModel; 
using System.Windows.Forms;
using System.Drawing.Design;
using System.Runtime.InteropServices;
using System.Drawing.Drawing2D;
using System.Diagnostics;
using System.Drawing.Printing;
using ZalsaRen.Common.Controls.Win32api;
using System.Drawing;

#endregion
namespace ZalsaRen.Common.Controls {
    /// <summary>
    /// Formulaire de base gérant le skin, le verre Aero et la police système
    /// </summary>
    [ProvideProperty("UpdateDataBindings", typeof(Control))]
    public class WinnotForm : Form, ISkinable {
        #region champs d'instance des Propriétés
        /// <summary>
        /// Explicitly assigned renderer; null means the SkinRenderer getter looks one up through
        /// parents and owners.
        /// </summary>
        SystemSkinRenderer _renderer;
        /// <summary>
        /// Glass band widths (left, right, top, bottom) last stored by a Dwm* helper; null until
        /// one succeeds with usable values, and read by OnPaintBackground to paint the frame band
        /// black.
        /// </summary>
        Margins _aeroGlassMargins;
        /// <summary>
        /// Only stored here; a change triggers a repaint but nothing in this class reads the value.
        /// </summary>
        string _cssClass = String.Empty;
        /// <summary>
        /// Set when the handle is created from the renderer's checks; the negated flags tell
        /// ManageBackColor which colours it may take over.
        /// </summary>
        bool _backColorDirty = false;
        bool _foreColorDirty = false;
        /// <summary>
        /// Alpha of the white fill on glass tool strips; the border uses twice this and the inner
        /// dark line two thirds of it.
        /// </summary>
        const int DwmInactive = 54 ;
        const int DwmActive = 64 ;
        /// <summary>
        /// SystemParametersInfo action that reads the snap-to-default-button mouse setting.
        /// </summary>
        const int SPI_GETSNAPTODEFBUTTON = 0x005F;
        /// <summary>
        /// Index into the shared image list used as the window icon; -1 means the ordinary Icon
        /// property is in use.
        /// </summary>
        int _iconIndex = -1;
        /// <summary>
        /// Callback pending for the close of an owned form, and whether it is running right now;
        /// see ListenActiveModalOwnerForm.
        /// </summary>
        EventHandler _closeevent = null;
        bool _inEvent = false;
        #endregion

        /// <summary>
        /// Runs the designer setup first, so the values below override the FixedDialog defaults it
        /// sets.
        /// </summary>
        public WinnotForm() {
            InitializeComponent();

            // Matches the redeclared StartPosition default, so the designer does not serialize
            // CenterScreen.
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            
            
            // Forces a full repaint on resize, because the black glass band in OnPaintBackground
            // is computed from the whole client size.
            SetStyle(ControlStyles.ResizeRedraw, true);
            WmControlColorReflector.Create(this);
        }

        #region Properties


        [DefaultValue("")]
        public string CssClass {
            get {
                return _cssClass;
            }
            set {
                if (_cssClass != value) {
                    _cssClass = value;
                    Invalidate();
                }
            }
        }
        /// <summary>
        /// Renderer used to paint this form; an assigned value wins, and otherwise the lookup walks
        /// up the parent and owner chain, with the global renderer as last resort. Assigning a
        /// different value repaints at once.
        /// </summary>
        [Category("Appearance")]
        public SystemSkinRenderer SkinRenderer {
            get {
                if(_renderer == null) {
                    SystemSkinRenderer r = FindControlRenderer(this);
                    if(r != null) return r;
                    return SkinManager.Renderer;
                }

                return _renderer;
            }
            set {
                if(_renderer != value) {
                    _renderer = value;
                    Refresh();
                }
            }
        }

        /// <summary>
        /// Walks from the control's parent, or from a parent-less form's owner, up the chain to the
        /// first ISkinable whose renderer is set and differs from the global one. Forms are left
        /// through Owner rather than Parent. The global renderer is returned for a null control or
        /// when no ancestor has its own renderer.
        /// </summary>
        public static SystemSkinRenderer FindControlRenderer(Control c) {
            if(c != null) {
                Control p = c.Parent;
                if(p == null && c is Form) p = (c as Form).Owner;
                while(p != null) {
                    if(p is ISkinable) {
                        ISkinable skinCtrl = (p as ISkinable);
                        // Renderers equal to the global one are skipped, so only a distinct
                        // override stops the walk.
                        if(skinCtrl.SkinRenderer != null && skinCtrl.SkinRenderer != SkinManager.Renderer)
                            return skinCtrl.SkinRenderer;
                    }
                    if(p is Form) p = (p as Form).Owner;
                    else p = p.Parent;
                }
            }

            return SkinManager.Renderer;
        }
        #endregion
        /// <summary>
        /// Only direct children pass through here. When the renderer paints the form background,
        /// standard children are made transparent so the painted background shows through. The
        /// else-if chain means the first matching type wins. Panels (but not PanelEx) and
        /// UserControls are changed only while they still have the default Control colour, and the
        /// other listed types are changed whatever their colour.
        /// </summary>
        protected override void OnControlAdded(ControlEventArgs e) {
            base.OnControlAdded(e);

            if(SkinRenderer.SupportsFormBackgroundPainting()) {
                if(!(e.Control is PanelEx) && e.Control is Panel && (e.Control as Panel).BackColor == SystemColors.Control)
                    (e.Control as Panel).BackColor = Color.Transparent;
                else
                    if(e.Control is UserControl && (e.Control as UserControl).BackColor == SystemColors.Control)
                        (e.Control as UserControl).BackColor = Color.Transparent;
                    else
                        if(e.Control is CheckBox)
                            (e.Control as CheckBox).BackColor = Color.Transparent;
                        else
                            if(e.Control is RadioButton)
                                (e.Control as RadioButton).BackColor = Color.Transparent;
                            else
                                if(e.Control is Label)
                                    (e.Control as Label).BackColor = Color.Transparent;
                                else
                                    if(e.Control is Button)
                                        (e.Control as Button).BackColor = Color.Transparent;
                                    else
                                        if(e.Control is GroupBox)
                                            (e.Control as GroupBox).BackColor = Color.Transparent;
                                        else
                                            if(e.Control is MultiPagePanel)
                                                (e.Control as MultiPagePanel).BackColor = Color.Transparent;
                                            else
                                                if(e.Control is SplitContainer)
                                                    (e.Control as SplitContainer).BackColor = Color.Transparent;
                                                else
                                                    if(e.Control is PictureBox)
                                                        (e.Control as PictureBox).BackColor = Color.Transparent;
            }
        }
        /// <summary>
        /// The renderer is set up only once the handle exists. The dirty flags are read before
        /// ManageBackColor runs, so colours set explicitly in the designer are recorded and left
        /// alone.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e) {
            base.OnHandleCreated(e);

            // Balanced by the removal in OnHandleDestroyed, so a recreated handle does not add a
            // second subscription.
            SkinManager.RendererChanged +=new EventHandler(SkinManager_RendererChanged);
            _backColorDirty = SystemSkinRenderer.IsBackColorDirty(this);
            _foreColorDirty = SystemSkinRenderer.IsForeColorDirty(this);
            SkinRenderer.ManageBackColor(this, !_backColorDirty, !_foreColorDirty);
            SkinRenderer.InitializeForm(this);
        }


        /// <summary>
        /// Reapplies colours under the new renderer with the same dirty flags. A renderer font that
        /// differs from the current one is copied. Otherwise, including when the renderer has no
        /// font or the same font, the system message font is used: Segoe UI at 9 points with
        /// automatic scaling off, any other face at 8 points.
        /// </summary>
        private void SkinManager_RendererChanged(object sender, EventArgs e) {
            SkinRenderer.ManageBackColor(this, !_backColorDirty, !_foreColorDirty);
            if(SkinRenderer.Font != null && !Font.Equals(SkinRenderer.Font))
                Font = new Font(SkinRenderer.Font, SkinRenderer.Font.Style);
            else {
                // The message font is disposed after use; only its name is kept.
                using(Font msgfont = ControlTools.MessageFont) {
                    if(msgfont.Name == "Segoe UI") {
                        AutoScaleMode = AutoScaleMode.None;
                        Font = new Font(msgfont.Name, 9, FontStyle.Regular);
                    }
                    else {
                        Font = new Font(msgfont.Name, 8, FontStyle.Regular);
                    }
                }
            }
        }

        protected override void OnHandleDestroyed(EventArgs e) {
            // Removing a new delegate works, because delegates compare equal when they have the
            // same target and method.
            SkinManager.RendererChanged -= new EventHandler(SkinManager_RendererChanged);
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Owned modal forms are kept out of the taskbar before the handle exists, because changing
        /// ShowInTaskbar afterwards makes WinForms recreate the handle.
        /// </summary>
        protected override void CreateHandle() {
            if(Modal && Owner != null)
                ShowInTaskbar = false;
            base.CreateHandle();
        }
        /// <summary>
        /// Outside the designer, a renderer font wins. Without one, the message font rule from
        /// SkinManager_RendererChanged applies, but only when the Aero theme is active. Child
        /// controls are then adjusted, and sizable top-level forms with a maximize box are grown to
        /// 90% of the screen.
        /// </summary>
        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);

            if(!DesignMode) {
                if(SkinRenderer.Font != null)
                    Font = new Font(SkinRenderer.Font, SkinRenderer.Font.Style);
                else
                    if(ControlTools.IsAeroThemeActive) {                        
                        using(Font msgFont = ControlTools.MessageFont) {
                            if(msgFont.Name == "Segoe UI") {
                                AutoScaleMode = AutoScaleMode.None;
                                Font = new Font(msgFont.Name, 9, FontStyle.Regular);
                            }
                            else {
                                Font = new Font(msgFont.Name, 8, FontStyle.Regular);
                            }
                        }
                    }
            }
            InitializeVistaControls(Controls);
            if(TopLevel && MaximizeBox && FormBorderStyle == FormBorderStyle.Sizable)
                MaximizeWindow(90, true);
        }
        /// <summary>
        /// Reads the snap-to-default-button setting. When it is on and the accept button is a
        /// ToolStripButton, the button is detached while the base visibility handling runs and is
        /// reassigned afterwards.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e) {
            IButtonControl accept = null;
            bool toolbarNavigation = false;
            NativeMethods.SystemParametersInfo(SPI_GETSNAPTODEFBUTTON, 0, ref toolbarNavigation, 0);
            if(toolbarNavigation && AcceptButton is ToolStripButton) {
                // Workaround ToolBarButton + Visible intéraction 
                accept = AcceptButton;
                AcceptButton = null;
            }
            base.OnVisibleChanged(e);

            if(toolbarNavigation && accept is ToolStripButton)
                AcceptButton = accept;
        }

        /// <summary>
        /// Under Aero only, and recursively. Check boxes and radio buttons get Standard flat style
        /// when the global renderer paints form backgrounds, because WinForms then draws them
        /// itself over the transparent back colour, and System style otherwise. ComboBoxEx becomes
        /// owner-drawn when custom borders are supported. Only controls of none of these types are
        /// searched for children. Note that the global SkinManager.Renderer is tested here, not
        /// this form's SkinRenderer.
        /// </summary>
        private void InitializeVistaControls(Control.ControlCollection controls) {
            if(!DesignMode && ControlTools.IsAeroThemeActive) {
                foreach(Control c in controls) {
                    if(c is CheckBox) {
                        if(SkinManager.Renderer.SupportsFormBackgroundPainting())
                            (c as CheckBox).FlatStyle = FlatStyle.Standard;
                        else
                            (c as CheckBox).FlatStyle = FlatStyle.System;
                    } else

                        if(c is RadioButton) {
                            if(SkinManager.Renderer.SupportsFormBackgroundPainting())
                                (c as RadioButton).FlatStyle = FlatStyle.Standard;
                            else
                                (c as RadioButton).FlatStyle = FlatStyle.System;
                        } else

                            if(c is ComboBoxEx) {
                                if(SkinManager.Renderer.SupportsCustomBorders())
                                    (c as ComboBoxEx).DrawMode = DrawMode.OwnerDrawVariable;
                            } else

                                if(c.Controls != null && c.Controls.Count > 0)
                                    InitializeVistaControls(c.Controls);
                }
            }
        }

        #region ShadowedImages/ToolStripItem
        /// <summary>
        /// Redeclared only to give the designer a CenterScreen default, matching the constructor.
        /// </summary>
        [Browsable(true)]
        [Category("Layout")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Localizable(true)]
        [DefaultValue(typeof(FormStartPosition), "CenterScreen")]
        new public FormStartPosition StartPosition {
            get {
                return base.StartPosition;
            }
            set {
                base.StartPosition = value;
            }
        }

#region Icon
        /// <summary>
        /// Selects the window icon by index in the shared image list: a value of 0 or more builds
        /// base.Icon from that image's bitmap through GetHicon. A negative value is stored but
        /// leaves base.Icon unchanged.
        /// </summary>
        [Browsable(true)]
        [Category("Window Style")]
        [Editor("System.Windows.Forms.Design.ImageIndexEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(UITypeEditor))]
        [TypeConverter(typeof(ImageIndexConverter))]
        [Localizable(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [DefaultValue(-1)]
        public int IconIndex {
            get {
                return _iconIndex;
            }
            set {
                if(_iconIndex != value) {
                    _iconIndex = value;
                    if(_iconIndex >= 0)
                        base.Icon = Icon.FromHandle(((Bitmap)ImageList.Images[_iconIndex]).GetHicon());
                }
            }

        }
        /// <summary>
        /// Always the shared list; assignments are ignored.
        /// </summary>
        [Browsable(false)]
        [Category("Window Style")]
        public ImageList ImageList {
            get {
                return SharedImageList.ImageList;
            }
            set {
            }
        }
        /// <summary>
        /// While an index is in use the getter returns null; assigning an icon resets the index to
        /// -1 so the icon takes over.
        /// </summary>
        new public Icon Icon {
            get {
                if(_iconIndex >= 0) return null;
                return base.Icon;
            }
            set {
                _iconIndex = -1;
                base.Icon = value;
            }
        }
        
        /// <summary>
        /// Keeps the designer from serializing Icon while IconIndex supplies it.
        /// </summary>
        bool ShouldSerializeIcon() {
            return _iconIndex < 0;
        }
#endregion
        #endregion

        public void MaximizeWindow(int percentofscreen) {
            MaximizeWindow(percentofscreen, false);
        }
        /// <summary>
        /// Without keepProportions, both sides become the given percentage of the maximized window
        /// size on the primary monitor. With it, the current size is scaled by the larger ratio and
        /// then clamped to both limits. Example: 400x300 at 90% of 1600x900 gives limits 1440x810
        /// and ratios 3.6 and 2.7; the size becomes 1440x1080, then height is clamped to 810 and
        /// width scaled to 1080. The result is used only if it is not smaller than the current size
        /// on either side; otherwise the size stays unchanged.
        /// </summary>
        public void MaximizeWindow(int percentofscreen, bool keepProportions) {
            Size newsize = SystemInformation.PrimaryMonitorMaximizedWindowSize;
            if(keepProportions) {
                double w = (double)Width;//base unit
                double h = (double)Height;//base unit       
                // The product is integer arithmetic before conversion, so fractional pixels are
                // dropped.
                double newW = percentofscreen * newsize.Width / 100;//max allowed
                double newH = percentofscreen * newsize.Height / 100;//max allowed
                double rw = newW / w;
                double rh = newH / h;
                h *= Math.Max(rw, rh);
                w *= Math.Max(rw, rh);
                if(w > newW) {
                    h = h * newW / w;
                    w = newW;
                }
                if(h > newH) {
                    w = w * newH / h;
                    h = newH;
                }
                if(h >= Size.Height &&
                    w >= Size.Width) {
                    newsize.Height = (int)h;
                    newsize.Width = (int)w;
                }
                else
                    newsize = Size;
            }
            else {
                newsize.Height = (percentofscreen * newsize.Height) / 100;
                newsize.Width = (percentofscreen * newsize.Width) / 100;
            }
            Size = newsize;

            // Runs in every case, so the window is re-centred even when its size did not change.
            this.CenterToScreen();
        }

        /// <summary>
        /// Extends glass under a docked tool strip, adding on top of margins already stored. A
        /// top-docked strip contributes its Bottom, so any area docked above it is covered too, and
        /// a bottom-docked strip contributes its Height. The black BackColor is what
        /// GlassToolStripRenderer checks for, and sending the strip to the back makes it dock
        /// outermost. Returns false, changing nothing, when the renderer lacks DWM tool strip
        /// support, in the designer, without composition, or for child forms.
        /// </summary>
        protected bool DwmExtendFrameIntoToolstrip(ToolStrip ctl) {
            if(!SkinRenderer.SupportsDwmToolStrips()) return false;

            if(!DesignMode && ctl != null && ControlTools.IsCompositionEnabled && TopLevel) {
                ctl.SendToBack();
                ctl.BackColor = Color.Black;
                ctl.Renderer = new GlassToolStripRenderer();

                MARGINS margins;
                margins.Top = 0;
                margins.Left = 0;
                margins.Right = 0;
                margins.Bottom = 0;
                if(ctl.Dock == DockStyle.Top)
                    margins.Top = ctl.Bottom;
                if(ctl.Dock == DockStyle.Bottom)
                    margins.Bottom = ctl.Height;

                if(_aeroGlassMargins != null) {
                    margins.Top += _aeroGlassMargins.Top;
                    margins.Bottom += _aeroGlassMargins.Bottom;
                    margins.Left += _aeroGlassMargins.Left;
                    margins.Right += _aeroGlassMargins.Right;
                }
                // New margins are stored unless all four are negative.
                if(!(margins.Left < 0 && margins.Right < 0 && margins.Top < 0 && margins.Bottom < 0)) {
                    _aeroGlassMargins = new Margins(margins.Left, margins.Right, margins.Top, margins.Bottom);
                }
                NativeMethods.DwmExtendFrameIntoClientArea(Handle, ref margins);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same as the tool strip version for any docked control, including left and right docking,
        /// but the control's renderer is left unchanged. Fill docking passes the test yet adds no
        /// width, so only the stored margins are reapplied.
        /// </summary>
        protected bool DwmExtendFrameIntoControl(Control ctl) {
            if(!SkinRenderer.SupportsDwmToolStrips()) return false;
            Debug.Assert(ctl.Dock != DockStyle.None, "Le contrôle n'est pas docké");
            Debug.Assert(ctl.Dock != DockStyle.Fill, "Le contrôle ne doit pas etre docké en mode Fill");

            if(!DesignMode && ctl != null && ctl.Dock != DockStyle.None && ControlTools.IsCompositionEnabled && TopLevel) {
                ctl.SendToBack();
                ctl.BackColor = Color.Black;

                MARGINS margins;
                margins.Top = 0;
                margins.Left = 0;
                margins.Right = 0;
                margins.Bottom = 0;
                if(ctl.Dock == DockStyle.Top)
                    margins.Top = ctl.Bottom;
                if(ctl.Dock == DockStyle.Bottom)
                    margins.Bottom = ctl.Height;
                if(ctl.Dock == DockStyle.Left)
                    margins.Left = ctl.Right;
                if(ctl.Dock == DockStyle.Right)
                    margins.Right = ctl.Width;

                if(_aeroGlassMargins != null) {
                    margins.Top += _aeroGlassMargins.Top;
                    margins.Bottom += _aeroGlassMargins.Bottom;
                    margins.Left += _aeroGlassMargins.Left;
                    margins.Right += _aeroGlassMargins.Right;
                }
                if(!(margins.Left < 0 && margins.Right < 0 && margins.Top < 0 && margins.Bottom < 0)) {
                    _aeroGlassMargins = new Margins(margins.Left, margins.Right, margins.Top, margins.Bottom);
                }
                NativeMethods.DwmExtendFrameIntoClientArea(Handle, ref margins);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Passes -1 for all four sides. DWM treats negative margins as glass over the whole
        /// window, and the form's own back colour is set to black to match.
        /// </summary>
        protected bool DwmExtendFrameIntoClientArea() {
            return DwmExtendFrameIntoClientArea(false);
        }
        protected bool DwmExtendFrameIntoClientArea(bool force) {
            if(DwmExtendFrameIntoClientArea(-1, -1, -1, -1, force)) {
                BackColor = Color.Black;
                return true;
            }
            return false;
        }

        protected void DwmSetGlassControl(Control c) {
            if(!SkinRenderer.SupportsDwmToolStrips()) return;

            if(c != null && !DesignMode && ControlTools.IsCompositionEnabled && TopLevel)
                c.BackColor = Color.Black;
        }
        protected bool DwmExtendFrameIntoClientArea(int left, int top, int right, int bottom) {
            return DwmExtendFrameIntoClientArea(left, top, right, bottom, false);            
        }

        /// <summary>
        /// force skips only the renderer support check; the designer, composition and top-level
        /// conditions still apply. Margins with any negative side are sent to DWM but not stored,
        /// so the previously stored band stays in effect for painting.
        /// </summary>
        protected bool DwmExtendFrameIntoClientArea(int left, int top, int right, int bottom, bool force) {
            if(!force) {
                if(!SkinRenderer.SupportsDwmToolStrips()) return false;
            }

            if(!DesignMode && ControlTools.IsCompositionEnabled && TopLevel) {
                MARGINS margins = new MARGINS();
                margins.Top = top;
                margins.Left = left;
                margins.Right = right;
                margins.Bottom = bottom;

                if(left >= 0 && right >= 0 && top >= 0 && bottom >= 0) {
                    _aeroGlassMargins = new Margins(left,right,top,bottom);
                }
                NativeMethods.DwmExtendFrameIntoClientArea(Handle, ref margins);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Asks the theme to skip drawing the caption text and icon in the non-client area; the
        /// mask selects which flags the call changes.
        /// </summary>
        protected void DwmHideCaption() {
            if(!DesignMode && ControlTools.IsCompositionEnabled && TopLevel) {
                WTA_OPTIONS wtaopt = new WTA_OPTIONS();
                wtaopt.Flags = Win32const.WTNCA_NODRAWCAPTION | Win32const.WTNCA_NODRAWICON;
                wtaopt.Mask = Win32const.WTNCA_NODRAWCAPTION | Win32const.WTNCA_NODRAWICON;
                NativeMethods.SetWindowThemeAttribute(this.Handle, Win32const.WTA_NONCLIENT, ref wtaopt, (uint)(Marshal.SizeOf(typeof(WTA_OPTIONS))));
            }
        }


        #region Forbidden properties
        /// <summary>
        /// Hidden from the property grid and never serialized.
        /// </summary>
        [Browsable(false)]
        public override Image BackgroundImage {
            get {
                return base.BackgroundImage;
            }
            set {
                base.BackgroundImage = value;
            }
        }
        bool ShouldSerializeBackgroundImage() {
            return false;
        }
        /// <summary>
        /// Always reports Stretch; assigned values are ignored.
        /// </summary>
        [Browsable(false)]
        [DefaultValue(typeof(ImageLayout), "Stretch")]
        public override ImageLayout BackgroundImageLayout {
            get {
                return ImageLayout.Stretch;
            }
            set {
            }
        }
        #endregion
        /// <summary>
        /// Tool strip renderer for strips placed over the glass frame. Label backgrounds are
        /// skipped, and borders are drawn only for drop-down menus and overflow panels, so the
        /// glass shows through.
        /// </summary>
        public class GlassToolStripRenderer : ToolStripSystemRenderer {
            public GlassToolStripRenderer() : base() {

            }

            protected override void OnRenderToolStripStatusLabelBackground(ToolStripItemRenderEventArgs e) {
                // Cancelled
            }

            protected override void OnRenderLabelBackground(ToolStripItemRenderEventArgs e) {
                //Cancelled
            }

            protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e) {
                if(e.ToolStrip is ToolStripDropDownMenu || e.ToolStrip is ToolStripOverflow)
                    base.OnRenderToolStripBorder(e);
            }
            protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e) {
                base.OnRenderToolStripBackground(e); //hérité color % click

                if(ControlTools.IsCompositionEnabled && e.ToolStrip != null && !(e.ToolStrip is MenuStrip) && !(e.ToolStrip is StatusStrip)
                    && e.ToolStrip.BackColor == Color.Black) {
                    Rectangle rc = e.ToolStrip.Bounds;
                    rc.Offset(-rc.Left, -rc.Top);
                    rc.Width--;
                    rc.Height--;
                    rc.Height--;
                    int alphalevel = DwmInactive;
                    if(e.ToolStrip.Parent is Form) {
                        if((e.ToolStrip.Parent as Form).WindowState == FormWindowState.Maximized) {
                            alphalevel = DwmActive;//si maximized                            
                        }
                    }
                    using(GraphicsPath gp = ControlTools.CreateRoundRectangle(rc, 2)) {
                        using(SolidBrush sb = new SolidBrush(Color.FromArgb(alphalevel, Color.White))) {
                            e.Graphics.FillPath(sb, gp);
                        }
                        using(Pen lhpen = new Pen(Color.FromArgb(alphalevel * 2, Color.White))) {
                            e.Graphics.DrawPath(lhpen, gp);
                        }
                    }
                    rc.Inflate(-1, -1);
                    using(GraphicsPath gp = ControlTools.CreateRoundRectangle(rc, 2)) {                        
                        using(Pen dkpen = new Pen(Color.FromArgb(alphalevel * 2 / 3, Color.Black))) {
                            e.Graphics.DrawPath(dkpen, gp);
                        }
                    }
                    // Textboxex in Aero color
                    foreach(ToolStripItem it in e.ToolStrip.Items) {
                        // Visible ToolStripTextBoxEx items get a half-transparent white rounded
                        // outline. Padding of 2 shrinks the rectangle by 1 on each side, and the
                        // margins extend it upward and downward.
                        if(it.Visible && it is ToolStripTextBoxEx) {
                            ToolStripTextBoxEx txtc = it as ToolStripTextBoxEx;
                            Rectangle rcitem = it.Bounds;

                            rcitem.Inflate(-txtc.Padding.Left + 1, -txtc.Padding.Top + 1);
                            rcitem.Y -= txtc.Margin.Top;
                            rcitem.Height += txtc.Margin.Bottom;
                            rcitem.Height--;
                            rcitem.Width--;
                            using(GraphicsPath gp = ControlTools.CreateRoundRectangle(rcitem, 1)) {
                                using(Pen dkpen = new Pen(Color.FromArgb(128, Color.White))) {
                                    e.Graphics.DrawPath(dkpen, gp);
                                }
                            }
                        } 
                    }
                }
            }
            /// <summary>
            /// Under Aero, draws a dark line and a light line next to each other, 4 and 3 pixels
            /// from the right edge, running from 6 below the top to 7 above the bottom. Otherwise
            /// no separator is drawn.
            /// </summary>
            protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs e) {
                if(ControlTools.IsAeroThemeActive && e.Item is ToolStripSeparator && e.ToolStrip != null) {
                    Rectangle rc = new Rectangle(Point.Empty, e.Item.Size);
                    using(Pen p = new Pen(Color.FromArgb(128, SystemColors.ControlDarkDark)))
                        e.Graphics.DrawLine(p, rc.Right - 4, rc.Top + 6, rc.Right - 4, rc.Bottom - 7);
                    using(Pen p = new Pen(Color.FromArgb(128, SystemColors.Window)))
                        e.Graphics.DrawLine(p, rc.Right - 3, rc.Top + 6, rc.Right - 3, rc.Bottom - 7);
                }
            }
            /// <summary>
            /// With resources to spare, enabled icon items that have an image index are drawn with
            /// the shadowed copy from the shared image list at the image position. Every other
            /// case, including a missing shadowed copy, uses the base drawing.
            /// </summary>
            protected override void OnRenderItemImage(ToolStripItemImageRenderEventArgs e) {
                if(ControlTools.LowResources) {
                    base.OnRenderItemImage(e);
                    return;
                }
                if(e.Item.Enabled && e.Item.ImageIndex >= 0 && (e.Item is ToolStripIconMenuItem || e.Item is ToolStripIconButton)) {
                    Bitmap b = SharedImageList.GetShadowedImage(e.Item.ImageIndex);
                    if(b != null) e.Graphics.DrawImage(b, e.ImageRectangle.X, e.ImageRectangle.Y);    
                    else
                        base.OnRenderItemImage(e);
                } else {
                    base.OnRenderItemImage(e);
                }
            }

            /// <summary>
            /// Under Aero, buttons, drop-down buttons, labels and menu strip items outside the
            /// overflow go through GlassTextRenderer, and everything else uses base drawing.
            /// Enabled items on a maximized parent form use 0 with the window colour. Otherwise
            /// selected items use 4, other enabled menu items 10, other enabled items 6, and
            /// disabled items 0 with GrayText.
            /// </summary>
            protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e) {
                if(ControlTools.IsAeroThemeActive && (e.Item is ToolStripButton
                   || e.Item is ToolStripDropDownButton
                   || e.Item is ToolStripLabel
                   || (e.Item is ToolStripMenuItem && e.ToolStrip is MenuStrip)) && !(e.ToolStrip is ToolStripOverflow)) {
                    if(ControlTools.IsAeroThemeActive) e.TextColor = Color.FromArgb(255, 0, 0, 0);
                    ToolStripItem item = e.Item;
                    Graphics g = e.Graphics;
                    Font textFont = e.TextFont;
                    string text = e.Text;
                    Rectangle textRect = e.TextRectangle;
                    if(item.Enabled && e.ToolStrip.Parent is Form) {
                        if((e.ToolStrip.Parent as Form).WindowState == FormWindowState.Maximized) {
                            GlassTextRenderer.DrawText(g, text, textFont, textRect, 0, SystemColors.Window);
                            return;
                        }
                    }
                    if(item.Selected && item.Enabled)
                        GlassTextRenderer.DrawText(g, text, textFont, textRect, 4);
                    else if(item.Enabled) {
                        if(item is ToolStripMenuItem)
                            GlassTextRenderer.DrawText(g, text, textFont, textRect, 10);
                        else
                            GlassTextRenderer.DrawText(g, text, textFont, textRect, 6);
                    } else {
                        GlassTextRenderer.DrawText(g, text, textFont, textRect, 0, SystemColors.GrayText);
                    }
                } else {
                    base.OnRenderItemText(e);
                }
            }
        }
        /// <summary>
        /// When the back colour is the system or skin control colour, the renderer may paint the
        /// background; if it reports Handled, only the glass band is added on top. Otherwise the
        /// base paint runs, followed by the band when margins are stored. The band is the client
        /// area outside the inner rectangle. Example: a 455x320 client with top margin 30 excludes
        /// (0,30,455,290), so only the top 30 rows are filled black.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e) {
            PaintRectArgs args = new PaintRectArgs(e.Graphics, ClientRectangle);
            if(BackColor.Equals(SystemColors.Control) ||
                BackColor.Equals(SkinRenderer.ControlColor)) {
                SkinRenderer.PaintFormBackground(this, args);
                if(args.Handled) {
                    if(_aeroGlassMargins != null) {
                        int top = ClientRectangle.Top + _aeroGlassMargins.Top;
                        int left = ClientRectangle.Left + _aeroGlassMargins.Left;
                        int right = ClientRectangle.Right - _aeroGlassMargins.Right;
                        int bottom = ClientRectangle.Bottom - _aeroGlassMargins.Bottom;
                        Rectangle rc = new Rectangle(left, top, right - left, bottom - top);
                        e.Graphics.ExcludeClip(rc);
                        e.Graphics.FillRectangle(Brushes.Black, ClientRectangle);
                        e.Graphics.ResetClip();
                    }
                    return;
                }
            }
            if(_aeroGlassMargins == null) {
                base.OnPaintBackground(e);
                return;
            }          
           
            base.OnPaintBackground(e);
            int _top = ClientRectangle.Top + _aeroGlassMargins.Top;
            int _left = ClientRectangle.Left + _aeroGlassMargins.Left;
            int _right = ClientRectangle.Right - _aeroGlassMargins.Right;
            int _bottom = ClientRectangle.Bottom - _aeroGlassMargins.Bottom;
            Rectangle _rc = new Rectangle(_left, _top, _right - _left, _bottom - _top);
            e.Graphics.ExcludeClip(_rc);
            e.Graphics.FillRectangle(Brushes.Black, ClientRectangle);
            e.Graphics.ResetClip();
        }

        /// <summary>
        /// Registers a callback for when the first owned form closes, and returns true on success.
        /// Returns false when there is no owned form. When a callback is already pending, returns
        /// true without replacing it, but false while that callback is running.
        /// </summary>
        protected bool ListenActiveModalOwnerForm(EventHandler closeevent) {
            if(_closeevent == null) {
                if(OwnedForms.Length > 0) {
                    _closeevent = closeevent;
                    OwnedForms[0].FormClosed += new FormClosedEventHandler(OnChildFormClosed);
                    return true;
                } else {
                    return false;
                }
            } else {
                return !_inEvent;
            }            
        }

        /// <summary>
        /// Detaches itself, runs the pending callback and then clears it. The flag makes a call to
        /// ListenActiveModalOwnerForm from inside the callback return false.
        /// </summary>
        void OnChildFormClosed(object sender, FormClosedEventArgs e) {
            _inEvent = true;
            if(sender is Form)
                (sender as Form).FormClosed -= new FormClosedEventHandler(OnChildFormClosed);
            if(_closeevent != null) _closeevent(sender, e);
            _closeevent = null;
            _inEvent = false;
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary> 
        /// Release the resources used.
        /// </summary>
        /// <param name="disposing">Boolean value to dispose managed resources</param>
        protected override void Dispose(bool disposing) {
            // The designer container is disposed only on an explicit dispose, not from a
            // finalizer.
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WinnotForm));
            this.SuspendLayout();
            // 
            // Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(455, 320);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form";
            this.ResumeLayout(false);

        }
        #endregion

    }
}
