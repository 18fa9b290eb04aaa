/*
 * Three ToolStrip types that share a skinning pattern: a CssClass string and a SkinRenderer that
 * falls back from its own value to WinnotForm.FindControlRenderer and then to
 * SkinManager.Renderer, with each change repainting the item. The button and menu item
 * constructors call RendererOverride, which replaces the process-wide ToolStripManager.Renderer
 * according to ControlTools.LowResources. Their Image and ImageIndex accessors call
 * CheckOwnerImageList, which gives an owning strip without a list the shared image list and clears
 * it again when that strip is disposed. The button also stores a DialogResult and forwards
 * PerformClick so it can act as an IButtonControl.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;


namespace ZalsaRen.Common.Controls
{	
	[ToolboxBitmap(typeof(ToolStripButton))]
	[DefaultProperty("Items")]
    [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip)]
    public class ToolStripIconButton : ToolStripButton, ISkinable, IWin32Window, IButtonControl
    {
        #region custom skinning infrastructure

        string _cssClass = string.Empty;
        [DefaultValue("")]
        public string CssClass
        {
            get { return _cssClass; }
            set
            {
                // Only a real change repaints, so assigning the same class name again costs no
                // redraw.
                if (_cssClass != value)
                {
                    _cssClass = value;
                    this.Invalidate();
                }
            }
        }


        SystemSkinRenderer _renderer = null;
        [Category("Appearance")]
        public SystemSkinRenderer SkinRenderer
        {
            get
            {
                // The lookup runs on every read while no renderer is set. The answer can change as
                // the item moves between owners, so nothing is cached.
                if (_renderer == null)
                {
                    //if there is no renderer take renderer from parent
                    SystemSkinRenderer r = WinnotForm.FindControlRenderer(this.Owner);
                    if (r != null) return r;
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

        bool ShouldSerializeSkinRenderer()
        {
            // Following the WinForms ShouldSerialize convention, the designer writes the renderer
            // only when one was set explicitly and it differs from the one the owner would supply
            // anyway.
            return (_renderer != null && (_renderer != WinnotForm.FindControlRenderer(this.Owner)));
        }
        void ResetSkinRenderer()
        {
            // Going through the property setter repaints, and the getter falls back to the
            // inherited renderer again.
            SkinRenderer = null;
        }

        /// <summary>
        /// The explicit implementation returns a zero handle, not a window handle.
        /// </summary>
        IntPtr IWin32Window.Handle
        {
            get { return IntPtr.Zero; }
        }

        #endregion

        #region Static Constructor replacement

        public ToolStripIconButton()
            : base()
        {
            RendererOverride();
        }

        public ToolStripIconButton(string text, EventHandler onClick)
            : base(text, null, onClick)
        {
            RendererOverride();
        }

        public ToolStripIconButton(string text, int imageIndex)
                : base(text, null, null)
        {
            RendererOverride();
            // The setter calls CheckOwnerImageList, but that call does nothing while Owner is
            // null. The shared list is therefore attached only on a later Image or ImageIndex
            // access made once the item has an owner.
            this.ImageIndex = imageIndex;
        }

        /// <summary>
        /// Swaps the global ToolStripManager.Renderer only when it is not already the wanted type,
        /// so repeated construction does not keep allocating renderers. For example, with
        /// LowResources true and a ToolStripRendererEx installed, it installs a new
        /// ToolStripSystemRenderer. The next call sees that type and leaves it alone.
        /// </summary>
        internal static void RendererOverride()
        {
            if (ControlTools.LowResources)
            {
                if (!(ToolStripManager.Renderer is ToolStripSystemRenderer))
                    ToolStripManager.Renderer = new ToolStripSystemRenderer();
            }
            else
            {
                if (!(ToolStripManager.Renderer is ToolStripRendererEx))
                    ToolStripManager.Renderer = new ToolStripRendererEx();
            }
        }
        #endregion

        #region Image Manipulation

        /// <summary>
        /// The work is done only when the owner exists and has no ImageList. Once the shared list
        /// is assigned, later calls skip the block, so the Disposed handler is attached once per
        /// assignment.
        /// </summary>
        internal static void CheckOwnerImageList(ToolStrip owner)
        {
            if (owner != null)
            {
                if (owner.ImageList == null)
                {
                    owner.ImageList = SharedImageList.ImageList;
                    owner.Disposed += OnOwnerDisposed;
                    owner.Invalidate();
                }
            }
        }

        /// <summary>
        /// Clears the strip's reference to the shared list and unsubscribes, so the static handler
        /// does not keep pointing at the disposed strip.
        /// </summary>
        static void OnOwnerDisposed(object sender, EventArgs e)
        {
            ToolStrip strip = sender as ToolStrip;
            if (strip != null)
            {
                strip.ImageList = null;
                strip.Disposed -= OnOwnerDisposed;
            }
        }

        /// <summary>
        /// Returning false keeps the designer from writing the Image property into generated code.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        private bool ShouldSerializeImage()
        {
            return false;
        }

        [Category("Appearance")]
        [Browsable(true)]
        [TypeConverter(typeof(ImageIndexConverter))]
        [Editor("System.Windows.Forms.Design.ImageIndexEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(System.Drawing.Design.UITypeEditor))]
        [DefaultValue(-1)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [System.ComponentModel.Localizable(true)]
        public new int ImageIndex
        {
            get
            {
                // Even reading the index can assign the owner's image list as a side effect, so an
                // index refers to SharedImageList entries whenever the owner had no list of its
                // own.
                CheckOwnerImageList(this.Owner);
                return base.ImageIndex;
            }
            set
            {
                CheckOwnerImageList(this.Owner);
                base.ImageIndex = value;
            }
        }

        [Browsable(false)]
        public override Image Image
        {
            get
            {
                // Same owner check as for ImageIndex, so an image read or set also attaches the
                // shared list to a list-less owner.
                CheckOwnerImageList(this.Owner);
                return base.Image;
            }
            set
            {
                CheckOwnerImageList(this.Owner);
                base.Image = value;
            }
        }

        #endregion

        #region IButtonControl Members
        /// <summary>
        /// The public DialogResult and the explicit IButtonControl.DialogResult both read and write
        /// this one field.
        /// </summary>
        private DialogResult dialogresult = DialogResult.None;

        [DefaultValue(System.Windows.Forms.DialogResult.None)]
        public DialogResult DialogResult
        {
            get { return dialogresult; }
            set { dialogresult = value; }
        }

        DialogResult IButtonControl.DialogResult
        {
            get { return dialogresult; }
            set { dialogresult = value; }
        }

        void IButtonControl.NotifyDefault(bool value)
        {
        }

        /// <summary>
        /// Forwards to ToolStripItem.PerformClick, which raises the button's Click handlers.
        /// </summary>
        void IButtonControl.PerformClick()
        {
            this.PerformClick();
        }
        #endregion
    }

    [ToolboxBitmap(typeof(ToolStripMenuItem))]
	[DefaultProperty("Items")]
    [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.MenuStrip | ToolStripItemDesignerAvailability.ContextMenuStrip)]
    public class ToolStripIconMenuItem : ToolStripMenuItem, ISkinable, IWin32Window
    {
        #region custom skinning infrastructure

        string _cssClass = string.Empty;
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

        SystemSkinRenderer _renderer = null;
        [Category("Appearance")]
        public SystemSkinRenderer SkinRenderer
        {
            get
            {
                if (_renderer == null)
                {
                    //if there is no renderer take renderer from parent
                    SystemSkinRenderer r = WinnotForm.FindControlRenderer(this.Owner);
                    if (r != null) return r;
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

        bool ShouldSerializeSkinRenderer()
        {
            return (_renderer != null && (_renderer != WinnotForm.FindControlRenderer(this.Owner)));
        }
        void ResetSkinRenderer()
        {
            SkinRenderer = null;
        }

        IntPtr IWin32Window.Handle
        {
            get { return IntPtr.Zero; }
        }

        #endregion

        #region Static Constructor Replacement

        public ToolStripIconMenuItem()
            : base()
        {
            // Uses the button's static renderer switch, so creating a menu item also changes the
            // global ToolStripManager renderer.
            ToolStripIconButton.RendererOverride();
        }
        public ToolStripIconMenuItem(string text, int imageindex)
            : base(text)
        {
            ToolStripIconButton.RendererOverride();
            // As with the button, the shared image list is attached only once Owner is set.
            this.ImageIndex = imageindex;
        }
        public ToolStripIconMenuItem(string text, int imageindex, EventHandler evt)
            : base(text)
        {
            ToolStripIconButton.RendererOverride();
            this.ImageIndex = imageindex;
            // A null handler leaves Click unchanged, because adding a null delegate does nothing.
            this.Click += evt;
        }
        public ToolStripIconMenuItem(string text, int imageindex, EventHandler evt, bool enabled)
            : base(text)
        {
            ToolStripIconButton.RendererOverride();
            this.ImageIndex = imageindex;
            this.Click += evt;
            // Enabled is set last, after the image index and click handler.
            this.Enabled = enabled;
        }
        #endregion

        #region Image Manipulation

        /// <summary>
        /// RelatedImageList lets the designer's index editor list the images from the owner's
        /// ImageList.
        /// </summary>
        [Category("Appearance")]
        [Browsable(true)]
        [RelatedImageList("Owner.ImageList")]
        [TypeConverter(typeof(ImageIndexConverter))]
        [Editor("System.Windows.Forms.Design.ImageIndexEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(System.Drawing.Design.UITypeEditor))]
        [DefaultValue(-1)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [System.ComponentModel.Localizable(true)]
        public new int ImageIndex
        {
            get
            {
                // The owning menu or strip receives the shared list just as a button's owner does.
                ToolStripIconButton.CheckOwnerImageList(this.Owner);
                return base.ImageIndex;
            }
            set
            {
                ToolStripIconButton.CheckOwnerImageList(this.Owner);
                base.ImageIndex = value;
            }
        }

        /// <summary>
        /// Keeps the designer from persisting the Image property for menu items.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        private bool ShouldSerializeImage()
        {
            return false;
        }

        [Browsable(false)]
        public override Image Image
        {
            get
            {
                ToolStripIconButton.CheckOwnerImageList(this.Owner);
                return base.Image;
            }
            set
            {
                ToolStripIconButton.CheckOwnerImageList(this.Owner);
                base.Image = value;
            }
        }
        #endregion
    }

    
	[ToolboxBitmap(typeof(System.Windows.Forms.ToolStrip))]
    public class ToolStripEx : ToolStrip, ISkinable
    {
        #region custom skinning infrastructure

        string _cssClass = string.Empty;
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


        SystemSkinRenderer _renderer = null;
        [Category("Appearance")]
        public SystemSkinRenderer SkinRenderer
        {
            // Unlike the items, the strip looks up the renderer from itself, since it is the
            // control.
            get
            {
                if (_renderer == null)
                {
                    //if there is no renderer take renderer from parent
                    SystemSkinRenderer r = WinnotForm.FindControlRenderer(this);
                    if (r != null) return r;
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

        bool ShouldSerializeSkinRenderer()
        {
            // The strip is serialized only when its own renderer differs from the one found for
            // it.
            return (_renderer != null && (_renderer != WinnotForm.FindControlRenderer(this)));
        }
        void ResetSkinRenderer()
        {
            SkinRenderer = null;
        }

        #endregion

        public ToolStripEx() : base()
        { }
    }
}
