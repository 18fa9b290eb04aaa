using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace Ralbenex.Common.WinUI
{	
	#region Class RalbenexToolStrip
	/// <summary>
	/// Provides a ToolStrip control with custom rendering provided by its ToolStripStyle.
	/// </summary>
    [ToolboxBitmap((typeof(ToolStrip)))]
    public class RalbenexToolStrip : ToolStrip
    {
        private RalbenexToolStripStyle _style;
		private RalbenexToolStripStyle _previousStyle;

        /// <summary>
		/// Create a new instance of RalbenexToolStrip.
		/// </summary>
		public RalbenexToolStrip()
		{
            InitializeComponent();
            this.InitializeDefaultValues();
            // Getting ToolStripStyle here creates a default style and subscribes to it. The
            // renderer can only be taken after InitializeDefaultValues.
            this.Renderer = this.ToolStripStyle.Renderer;
		}
        /// <summary>
        /// Create a new instance of RalbenexToolStrip.
        /// </summary>
        public RalbenexToolStrip(IContainer container)
        {
            // Adding the strip to the container means the container disposes it.
            container.Add(this);

            InitializeComponent();
            this.InitializeDefaultValues();
            this.Renderer = this.ToolStripStyle.Renderer;
        }

        /// <summary>
        /// Raises the HandleCreated event.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // The style is applied when the handle is created. The StyleChanged subscription lasts
            // only while a handle exists.
            this.ApplyCurrentStyle();
            // StyleManager.StyleChanged is static. Without the removal in OnHandleDestroyed it
            // would keep a destroyed strip alive and keep calling it; handle re-creation
            // subscribes again.
            StyleManager.StyleChanged += new EventHandler(OnStyleChanged);
        }
        /// <summary>
        /// Raises the HandleDestroyed event.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Removing a new delegate works because delegates compare equal by target and method.
            StyleManager.StyleChanged -= new EventHandler(OnStyleChanged);
            base.OnHandleDestroyed(e);
        }
        private void OnStyleChanged(object sender, EventArgs e)
        {
            this.OnStyleChanged();
        }
        /// <summary>
        /// Applies the new style after a style change.
        /// </summary>
        protected virtual void OnStyleChanged()
        {
            this.ApplyCurrentStyle();
            // The renderer is fetched again after the style is applied. PerformLayout then
            // recomputes item sizes for it, and Refresh repaints at once instead of waiting for a
            // later paint.
            this.Renderer = this.ToolStripStyle.Renderer;
            this.PerformLayout();
            this.Refresh();
        }
        /// <summary>
        /// Initializes default values.
        /// </summary>
        protected virtual void InitializeDefaultValues()
        {
            // Recorded before any reset so the first ApplyCurrentStyle has a style to compare
            // against.
            this._previousStyle = this.ToolStripStyle;

            this.ResetBackColor();
            this.ToolStripStyle.InitializeDefaultValues();
        }
        /// <summary>
        /// Applies current style.
        /// </summary>
        protected virtual void ApplyCurrentStyle()
        {
            // BackColor follows the style only while it still matches the value recorded at the
            // last apply; a colour set on the strip is kept.
            if (this.BackColor == this._previousStyle.BackColor)
                this.ResetBackColor();

            this.ToolStripStyle.ApplyCurrentStyle();
            this._previousStyle = this.ToolStripStyle;
        }

        /// <summary>
		/// Gets or sets the ToolStrip style.
		/// </summary>
        /// <remarks>
        /// You can use this property to change appearance of the ToolStrip control.
        /// </remarks>
		[Description("Obtient ou définit le style des menus déroulants")]
		[Category("Ralbenex")]
        public RalbenexToolStripStyle ToolStripStyle
        {
            get 
            {
                // Created on first access and subscribed at once, so the getter never returns
                // null.
                if (this._style == null)
                {
                    this._style = new RalbenexToolStripStyle();
					_style.PropertyChanged += new PropertyChangedEventHandler(OnRendererChanged);
                }
                
                return this._style; 
            }
            set 
            {
                // The subscription moves with the style, so an old style no longer changes this
                // strip's renderer. Assigning null is allowed, and the next get creates a fresh
                // default style.
                if (_style != value)
                {
                    if (_style != null)
                        _style.PropertyChanged -= new PropertyChangedEventHandler(OnRendererChanged);

                    this._style = value;

                    if (_style != null)
                        _style.PropertyChanged += new PropertyChangedEventHandler(OnRendererChanged);
                }
			}
        }

		private bool ShouldSerializeToolStripStyle()
		{
			// Written by the designer only when the style itself reports that it has values to
			// save.
			return _style != null && _style.ShouldSerializeThis();
		}
		private void OnRendererChanged(object sender, PropertyChangedEventArgs e)
        {
            // Any property change on the style replaces the renderer and repaints.
            this.Renderer = this.ToolStripStyle.Renderer;
            this.Invalidate();
        }

        #region Code généré par le concepteur

        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
	#endregion



    #region Class RalbenexContextNavigationMenuStyle
	/// <summary>
	/// Represents the inital values for UCContextNavigationStrip.MenuStyle.
	/// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class RalbenexContextNavigationMenuStyle : RalbenexToolStripStyle
	{

		/// <summary>
		/// Creates a new instance of the ContextNavigationMenuStyle class.
		/// </summary>
        public RalbenexContextNavigationMenuStyle()
        : this(true)
		{
		}
		/// <summary>
		/// Creates a new instance of the ContextNavigationMenuStyle class.
		/// </summary>
		/// <param name="initializeValues">If set to true then initial values would be set.</param>
        public RalbenexContextNavigationMenuStyle(bool initializeValues)
            : base(initializeValues)
		{

		}

		/// <summary>
		/// Gets the internal base style.
		/// </summary>
		/// <remarks>
		/// This property is overridden to return a custom style.
		/// </remarks>
        protected override RalbenexToolStripStyle ToolStripStyle
        {
            get
            {
                // Read from the global style on every access, so this menu style follows
                // StyleManager changes.
                return StyleManager.Style.UCSecuNavContextNavigationStrip.MenuStyle;
            }
        }
	}
	#endregion

    #region Class RalbenexDatagridStyle
    /// <summary>
	/// Represents the style values for data grids.
	/// </summary>
    public class RalbenexDatagridStyle
	{
		/// <summary>
		/// Creates a new instance of the RalbenexDatagridStyle class.
		/// </summary>
		public RalbenexDatagridStyle()
		{
		}

        private bool _allowVisibleColumnsInMenu = true;
        public virtual bool AllowVisibleColumnsInMenu
        {
            get { return _allowVisibleColumnsInMenu; }
            set { _allowVisibleColumnsInMenu = value; }
        }

        private string _visibleColumnsInMenu = "ALL";
        public string VisibleColumnsInMenu
        {
            get { return _visibleColumnsInMenu; }
            set { _visibleColumnsInMenu = value; }
        }

    }
    #endregion

    #region Class RalbenexGrouperStyle
    /// <summary>
	/// Cette classe est une représentation stylisée du contrôle RalbenexGrouper.
	/// Interne à la boîte à outils, Il n'est pas préconisé d'en modifier les propriétés (couleurs, bordures, formes, etc.) du contrôle.
	/// </summary>
	/// <remarks>
	/// Ces propriétés peuvent être modifiées mais cela rendra l'IHM non normée ce qui peut poser des problèmes de cohérence au niveau de l'interface.
	/// </remarks>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class RalbenexGrouperStyle
	{
		#region Properties

		/// <summary>
		/// Obtient ou définit la couleur d'arrière plan.
		/// </summary>
		[DefaultValue(typeof(Color), "White")]
		public Color BackgroundColor
		{
			get { return _backgroundColor; }
			set { _backgroundColor = value; }
		}
		private Color _backgroundColor = Color.White;

		/// <summary>
		/// Obtient ou définit la couleur du dégradé de l'arrière plan.
		/// </summary>
		[DefaultValue(typeof(Color), "White")]
		public Color BackgroundGradientColor
		{
			get { return _backgroundGradientColor; }
			set { _backgroundGradientColor = value; }
		}
		private Color _backgroundGradientColor = Color.White;

		/// <summary>
		/// Obtient ou définit le mode du dégradé de l'arrière plan.
		/// </summary>
		[DefaultValue(typeof(RalbenexGrouper.GroupBoxGradientMode), "None")]
		public RalbenexGrouper.GroupBoxGradientMode BackgroundGradientMode
		{
			get { return _backgroundGradientMode; }
			set { _backgroundGradientMode = value; }
		}
		private RalbenexGrouper.GroupBoxGradientMode _backgroundGradientMode = RalbenexGrouper.GroupBoxGradientMode.None;

		/// <summary>
		/// Obtient ou définit la couleur de la bordure.
		/// </summary>
		[DefaultValue(typeof(Color), "Black")]
		public Color BorderColor
		{
			get { return _borderColor; }
			set { _borderColor = value; }
		}
		private Color _borderColor = Color.Black;

		/// <summary>
		/// Obtient ou définit l'épaisseur de la bordure.
		/// </summary>
		[DefaultValue(1.0f)]
		public float BorderThickness
		{
			get { return _borderThickness; }
			set { _borderThickness = value; }
		}

		private bool ShouldSerializeBorderThickness()
		{
			return !(this.BorderThickness == 1.0f);

		}

		private float _borderThickness = 1.0f;
	
		/// <summary>
		/// Obtient ou définit la couleur du contrôle.
		/// </summary>
		[DefaultValue(typeof(Color), "White")]
		public Color CustomGroupBoxColor
		{
			get { return _customGroupBoxColor; }
			set { _customGroupBoxColor = value; }
		}
		private Color _customGroupBoxColor = Color.White;

		/// <summary>
		/// Obtient ou définit l'image d'entête du contrôle.
		/// </summary>
		[DefaultValue(null)]
		public Image GroupImage
		{
			get { return _groupImage; }
			set { _groupImage = value; }
		}
		private Image _groupImage;

		/// <summary>
		/// Obtient ou définit le titre du contrôle.
		/// </summary>
		[DefaultValue("Ralbenex Grouper")]
		[Obsolete()]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public string GroupTitle
		{
			get { return _groupTitle; }
			set { _groupTitle = value; }
		}
		private string _groupTitle = "Ralbenex Grouper";

		/// <summary>
		/// Obtient ou définit l'opacité du contrôle.
		/// </summary>
		[DefaultValue(255)]
		public int Opacite
		{
			get { return _opacite; }
			set { _opacite = value; }
		}
		private int _opacite = 255;

		/// <summary>
		/// Obtient ou définit l'opacité de l'ensemble des ombres.
		/// </summary>
		[DefaultValue(255)]
		public int OpaciteOmbres
		{
			get { return _opaciteOmbres; }
			set { _opaciteOmbres = value; }
		}

		private int _opaciteOmbres = 255;

		/// <summary>
		/// Obtient ou définit la marge du contrôle.
		/// </summary>
		public Padding Padding
		{
			get { return _padding; }
			set { _padding = value; }
		}
		private bool ShouldSerializePadding()
		{
			// Padding(20) equals the initial value of 20 on all four sides, so only a changed
			// padding is written.
			return !(this.Padding == new Padding(20));
		}

		private Padding _padding = new Padding(20, 20, 20, 20);

		/// <summary>
		/// Obtient ou définit une valeur indiquant si l'entête du contrôle doit être dessinée.
		/// </summary>
		[DefaultValue(false)]
		public bool PaintGroupBox
		{
			get { return _paintGroupBox; }
			set { _paintGroupBox = value; }
		}
		private bool _paintGroupBox = false;

		/// <summary>
		/// Obtient ou définit la taille des courbures des angles du contrôle.
		/// </summary>
		[DefaultValue(10)]
		public int RoundCorners
		{
			get { return _roundCorners; }
			set { _roundCorners = value; }
		}
		private int _roundCorners = 10;

		/// <summary>
		/// Obtient ou définit la couleur des ombres.
		/// </summary>
		[DefaultValue(typeof(Color), "DarkGray")]
		public Color ShadowColor
		{
			get { return _shadowColor; }
			set { _shadowColor = value; }
		}
		private Color _shadowColor = Color.DarkGray;

		[DefaultValue(false)]
		public bool ShadowControl
		{
			get { return this._shadowControl; }
			set { this._shadowControl = value; }
		}

		private bool _shadowControl = false;

		/// <summary>
		/// Obtient ou définit l'espace occupé par les ombres autour du contrôle.
		/// </summary>
		[DefaultValue(3)]
		public int ShadowThickness
		{
			get { return _shadowThickness; }
			set { _shadowThickness = value; }
		}
		private int _shadowThickness = 3;
        #endregion
    }
	#endregion

}
