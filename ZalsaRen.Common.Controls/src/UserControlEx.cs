using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Diagnostics;
using System.Security.Permissions;
using ZalsaRen.Common.Controls.Win32api;
using ZalsaRen.Common.Controls;


namespace ZalsaRen.Common.Controls
{
    /// <summary>
    /// The UserControlEx supports the base user control and
    /// adds skinning support for Repository products.
    /// </summary>
    public class UserControlEx : UserControl, ISkinable {
        /// <summary>
        /// Constructor
        /// </summary>
        public UserControlEx() : base() {
            SkinnedScrollBarHost.Register(this);

            // Inherit takes scaling from the parent container instead of scaling this control on
            // its own.
            this.AutoScaleMode = AutoScaleMode.Inherit;
            // When subclassing this this control the incoming instance will also
            // force paint the background since it inherits these styles

            if(SkinRenderer.SupportsFormBackgroundPainting())
            {
                // With a renderer that paints form backgrounds, the whole control is redrawn on
                // every resize.
                SetStyle(ControlStyles.ResizeRedraw, true);
            }
        }

        protected override Size SizeFromClientSize(Size clientSize)
        {
            // Sizes are DPI-adjusted only when the hosting form scales by DPI. With no form yet,
            // the base size is returned unchanged.
            Size nSize = base.SizeFromClientSize (clientSize);
            Form f = FindForm();
            if(f != null)
            {
                if(f.AutoScaleMode == AutoScaleMode.Dpi)
                {
                    nSize.Width = ControlTools.DpiAdjustSize(nSize.Width);
                    nSize.Height = ControlTools.DpiAdjustSize(nSize.Height);
                }
            }

            return nSize;
        }

        /// <summary>
        /// On load we need to ensure that we initialize the controls
        /// on the form to properly handle scaling of the UI.
        /// </summary>
        /// <param name="e">The base event args.</param>
        protected override void OnLoad(EventArgs e) {
            // This runs after base, so Load handlers have already added or changed child controls.
            base.OnLoad(e);

            // Inject the style needed to couple with Vista within XP
			InitializeVistaControls(this.Controls);
        }

        /// <summary>
        /// InitializeVistaControls on load of the form to ensure that all the controls
        /// display properly on Vista OS.
        /// </summary>
        private void InitializeVistaControls(System.Windows.Forms.Control.ControlCollection controls) {
            // Reminder: A known anomaly exists where some controls will not enforce minimum
            // size within the designer in Vista. The resulting fix requires that controls
            // on the window are anchored to the rest of the window.  

            // Bug: Bug: This forces a repaint of all the controls on the form (NOT USER CONTROLS)!
            // For example: Taking the 'append' window and displaying 'editing append' causes the
            // window to visibly repaint.  What it means is the the checkboxes 'animate' into place
            // on the form.
            if (!DesignMode && ControlTools.IsAeroThemeActive) {
                // This only runs outside the designer under an Aero theme. Check boxes and radio
                // buttons get Standard style when they are the Ex subclass or the renderer paints
                // backgrounds, and System otherwise. Recursion only enters children that are none
                // of the handled types.
                foreach (Control childControl in controls) {
					
                    if (childControl is CheckBox) {
                        if (childControl is CheckBoxEx || SkinManager.Renderer.SupportsFormBackgroundPainting())
                            (childControl as CheckBox).FlatStyle = FlatStyle.Standard;
						else if (!(childControl is CheckBoxEx))						
                            (childControl as CheckBox).FlatStyle = FlatStyle.System;
                    }
                    else if (childControl is RadioButton) {
                        if ((childControl is RadioButtonEx) || SkinManager.Renderer.SupportsFormBackgroundPainting())
                            (childControl as RadioButton).FlatStyle = FlatStyle.Standard;
                        else
                            (childControl as RadioButton).FlatStyle = FlatStyle.System;
                    }
                    else if(childControl is ComboBoxEx) {
 						// ComboBoxEx becomes owner-drawn only when the renderer draws custom
 						// borders.
 						if (SkinManager.Renderer.SupportsCustomBorders())
							(childControl as ComboBoxEx).DrawMode = DrawMode.OwnerDrawVariable;
                    }
                    else if ((childControl != null) && (childControl.Controls != null) && (childControl.Controls.Count > 0))
                        InitializeVistaControls(childControl.Controls);
                }
            }
        }


        /// <summary>
        /// Define the window procedure to inject into the found form.
        /// </summary>
        /// <param name="m"></param>
        [DebuggerStepThrough]
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == (int)Win32Msg.WM_NCPAINT)
            {
				// The skin border path takes precedence over the theme path. Neither runs for
				// BorderStyle.None.
				if (BorderStyle != BorderStyle.None && SkinRenderer.SupportsCustomBorders())
				{
                    // Just call base, let the default windows painting occurr
                    base.WndProc(ref m);

					// Fixed3D uses the renderer's default border, and other styles pass 1.
					if(BorderStyle == BorderStyle.Fixed3D)
	                    SkinRenderer.WmNcPaintControlBorders(this);
					else
	                    SkinRenderer.WmNcPaintControlBorders(this, 1);
                    
                    // Returning here stops base from painting the frame a second time.
                    m.Result = (IntPtr)1;
                    return;
                }
                else if (BorderStyle != BorderStyle.None && ControlTools.IsThemeActive)
                {
                    // Just call base, let the default windows painting occurr
                    base.WndProc(ref m);

                    RECT rect = new RECT();
                    NativeMethods.GetWindowRect(m.HWnd, ref rect);
                    // The window DC covers the whole window including the frame, so coordinates
                    // start at 0,0.
                    Rectangle winRect = new Rectangle(0, 0, rect.right - rect.left, rect.bottom - rect.top);

                    // Get a DC starting at 0,0 continueing to the bottom of the window
                    IntPtr hdc = NativeMethods.GetWindowDC(m.HWnd);

                    // If XP and Themes are active, convert the control to a common control look
                    // by calling into the Theme engine code 
                    using(Graphics graphics = System.Drawing.Graphics.FromHdc(hdc)) {
						// Only the frame is painted. For a 200x100 window, Fixed3D excludes the
						// 196x96 interior at (2,2), and other styles exclude the 198x98 interior
						// at (1,1).
						Rectangle innerRect = winRect;
						if(BorderStyle == BorderStyle.Fixed3D)
							innerRect.Inflate(-2, -2);
						else
							innerRect.Inflate(-1, -1);
                        graphics.ExcludeClip(innerRect);
                        ControlTools.DrawVisualStyleElement(graphics, winRect, System.Windows.Forms.VisualStyles.VisualStyleElement.TextBox.TextEdit.Normal, this);
                        graphics.ResetClip();
                    }

                    NativeMethods.ReleaseDC(m.HWnd, hdc);
                    return;
                }
            }

            base.WndProc(ref m);     
        }
        

#pragma warning disable 1591
 #region Skin Support

        private string _cssClass = string.Empty;
        private SystemSkinRenderer _renderer;

        [DefaultValue("")]
        public string CssClass
        {
            get
            {
                return _cssClass;
            }
            set
            {
                if (_cssClass != value)
                {
                    _cssClass = value;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Gets/Sets the SkinRenderer object to use to draw the element (NOTE: only if the SkinManager is enabled).
        /// </summary>    
        [Category("Appearance")]
        public SystemSkinRenderer SkinRenderer {
            get {
                // Lookup order: the explicit renderer, then the one found for the hosting form,
                // then SkinManager.Renderer.
                if (_renderer == null)
                {
                    SystemSkinRenderer renderer = WinnotForm.FindControlRenderer(this);
                    if (renderer != null)
                        return renderer;
                    else
                        return SkinManager.Renderer;
                }
                else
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

        private bool ShouldSerializeSkinRenderer()
        {
            // The renderer is serialized only when set explicitly and different from the form's
            // renderer, so inheriting the form's renderer writes no designer code.
            return (_renderer != null) && (_renderer != WinnotForm.FindControlRenderer(this));
        }

        private void ResetSkinRenderer()
        {
            // Clearing the field restores the lookup fallback.
            this.SkinRenderer = null;
        }


 #endregion
#pragma warning restore 1591
    }
}
