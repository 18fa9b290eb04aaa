/*
 * Extends the GridEX grid control with a level-based themed look, French built-in texts, a
 * column-visibility context menu, Tab navigation out of the grid, culture-aware decimal entry,
 * optional propagation of row check events, and Excel export and print preview helpers. Appearance
 * comes from a style object chosen by DisplayLevel. Each such property pairs a
 * ShouldSerialize/Reset method with that style. InitializeDefaultValues resets them all and
 * records the style in _previousStyle. ApplyCurrentStyle later re-applies only the properties
 * still equal to the old style, whenever OnPaint, OnLayoutLoad or a DisplayLevel change meets a
 * new style. Handlers wired in the constructor and InitializeComponent share state for the context
 * menu, the active custom editor and the cell last reached with Tab.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using Ralbenex.Common.WinUI.Design;
using Ralbenex.Common.WinUI.Enumerations;
using JanusBorderStyle = Janus.Windows.GridEX.BorderStyle;
using JanusColorScheme = Janus.Windows.Common.JanusColorScheme;
using JanusInheritableBoolean = Janus.Windows.GridEX.InheritableBoolean;
using JanusNewRowPosition = Janus.Windows.GridEX.NewRowPosition;
using JanusTextAlignment = Janus.Windows.GridEX.TextAlignment;
using JanusVisualStyle = Janus.Windows.Common.VisualStyle;
using JanusVisualStyleManager = Janus.Windows.Common.VisualStyleManager;

namespace Ralbenex.Common.WinUI
{
	/// <summary>
	/// A GridEX subclass whose designer-visible properties take their defaults from a per-level
	/// style object instead of fixed constants; the constructor must run InitializeComponent before
	/// anything touches the column menu or the component container.
	/// </summary>
	[Designer(typeof(RalbenexDataGridEXDesigner))]
	public class RalbenexDataGridEX : Janus.Windows.GridEX.GridEX
	{
		/// <summary>
		/// Evenement.
		/// </summary>
		[Category("Mouse"), Description("Click gauche sur l'une des cellules de la grille.")]
		public event System.Windows.Forms.MouseEventHandler CellMouseDown = null;

		/// <summary>
		/// Builds the control in a fixed order: designer components first, then the exporter and
		/// print document bound to this grid, then event wiring, and finally the style defaults.
		/// Any failure is rethrown with the original exception kept as InnerException.
		/// </summary>
		public RalbenexDataGridEX() : base()
		{
			try
			{
				//call the method that it's necessary to initialize the component
				InitializeComponent();
				//Create a GridEXExporter object and set its GridEX property to this GridEX1 control
				_exporter = new Janus.Windows.GridEX.Export.GridEXExporter();
				// The exporter and print document each keep a reference to this grid and are
				// reused by every export and print call, so settings left on them by one call
				// remain for the next.
				_exporter.GridEX = this;
				//Create a GridEXPrintDocument object and set its GridEX property to this GridEX1 control
				_printer = new Janus.Windows.GridEX.GridEXPrintDocument();
				_printer.GridEX = this;

				// Reads the current default margins as tenths of a millimetre and converts them to
				// display units (hundredths of an inch): a margin of 100 is read as 10 mm and
				// becomes about 39, so the printed margins are narrower than the unconverted
				// values.
				_printer.DefaultPageSettings.Margins = System.Drawing.Printing.PrinterUnitConvert.Convert(_printer.DefaultPageSettings.Margins, System.Drawing.Printing.PrinterUnit.TenthsOfAMillimeter, System.Drawing.Printing.PrinterUnit.Display);

				//add the method WhenGroupsChanged to the event GroupsChanged of the GridEX1 control. 
				this.GroupsChanged += new Janus.Windows.GridEX.GroupsChangedEventHandler(this.WhenGroupsChanged);
				// Both this LayoutLoad handler and the OnLayoutLoad override react to a layout
				// load; this handler only rewrites the group-by box and filter row hint texts.
				LayoutLoad += new EventHandler(DataGridEX_LayoutLoad);

				//Initialisation de la touche tab
				this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RalbenexDataGridEX_KeyDown);
				// KeyDown and KeyUp work as a pair for Tab: KeyDown records the current cell and
				// moves focus inside a custom editor, and KeyUp leaves the grid when the key did
				// not move the current cell.
				this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.RalbenexDataGridEX_KeyUp);
				// Attaches the decimal separator handlers to the edit box whenever a Double or
				// Decimal cell enters edit mode.
				EditModeChanged += new EventHandler(RalbenexDataGridEX_EditModeChanged);


				// DisplayLevel still holds its field default here, and Style maps every level
				// except Level2 to DataGridEX1. Because Style and InitializeDefaultValues are
				// virtual, an override in a derived class runs here, before that class's own
				// constructor body.
				InitializeDefaultValues();
				// Registered after the defaults are applied, so root table changes raised while
				// the defaults were being set are not seen by this handler.
				RootTableChanged += new EventHandler(RalbenexDataGridEX_RootTableChanged);

				// afin de gérer l'alignement du message qui indique la grille est vide
				PropertyInfo pi = GetType().GetProperty("EmptyGridInfoAlignment");

				// GetType() returns the runtime type, so the property is found if this class, a
				// subclass or the base grid exposes it publicly; when none does, the alignment is
				// left alone.
				if (pi != null)
				{
					pi.SetValue(this, System.Drawing.ContentAlignment.MiddleCenter, null);
				}

			}
			catch (Exception exc)
			{
				// Callers see the real cause of the failure in InnerException.
				throw new Exception("Erreur lors de l'initialisation de la GridEX", exc);
			}
		}

		/// <summary>
		/// Copies this control's HeaderFormatStyle appearance onto the header style of each newly
		/// set root table; an InvalidOperationException raised while copying is ignored and leaves
		/// that header as it was.
		/// </summary>
		void RalbenexDataGridEX_RootTableChanged(object sender, EventArgs e)
		{
			try
			{
				if (RootTable != null
					&& RootTable.HeaderFormatStyle != null)
				{
					RootTable.HeaderFormatStyle.Appearance = this.HeaderFormatStyle.Appearance;
				}
			}
			catch (InvalidOperationException)
			{
			}
		}

		#region Attributs

		/// <summary>
		/// Style object last applied by InitializeDefaultValues or ApplyCurrentStyle. It is null
		/// only until the constructor's first InitializeDefaultValues call, and OnPaint compares it
		/// by reference with Style to detect a style switch.
		/// </summary>
		private RalbenexDataGridEXStyle _previousStyle = null;
		/// <summary>
		/// Hint texts written into BuiltInTexts both during initialization and again on every
		/// layout load.
		/// </summary>
		private const string BuiltInTextsGroupByBoxInfo = "Zone de regroupement : déplacer une entête de colonne ici pour grouper par cette colonne.";
		private const string BuiltInTextsFilterRowInfoText = "Utilisez cette ligne pour affiner votre sélection.";
		private Janus.Windows.GridEX.GridEXPrintDocument _printer;
		private Janus.Windows.GridEX.Export.GridEXExporter _exporter;
		/// <summary>
		/// Baseline used by ShouldSerializeReadOnly and ResetReadOnly.
		/// </summary>
		private bool _defaultReadOnly = false;
		private bool _readOnly = false;
		private bool _AllowVisibleColumnsInMenu = false;
		/// <summary>
		/// Column and row position seen at Tab KeyDown; KeyUp compares them with the current cell
		/// to tell whether Tab moved inside the grid. Both are cleared on Leave, where -1 means no
		/// row recorded.
		/// </summary>
		private Janus.Windows.GridEX.GridEXColumn _derniereColonneSelectionnee = null;
		private int _derniereLigneSelectionnee = -1;
		/// <summary>
		/// Created lazily by CurrentColorSchema and null until first read, so CouleurDeBase changes
		/// made before then only update _couleurDeBase.
		/// </summary>
		private Janus.Windows.Common.JanusColorScheme _currentColorSchema;
		/// <summary>
		/// Editor control of the custom edit in progress, set in OnInitCustomEdit and cleared in
		/// OnEndCustomEdit; KeyDown uses it to move Tab focus between the editor's child controls.
		/// </summary>
		private System.Windows.Forms.Control CustomControlEnCours = null;
		/// <summary>
		/// Context menu the grid had when it received focus; the MouseDown handler and Leave put it
		/// back after the column menu, or no menu, was shown.
		/// </summary>
		private System.Windows.Forms.ContextMenuStrip currentContextMenuStip = null;
        /// <summary>
        /// Per-grid format style objects; their setters push only BackColor, ForeColor and
        /// TextAlignment onto the matching GridEX format style.
        /// </summary>
        private RalbenexGridEXFormatStyle _alternatingRowFormatStyle = new RalbenexGridEXFormatStyle();
        private System.Drawing.Color _couleurDeBase = System.Drawing.Color.SlateBlue;
        private Ralbenex.Common.WinUI.Enumerations.ControlDisplayLevel _displayLevel;
        private System.Drawing.Color defaultFlatBorderColor = System.Drawing.Color.SlateBlue;
		private System.Drawing.Font _defaultFont = StyleManager.Style.FontsNormal;
        private string _displayName = null;
        /// <summary>
        /// Menu listing columns with a check mark that mirrors visibility; its Tag holds a child
        /// GridEXTable when the menu was built for one, and is null for the root table.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip cmnuGestionColonnes;
        private string _emptyGridText;
        private bool _enableAlternatingColorsWhenGrouped = false;
        private RalbenexGridEXFormatStyle _groupRowFormatStyle = new RalbenexGridEXFormatStyle();
        private RalbenexGridEXFormatStyle _groupTotalRowFormatStyle = new RalbenexGridEXFormatStyle();
        private RalbenexGridEXFormatStyle _headerFormatStyle = new RalbenexGridEXFormatStyle();
        private string _noneButtonText = "Annuler";
        private RalbenexGridEXFormatStyle _newRowFormatStyle = new RalbenexGridEXFormatStyle();
        private RalbenexGridEXFormatStyle _rowFormatStyle = new RalbenexGridEXFormatStyle();
        private RalbenexGridEXFormatStyle _selectedFormatStyle = new RalbenexGridEXFormatStyle();
        private string _todayButtonText = "Aujourd'hui";
        private Janus.Windows.GridEX.ThemedArea themedAreas;
        private string _VisibleColumnsInMenu;
        /// <summary>
        /// Value of VisibleColumnsInMenu that means every root table column; it is compared with
        /// ==, so the match is exact and case-sensitive.
        /// </summary>
        private string defaultVisibleColumnsInMenu = "ALL";

		#endregion
		#region Propriétés

		#region ReadOnly

		/// <summary>
		/// No setter: the value changes only through SetReadOnly, which keeps the three Allow flags
		/// in step with it.
		/// </summary>
		public bool ReadOnly
		{
			get
			{
				return _readOnly;
			}
		}

		/// <summary>
		/// Sets AllowEdit, AllowDelete and AllowAddNew together. Passing false turns all three back
		/// to True, discarding any narrower combination set directly on them. The
		/// RowCheckStateChanging handler and the cell context menu also read ReadOnly.
		/// </summary>
		public void SetReadOnly(bool isReadOnly)
		{
			_readOnly = isReadOnly;
			if (_readOnly)
			{
				this.AllowEdit = JanusInheritableBoolean.False;
				this.AllowDelete = JanusInheritableBoolean.False;
				this.AllowAddNew = JanusInheritableBoolean.False;
			}
			else
			{
				this.AllowEdit = JanusInheritableBoolean.True;
				this.AllowDelete = JanusInheritableBoolean.True;
				this.AllowAddNew = JanusInheritableBoolean.True;
			}
		}

		/// <summary>
		/// Found by name during designer serialization: the value is written only when it differs
		/// from _defaultReadOnly, which is false.
		/// </summary>
		private bool ShouldSerializeReadOnly()
		{
			return !this.ReadOnly.Equals(_defaultReadOnly);
		}

		public void ResetReadOnly()
		{
			this.SetReadOnly(_defaultReadOnly);
		}

		#endregion

		#region AllowVisibleColumnsInMenu

		/// <summary>
		/// Autorise le menu permettant de gérer la visibilité des colonnes.
		/// </summary>
		[Category("Ralbenex"), Description("Autorise le menu sur les en têtes de colonnes permettant de gérer la visibilité des colonnes.")]
		public virtual bool AllowVisibleColumnsInMenu
		{
			get
			{
				return _AllowVisibleColumnsInMenu;
			}
			set
			{
				// Read only by the MouseDown handler, and only for root table headers; child table
				// headers build their column menu whether or not this is set.
				_AllowVisibleColumnsInMenu = value;
			}
		}

		/// <summary>
		/// Like the other ShouldSerialize methods here, the default is the current Style's value
		/// rather than a constant, so changing DisplayLevel changes what counts as default.
		/// </summary>
		private bool ShouldSerializeAllowVisibleColumnsInMenu()
		{
			return (AllowVisibleColumnsInMenu != this.Style.AllowVisibleColumnsInMenu);
		}

		public virtual void ResetAllowVisibleColumnsInMenu()
		{
			AllowVisibleColumnsInMenu = this.Style.AllowVisibleColumnsInMenu;
		}

		#endregion

		#region AlternatingColors

		/// <summary>
		/// Declared virtual without new, so it hides the base property; it forwards to base so that
		/// the Style-backed serialization and reset methods below apply. WhenGroupsChanged also
		/// writes it whenever grouping changes.
		/// </summary>
		[Category("Appearance"), Description("Obtient ou définit la couleur d'alternance.")]
		public virtual bool AlternatingColors
		{
			get
			{
				return base.AlternatingColors;
			}
			set
			{
				base.AlternatingColors = value;
			}
		}

		private bool ShouldSerializeAlternatingColors()
		{
			return (this.AlternatingColors != this.Style.AlternatingColors);
		}

		public virtual void ResetAlternatingColors()
		{
			this.AlternatingColors = this.Style.AlternatingColors;
		}

		#endregion

		#region AlternatingRowFormatStyle

		[Category("Appearance"), Description("Obtient ou définit le style des lignes alternées.")]
		public RalbenexGridEXFormatStyle AlternatingRowFormatStyle
		{
			get
			{
				return _alternatingRowFormatStyle;
			}
			// Keeps the caller's object, replaces its inner FormatStyle with a clone of the
			// Style's alternating row style when one exists, then copies only BackColor, ForeColor
			// and TextAlignment onto the base grid's style. The object passed in is therefore
			// modified by the assignment.
			set
			{
				_alternatingRowFormatStyle = value;
				if (this.Style.AlternatingRowFormatStyle != null)
				{
					_alternatingRowFormatStyle.FormatStyle = (RalbenexGridEXFormatStyle)this.Style.AlternatingRowFormatStyle.Clone();
				}
				base.AlternatingRowFormatStyle.BackColor = value.BackColor;
				base.AlternatingRowFormatStyle.ForeColor = value.ForeColor;
				base.AlternatingRowFormatStyle.TextAlignment = value.TextAlignment;
			}
		}

		/// <summary>
		/// Equality is decided by RalbenexGridEXFormatStyle.Equals against the Style's object.
		/// </summary>
		private bool ShouldSerializeAlternatingRowFormatStyle()
		{
			return (_alternatingRowFormatStyle.Equals(this.Style.AlternatingRowFormatStyle) == false);
		}

		/// <summary>
		/// Assigns a clone, so later edits to the grid's style object act on the copy and not on
		/// the StyleManager's instance; with no style object, null is assigned.
		/// </summary>
		public void ResetAlternatingRowFormatStyle()
		{
			if (this.Style.AlternatingRowFormatStyle != null)
			{
				this.AlternatingRowFormatStyle = (RalbenexGridEXFormatStyle)this.Style.AlternatingRowFormatStyle.Clone();
			}
			else
			{
				this.AlternatingRowFormatStyle = null;
			}
		}

		#endregion

		#region BackColor

		[DefaultValue(typeof(System.Drawing.Color), "White"), Category("Appearance"), Description("Obtient ou définit la couleur de fond.")]
		public new System.Drawing.Color BackColor
		{
			get
			{
				return base.BackColor;
			}
			set
			{
				base.BackColor = value;
			}
		}

		private bool ShouldSerializeBackColor()
		{
			return (this.BackColor != this.Style.BackColor);
		}

		public new void ResetBackColor()
		{
			this.BackColor = this.Style.BackColor;
		}

		#endregion

		#region BorderStyle

		/// <summary>
		/// The new modifier hides the base property so it can carry this class's category and
		/// description and pair with Style-backed ShouldSerialize/Reset methods; the accessors only
		/// forward to base, so behaviour is unchanged.
		/// </summary>
		[Category("Appearance"), Description("Obtient ou définit le style de la bordure.")]
		public new JanusBorderStyle BorderStyle
		{
			get
			{
				return base.BorderStyle;
			}
			set
			{
				base.BorderStyle = value;
			}
		}

		private bool ShouldSerializeBorderStyle()
		{
			return (this.BorderStyle != this.Style.BorderStyle);
		}

		public new void ResetBorderStyle()
		{
			this.BorderStyle = this.Style.BorderStyle;
		}

		#endregion

		#region CellToolTip

		[Category("Appearance"), Description("Obtient ou définit le texte de l'info bulle d'une cellule."), DefaultValue(Janus.Windows.GridEX.CellToolTip.RowAndCell)]
		public new Janus.Windows.GridEX.CellToolTip CellToolTip
		{
			get
			{
				return base.CellToolTip;
			}
			set
			{
				base.CellToolTip = value;
			}
		}

		private bool ShouldSerializeCellToolTip()
		{
			return (this.CellToolTip != this.Style.CellToolTip);
		}

		public new void ResetCellToolTip()
		{
			this.CellToolTip = this.Style.CellToolTip;
		}

		#endregion

		#region ColumnAutoResize

		[Description("Obtient ou définit la propriété ColumnAutoResize."), Category("Appearance"), DefaultValue(true)]
		public new bool ColumnAutoResize
		{
			get
			{
				return base.ColumnAutoResize;
			}
			set
			{
				base.ColumnAutoResize = value;
			}
		}

		private bool ShouldSerializeColumnAutoResize()
		{
			return (this.ColumnAutoResize != this.Style.ColumnAutoResize);
		}

		public new void ResetColumnAutoResize()
		{
			base.ColumnAutoResize = this.Style.ColumnAutoResize;
		}

		#endregion

		#region CouleurDeBase

		[Category("Appearance"), Description("Obtient ou définit la couleur de base du tableau.")]
		public System.Drawing.Color CouleurDeBase
		{
			get
			{
				return _couleurDeBase;
			}
			set
			{
				// When the color scheme already exists, its colors are regenerated from the new
				// base color; otherwise CurrentColorSchema picks up _couleurDeBase when it is
				// built. In InitializeDefaultValues, ResetCouleurDeBase runs before
				// ResetVisualStyleManager, so the scheme is first created with the Style's base
				// color.
				_couleurDeBase = value;
				if (_currentColorSchema != null)
				{
                    _currentColorSchema.SetColors(value);
				}
			}
		}

        private bool ShouldSerializeCouleurDeBase()
        {
            return (this.CouleurDeBase != this.Style.CouleurDeBase);
        }

        public void ResetCouleurDeBase()
        {
            this.CouleurDeBase = this.Style.CouleurDeBase;
        }


		/// <summary>
		/// Lazily creates the single scheme named SchemeWinUI from CouleurDeBase, with themes off
		/// and the Standard visual style; ResetVisualStyleManager registers it in the grid's
		/// VisualStyleManager.
		/// </summary>
		private JanusColorScheme CurrentColorSchema
		{
			get
			{
				if (_currentColorSchema == null)
				{
					_currentColorSchema = new JanusColorScheme("SchemeWinUI", this.CouleurDeBase);
					_currentColorSchema.UseThemes = false;
					_currentColorSchema.VisualStyle = JanusVisualStyle.Standard;
				}

				return _currentColorSchema;
			}
			set
			{
				_currentColorSchema = value;
			}
		}

		#endregion

		#region DesignTimeLayout

		[Category("Ralbenex.Common.WinUI")]
		public new Janus.Windows.GridEX.GridEXLayout DesignTimeLayout
		{
			get
			{
				return base.DesignTimeLayout;
			}
			set
			{
				base.DesignTimeLayout = value;
			}
		}

		#endregion DesignTimeLayout

		#region DisplayLevel

		/// <summary>
		/// Hidden alias of DisplayLevel: DisplayLevel itself is excluded from designer
		/// serialization, so the level is persisted through this property, and setting it runs
		/// DisplayLevel's setter logic.
		/// </summary>
		[Browsable(false)]
		[DefaultValue(typeof(ControlDisplayLevel), "Level1")]
		public virtual ControlDisplayLevel _DisplayLevel
		{
			get
			{
				return this.DisplayLevel;
			}
			set
			{
				this.DisplayLevel = value;
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(typeof(ControlDisplayLevel), "Level1"), Description("Mode de présentation de la datagrid : le thème de couleur appliqué à la grille dépend de ce niveau."), Category("Ralbenex")]
		public ControlDisplayLevel DisplayLevel
		{
			get
			{
				return _displayLevel;
			}
			// Does nothing when the level is unchanged. After defaults were applied,
			// ApplyCurrentStyle moves properties still at the old style's values to the new style
			// and the control repaints; before that, a full InitializeDefaultValues runs. Example:
			// going from Level1 to Level2 keeps a BackColor the user changed, but a BackColor
			// equal to DataGridEX1's becomes DataGridEX2's.
			set
			{
				if (_displayLevel != value)
				{
					_displayLevel = value;
					if (_previousStyle != null)
					{
						this.ApplyCurrentStyle();
						this.Invalidate();
					}
					else
					{
						this.InitializeDefaultValues();
					}
				}
			}
		}

		#endregion

		#region DisplayName

		[Description("Nom de la liste présenté à l'utilisateur lors de l'aperçu avant impression"), Category("Ralbenex")]
		public string DisplayName
		{
			get
			{
				return _displayName;
			}
			set
			{
				_displayName = value;
			}
		}

		private bool ShouldSerializeDisplayName()
		{
			return (this._displayName != this.Style.DisplayName);
		}

		public void ResetDisplayName()
		{
			this.DisplayName = this.Style.DisplayName;
		}


		#endregion

		#region EmptyGridText

		[Category("Ralbenex"), Description("Texte à afficher dans la grille lorsque celle-ci est vide")]
		public virtual string EmptyGridText
		{
			get
			{
				return _emptyGridText;
			}
			set
			{
				// Also written into BuiltInTexts under Empty; the field and the built-in text stay
				// equal as long as both are set only through this property.
				_emptyGridText = value;
				BuiltInTexts[Janus.Windows.GridEX.GridEXBuiltInText.Empty] = _emptyGridText;
			}
		}

		private bool ShouldSerializeEmptyGridText()
		{
			return (this.EmptyGridText != this.Style.EmptyGridText);
		}

		public virtual void ResetEmptyGridText()
		{
			this.EmptyGridText = this.Style.EmptyGridText;
		}

		#endregion

		#region EnableAlternatingColorsWhenGrouped

		[Category("Ralbenex"), Description("Autorise l'alternance des couleurs sur les lignes lorsque celles ci sont groupées.")]
		public bool EnableAlternatingColorsWhenGrouped
		{
			get
			{
				return _enableAlternatingColorsWhenGrouped;
			}
			set
			{
				_enableAlternatingColorsWhenGrouped = value;
			}
		}

		private bool ShouldSerializeEnableAlternatingColorsWhenGrouped()
		{
			return (this.EnableAlternatingColorsWhenGrouped != this.Style.EnableAlternatingColorsWhenGrouped);
		}

		public void ResetEnableAlternatingColorsWhenGrouped()
		{
			this.EnableAlternatingColorsWhenGrouped = this.Style.EnableAlternatingColorsWhenGrouped;
		}

		#endregion

		#region FlatBorderColor

		[Category("Appearance"), Description("Obtient ou définit la couleur des bords du tableau.")]
		public new System.Drawing.Color FlatBorderColor
		{
			get
			{
				return base.FlatBorderColor;
			}
			set
			{
				base.FlatBorderColor = value;
			}
		}

		private bool ShouldSerializeFlatBorderColor()
		{
			// Reads base directly and uses Color.Equals, which also compares whether a color is
			// named, so Color.Red and the same ARGB value built with FromArgb count as different
			// and get serialized.
			System.Drawing.Color a = base.FlatBorderColor;
			return !a.Equals(this.Style.FlatBorderColor);
		}

		public new void ResetFlatBorderColor()
		{
			base.FlatBorderColor = this.Style.FlatBorderColor;
		}

		#endregion

        #region Font

        [Category("Appearance"), Description("Obtient ou définit la police de caractères.")]
        public virtual new System.Drawing.Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
            }
        }

        /// <summary>
        /// Font.Equals compares the font's attributes, so a separately created font with the same
        /// family, size and style is not serialized.
        /// </summary>
        private bool ShouldSerializeFont()
        {
            return (!this.Font.Equals(this.Style.Font));
        }

        public virtual new void ResetFont()
        {
            base.Font = this.Style.Font;
        }

		#endregion

		#region GridLineColor

		[Category("Appearance"), Description("Obtient ou définit la couleur des lignes de la grille.")]
		public new System.Drawing.Color GridLineColor
		{
			get
			{
				return base.GridLineColor;
			}
			set
			{
				base.GridLineColor = value;
			}
		}

		private bool ShouldSerializeGridLineColor()
		{
			System.Drawing.Color a = base.GridLineColor;
			return !a.Equals(this.Style.GridLineColor);
		}

		public new void ResetGridLineColor()
		{
			base.GridLineColor = this.Style.GridLineColor;
		}

		#endregion

		#region GroupRowFormatStyle

		[Category("Appearance"), Description("Obtient ou définit le style des lignes de regroupement.")]
		public RalbenexGridEXFormatStyle GroupRowFormatStyle
		{
			get
			{
				return _groupRowFormatStyle;
			}
			set
			{
				_groupRowFormatStyle = value;
				// Same pattern as AlternatingRowFormatStyle: the passed object is kept, its
				// FormatStyle is replaced by a clone of the Style's group row style, and three
				// properties are copied to the base.
				if (this.Style.GroupRowFormatStyle != null)
				{
					_groupRowFormatStyle.FormatStyle = (RalbenexGridEXFormatStyle)this.Style.GroupRowFormatStyle.Clone();
				}
				base.GroupRowFormatStyle.BackColor = value.BackColor;
				base.GroupRowFormatStyle.ForeColor = value.ForeColor;
				base.GroupRowFormatStyle.TextAlignment = value.TextAlignment;
			}
		}

		private bool ShouldSerializeGroupRowFormatStyle()
		{
			return (GroupRowFormatStyle.Equals(this.Style.GroupRowFormatStyle) == false);
		}

		public void ResetGroupRowFormatStyle()
		{
			if (this.Style.GroupRowFormatStyle != null)
			{
				this.GroupRowFormatStyle = (RalbenexGridEXFormatStyle)this.Style.GroupRowFormatStyle.Clone();
			}
			else
			{
				this.GroupRowFormatStyle = null;
			}
		}

		#endregion

		#region GroupTotalRowFormatStyle

		[Category("Appearance"), Description("Obtient ou définit le style des lignes totales de regroupement.")]
		public RalbenexGridEXFormatStyle GroupTotalRowFormatStyle
		{
			get
			{
				return _groupTotalRowFormatStyle;
			}
			set
			{
				// Same pattern for group total rows; only BackColor, ForeColor and TextAlignment
				// reach the base grid's style.
				_groupTotalRowFormatStyle = value;
				if (this.Style.GroupTotalRowFormatStyle != null)
				{
					_groupTotalRowFormatStyle.FormatStyle = (RalbenexGridEXFormatStyle)this.Style.GroupTotalRowFormatStyle.Clone();
				}
				base.GroupTotalRowFormatStyle.BackColor = value.BackColor;
				base.GroupTotalRowFormatStyle.ForeColor = value.ForeColor;
				base.GroupTotalRowFormatStyle.TextAlignment = value.TextAlignment;
			}
		}

		private bool ShouldSerializeGroupTotalRowFormatStyle()
		{
			return (GroupTotalRowFormatStyle.Equals(this.Style.GroupTotalRowFormatStyle) == false);
		}

		public void ResetGroupTotalRowFormatStyle()
		{
			if (this.Style.GroupTotalRowFormatStyle != null)
			{
				this.GroupTotalRowFormatStyle = (RalbenexGridEXFormatStyle)this.Style.GroupTotalRowFormatStyle.Clone();
			}
			else
			{
				this.GroupTotalRowFormatStyle = null;
			}
		}

		#endregion

		#region HeaderFormatStyle

		/// <summary>
		/// Serialized as content, so the designer writes the object's properties into the existing
		/// instance; the RootTableChanged handler copies its Appearance onto each new root table's
		/// header style.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Category("Appearance"), Description("Obtient ou définit le style des entetes de colonne.")]
		public RalbenexGridEXFormatStyle HeaderFormatStyle
		{
			get
			{
				return _headerFormatStyle;
			}
			set
			{
				_headerFormatStyle = value;
				if (this.Style.HeaderFormatStyle != null)
				{
					_headerFormatStyle.FormatStyle = (RalbenexGridEXFormatStyle)this.Style.HeaderFormatStyle.Clone();
				}
				base.HeaderFormatStyle.BackColor = value.BackColor;
				base.HeaderFormatStyle.ForeColor = value.ForeColor;
				base.HeaderFormatStyle.TextAlignment = value.TextAlignment;
			}
		}

		private bool ShouldSerializeHeaderFormatStyle()
		{
			return (this.HeaderFormatStyle.Equals(this.Style.HeaderFormatStyle) == false);
		}

		public void ResetHeaderFormatStyle()
		{
			if (this.Style.HeaderFormatStyle != null)
			{
				this.HeaderFormatStyle = (RalbenexGridEXFormatStyle)this.Style.HeaderFormatStyle.Clone();
			}
			else
			{
				this.HeaderFormatStyle = null;
			}
		}

		#endregion

		#region HideColumnsWhenGrouped

		[Category("Appearance"), Description("Obtient ou définit si l'on masque la colonne lors d'un groupage."), DefaultValue(JanusInheritableBoolean.True)]
		public new JanusInheritableBoolean HideColumnsWhenGrouped
		{
			get
			{
				return base.HideColumnsWhenGrouped;
			}
			set
			{
				base.HideColumnsWhenGrouped = value;
			}
		}

		private bool ShouldSerializeHideColumnsWhenGrouped()
		{
			return (this.HideColumnsWhenGrouped != this.Style.HideColumnsWhenGrouped);
		}

		public new void ResetHideColumnsWhenGrouped()
		{
			this.HideColumnsWhenGrouped = this.Style.HideColumnsWhenGrouped;
		}

		#endregion

		#region HideSelection

		[Category("Appearance"), Description("Obtient ou définit si l'on masque la sélection.")]
		public new virtual Janus.Windows.GridEX.HideSelection HideSelection
		{
			get
			{
				return base.HideSelection;
			}
			set
			{
				base.HideSelection = value;
			}
		}

		private bool ShouldSerializeHideSelection()
		{
			return (this.HideSelection != this.Style.HideSelection);
		}

		public virtual new void ResetHideSelection()
		{
			this.HideSelection = this.Style.HideSelection;
		}

		#endregion

		#region NewRowFormatStyle

		[Category("Appearance"), Description("Obtient ou définit le style de la nouvelle ligne.")]
		public RalbenexGridEXFormatStyle NewRowFormatStyle
		{
			get
			{
				return _newRowFormatStyle;
			}
			set
			{
				_newRowFormatStyle = value;
				if (this.Style.NewRowFormatStyle != null)
				{
					_newRowFormatStyle.FormatStyle = (RalbenexGridEXFormatStyle)this.Style.NewRowFormatStyle.Clone();
				}
				base.NewRowFormatStyle.BackColor = value.BackColor;
				base.NewRowFormatStyle.ForeColor = value.ForeColor;
				base.NewRowFormatStyle.TextAlignment = value.TextAlignment;
			}
		}

		private bool ShouldSerializeNewRowFormatStyle()
		{
			return (this._newRowFormatStyle.Equals(this.Style.NewRowFormatStyle) == false);
		}

		public void ResetNewRowFormatStyle()
		{
			if (this.Style.NewRowFormatStyle != null)
			{
				this.NewRowFormatStyle = (RalbenexGridEXFormatStyle)this.Style.NewRowFormatStyle.Clone();
			}
			else
			{
				this.NewRowFormatStyle = null;
			}
		}

		#endregion

		#region NewRowPosition

		[Category("Appearance"), Description("Obtient ou définit la position de la nouvelle ligne.")]
		public new JanusNewRowPosition NewRowPosition
		{
			get
			{
				return base.NewRowPosition;
			}
			set
			{
				base.NewRowPosition = value;
			}
		}

		private bool ShouldSerializeNewRowPosition()
		{
			return (this.NewRowPosition != this.Style.NewRowPosition);
		}

		public new void ResetNewRowPosition()
		{
			this.NewRowPosition = this.Style.NewRowPosition;
		}

		#endregion

		#region NoneButtonText

		[Category("Ralbenex"), Description("Texte du bouton se trouvant sous le calendrier, à droite")]
		public string NoneButtonText
		{
			get
			{
				return _noneButtonText;
			}
			set
			{
				_noneButtonText = value;
				// Mirrored into BuiltInTexts so the calendar's right-hand button shows this text.
				BuiltInTexts[Janus.Windows.GridEX.GridEXBuiltInText.NoneButtonText] = _noneButtonText;
			}
		}

		private bool ShouldSerializeNoneButtonText()
		{
			return (this.NoneButtonText != this.Style.NoneButtonText);
		}

		public void ResetNoneButtonText()
		{
			this.NoneButtonText = this.Style.NoneButtonText;
		}

		#endregion

		#region RowFormatStyle

		[Category("Appearance"), Description("Obtient ou définit le style des lignes de la grille..")]
		public RalbenexGridEXFormatStyle RowFormatStyle
		{
			get
			{
				return _rowFormatStyle;
			}
			set
			{
				_rowFormatStyle = value;
				if (this.Style.RowFormatStyle != null)
				{
					_rowFormatStyle.FormatStyle = (RalbenexGridEXFormatStyle)this.Style.RowFormatStyle.Clone();
				}
				base.RowFormatStyle.BackColor = value.BackColor;
				base.RowFormatStyle.ForeColor = value.ForeColor;
				base.RowFormatStyle.TextAlignment = value.TextAlignment;
			}
		}

		private bool ShouldSerializeRowFormatStyle()
		{
			return (_rowFormatStyle.Equals(this.Style.RowFormatStyle) == false);
		}

		public void ResetRowFormatStyle()
		{
			if (this.Style.RowFormatStyle != null)
			{
				this.RowFormatStyle = (RalbenexGridEXFormatStyle)this.Style.RowFormatStyle.Clone();
			}
			else
			{
				this.RowFormatStyle = null;
			}
		}

		#endregion

		#region SelectedFormatStyle

		[Category("Appearance"), Description("Obtient ou définit le style des lignes sélectionnées.")]
		public RalbenexGridEXFormatStyle SelectedFormatStyle
		{
			get
			{
				return _selectedFormatStyle;
			}
			set
			{
				_selectedFormatStyle = value;
				if (this.Style.SelectedFormatStyle != null)
				{
					_selectedFormatStyle.FormatStyle = (RalbenexGridEXFormatStyle)this.Style.SelectedFormatStyle.Clone();
				}
				base.SelectedFormatStyle.BackColor = value.BackColor;
				base.SelectedFormatStyle.ForeColor = value.ForeColor;
				base.SelectedFormatStyle.TextAlignment = value.TextAlignment;
			}
		}

		private bool ShouldSerializeSelectedFormatStyle()
		{
			return (this.SelectedFormatStyle.Equals(this.Style.SelectedFormatStyle) == false);
		}

		public void ResetSelectedFormatStyle()
		{
			if (this.Style.SelectedFormatStyle != null)
			{
				this.SelectedFormatStyle = (RalbenexGridEXFormatStyle)this.Style.SelectedFormatStyle.Clone();
			}
			else
			{
				this.SelectedFormatStyle = null;
			}
		}

		#endregion

		/// <summary>
		/// Level2 maps to DataGridEX2 and every other level to DataGridEX1. The value is read fresh
		/// each time, so a new StyleManager.Style object is noticed by the next OnPaint through the
		/// reference comparison with _previousStyle.
		/// </summary>
		protected virtual RalbenexDataGridEXStyle Style
		{
			get
			{
				switch (this.DisplayLevel)
				{
					case ControlDisplayLevel.Level2:
						return StyleManager.Style.DataGridEX2;
					default:
						return StyleManager.Style.DataGridEX1;
				}
			}
		}

		#region ThemedAreas

		public new Janus.Windows.GridEX.ThemedArea ThemedAreas
		{
			get
			{
				return base.ThemedAreas;
			}
			set
			{
				base.ThemedAreas = value;
			}
		}

		/// <summary>
		/// The baseline here is the themedAreas field, not a Style value.
		/// </summary>
		private bool ShouldSerializeThemedAreas()
		{
			return (this.ThemedAreas.Equals(this.themedAreas) == false);
		}

		public new void ResetThemedAreas()
		{
			this.ThemedAreas = this.themedAreas;
		}

		#endregion

		#region TodayButtonText

		[Category("Ralbenex"), Description("Texte du bouton se trouvant sous le calendrier, à gauche")]
		public string TodayButtonText
		{
			get
			{
				return _todayButtonText;
			}
			set
			{
				_todayButtonText = value;
				// Mirrored into BuiltInTexts so the calendar's left-hand button shows this text.
				BuiltInTexts[Janus.Windows.GridEX.GridEXBuiltInText.TodayButtonText] = _todayButtonText;
			}
		}

		private bool ShouldSerializeTodayButtonText()
		{
			return (this.TodayButtonText != this.Style.TodayButtonText);
		}

		public void ResetTodayButtonText()
		{
			this.TodayButtonText = this.Style.TodayButtonText;
		}

		#endregion

		#region UseCompatibleTextRendering

		[Description("Optimisation pour une meilleur performance d'affichage."), Category("Behaviour"), DefaultValue(true)]
		public new bool UseCompatibleTextRendering
		{
			get
			{
				return base.UseCompatibleTextRendering;
			}
			set
			{
				base.UseCompatibleTextRendering = value;
			}
		}

		private bool ShouldSerializeUseCompatibleTextRendering()
		{
			return (this.UseCompatibleTextRendering != this.Style.UseCompatibleTextRendering);
		}

		public void ResetUseCompatibleTextRendering()
		{
			this.UseCompatibleTextRendering = this.Style.UseCompatibleTextRendering;
		}

		#endregion

		#region VerticalScrollBarDisplayed

		[Category("Appearance"), Description("Permet de récupérer l'état de la scrollBar verticale, si elle est affichée.")]
		public bool VerticalScrollBarDisplayed
		{
			get
			{
				// Probes a point 5 pixels inside the right edge at half height; a grid of 400 by
				// 300 tests (395, 150). A result named None is read as the point lying over the
				// vertical scroll bar, and any other area as no scroll bar. The area's name is
				// compared as text.
				Janus.Windows.GridEX.GridArea area = base.HitTest(this.Width - 5, this.Height / 2);
				if (area.ToString().Equals("None"))
				{
					return true;
				}
				return false;
			}
		}

		#endregion

		#region VisibleColumnsInMenu
		[Category("Ralbenex"), Description("Liste des colonnes dont on souhaite que l'utilisateur puisse gérer la visibilité.")]
		[Editor(typeof(VisibleColumnEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public string VisibleColumnsInMenu
		{
			get
			{
				return _VisibleColumnsInMenu;
			}
			set
			{
				_VisibleColumnsInMenu = value;
			}
		}

		private bool ShouldSerializeVisibleColumnsInMenu()
		{
			return (this.VisibleColumnsInMenu != this.Style.VisibleColumnsInMenu);
		}

		public void ResetVisibleColumnsInMenu()
		{
			this.VisibleColumnsInMenu = this.Style.VisibleColumnsInMenu;
		}

		#endregion

		#region VisualStyle

		public new Janus.Windows.GridEX.VisualStyle VisualStyle
		{
			get
			{
				return base.VisualStyle;
			}
			set
			{
				base.VisualStyle = value;
			}
		}

		private bool ShouldSerializeVisualStyle()
		{
			return (this.VisualStyle != this.Style.VisualStyle);
		}

		public new void ResetVisualStyle()
		{
			this.VisualStyle = this.Style.VisualStyle;
		}

		#endregion

		#region VisualStyleManager

		public JanusVisualStyleManager VisualStyleManager
		{
			get
			{
				return base.VisualStyleManager;
			}
			set
			{
				// Clearing the outgoing manager's color schemes removes its reference to the
				// scheme before the new manager is attached.
				if (base.VisualStyleManager != null)
				{
					base.VisualStyleManager.ColorSchemes.Clear();
				}
				base.VisualStyleManager = value;
			}
		}

		private bool ShouldSerializeVisualStyleManager()
		{
			return (this.VisualStyleManager != this.Style.VisualStyleManager);
		}

		public void ResetVisualStyleManager()
		{
			// Any scheme already registered under the current scheme's name is removed first, so
			// the manager ends with that name once, bound to CurrentColorSchema.
			this.VisualStyleManager = new JanusVisualStyleManager();
			if (this.VisualStyleManager != null)
			{
				if (this.VisualStyleManager.ColorSchemes.Count != 0 && this.VisualStyleManager.ColorSchemes.Contains(this.CurrentColorSchema.Name))
				{
					this.VisualStyleManager.ColorSchemes.RemoveAt(this.VisualStyleManager.ColorSchemes.IndexOf(this.CurrentColorSchema.Name));
				}
				this.VisualStyleManager.ColorSchemes.Add(this.CurrentColorSchema);
			}
		}

		#endregion

		/// <summary>
		/// La propagation des événements RowCheckChange et RowCheckChanging dans les lignes modifiées
		/// </summary>
		public bool PropageRowCheckStateEvents
		{
			// When true, a Check-type change makes OnRowCheckStateChanging and
			// OnRowCheckStateChanged raise extra events for every row whose state differs from the
			// new one.
			get { return _propageRowCheckStateEvents; }
			set { _propageRowCheckStateEvents = value; }
		}

		#endregion


		/// <summary>
		/// Create Columns Menu
		/// </summary>
		private void CreateColumnsMenu()
		{
			// Starts from an empty menu with a null Tag, so item clicks resolve keys in RootTable.
			// ALL lists every root column; otherwise the text is split on commas and each
			// non-empty key is used as-is. "Nom,,Prix" yields two items, while a key with
			// surrounding spaces or an unknown key adds nothing because the lookup failure is
			// swallowed.
			ResetColumnsMenu();
			if (RootTable != null)
			{
				if (VisibleColumnsInMenu == defaultVisibleColumnsInMenu)
				{
					AddAllColumnsInMenu(RootTable);
				}
				else
				{
					string[] arrayOfColumnKey = VisibleColumnsInMenu.Split(',');
					if (arrayOfColumnKey.GetLength(0) > 0)
					{
						for (int Index = 0; Index < arrayOfColumnKey.GetLength(0); Index++)
						{
							string ColumnKey = arrayOfColumnKey[Index].ToString();
							if (ColumnKey.Length > 0)
							{
								AddItemInColumnsMenu(ColumnKey);
							}
						}
					}
				}
			}
		}

		private void AddAllColumnsInMenu(Janus.Windows.GridEX.GridEXTable rootTable)
		{
			foreach (Janus.Windows.GridEX.GridEXColumn columnEx in rootTable.Columns)
			{
				AddItemInColumnsMenu(columnEx.Key);
			}
		}

		/// <summary>
		/// Indique si la grille se situe dans la derniere cellule
		/// </summary>
		private bool IsGridInLastCell()
		{
			// True only on the last row when no visible column sits at a higher position than the
			// current one. Example: with five columns, current position 2 and positions 3 and 4
			// hidden, the result is true; if position 4 is visible, it is false. Uses display
			// positions, not collection order.
			if (CurrentColumn != null
				&& Row == (RowCount - 1))
			{
				int i = 0;
				i = CurrentColumn.Position + 1;
				while (i < CurrentTable.Columns.Count)
				{
					if (CurrentTable.Columns.GetColumnInPosition(i).Visible)
					{
						return false;
					}
					i++;
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Indique si la grille se situe dans la premiere cellule
		/// </summary>
		private bool IsGridInFirstCell()
		{
			// Mirror for the first row: true when every column positioned before the current one
			// is hidden, and true at once when the current column is at position 0.
			if (CurrentColumn != null
				&& Row == (0))
			{
				int i = 0;
				i = CurrentColumn.Position - 1;
				while (i >= 0)
				{
					if (CurrentTable.Columns.GetColumnInPosition(i).Visible)
					{
						return false;
					}
					i--;
				}
				return true;
			}
			return false;
		}

		#region Méthodes
		/// <summary>
		/// Initialise la grille avec les valeurs par défaut.
		/// </summary>
		protected virtual void InitializeDefaultValues()
		{
			// Resets every Style-backed property, then writes the two hint texts and records the
			// style used. ApplyCurrentStyle compares against that record, so it must be set last.
			this.ResetAllowVisibleColumnsInMenu();
			this.ResetAlternatingColors();
			this.ResetAlternatingRowFormatStyle();
			this.ResetBackColor();
			this.ResetBorderStyle();
			this.ResetCellToolTip();
			this.ResetColumnAutoResize();
			this.ResetCouleurDeBase();
			this.ResetDisplayName();
			this.ResetEmptyGridText();
			this.ResetEnableAlternatingColorsWhenGrouped();
			this.ResetFlatBorderColor();
			this.ResetFont();
			this.ResetGridLineColor();
			this.ResetGroupRowFormatStyle();
			this.ResetGroupTotalRowFormatStyle();
			this.ResetHeaderFormatStyle();
			this.ResetHideColumnsWhenGrouped();
			this.ResetHideSelection();
			this.ResetNewRowFormatStyle();
			this.ResetNewRowPosition();
			this.ResetNoneButtonText();
			this.ResetRowFormatStyle();
			this.ResetSelectedFormatStyle();
			this.ResetTodayButtonText();
			this.ResetUseCompatibleTextRendering();
			this.ResetVisibleColumnsInMenu();
			this.ResetVisualStyle();
			// Builds a new manager holding the color scheme, so CouleurDeBase must already be
			// settled when this runs.
			this.ResetVisualStyleManager();
			this.ResetThemedAreas();

			BuiltInTexts[Janus.Windows.GridEX.GridEXBuiltInText.GroupByBoxInfo] = BuiltInTextsGroupByBoxInfo;
			BuiltInTexts[Janus.Windows.GridEX.GridEXBuiltInText.FilterRowInfoText] = BuiltInTextsFilterRowInfoText;

			_previousStyle = this.Style;
		}

		protected override void OnLayout(System.Windows.Forms.LayoutEventArgs e)
		{
			base.OnLayout(e);
		}

		/// <summary>
		/// Applique les préférences de la grille
		/// </summary>
		protected virtual void ApplyCurrentStyle()
		{
			// Moves to the current Style only the properties the user left at the previous style's
			// value; anything changed since is kept. Value types and strings compare by value,
			// format styles by their Equals, and VisualStyleManager by reference. It ends by
			// recording the new style so the next OnPaint sees no difference, and does nothing if
			// defaults were never applied.
			if (_previousStyle != null)
			{
				if (this.AllowVisibleColumnsInMenu == _previousStyle.AllowVisibleColumnsInMenu)
				{
					this.ResetAllowVisibleColumnsInMenu();
				}
				if (this.AlternatingColors == _previousStyle.AlternatingColors)
				{
					this.ResetAlternatingColors();
				}
				if (this.AlternatingRowFormatStyle.Equals(_previousStyle.AlternatingRowFormatStyle))
				{
					this.ResetAlternatingRowFormatStyle();
				}
				if (this.BackColor == _previousStyle.BackColor)
				{
					this.ResetBackColor();
				}
				if (this.BorderStyle == _previousStyle.BorderStyle)
				{
					this.ResetBorderStyle();
				}
				if (this.CellToolTip == _previousStyle.CellToolTip)
				{
					this.ResetCellToolTip();
				}
				if (this.ColumnAutoResize == _previousStyle.ColumnAutoResize)
				{
					this.ResetColumnAutoResize();
				}
				if (this.CouleurDeBase == _previousStyle.CouleurDeBase)
				{
					this.ResetCouleurDeBase();
				}
				if (this.DisplayName == _previousStyle.DisplayName)
				{
					this.ResetDisplayName();
				}
				if (this.EmptyGridText == _previousStyle.EmptyGridText)
				{
					this.ResetEmptyGridText();
				}
				if (this.EnableAlternatingColorsWhenGrouped == _previousStyle.EnableAlternatingColorsWhenGrouped)
				{
					this.ResetEnableAlternatingColorsWhenGrouped();
				}
				if (this.FlatBorderColor == _previousStyle.FlatBorderColor)
				{
					this.ResetFlatBorderColor();
				}
				if (this.Font == _previousStyle.Font)
				{
					this.ResetFont();
				}
				if (this.GridLineColor == _previousStyle.GridLineColor)
				{
					this.ResetGridLineColor();
				}
				if (this.GroupRowFormatStyle.Equals(_previousStyle.GroupRowFormatStyle))
				{
					this.ResetGroupRowFormatStyle();
				}
				if (this.GroupTotalRowFormatStyle.Equals(_previousStyle.GroupTotalRowFormatStyle))
				{
					this.ResetGroupTotalRowFormatStyle();
				}
				if (this.HeaderFormatStyle.Equals(_previousStyle.HeaderFormatStyle))
				{
					this.ResetHeaderFormatStyle();
				}
				if (this.HideColumnsWhenGrouped == _previousStyle.HideColumnsWhenGrouped)
				{
					this.ResetHideColumnsWhenGrouped();
				}
				if (this.HideSelection == _previousStyle.HideSelection)
				{
					this.ResetHideSelection();
				}
				if (this.NewRowFormatStyle.Equals(_previousStyle.NewRowFormatStyle))
				{
					this.ResetNewRowFormatStyle();
				}
				if (this.NewRowPosition == _previousStyle.NewRowPosition)
				{
					this.ResetNewRowPosition();
				}
				if (this.NoneButtonText == _previousStyle.NoneButtonText)
				{
					this.ResetNoneButtonText();
				}
				if (this.RowFormatStyle.Equals(_previousStyle.RowFormatStyle))
				{
					this.ResetRowFormatStyle();
				}
				if (this.SelectedFormatStyle.Equals(_previousStyle.SelectedFormatStyle))
				{
					this.ResetSelectedFormatStyle();
				}
				if (this.TodayButtonText == _previousStyle.TodayButtonText)
				{
					this.ResetTodayButtonText();
				}
				if (this.UseCompatibleTextRendering == _previousStyle.UseCompatibleTextRendering)
				{
					this.ResetUseCompatibleTextRendering();
				}
				if (this.VisibleColumnsInMenu == _previousStyle.VisibleColumnsInMenu)
				{
					this.ResetVisibleColumnsInMenu();
				}
				if (this.VisualStyle == _previousStyle.VisualStyle)
				{
					this.ResetVisualStyle();
				}
				if (this.VisualStyleManager == _previousStyle.VisualStyleManager)
				{
					this.ResetVisualStyleManager();
				}
				_previousStyle = this.Style;
			}
		}

		protected override void OnParseEditValue(Janus.Windows.GridEX.ParseEditValueEventArgs e)
		{
			base.OnParseEditValue(e);
			// Only nullable columns get extra handling, after the base parse: null stays null, a
			// value already of the underlying type passes through, and anything else is converted
			// from its text. Guid is built from the string, other types through
			// Convert.ChangeType. Example: an int? column given "42" gets 42, while "abc" fails
			// and yields null instead of an error.
			if (e.Column.Type.IsGenericType && e.Column.Type.GetGenericTypeDefinition() == typeof(Nullable<>))
			{
				if (e.Value == null)
				{
					e.ConvertedValue = null;
				}
				else if (e.Column.Type.GetGenericArguments()[0] == e.Value.GetType())
				{
					e.ConvertedValue = e.Value;
				}
				else
				{
					try
					{
						string strValue = e.Value.ToString();
						if (e.Column.Type.GetGenericArguments()[0] == typeof(Guid))
						{
							e.ConvertedValue = new Guid(strValue);
						}
						else
						{
							// Convert.ChangeType parses with the current culture, so under a
							// French culture "3,5" becomes 3.5 for a decimal? column.
							e.ConvertedValue = Convert.ChangeType(strValue, e.Column.Type.GetGenericArguments()[0]);
						}
					}
					catch
					{
						e.ConvertedValue = null;
					}
				}
			}
		}

		protected override void OnLayoutLoad(System.EventArgs e)
		{
			base.OnLayoutLoad(e);

			// Re-applies the style after the base layout load, so properties still at the old
			// style's values follow the current style; the French texts for the None item and the
			// filter operators are then written again on each load.
			ApplyCurrentStyle();

			BuiltInTexts[Janus.Windows.GridEX.GridEXBuiltInText.None] = "<Effacer>";

			BuiltInTexts[Janus.Windows.GridEX.GridEXBuiltInText.FilterRowOperatorBeginsWith] = "Commence par";
			BuiltInTexts[Janus.Windows.GridEX.GridEXBuiltInText.FilterRowOperatorContains] = "Contient";
			BuiltInTexts[Janus.Windows.GridEX.GridEXBuiltInText.FilterRowOperatorEndsWith] = "Finit par";
			BuiltInTexts[Janus.Windows.GridEX.GridEXBuiltInText.FilterRowOperatorEqual] = "Est égal à";
			BuiltInTexts[Janus.Windows.GridEX.GridEXBuiltInText.FilterRowOperatorGreaterThan] = "Est supérieur à";
			BuiltInTexts[Janus.Windows.GridEX.GridEXBuiltInText.FilterRowOperatorGratherThanOrEqualTo] = "Est supérieur ou égal à";
			BuiltInTexts[Janus.Windows.GridEX.GridEXBuiltInText.FilterRowOperatorIsNull] = "Est vide";
			BuiltInTexts[Janus.Windows.GridEX.GridEXBuiltInText.FilterRowOperatorLessThan] = "Est inférieur à";
			BuiltInTexts[Janus.Windows.GridEX.GridEXBuiltInText.FilterRowOperatorLessThanOrEqualTo] = "Est inférieur ou égal à";
			BuiltInTexts[Janus.Windows.GridEX.GridEXBuiltInText.FilterRowOperatorNotContain] = "Ne contient pas";
			BuiltInTexts[Janus.Windows.GridEX.GridEXBuiltInText.FilterRowOperatorNotEqual] = "Est différent de";
			BuiltInTexts[Janus.Windows.GridEX.GridEXBuiltInText.FilterRowOperatorNotNull] = "N'est pas vide";

		}

		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			// Reference comparison: a new DisplayLevel or a new StyleManager style object gives a
			// different instance, and the style is re-applied just before drawing.
			if (this.Style != _previousStyle)
			{
				this.ApplyCurrentStyle();
			}

            base.OnPaint(e);
		}

		private void WhenGroupsChanged(object sender, Janus.Windows.GridEX.GroupsChangedEventArgs e)
		{
			// Unless alternation is allowed while grouped, turns AlternatingColors off when the
			// table has at least one group and back on when it has none, even if it was off before
			// grouping. The sender is cast to this class, so the handler suits only this grid's
			// own event.
			if (!EnableAlternatingColorsWhenGrouped)
			{
				RalbenexDataGridEX curSender = (RalbenexDataGridEX)sender;

				if (e.Table.Groups.Count > 0)
				{
					curSender.AlternatingColors = false;
				}
				else
				{
					curSender.AlternatingColors = true;
				}
			}
		}

		protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				// Base handling runs first. CellMouseDown then fires for a single left click
				// anywhere except a column header, the group-by box or a group row, and only if
				// there are subscribers; a double click reports Clicks of 2 and is skipped.
				if (e.Clicks.Equals(1) && ((this.HitTest(e.X, e.Y) != Janus.Windows.GridEX.GridArea.ColumnHeader) && (this.HitTest(e.X, e.Y) != Janus.Windows.GridEX.GridArea.GroupByBox) && (this.HitTest(e.X, e.Y) != Janus.Windows.GridEX.GridArea.Group) && (this.CellMouseDown != null)))
				{
					this.CellMouseDown(this, e);
				}
			}
		}

		private void DataGridEX_LayoutLoad(object sender, System.EventArgs e)
		{
			// Same two hint texts as InitializeDefaultValues, written again on each layout load.
			BuiltInTexts[Janus.Windows.GridEX.GridEXBuiltInText.GroupByBoxInfo] = BuiltInTextsGroupByBoxInfo;
			BuiltInTexts[Janus.Windows.GridEX.GridEXBuiltInText.FilterRowInfoText] = BuiltInTextsFilterRowInfoText;
		}

		private void cmnuGestionColonnes_ItemClicked(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
		{
			// Each item's Tag holds a column key, and its check mark mirrors that column's Visible
			// value; a click flips both. When the menu Tag holds a child table the key is resolved
			// there and lookup failures are ignored; otherwise it is resolved in RootTable.
			System.Windows.Forms.ToolStripMenuItem item = (System.Windows.Forms.ToolStripMenuItem)e.ClickedItem;
			string key = e.ClickedItem.Tag.ToString();

			if (item.CheckState == System.Windows.Forms.CheckState.Checked)
			{
				item.CheckState = System.Windows.Forms.CheckState.Unchecked;
                if (cmnuGestionColonnes.Tag != null && cmnuGestionColonnes.Tag.GetType().Equals(typeof(Janus.Windows.GridEX.GridEXTable)))
				{
					try
					{
                        ((Janus.Windows.GridEX.GridEXTable)cmnuGestionColonnes.Tag).Columns[key].Visible = false;
					}
					catch
					{
					}
				}
				else
				{
					RootTable.Columns[key].Visible = false;
				}
			}
			else if (item.CheckState == System.Windows.Forms.CheckState.Unchecked)
			{
				item.CheckState = System.Windows.Forms.CheckState.Checked;
                if (cmnuGestionColonnes.Tag != null && cmnuGestionColonnes.Tag.GetType().Equals(typeof(Janus.Windows.GridEX.GridEXTable)))
				{
					try
					{
                        ((Janus.Windows.GridEX.GridEXTable)cmnuGestionColonnes.Tag).Columns[key].Visible = true;
					}
					catch
					{
					}
				}
				else
				{
					RootTable.Columns[key].Visible = true;
				}
			}
		}

		private void RalbenexDataGridEX_EnabledChanged(object sender, System.EventArgs e)
		{
			if (RootTable != null)
			{

				foreach (Janus.Windows.GridEX.GridEXColumn objColonne in RootTable.Columns)
				{
					if (!this.Enabled)
					{
						// Disabling switches every root column to owner drawing, so the
						// DrawGridArea handler paints it gray; enabling restores default drawing.
						// Child table columns are not changed.
						objColonne.OwnerDrawnMode = Janus.Windows.GridEX.ColumnOwnerDrawnMode.HeaderAndCellValue | Janus.Windows.GridEX.ColumnOwnerDrawnMode.All;
					}
					else
					{
						objColonne.OwnerDrawnMode = Janus.Windows.GridEX.ColumnOwnerDrawnMode.Default;
					}
				}
			}
		}

		private void RalbenexDataGridEX_DrawGridArea(object sender, Janus.Windows.GridEX.DrawGridAreaEventArgs e)
		{

			// Acts only while disabled: paints the background, then the header caption or cell
			// text in GrayText, and sets Handled so the grid skips its own drawing. Header text is
			// shifted by LeftMargin + 1 and cell text by LeftMargin and TopMargin + 1; with both
			// margins at 2, header text starts 3 pixels in and cell text 2 in and 3 down.
			if (!this.Enabled)
			{
				if (e.GridArea == Janus.Windows.GridEX.OwnerDrawnArea.ColumnHeader)
				{
					e.PaintBackground();

					System.Drawing.Rectangle rect = e.Bounds;
					rect.Offset(e.Column.LeftMargin + 1, 0);
					System.Windows.Forms.TextRenderer.DrawText(e.Graphics, e.Column.Caption, e.Font, rect, System.Drawing.SystemColors.GrayText, System.Windows.Forms.TextFormatFlags.VerticalCenter);

					e.Handled = true;

				}
				else if (e.GridArea == Janus.Windows.GridEX.OwnerDrawnArea.Cells)
				{
					e.PaintBackground();

					System.Drawing.Rectangle rect = e.Bounds;
					rect.Offset(e.Column.LeftMargin, e.Column.TopMargin + 1);
					System.Windows.Forms.TextRenderer.DrawText(e.Graphics, e.Row.Cells[e.Column].Text, e.Font, rect, System.Drawing.SystemColors.GrayText, System.Windows.Forms.TextFormatFlags.Default);
					e.Handled = true;
				}
			}
		}

		private void RalbenexDataGridEX_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Every mouse press first restores the menu saved on Enter, so a column menu shown
			// earlier does not stick. A right-click then shows the column menu on a root header
			// when AllowVisibleColumnsInMenu is set, and a menu of ShowInFieldChooser columns on a
			// child header. On a cell it shows the saved menu, disabled when ReadOnly, and
			// elsewhere no menu.
			this.ContextMenuStrip = currentContextMenuStip;
			if (e.Button == System.Windows.Forms.MouseButtons.Right)
			{
				if (this.HitTest(e.X, e.Y) == Janus.Windows.GridEX.GridArea.ColumnHeader)
				{
					Janus.Windows.GridEX.GridEXColumn column = ColumnFromPoint(e.X, e.Y);
					if (column.Table == RootTable)
					{
						if (AllowVisibleColumnsInMenu)
						{
							CreateColumnsMenu();
							this.ContextMenuStrip = cmnuGestionColonnes;
						}
					}
					else
					{
						// Only direct child tables of RootTable are searched; the header of a
						// deeper table leaves the saved menu in place.
						if (RootTable.ChildTables.Count > 0)
						{
							foreach (Janus.Windows.GridEX.GridEXTable table in RootTable.ChildTables)
							{
								if (table.Columns.Contains(column))
								{
									ResetColumnsMenu();

									foreach (Janus.Windows.GridEX.GridEXColumn columnEx in table.Columns)
									{
										// Seules les colonnes pour lesquelles on a précisé l'affichage
										// sont affichées dans le menu.
										if (columnEx.ShowInFieldChooser)
										{
											AddItemInColumnsMenu(table, columnEx.Key);
										}
									}

									// Tells the click handler which table owns the listed keys.
									cmnuGestionColonnes.Tag = table;

									this.ContextMenuStrip = cmnuGestionColonnes;

									break;
								}
							}
						}
					}
				}
				else if (this.HitTest(e.X, e.Y) == Janus.Windows.GridEX.GridArea.Cell)
				{
					this.ContextMenuStrip = currentContextMenuStip;
					if (this.ContextMenuStrip != null)
					{
						this.ContextMenuStrip.Enabled = !ReadOnly;
					}
				}
				else
				{
					this.ContextMenuStrip = null;
				}
			}
		}

		private void RalbenexDataGridEX_Enter(object sender, EventArgs e)
		{
			// Captures whichever menu is assigned when focus arrives; the column menu logic
			// restores this value.
			currentContextMenuStip = this.ContextMenuStrip;
		}

		private void RalbenexDataGridEX_Leave(object sender, EventArgs e)
		{
			// en mode groupé, la datagrid perd le focus, donc on remet le contextMenu
			this.ContextMenuStrip = currentContextMenuStip;
			_derniereColonneSelectionnee = null;
			_derniereLigneSelectionnee = -1;
		}

		protected override void OnInitCustomEdit(Janus.Windows.GridEX.InitCustomEditEventArgs e)
		{
			base.OnInitCustomEdit(e);
			// Recorded so Tab handling can move focus among the editor's child controls.
			CustomControlEnCours = e.EditControl;
		}

		#region Propagation des événements RowCheckStateChange et RowCheckStateChanging dans les lignes modifiées

		/// <summary>
		/// Attribut lié à la propagation des événements RowCheckStateChanged.
		/// </summary>
		bool _propageRowCheckStateEvents = false;

		/// <summary>
		/// Reflexion permettant de créer un événement RowCheckStateChangeEventArgs à partir de GridEX
		/// </summary>
		private ConstructorInfo RowCheckStateChangedEventArgsCstr
		{
			get
			{
				if (_rowCheckStateChangedEventArgsCstr == null)
				{
					// Looks up the non-public constructor taking a row, a change type and two
					// check states once, then caches it; if no such constructor exists the lookup
					// returns null and the later Invoke calls throw NullReferenceException.
					_rowCheckStateChangedEventArgsCstr = typeof(Janus.Windows.GridEX.RowCheckStateChangeEventArgs).GetConstructor(BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { typeof(Janus.Windows.GridEX.GridEXRow), typeof(Janus.Windows.GridEX.CheckStateChangeType), typeof(Janus.Windows.GridEX.RowCheckState), typeof(Janus.Windows.GridEX.RowCheckState) }, null);
				}
				return _rowCheckStateChangedEventArgsCstr;
			}
		}

		/// <summary>
		///  Attribut lié à la propagation des événements RowCheckStateChanged.
		/// </summary>
		private ConstructorInfo _rowCheckStateChangedEventArgsCstr;

		/// <summary>
		/// Méthode appelée par les autres lignes lors de la propagation de l'événement RowCheckStateChanged
		/// </summary>
		/// <param name="e"></param>
		protected override void OnRowCheckStateChanged(Janus.Windows.GridEX.RowCheckStateChangeEventArgs e)
		{
			base.OnRowCheckStateChanged(e);
			// After the base raises the event, a Check-type change with propagation on raises a
			// Changed event for every row recorded by the last propagated Changing. The extra
			// events use type Uncheck, so re-entering this method does not propagate again.
			if (PropageRowCheckStateEvents && e.ChangeType == Janus.Windows.GridEX.CheckStateChangeType.Check && _rowCheckStateChangingIndexes != null)
			{
				foreach (Janus.Windows.GridEX.GridEXRow row in this.GetRows())
				{
					if (_rowCheckStateChangingIndexes.Contains(row.RowIndex))
					{
						// Arguments are the row, the change type, the row's current state and the
						// state of the triggering event.
						Janus.Windows.GridEX.RowCheckStateChangeEventArgs ev = RowCheckStateChangedEventArgsCstr.Invoke(new object[] { row, Janus.Windows.GridEX.CheckStateChangeType.Uncheck, row.CheckState, e.CheckState }) as Janus.Windows.GridEX.RowCheckStateChangeEventArgs;
						this.OnRowCheckStateChanged(ev);
					}
				}
			}
		}

		/// <summary>
		/// Attribut lié à la propagation des événements RowCheckStateChanging.
		/// </summary>
		private ConstructorInfo _rowCheckStateChangingEventArgsCstr;

		/// <summary>
		/// Reflexion permettant de créer un événement RowCheckStateChangingEventArgs à partir de GridEX
		/// </summary>
		private ConstructorInfo RowCheckStateChangingEventArgsCstr
		{
			get
			{
				if (_rowCheckStateChangingEventArgsCstr == null)
				{
					_rowCheckStateChangingEventArgsCstr = typeof(Janus.Windows.GridEX.RowCheckStateChangingEventArgs).GetConstructor(BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { typeof(Janus.Windows.GridEX.GridEXRow), typeof(Janus.Windows.GridEX.CheckStateChangeType), typeof(Janus.Windows.GridEX.RowCheckState), typeof(Janus.Windows.GridEX.RowCheckState) }, null);
				}
				return _rowCheckStateChangingEventArgsCstr;
			}
		}

		/// <summary>
		/// Liste des lignes dont on propage l'événement RowCheckStateChanging.
		/// </summary>
		List<int> _rowCheckStateChangingIndexes;

		/// <summary>
		/// Méthode appelée par les autres lignes lors de la propagation d l'événement RowCheckStateChanging.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnRowCheckStateChanging(Janus.Windows.GridEX.RowCheckStateChangingEventArgs e)
		{
			base.OnRowCheckStateChanging(e);
			if (PropageRowCheckStateEvents && e.ChangeType == Janus.Windows.GridEX.CheckStateChangeType.Check)
			{
				// The list is rebuilt on each Check-type change and kept until the next one, which
				// is how OnRowCheckStateChanged later knows which rows to notify. Example: with
				// four rows where rows 1 and 3 differ from the new state, the list becomes [1, 3]
				// and two extra Changing events are raised. These events only notify; they do not
				// set row states.
				_rowCheckStateChangingIndexes = new List<int>();
				foreach (Janus.Windows.GridEX.GridEXRow row in this.GetRows())
				{
					if (row.CheckState != e.CheckState)
					{
						_rowCheckStateChangingIndexes.Add(row.RowIndex);
						Janus.Windows.GridEX.RowCheckStateChangingEventArgs ev = RowCheckStateChangingEventArgsCstr.Invoke(new object[] { row, Janus.Windows.GridEX.CheckStateChangeType.Uncheck, row.CheckState, e.CheckState }) as Janus.Windows.GridEX.RowCheckStateChangingEventArgs;
						this.OnRowCheckStateChanging(ev);
					}
				}
			}
		}

		#endregion

		protected override void OnEndCustomEdit(Janus.Windows.GridEX.EndCustomEditEventArgs e)
		{
			// Cleared before the base call, so Tab handling no longer targets the editor once the
			// edit ends.
			CustomControlEnCours = null;
			base.OnEndCustomEdit(e);
		}
		private void RalbenexDataGridEX_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			System.Windows.Forms.Keys caraKey = e.KeyCode;
			switch (caraKey)
			{
				case System.Windows.Forms.Keys.Tab:
				{
					// Acts only with the default Tab behaviour. The current cell is recorded for
					// KeyUp; then, if a custom editor has focus, Shift decides the direction and
					// focus moves to the editor's next child control without wrapping. If there is
					// none and the grid is on its first or last cell (either edge, whatever the
					// direction), pending edits are committed and focus leaves the grid.
					if (this.TabKeyBehavior == Janus.Windows.GridEX.TabKeyBehavior.Default)
					{

						_derniereColonneSelectionnee = this.CurrentColumn;
						if (this.CurrentRow != null)
						{
							_derniereLigneSelectionnee = this.CurrentRow.Position;
						}

						#region Recherche du dernier controle actif dans la grille en mode modification
						if ((CustomControlEnCours != null
							&& CustomControlEnCours.ContainsFocus)
						)
						{
							System.Windows.Forms.Control ctrlActif = null;
							bool isForward = !e.Shift;
							#region Recherche du controle actif
							// Finds the direct child holding the focus; if none does, ctrlActif
							// stays null and SelectNextControl starts from the editor's first or
							// last control.
							foreach (System.Windows.Forms.Control ctrl in CustomControlEnCours.Controls)
							{
								if (ctrl.ContainsFocus)
								{
									ctrlActif = ctrl;
									break;
								}
							}
							#endregion
							if (CustomControlEnCours.SelectNextControl(ctrlActif, isForward, true, true, false))
							{
								e.Handled = true;
								e.SuppressKeyPress = true;
							}
							else if (IsGridInLastCell() || IsGridInFirstCell())
							{
								this.UpdateData();
								if (this.SelectNextControl(this, isForward, true, true, false))
								{
									e.Handled = true;
									e.SuppressKeyPress = true;
								}
							}
						}
						#endregion
					}
				}
				break;
			}
		}
		private void RalbenexDataGridEX_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			System.Windows.Forms.Keys caraKey = e.KeyCode;
			switch (caraKey)
			{
				case System.Windows.Forms.Keys.Tab:
				{
					// Leaves the grid when it is empty, or when Tab did not move the current cell,
					// that is when column and row position match what KeyDown recorded. Edits are
					// committed, then the search climbs container controls: if the nearest
					// container has no next control, its parent's container tries, up to the top,
					// where parent becomes null.
					if (this.RowCount == 0
						|| ((this.TabKeyBehavior == Janus.Windows.GridEX.TabKeyBehavior.Default
						&& _derniereColonneSelectionnee == this.CurrentColumn
						&& this.CurrentRow != null
						&& _derniereLigneSelectionnee == this.CurrentRow.Position)))
					{
						bool isForward = !e.Shift;
						bool nextControlSelected = false;
						this.UpdateData();
						// Example: the grid is the last control of a user control on a form; the
						// user control finds no next control, so the form's container moves focus
						// to the control after the user control.
						System.Windows.Forms.ContainerControl parent = (System.Windows.Forms.ContainerControl)this.GetContainerControl();
						while (!nextControlSelected && parent != null)
						{
							nextControlSelected = parent.SelectNextControl(parent.ActiveControl, isForward, true, true, false);

							if (!nextControlSelected && parent.Parent != null)
							{
								parent = (System.Windows.Forms.ContainerControl)(parent.Parent.GetContainerControl());
							}
							else
							{
								parent = null;
							}
						}

						if (nextControlSelected)
						{
							e.Handled = true;
							e.SuppressKeyPress = true;
						}
					}
				}
				break;
			}
		}

		/// <summary>
		/// Runs on every edit mode change; in cell edit mode on a Double or Decimal column it
		/// attaches the keypad decimal handler and a one-shot TextChanged handler to EditTextBox.
		/// </summary>
		private void RalbenexDataGridEX_EditModeChanged(object sender, System.EventArgs e)
		{
			// If the Grid is row to be edited
			if (this.EditMode == Janus.Windows.GridEX.EditMode.Cell)
			{
				// If it's a double or decimal
				if (this.CurrentColumn.DataTypeCode == System.TypeCode.Double
					|| this.CurrentColumn.DataTypeCode == System.TypeCode.Decimal
				)
				{
					if (this.EditTextBox != null)
					{
						// Subscribe to the events that will be used to convert . in ,
						this.EditTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditTextBox_KeyPress);
						// The TextChanged handler removes itself on its first call, so it acts
						// only on the first text change after being attached.
						this.EditTextBox.TextChanged += new EventHandler(this.EditTextBox_TextChanged);
					}
				}
			}
		}
		private void EditTextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Special case for the . key on the numeric keypad
			// Replaced by the set decimal separator
			if (e.KeyChar == '.'
				&& System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.Length > 0)
			{
				// The '.' typed on the numeric keypad is replaced by the first character of the
				// current culture's decimal separator. Under a French culture it becomes ','.
				e.KeyChar = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];
			}
		}
		private void EditTextBox_TextChanged(object sender, System.EventArgs e)
		{
			// Unsubscribing before changing Text keeps the assignment below from re-entering this
			// handler.
			this.EditTextBox.TextChanged -= new EventHandler(this.EditTextBox_TextChanged);

			// Special case for an empty database with . typed on the number pad
			// . is changed to , which will immediately be changed with the good thing
			if (this.EditTextBox.Text == ".")
			{
				this.EditTextBox.Text = ",";
				// The caret goes after the single character, at position 1, so typing continues
				// after the separator.
				this.EditTextBox.SelectionStart = this.EditTextBox.Text.Length;
			}
		}

		private void RalbenexDataGridEX_RowCheckStateChanging(object sender, Janus.Windows.GridEX.RowCheckStateChangingEventArgs e)
		{
			// Cancels every check state change while ReadOnly is set, including those raised by
			// SetRowCheckState, which then leaves the row unchanged.
			if (ReadOnly)
			{
				e.Cancel = true;
			}
		}

		#region Export

		/// <summary>
		/// Export in Excel file and returns the name of the file
		/// </summary>
		public string ExportInExcelFile(bool exportAllColumns)
		{
			// Includes collapsed rows and child tables.
			return ExportInExcelFile(exportAllColumns, true, true);
		}

		/// <summary>
		/// Export in Excel file and returns the name of the file
		/// </summary>
		/// <param name="exportAllColumns"></param>
		/// <param name="exportCollapsedRows"></param>
		/// <param name="exportHierarchical"></param>
		public string ExportInExcelFile(bool exportAllColumns, bool exportCollapsedRows, bool exportHierarchical)
		{
			try
			{

				// Hidden columns are recorded in a list and shown only when exportAllColumns is
				// true. This way the export contains either all columns or only the visible ones.
				List<Janus.Windows.GridEX.GridEXColumn> colonnesMasquees = new List<Janus.Windows.GridEX.GridEXColumn>();
				foreach (Janus.Windows.GridEX.GridEXColumn colonneEx in this.RootTable.Columns)
				{
					if (!colonneEx.Visible)
					{
						colonneEx.Visible = exportAllColumns;
						colonnesMasquees.Add(colonneEx);
					}
				}

                // GetTempFileName creates an empty .tmp file; the export goes to the same name
                // with an .xml extension, a separate file that is created or overwritten.
                string File = System.IO.Path.ChangeExtension(System.IO.Path.GetTempFileName(), ".xml");

                System.IO.FileStream fs = new System.IO.FileStream(File, System.IO.FileMode.Create);

				//Set the data to be exported
				_exporter.IncludeChildTables = exportHierarchical;
				_exporter.IncludeCollapsedRows = exportCollapsedRows;

				_exporter.Export(fs);

                //Commit changes
				fs.Flush();

				//Close stream
				fs.Close();

				// Columns recorded in the list were hidden before the export and are hidden again.
				// Visible columns are not in the list and are left untouched.
				foreach (Janus.Windows.GridEX.GridEXColumn colonneEx in colonnesMasquees)
				{
					colonneEx.Visible = false;
				}
				// The caller receives the full path of the written file.
				return File;
			}

			catch (System.Exception exc)
			{
				throw exc;
			}
		}

		/// <summary>
		/// Allows the administrator users to export data grid in an Excel file
		/// End users can export this files with the button BtnExportEnExcel
		/// </summary>
		/// <param name="exportAllColumns"></param>
		public void ExportInExcelFileAndOpen(bool exportAllColumns)
		{
			// Includes collapsed rows and child tables.
			ExportInExcelFileAndOpen(exportAllColumns, true, true);
		}

		/// <summary>
		/// Allows the administrator users to export data grid in an Excel file
		/// End users can export this files with the button BtnExportEnExcel
		/// </summary>
		/// <param name="exportAllColumns"></param>
		/// <param name="exportCollapsedRows"></param>
		/// <param name="exportHierarchical"></param>
		public void ExportInExcelFileAndOpen(bool exportAllColumns, bool exportCollapsedRows, bool exportHierarchical)
		{
			try
			{
				// Process.Start is given the exported path, which on the .NET Framework opens it
				// with the program associated with the .xml extension.
				string File = ExportInExcelFile(exportAllColumns, exportCollapsedRows, exportHierarchical);
                System.Diagnostics.ProcessStartInfo startinfo = new System.Diagnostics.ProcessStartInfo(File);
                System.Diagnostics.Process.Start(startinfo);
			}

			catch (System.Exception exc)
			{
				throw exc;
			}
		}

		#endregion

		#region Print


		/// <summary>
		/// Affiche l'aperçu avant impression de la grille.
		/// </summary>
		public void Print(string pageHeaderLeft, string pageHeaderCenter, string pageHeaderRight, string pageFooterCenter, string pageFooterLeft, string pageFooterRight, int headerDistance, int footerDistance, bool printCollapsedRows, bool printHierarchical)
		{
			//recupere le nom affiche de la liste
			_printer.DocumentName = this.DisplayName;
			// print on paper
			_printer.OriginAtMargins = false;
			//Pied de page des trois colonnes
			_printer.PageFooterCenter = pageFooterCenter;
			// All settings land on the shared print document, so header texts, distances and
			// options persist into later Print calls, including Print(bool), which overwrites only
			// the document name, centre header and centre footer.
			_printer.PageFooterLeft = pageFooterLeft;
			_printer.PageFooterRight = pageFooterRight;
			//Entête des trois colonnes
			_printer.PageHeaderCenter = pageHeaderCenter;
			_printer.PageHeaderLeft = pageHeaderLeft;
			_printer.PageHeaderRight = pageHeaderRight;
			_printer.HeaderDistance = headerDistance;
			_printer.FooterDistance = footerDistance;
			_printer.PrintCollapsedRows = printCollapsedRows;
			_printer.PrintHierarchical = printHierarchical;
			// Header and footer use the grid's current font.
			_printer.PageHeaderFormatStyle.Font = this.Font;
			_printer.PageFooterFormatStyle.Font = this.Font;

			//Impression des données
			System.Windows.Forms.PrintPreviewDialog print = new System.Windows.Forms.PrintPreviewDialog();
			// The nested initializer sets Landscape on the dialog's PageSettings, which the
			// preceding Document assignment ties to the print document's default page settings.
			// The preview opens only when the setup dialog is not cancelled.
			print.Document = _printer;

			// l'orientation est choisie dans la mise en page
			if (RalbenexPageSetupDialog.ShowDialog(new System.Windows.Forms.PageSetupDialog() { Document = this._printer, PageSettings = { Landscape = true } }) != System.Windows.Forms.DialogResult.Cancel)
			{
				print.ShowDialog();
			}
		}

		/// <summary>
		/// Affiche l'aperçu avant impression de la grille.
		/// </summary>
		public void Print(string pageHeaderLeft, string pageHeaderCenter, string pageHeaderRight, string pageFooterCenter, string pageFooterLeft, string pageFooterRight, bool printCollapsedRows, bool printHierarchical)
		{
			// Uses 85 for both the header and the footer distance.
			Print(pageHeaderLeft, pageHeaderCenter, pageHeaderRight, pageFooterCenter, pageFooterLeft, pageFooterRight, 85, 85, printCollapsedRows, printHierarchical);
		}

		/// <summary>
		/// Affiche l'aperçu avant impression de la grille.
		/// </summary>
		public void Print(string pageHeaderLeft, string pageHeaderCenter, string pageHeaderRight, string pageFooterCenter, string pageFooterLeft, string pageFooterRight)
		{
			// Includes collapsed rows and child tables.
			Print(pageHeaderLeft, pageHeaderCenter, pageHeaderRight, pageFooterCenter, pageFooterLeft, pageFooterRight, true, true);
		}

		/// <summary>
		/// Affiche l'aperçu avant impression de la grille.
		/// </summary>
		public void Print(bool seePageSetup)
		{
			//recupere le nom affiche de la liste
			this._printer.DocumentName = this.DisplayName;
			//Entête des trois colonnes
			this._printer.PageHeaderCenter = this.DisplayName;
			//Pied de page des trois colonnes
			string footer = "Imprimé le {0} à {1}";
			// The footer reads Imprimé le followed by the current day as dd/MM/yyyy and the time
			// as HH:mm, taken from two separate reads of the clock.
			footer = string.Format(footer, System.DateTime.Now.ToString("dd/MM/yyyy"), System.DateTime.Now.ToString("HH:mm"));
			this._printer.PageFooterCenter = footer;
			//Impression des données
			System.Windows.Forms.PrintPreviewDialog print = new System.Windows.Forms.PrintPreviewDialog();
			print.Document = this._printer;
			this._printer.PageHeaderFormatStyle.Font = this.Font;
			this._printer.PageFooterFormatStyle.Font = this.Font;
			// With seePageSetup false, the preview opens directly with the document's current
			// settings.
			if (seePageSetup)
			{
				if (RalbenexPageSetupDialog.ShowDialog(new System.Windows.Forms.PageSetupDialog() { Document = this._printer }) != System.Windows.Forms.DialogResult.Cancel)
				{
					print.ShowDialog();
				}
			}
			else
			{
				print.ShowDialog();
			}
		}

		#endregion

		public void ClearSelection()
		{
			this.Row = -3;
		}

		#region Gestion du menu contextuel

		internal void ResetColumnsMenu()
		{
			try
			{
				// Clearing the Tag makes later item clicks resolve keys in RootTable; errors are
				// ignored.
				if (this.cmnuGestionColonnes != null)
				{
					this.cmnuGestionColonnes.Tag = null;
					this.cmnuGestionColonnes.Items.Clear();
				}
			}
			catch
			{ }
		}

		internal void AddItemInColumnsMenu(string text, bool check, string tag)
		{
			try
			{
				// Adds an item with explicit text, check state and key tag, without reading any
				// column.
				System.Windows.Forms.ToolStripMenuItem item = new System.Windows.Forms.ToolStripMenuItem();
				item.Text = text;
				item.Checked = check;
				item.Tag = tag;
				this.cmnuGestionColonnes.Items.Add(item);
			}
			catch
			{ }
		}

		internal void AddItemInColumnsMenu(Janus.Windows.GridEX.GridEXTable rootTable, string key)
		{
			try
			{
				System.Windows.Forms.ToolStripMenuItem item = new System.Windows.Forms.ToolStripMenuItem();
				// An unknown key throws on lookup and the catch drops the item, so the menu only
				// lists columns that exist in the given table.
				item.Text = rootTable.Columns[key].Caption;
				item.Checked = rootTable.Columns[key].Visible;
				item.Tag = key;
				this.cmnuGestionColonnes.Items.Add(item);
			}
			catch
			{ }
		}

		internal void AddItemInColumnsMenu(string key)
		{
			try
			{
				// Resolves the key in RootTable.
				AddItemInColumnsMenu(this.RootTable, key);
			}
			catch
			{ }
		}
		#endregion

		public void SetRowCheckState(Janus.Windows.GridEX.GridEXRow row, Janus.Windows.GridEX.RowCheckState state)
		{
			// Changes a row's check state through the same event path as the grid: a Changing
			// event of type Uncheck, which does not propagate and which handlers may cancel, then
			// the state change if it was not cancelled. Nothing happens when the row already has
			// the state.
			if (row.CheckState != state)
			{
				Janus.Windows.GridEX.RowCheckStateChangingEventArgs ev =
					RowCheckStateChangingEventArgsCstr.Invoke(new object[]
                    { row, Janus.Windows.GridEX.CheckStateChangeType.Uncheck, row.CheckState, state }) as Janus.Windows.GridEX.RowCheckStateChangingEventArgs;

				this.OnRowCheckStateChanging(ev);

				if (!ev.Cancel)
				{
					row.CheckState = state;
				}

				// Changed is raised even when Changing was cancelled, so handlers should read the
				// row's state; the cast requires the Changing args object to also be a
				// RowCheckStateChangeEventArgs, otherwise it throws InvalidCastException.
				OnRowCheckStateChanged((Janus.Windows.GridEX.RowCheckStateChangeEventArgs)ev);
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Detaches drop-downs from the columns of RootTable and its direct child tables, then
			// empties DropDowns from the front, disposing each one after removal. This part runs
			// whether disposing is true or false.
			if (this.RootTable != null)
			{
				foreach (Janus.Windows.GridEX.GridEXColumn objColonne in this.RootTable.Columns)
				{
					if (objColonne.DropDown != null)
					{
						objColonne.DropDown = null;
					}
				}

				foreach (Janus.Windows.GridEX.GridEXTable objTable in this.RootTable.ChildTables)
				{
					foreach (Janus.Windows.GridEX.GridEXColumn objColonne in objTable.Columns)
					{
						if (objColonne.DropDown != null)
						{
							objColonne.DropDown = null;
						}
					}
				}
			}
			if (this.DropDowns != null)
			{
				while (this.DropDowns.Count > 0)
				{
					Janus.Windows.GridEX.GridEXDropDown objDropDown = this.DropDowns[0];
					this.DropDowns.RemoveAt(0);
					objDropDown.Dispose();
				}
			}

			// The Dispose method of the VisualStyleManager is not public, it is called by reflection
			if (this.VisualStyleManager != null)
			{
				// Invokes the manager's non-public Dispose(bool) with true; assigning null then
				// goes through this class's setter, which clears the manager's color schemes
				// before detaching it.
				this.VisualStyleManager.GetType().GetMethod("Dispose", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this.VisualStyleManager, new object[] { true });

				this.VisualStyleManager = null;
			}

			// Visual Studio-generated code
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		#region Code généré par le Concepteur Windows Form

		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components;


		/// <summary>
		/// Creates the component container and the column menu, and wires the handlers for menu
		/// clicks, focus enter and leave, owner drawing, right-click menus, check state
		/// cancellation and enabled changes; it runs first in the constructor, so
		/// cmnuGestionColonnes exists before any other code uses it.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.cmnuGestionColonnes = new System.Windows.Forms.ContextMenuStrip(this.components);
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
			// 
			// cmnuGestionColonnes
			// 
			this.cmnuGestionColonnes.Name = "cmnuGestionColonnes";
			this.cmnuGestionColonnes.Size = new System.Drawing.Size(61, 4);
			this.cmnuGestionColonnes.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(cmnuGestionColonnes_ItemClicked);
			this.Leave += new EventHandler(this.RalbenexDataGridEX_Leave);

			this.DrawGridArea += new Janus.Windows.GridEX.DrawGridAreaEventHandler(this.RalbenexDataGridEX_DrawGridArea);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.RalbenexDataGridEX_MouseDown);
			this.RowCheckStateChanging += new Janus.Windows.GridEX.RowCheckStateChangingEventHandler(this.RalbenexDataGridEX_RowCheckStateChanging);
			this.Enter += new EventHandler(this.RalbenexDataGridEX_Enter);
            this.EnabledChanged += new System.EventHandler(this.RalbenexDataGridEX_EnabledChanged);
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
		}
		#endregion

		#endregion
	}
}
