using System;
using System.Windows.Forms;
using ZalsaRen.Common.Controls.Win32api;
using System.Drawing;
using System.Drawing.Text;
using System.ComponentModel;
using System.Diagnostics;
using System.Security.Permissions;


namespace ZalsaRen.Common.Controls
{
    /// <summary>
    /// This UI element provides a panel that arranges controls in a vertical 
    /// arrangement in the order that they are added.  This panel is
    /// a double buffered panel which will turn off double buffering before
    /// drawing to present an entire panel at a time on the screen.
    /// </summary>
    public class VerticalStackPanel : Panel, ISkinable {

        private SystemSkinRenderer _renderer;
        private string _cssClass = string.Empty;
        /// <summary>
        /// True until the first layout pass, which places the first child at 0 instead of at its
        /// current Top.
        /// </summary>
        private bool _initialLayout = true;
        /// <summary>
        /// Starts true so layout requests are ignored until the handle exists. OnHandleCreated
        /// clears it.
        /// </summary>
        private bool _inRecalcLayout = true;
        private bool _drawLines = true;

        #region Skin Support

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
            return (_renderer != null) && (_renderer != WinnotForm.FindControlRenderer(this));
        }

        private void ResetSkinRenderer()
        {
            this.SkinRenderer = null;
        }


        #endregion

        /// <summary>
        /// Panel constructor for the VerticalStackPanel that sets the appropriate settings
        /// to ensure efficent painting of the children regions.
        /// </summary>
        public VerticalStackPanel() {
            SkinnedScrollBarHost.Register(this);

            // With UserPaint and AllPaintingInWmPaint, OnPaint draws the background and separator
            // lines itself.
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            // While you may believe that the above code obviates the need for the 
            // double buffer property, it is required for the horizontal scrollpanel.
            // This is not true with the vertical scroll since there is a nice 
            // vertical scroll generated when the scroll band is made visible.  With the 
            // horizontal scroll, there is no last band that would need the horizontal
            // scroll band to generate a perception of painting.  The double buffer
            // property trickles through to the child controls and provides double
            // buffering where needed.
            this.DoubleBuffered = true;
            // Scroll bars appear when the stacked children extend past the client area.
            this.AutoScroll = true;


            if (DesignMode) {
                _inRecalcLayout = false;
            }
        }

        /// <summary>
        /// Add all children to our event firing so that we can recalc them
        /// </summary>
        protected override void OnControlAdded(ControlEventArgs e) {
            base.OnControlAdded(e);

			// Also watch the children for the mouse wheel
			e.Control.SizeChanged += new EventHandler(OnControlSizeChanged);
			// Child wheel events are forwarded so the panel scrolls. Only the added control and
			// the direct children it has at add time are hooked.
			e.Control.MouseWheel += new MouseEventHandler(OnControlMouseWheel);
			foreach(Control c in e.Control.Controls)
				c.MouseWheel += new MouseEventHandler(OnControlMouseWheel);

			// In the designer, dragging a child also re-stacks the panel.
			if (DesignMode)
	            e.Control.LocationChanged += new EventHandler(OnControlSizeChanged);
            RecalcLayout();
        }

        /// <summary>
        /// Behavior on removal of the control
        /// </summary>
        /// <param name="e"></param>
        protected override void OnControlRemoved(ControlEventArgs e) {
			// Removing a new delegate for the same method and instance detaches the handler
			// attached in OnControlAdded.
			e.Control.SizeChanged -= new EventHandler(OnControlSizeChanged);
			e.Control.MouseWheel -= new MouseEventHandler(OnControlMouseWheel);
			foreach(Control c in e.Control.Controls)
				c.MouseWheel -= new MouseEventHandler(OnControlMouseWheel);
			
				if (DesignMode)
					e.Control.LocationChanged -= new EventHandler(OnControlSizeChanged);
            // Base removal runs first, so the removed control no longer takes part in the layout.
            base.OnControlRemoved(e);
            RecalcLayout();
        }
        
        /// <summary>
        /// On the control size changing, adjust all children
        /// </summary>
        private void OnControlSizeChanged(Object sender, EventArgs e) {
            RecalcLayout();                
        }

		/// <summary>
		/// On the panel size changing, we recalc
		/// and force the scroll bar to display if it
		/// needs to.
		/// </summary>
        protected override void OnSizeChanged(EventArgs e) {
            base.OnSizeChanged(e);
            RecalcLayout();
        }

        /// <summary>
        /// Give one extra layout after the handle is created just
        /// in case the child controls need a redistribution indeed.
        /// This is really needed to ensure that the child controls
        /// have their ControlTools.Size called after initial
        /// window display that requires a little DPI convert.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated (e);

			// From here on, RecalcLayout does its work.
			_inRecalcLayout = false;
			
            RecalcLayout();
			// Each pass can change whether scroll bars show, and with them ClientRectangle. The
			// extra passes let child widths settle while a horizontal bar is visible.
			if (HorizontalScroll.Visible)
			{
				RecalcLayout();
				RecalcLayout();
			}
        }

		/// <summary>
		/// Reentrancy-safe recalc of the layout
		/// </summary>
		public void RecalcLayout() {
            // Moving or resizing children raises SizeChanged (and LocationChanged in the
            // designer), which call back into this method. The flag makes those nested calls
            // return at once.
            if (_inRecalcLayout)
                return;
            
            // With no children, nothing is laid out or invalidated.
            if (Controls.Count == 0)
                return;

            _inRecalcLayout = true;


            // Starting from the first child's current Top keeps the scroll offset, because
            // scrolling moves the children.
            int nTop = Controls[0].Top;
            if (DesignMode || _initialLayout)
                nTop = 0;  // Start at top of scroll area when design mode

			SuspendLayout();

            foreach (Control child in Controls) {
                // Hidden children take no space and keep their position.
                if (child.Visible) {
                    child.Top = nTop;
                    child.Left = this.ClientRectangle.Left;
                    child.Width = ClientRectangle.Width;
                    // Example: visible children 30 and 40 tall, starting at 0, get Tops 0 and 32.
                    // The next one would start at 74.
                    nTop = child.Bottom + 2; // Keep on a 2 pix separation 
                }
            }  

			// If the horizontal scroll is visible make all the child controls
			// fit the client width so that the control shows completely.
			if (HorizontalScroll.Visible)
			{
				// This pass also covers hidden children and leaves one pixel spare.
				int nWidth = ClientRectangle.Width;
				foreach(Control child in Controls)
					child.Width = nWidth - 1;
			}

			ResumeLayout();
			
            Invalidate();
            // Both flags are cleared only after a full pass.
            _initialLayout = false;
            _inRecalcLayout = false;
        }
       
		/// <summary>
		/// Relayout things when visibility has changed
		/// </summary>
        protected override void OnVisibleChanged(EventArgs e) {
            base.OnVisibleChanged(e);
            RecalcLayout();            
        }
     
        /// <summary>
        /// Draws lines to separate controls.
        /// </summary>
        [Browsable(true)]
        [Category("Appearance")]
        [DefaultValue(true)]
        public bool DrawSeparationLines {
            get { return _drawLines; }
            set { 
                if (_drawLines != value) {
                    _drawLines = value; 
                    this.Invalidate();
                }
            }
        }


		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint (e);
			
            // The background is filled here only when lines are drawn.
            if (_drawLines) {			
				Graphics g = e.Graphics;

				Color color = this.BackColor;
				// SystemColors.Control is replaced by ControlTools.ColorBtnFace.
				if(color == SystemColors.Control)
					color = ControlTools.ColorBtnFace;
                    
                using(SolidBrush backgroundBrush = new SolidBrush(color))
                    g.FillRectangle(backgroundBrush, ClientRectangle);

    			using (Pen pen = new Pen(ControlTools.ColorLightShadow)) {
				    foreach (Control child in Controls) {
					    // Each line sits at Bottom + 1, the first pixel of the 2-pixel gap, and
					    // spans the full control width.
					    if (child.Visible)
						    g.DrawLine (pen, new Point (0, child.Bottom + 1), new Point (Width, child.Bottom + 1));
				    }
                } 
            }
        }


		/// <summary>
		/// Used to propagate mouse wheel from children to the 
		/// parent controlling the thumb position
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
        private void OnControlMouseWheel(object sender, MouseEventArgs e)
        {
            // Only wheel turns with no mouse button held are forwarded.
            if (e.Button == MouseButtons.None)
            {
                // "Translate" the mouse wheel event passing in the
                // current mouse coordinates to the parent panel.  This
                // is needed so that the scroll bar will actually move.

                Point positionRelativeToParent = this.PointToClient( Cursor.Position );

                // The delta goes in the high word with no key flags and is divided by 4, so a 120
                // notch becomes 30. The position sent is in panel client coordinates.
                NativeMethods.SendMessage(this.Handle, 
                    (int)Win32Msg.WM_MOUSEWHEEL,
                    Win32Msg.MAKELONG( 0, e.Delta / 4),
                    Win32Msg.MAKELONG(positionRelativeToParent.X, positionRelativeToParent.Y));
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
				// This uses SkinManager.Renderer directly, not this panel's SkinRenderer property,
				// so a per-control renderer does not change the border.
				if (BorderStyle != BorderStyle.None && SkinManager.Renderer.SupportsCustomBorders())
				{
					// Just call base, let the default windows painting occurr
					base.WndProc(ref m);

					if(BorderStyle == BorderStyle.Fixed3D)
						SkinManager.Renderer.WmNcPaintControlBorders(this);
					else
						SkinManager.Renderer.WmNcPaintControlBorders(this, 1);
					
					m.Result = (IntPtr)1;
					return;
				}
				else if (BorderStyle != BorderStyle.None && ControlTools.IsThemeActive)
				{
					// Just call base, let the default windows painting occurr
					base.WndProc(ref m);

					RECT rect = new RECT();
					NativeMethods.GetWindowRect(m.HWnd, ref rect);
					Rectangle winRect = new Rectangle(0,0, rect.right - rect.left, rect.bottom - rect.top);

					// Get a DC starting at 0,0 continueing to the bottom of the window
					IntPtr hdc = NativeMethods.GetWindowDC(m.HWnd);

					// If XP and Themes are active, convert the control to a common control look
					// by calling into the Theme engine code 
					using(Graphics graphics = System.Drawing.Graphics.FromHdc(hdc)) {
						// Only the frame is painted: 2 pixels for Fixed3D, 1 otherwise.
						Rectangle innerRect = winRect;
						if(BorderStyle == BorderStyle.Fixed3D)
							innerRect.Inflate(-2, -2);
						else
							innerRect.Inflate(-1, -1);
						graphics.ExcludeClip(innerRect);
						ControlTools.DrawVisualStyleElement(graphics, winRect, System.Windows.Forms.VisualStyles.VisualStyleElement.TextBox.TextEdit.Normal);
						graphics.ResetClip();
					}

					NativeMethods.ReleaseDC(m.HWnd, hdc);
					return;
				}
			}

			base.WndProc(ref m);		
		}

    }
}
