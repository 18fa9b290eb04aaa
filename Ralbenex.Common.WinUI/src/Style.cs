/*
 * Holds one application-wide set of appearance settings: colors, border styles, fonts, and one
 * lazily created style object per control family. It can copy itself and can save itself to XML
 * and load itself back. Every sub-style getter builds its object on first read, so those getters
 * never return null, and assigning null only makes the next read build a fresh default. Clone
 * copies fields by reflection through CreateClone and CloneType, which share a static cache that
 * only Clone sets up. ToXmlString compares each leaf property that has a public setter with a
 * freshly built Style and writes only the values that differ, as nested elements named after the
 * property path. FromXmlString rebuilds a Style from such text through SetStyleValue, which shares
 * its path walk and text formats with GetDefaultStyleValue and GetStyleObjectString; getter-only
 * properties take no part in saving or loading.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Collections;

using System.Drawing.Design;
using System.Reflection;
using System.Windows.Forms;
using System.Windows;
using System.Drawing;
using System.Xml;
using System.IO;
using Janus.Windows.GridEX;
using Janus.Windows.CalendarCombo;
using Janus.Windows.EditControls;
using Janus.Windows.Common;
using Ralbenex.Common.WinUI.Enumerations;
using Ralbenex.Common.SecuNav.WinUI;

namespace Ralbenex.Common.WinUI
{
    /// <summary>
    /// Hidden from the toolbox and from the designer's component tray, yet as a Component it can
    /// still be sited in a designer, where its Content-serialized sub-styles are written property
    /// by property.
    /// </summary>
    [DesignTimeVisible(false), ToolboxItem(false)]
    public class Style : Component
    {
        /// <summary>
        /// Picks the default font family before anything reads a font. Segoe UI is used when
        /// FontExists finds it installed; otherwise the family of SystemFonts.MessageBoxFont is
        /// used. Both ToXmlString and Clone construct Styles, so whatever defaults this constructor
        /// and the field initializers give become the baseline that saving compares against.
        /// </summary>
        public Style()
        {
            // The assignment goes through the DefaultFontName setter: _defaultFontName starts
            // null, so the value always counts as a change and the font caches, all still null,
            // are cleared again.
            if (FontExists("Segoe UI"))
                DefaultFontName = "Segoe UI";
            else
                DefaultFontName = SystemFonts.MessageBoxFont.FontFamily.Name;

            InitializeComponent();
        }
        private void InitializeComponent()
        {
        }

        #region Propriétés

        #region Couleurs et Styles généraux

        /// <summary>
        /// Color.Empty means no color chosen. GetStyleObjectString writes it as "=Empty" and
        /// SetStyleValue reads that back, but since Empty is also the default, only a non-empty
        /// value is ever saved.
        /// </summary>
        private Color _mainFormBackColor = Color.Empty;
        [Category("Barres d'outils et Couleurs"), Description("Couleur d'arrière plan de la fenêtre contenant la navigation")]
        public virtual Color MainFormBackColor
        {
            get { return _mainFormBackColor; }
            set { _mainFormBackColor = value; }
        }

        /// <summary>
        /// The field and property names differ. XML paths always use the property name, so a saved
        /// file holds this value under a SecuNavEcranBackColor element.
        /// </summary>
        private Color _ecranBackColor = Color.Empty;
        [Category("Barres d'outils et Couleurs"), Description("Couleur d'arrière plan des ecrans de navigation")]
        public virtual Color SecuNavEcranBackColor
        {
            get { return _ecranBackColor; }
            set { _ecranBackColor = value; }
        }

        private Janus.Windows.EditControls.ImageHorizontalAlignment checkBoxImageHorizontalAlignment = (Janus.Windows.EditControls.ImageHorizontalAlignment)5;
        /// <summary>
        /// This and the other getter-only obsolete properties below have no setter. BuildXmlObject
        /// skips them, SetStyleValue and GetDefaultStyleValue stop at them, and a saved file
        /// therefore never changes them; Clone still copies their backing fields because it works
        /// on fields, not properties.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete]
        public virtual Janus.Windows.EditControls.ImageHorizontalAlignment CheckBoxImageHorizontalAlignment
        { get { return checkBoxImageHorizontalAlignment; } }

        private Color buttonBackColor = Color.BlueViolet;
        [Obsolete]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual Color ButtonBackColor
        { get { return buttonBackColor; } }

        private Color buttonBorderColor = Color.FromArgb(107, 107, 107);
        [Obsolete]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual Color ButtonBorderColor
        { get { return buttonBorderColor; } }

        /// <summary>
        /// Unlike most of its obsolete neighbours it lacks EditorBrowsable(Never), so code
        /// completion still lists it, though Browsable(false) keeps it out of a property grid.
        /// </summary>
        private Janus.Windows.CalendarCombo.BorderStyle calendarComboBorderStyle = Janus.Windows.CalendarCombo.BorderStyle.Flat;
        [Obsolete]
        [Browsable(false)]
        public virtual Janus.Windows.CalendarCombo.BorderStyle RalbenexCalendarComboBoxBorderStyle
        { get { return calendarComboBorderStyle; } }

        private Color checkBoxBackColor = Color.White;
        [Obsolete]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual Color CheckBoxBackColor
        { get { return checkBoxBackColor; } }

        private int customPanelAngleSize = 5;
        [Obsolete]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual int CustomPanelAngleSize
        { get { return customPanelAngleSize; } }

        private CornerStyle customPanelAngleStyle = CornerStyle.Arc;
        [Obsolete]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual CornerStyle CustomPanelAngleStyle
        { get { return customPanelAngleStyle; } }

        private Color customPanelBorderTextColor = Color.Black;
        [Obsolete]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual Color CustomPanelBorderTextColor
        { get { return customPanelBorderTextColor; } }


        private Color customPanelBackColor = System.Windows.Forms.Control.DefaultBackColor;
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete]
        public virtual Color CustomPanelBackColor
        { get { return customPanelBackColor; } }

        private Color customPanelFirstBackColor = System.Windows.Forms.Control.DefaultBackColor;
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete]
        public virtual Color CustomPanelFirstBackColor
        { get { return customPanelFirstBackColor; } }

        private Color customPanelLastBackColor = System.Windows.Forms.Control.DefaultBackColor;
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete]
        public virtual Color CustomPanelLastBackColor
        { get { return customPanelLastBackColor; } }

        private GradientDirection customPanelGradientDirection = GradientDirection.DiagonalDescendant;
        [Obsolete]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual GradientDirection CustomPanelGradientDirection
        { get { return customPanelGradientDirection; } }

        private Size customPanelTextOffset = new Size(5, 0);
        [Obsolete]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual Size CustomPanelTextOffset
        { get { return customPanelTextOffset; } }

        private double customPanelOpacity = 1.0;
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete]
        public virtual double CustomPanelOpacity
        { get { return customPanelOpacity; } }


        /// <summary>
        /// DefaultValue(Flat) matches the initializer, so a property grid shows Flat as unchanged
        /// and its Reset command returns to Flat. This property is not virtual, unlike those around
        /// it.
        /// </summary>
        private Janus.Windows.GridEX.BorderStyle _borderStyle = Janus.Windows.GridEX.BorderStyle.Flat;
        [Category("Barres d'outils et Couleurs")]
        [DefaultValue(typeof(Janus.Windows.GridEX.BorderStyle), "Flat"), Description("Style des bordures de controle")]
        public Janus.Windows.GridEX.BorderStyle ControlBordersStyle
        {
            get { return _borderStyle; }
            set { _borderStyle = value; }
        }

        /// <summary>
        /// The DefaultValue attribute and the initializer both say SlateGray. If they are changed,
        /// keep them equal; otherwise the designer either writes the value needlessly or drops a
        /// real change. XML saving ignores the attribute and compares against a new Style instead.
        /// </summary>
        private Color _flatBorderColor = Color.SlateGray;
        [Category("Barres d'outils et Couleurs")]
        [DefaultValue(typeof(Color), "SlateGray"), Description("Couleur des bordures de controle")]
        public virtual Color ControlBordersColor
        {
            get { return _flatBorderColor; }
            set { _flatBorderColor = value; }
        }

        /// <summary>
        /// Empty by default. It takes part in XML saving like any settable Color: it is written as
        /// "=Name" or an ARGB number once it is set.
        /// </summary>
        private Color _focusedControlGlowColor = Color.Empty;
        [Category("Experimental")]
        [DefaultValue(typeof(Color), ""), Description("Couleur des outer glow des controles de saisie")]
        public virtual Color FocusedControlGlowColor
        {
            get { return _focusedControlGlowColor; }
            set { _focusedControlGlowColor = value; }
        }
        #endregion

        #region Specific controls

        /// <summary>
        /// Built on first read, with this Style passed to its constructor. The getter never returns
        /// null, so SetStyleValue and BuildXmlObject, which stop at or skip null values, can always
        /// descend into it. A path such as "RalbenexCalendarComboBox.X" reaches the sub-style's
        /// property X.
        /// </summary>
        private RalbenexCalendarComboBoxStyle _ralbenexCalendarComboBoxStyle;
        /// <summary>
        /// Content visibility makes the designer serialize the sub-style's own properties instead
        /// of assigning a new object to this property.
        /// </summary>
        [Category("Contrôles"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public virtual RalbenexCalendarComboBoxStyle RalbenexCalendarComboBox
        {
            get
            {
                if (_ralbenexCalendarComboBoxStyle == null)
                {
                    _ralbenexCalendarComboBoxStyle = new RalbenexCalendarComboBoxStyle(this);
                }
                return _ralbenexCalendarComboBoxStyle;
            }
            set { _ralbenexCalendarComboBoxStyle = value; }
        }

        /// <summary>
        /// Built with no constructor argument, unlike the calendar combo style above. It is a
        /// separate object from RalbenexCheckBox2, so changing one leaves the other as it was.
        /// </summary>
        private RalbenexCheckBoxStyle _ralbenexCheckBoxStyle;
        [Category("Contrôles"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public virtual RalbenexCheckBoxStyle RalbenexCheckBox
        {
            get
            {
                if (_ralbenexCheckBoxStyle == null)
                {
                    _ralbenexCheckBoxStyle = new RalbenexCheckBoxStyle();
                }
                return _ralbenexCheckBoxStyle;
            }
            set { _ralbenexCheckBoxStyle = value; }
        }

        /// <summary>
        /// Second, independent instance of the same style type. In XML its values sit under a
        /// RalbenexCheckBox2 element, apart from those of RalbenexCheckBox.
        /// </summary>
        private RalbenexCheckBoxStyle _ralbenexCheckBoxStyle2;
        [Description("Style utilisé pour la CheckBox avec DisplayLevel2")]
        [Category("Contrôles"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public virtual RalbenexCheckBoxStyle RalbenexCheckBox2
        {
            get
            {
                if (_ralbenexCheckBoxStyle2 == null)
                {
                    _ralbenexCheckBoxStyle2 = new RalbenexCheckBoxStyle();
                }
                return _ralbenexCheckBoxStyle2;
            }
            set { _ralbenexCheckBoxStyle2 = value; }
        }

        /// <summary>
        /// Receives this Style as its constructor argument. It is saved under a RalbenexComboBox
        /// element like the other sub-styles.
        /// </summary>
        private RalbenexComboBoxStyle _ralbenexComboBoxStyle;
        [Category("Contrôles"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public virtual RalbenexComboBoxStyle RalbenexComboBox
        {
            get
            {
                if (_ralbenexComboBoxStyle == null)
                {
                    _ralbenexComboBoxStyle = new RalbenexComboBoxStyle(this);
                }
                return _ralbenexComboBoxStyle;
            }
            set { _ralbenexComboBoxStyle = value; }
        }

        /// <summary>
        /// The property name differs from the type name; XML paths and SetStyleValue use the
        /// property name CustomTabControl.
        /// </summary>
        private RalbenexAdvancedTabControlStyle _customTabControl;
        [Category("Contrôles"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public virtual RalbenexAdvancedTabControlStyle CustomTabControl
        {
            get
            {
                if (_customTabControl == null)
                {
                    _customTabControl = new RalbenexAdvancedTabControlStyle(this);
                }
                return _customTabControl;
            }
            set { _customTabControl = value; }
        }

        /// <summary>
        /// Despite Obsolete and Browsable(false), it has a public setter, so BuildXmlObject still
        /// saves its changed values and FromXmlString still loads them; those attributes only
        /// affect designers and the compiler. It is a different object from ToolStrip and is built
        /// with the parameterless constructor.
        /// </summary>
        private RalbenexToolStripStyle _customToolStripStyle;
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete]
        public virtual RalbenexToolStripStyle CustomToolStrip
        {
            get
            {
                if (_customToolStripStyle == null)
                {
                    _customToolStripStyle = new RalbenexToolStripStyle();
                }
                return _customToolStripStyle;
            }
            set { _customToolStripStyle = value; }
        }

        /// <summary>
        /// Created with the grid style's plain constructor defaults. The presets that
        /// RalbenexDataGridExLevel1 applies further down are not applied here.
        /// </summary>
        private RalbenexDataGridEXStyle _dataGridEX1;
        [Category("Contrôles"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public virtual RalbenexDataGridEXStyle DataGridEX1
        {
            get
            {
                if (_dataGridEX1 == null)
                {
                    _dataGridEX1 = new RalbenexDataGridEXStyle();
                }
                return _dataGridEX1;
            }
            set { _dataGridEX1 = value; }
        }

        /// <summary>
        /// Separate instance from DataGridEX1, also without presets. It is saved under a
        /// DataGridEX2 element.
        /// </summary>
        private RalbenexDataGridEXStyle _dataGridEX2;
        [Category("Contrôles"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public virtual RalbenexDataGridEXStyle DataGridEX2
        {
            get
            {
                if (_dataGridEX2 == null)
                {
                    _dataGridEX2 = new RalbenexDataGridEXStyle();
                }
                return _dataGridEX2;
            }
            set { _dataGridEX2 = value; }
        }

        /// <summary>
        /// Has no initializer and no assignment in this class, so it holds the enum's zero value.
        /// Only Clone, copying fields, ever writes it.
        /// </summary>
        private Janus.Windows.Common.VisualStyle colorShemeVisualStyle;
        [Obsolete]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual Janus.Windows.Common.VisualStyle ColorShemeVisualStyle
        { get { return colorShemeVisualStyle; } }

        /// <summary>
        /// Built with no constructor argument. It is saved under a DataGridView element, the
        /// property name, which matches no control type name here.
        /// </summary>
        private RalbenexDataGridViewStyle _dataGridViewStyle;
        [Category("Contrôles"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public virtual RalbenexDataGridViewStyle DataGridView
        {
            get
            {
                if (_dataGridViewStyle == null)
                {
                    _dataGridViewStyle = new RalbenexDataGridViewStyle();
                }
                return _dataGridViewStyle;
            }
            set { _dataGridViewStyle = value; }
        }

        /// <summary>
        /// Receives this Style as its constructor argument on first read. It is saved under a
        /// RalbenexButton element, so a changed BackColor has the path "RalbenexButton.BackColor".
        /// </summary>
        private RalbenexButtonStyle _ralbenexButton;
        [Category("Contrôles"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public virtual RalbenexButtonStyle RalbenexButton
        {
            get
            {
                if (_ralbenexButton == null)
                {
                    _ralbenexButton = new RalbenexButtonStyle(this);
                }
                return _ralbenexButton;
            }
            set { _ralbenexButton = value; }
        }

        /// <summary>
        /// Lazily built with this Style as its constructor argument, like the button style.
        /// </summary>
        private RalbenexCheckedComboBoxStyle _ralbenexCheckedComboBox;
        [Category("Contrôles"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public virtual RalbenexCheckedComboBoxStyle RalbenexCheckedComboBox
        {
            get
            {
                if (_ralbenexCheckedComboBox == null)
                {
                    _ralbenexCheckedComboBox = new RalbenexCheckedComboBoxStyle(this);
                }
                return _ralbenexCheckedComboBox;
            }
            set { _ralbenexCheckedComboBox = value; }
        }

        /// <summary>
        /// Built with this Style as argument. RalbenexCollapsablePanel2 below is a distinct object
        /// of the same type.
        /// </summary>
        private RalbenexCollapsablePanelStyle _ralbenexCollapsablePanelStyle;
        [Category("Contrôles"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public virtual RalbenexCollapsablePanelStyle RalbenexCollapsablePanel
        {
            get
            {
                if (_ralbenexCollapsablePanelStyle == null)
                {
                    _ralbenexCollapsablePanelStyle = new RalbenexCollapsablePanelStyle(this);
                }
                return _ralbenexCollapsablePanelStyle;
            }
            set { _ralbenexCollapsablePanelStyle = value; }
        }

        /// <summary>
        /// Independent of RalbenexCollapsablePanel even though both start from the same
        /// constructor; each is compared with its own counterpart in the default Style when saved.
        /// </summary>
        private RalbenexCollapsablePanelStyle _ralbenexCollapsablePanelStyle2;
        [Description("Style utilisé pour le RalbenexCollapsablePanel avec DisplayLevel2")]
        [Category("Contrôles"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public virtual RalbenexCollapsablePanelStyle RalbenexCollapsablePanel2
        {
            get
            {
                if (_ralbenexCollapsablePanelStyle2 == null)
                {
                    _ralbenexCollapsablePanelStyle2 = new RalbenexCollapsablePanelStyle(this);
                }
                return _ralbenexCollapsablePanelStyle2;
            }
            set { _ralbenexCollapsablePanelStyle2 = value; }
        }

        /// <summary>
        /// Built with no constructor argument.
        /// </summary>
        private RalbenexContextMenuStripStyle _ralbenexContextMenuStrip;
        [Category("Contrôles"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public virtual RalbenexContextMenuStripStyle RalbenexContextMenuStrip
        {
            get
            {
                if (_ralbenexContextMenuStrip == null)
                {
                    _ralbenexContextMenuStrip = new RalbenexContextMenuStripStyle();
                }
                return _ralbenexContextMenuStrip;
            }
            set { _ralbenexContextMenuStrip = value; }
        }

        /// <summary>
        /// Built with no constructor argument.
        /// </summary>
        private RalbenexGrouperStyle _ralbenexGrouperStyle;
        [Category("Contrôles"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public virtual RalbenexGrouperStyle RalbenexGrouper
        {
            get
            {
                if (_ralbenexGrouperStyle == null)
                {
                    _ralbenexGrouperStyle = new RalbenexGrouperStyle();
                }
                return _ralbenexGrouperStyle;
            }
            set { _ralbenexGrouperStyle = value; }
        }

        /// <summary>
        /// Built with the argument false; this is the only place the list view style is created
        /// here.
        /// </summary>
        private RalbenexListViewStyle _listView;
        [Category("Contrôles"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public virtual RalbenexListViewStyle ListView
        {
            get
            {
                if (_listView == null)
                {
                    _listView = new RalbenexListViewStyle(false);
                }
                return _listView;
            }
            set { _listView = value; }
        }

        /// <summary>
        /// Built with no constructor argument.
        /// </summary>
        private RalbenexMenuStripStyle _ralbenexMenuStripStyle;
        [Category("Contrôles"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public virtual RalbenexMenuStripStyle RalbenexMenuStrip
        {
            get
            {
                if (_ralbenexMenuStripStyle == null)
                {
                    _ralbenexMenuStripStyle = new RalbenexMenuStripStyle();
                }
                return _ralbenexMenuStripStyle;
            }
            set { _ralbenexMenuStripStyle = value; }
        }


        /// <summary>
        /// Style for DisplayLevel1; RalbenexPanel2 is a separate object of the same type, and both
        /// receive this Style as owner.
        /// </summary>
        private RalbenexPanelStyle _ralbenexPanelStyle;
        [Description("Style utilisé pour le RalbenexPanel avec DisplayLevel1")]
        [Category("Contrôles"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public virtual RalbenexPanelStyle RalbenexPanel
        {
            get
            {
                if (_ralbenexPanelStyle == null)
                {
                    _ralbenexPanelStyle = new RalbenexPanelStyle(this);
                }
                return _ralbenexPanelStyle;
            }
            set { _ralbenexPanelStyle = value; }
        }

        /// <summary>
        /// Separate object from RalbenexPanel, created the same way. Its values are saved under a
        /// RalbenexPanel2 element.
        /// </summary>
        private RalbenexPanelStyle _ralbenexPanelStyle2;
        [Description("Style utilisé pour le RalbenexPanel avec DisplayLevel2")]
        [Category("Contrôles"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public virtual RalbenexPanelStyle RalbenexPanel2
        {
            get
            {
                if (_ralbenexPanelStyle2 == null)
                {
                    _ralbenexPanelStyle2 = new RalbenexPanelStyle(this);
                }
                return _ralbenexPanelStyle2;
            }
            set { _ralbenexPanelStyle2 = value; }
        }

        /// <summary>
        /// Built with no constructor argument, unlike most sub-styles that receive this Style.
        /// </summary>
        private RalbenexPictureButtonStyle _ralbenexPictureButtonStyle;
        /// <summary>
        /// Style de base des boutons avec image.
        /// </summary>
        /// <value>The ralbenex picture button.</value>
        [Category("Contrôles"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public virtual RalbenexPictureButtonStyle RalbenexPictureButton
        {
            get
            {
                if (_ralbenexPictureButtonStyle == null)
                {
                    _ralbenexPictureButtonStyle = new RalbenexPictureButtonStyle();
                }
                return _ralbenexPictureButtonStyle;
            }
            set { _ralbenexPictureButtonStyle = value; }
        }

        /// <summary>
        /// Receives this Style as its constructor argument; RalbenexRadioButton2 is a different
        /// object.
        /// </summary>
        private RalbenexRadioButtonStyle _ralbenexRadioButtonStyle;
        [Category("Contrôles"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public virtual RalbenexRadioButtonStyle RalbenexRadioButton
        {
            get
            {
                if (_ralbenexRadioButtonStyle == null)
                {
                    _ralbenexRadioButtonStyle = new RalbenexRadioButtonStyle(this);
                }
                return _ralbenexRadioButtonStyle;
            }
            set { _ralbenexRadioButtonStyle = value; }
        }

        /// <summary>
        /// Second independent radio button style, created the same way as RalbenexRadioButton.
        /// </summary>
        private RalbenexRadioButtonStyle _ralbenexRadioButtonStyle2;
        [Description("Style utilisé pour le RalbenexRadioButton avec DisplayLevel2")]
        [Category("Contrôles"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public virtual RalbenexRadioButtonStyle RalbenexRadioButton2
        {
            get
            {
                if (_ralbenexRadioButtonStyle2 == null)
                {
                    _ralbenexRadioButtonStyle2 = new RalbenexRadioButtonStyle(this);
                }
                return _ralbenexRadioButtonStyle2;
            }
            set { _ralbenexRadioButtonStyle2 = value; }
        }

        /// <summary>
        /// Built with no constructor argument.
        /// </summary>
        private RalbenexRichTextBoxStyle _ralbenexRichTextBoxStyle;
        [Category("Contrôles"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public virtual RalbenexRichTextBoxStyle RalbenexRichTextBox
        {
            get
            {
                if (_ralbenexRichTextBoxStyle == null)
                {
                    _ralbenexRichTextBoxStyle = new RalbenexRichTextBoxStyle();
                }
                return _ralbenexRichTextBoxStyle;
            }
            set { _ralbenexRichTextBoxStyle = value; }
        }

        /// <summary>
        /// Receives this Style; RalbenexTabControl2 is a separate object of the same type.
        /// </summary>
        private RalbenexTabControlStyle _ralbenexTabControl1;
        [Category("Contrôles"),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public virtual RalbenexTabControlStyle RalbenexTabControl1
        {
            get
            {
                if (_ralbenexTabControl1 == null)
                {
                    _ralbenexTabControl1 = new RalbenexTabControlStyle(this);
                }
                return _ralbenexTabControl1;
            }
            set { _ralbenexTabControl1 = value; }
        }

        /// <summary>
        /// Independent of RalbenexTabControl1 and saved under its own element name.
        /// </summary>
        private RalbenexTabControlStyle _ralbenexTabControl2;
        [Category("Contrôles"),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public virtual RalbenexTabControlStyle RalbenexTabControl2
        {
            get
            {
                if (_ralbenexTabControl2 == null)
                {
                    _ralbenexTabControl2 = new RalbenexTabControlStyle(this);
                }
                return _ralbenexTabControl2;
            }
            set { _ralbenexTabControl2 = value; }
        }

        /// <summary>
        /// On first read the new grid style gets a fixed preset: no alternating colors, highlighted
        /// selection, black back and border colors, and centred headers. The preset is applied only
        /// when the field is null, so a value given through the setter keeps its own settings, and
        /// assigning null brings the preset back on the next read. With a public setter it still
        /// takes part in XML saving, and since the default Style builds the same preset, only
        /// changes from that preset are written.
        /// </summary>
        private RalbenexDataGridEXStyle _ralbenexDataGridExStyleLevel1;
        [Obsolete("Utiliser la propriété DataGridEx1 à la place")]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual RalbenexDataGridEXStyle RalbenexDataGridExLevel1
        {
            get
            {
                if (_ralbenexDataGridExStyleLevel1 == null)
                {
                    _ralbenexDataGridExStyleLevel1 = new RalbenexDataGridEXStyle();
                    _ralbenexDataGridExStyleLevel1.AlternatingColors = false;
                    _ralbenexDataGridExStyleLevel1.EnableAlternatingColorsWhenGrouped = true;
                    _ralbenexDataGridExStyleLevel1.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.False;
                    _ralbenexDataGridExStyleLevel1.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
                    _ralbenexDataGridExStyleLevel1.BackColor = Color.Black;
                    _ralbenexDataGridExStyleLevel1.FlatBorderColor = Color.Black;
                    _ralbenexDataGridExStyleLevel1.GridLineColor = Color.BlueViolet;
                    _ralbenexDataGridExStyleLevel1.HeaderFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
                    _ralbenexDataGridExStyleLevel1.HeaderFormatStyle.BackColor = Color.Pink;
                    _ralbenexDataGridExStyleLevel1.HeaderFormatStyle.ForeColor = Color.Black;
                }
                return _ralbenexDataGridExStyleLevel1;
            }
            set { _ralbenexDataGridExStyleLevel1 = value; }
        }

        /// <summary>
        /// Same pattern with its own preset. It sets AlternatingRowFormatStyle.BackColor but leaves
        /// AlternatingColors as the grid style constructor sets it, whereas the level 1 preset
        /// turns that flag off.
        /// </summary>
        private RalbenexDataGridEXStyle _ralbenexDataGridExStyleLevel2;
        [Obsolete("Utiliser la propriété DataGridEx2 à la place")]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual RalbenexDataGridEXStyle RalbenexDataGridExLevel2
        {
            get
            {
                if (_ralbenexDataGridExStyleLevel2 == null)
                {
                    _ralbenexDataGridExStyleLevel2 = new RalbenexDataGridEXStyle();
                    _ralbenexDataGridExStyleLevel2.BackColor = Color.Tomato;
                    _ralbenexDataGridExStyleLevel2.FlatBorderColor = Color.Tomato;
                    _ralbenexDataGridExStyleLevel2.AlternatingRowFormatStyle.BackColor = Color.SlateBlue;
                    _ralbenexDataGridExStyleLevel2.HeaderFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
                    _ralbenexDataGridExStyleLevel2.HeaderFormatStyle.BackColor = Color.SlateBlue;
                    _ralbenexDataGridExStyleLevel2.HeaderFormatStyle.ForeColor = Color.Black;
                    _ralbenexDataGridExStyleLevel2.GridLineColor = Color.BlueViolet;
                }
                return _ralbenexDataGridExStyleLevel2;
            }
            set { _ralbenexDataGridExStyleLevel2 = value; }
        }

        /// <summary>
        /// Built with no constructor argument.
        /// </summary>
        private RalbenexVerticalLabelStyle _ralbenexVerticalLabel;
        [Category("Contrôles"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public virtual RalbenexVerticalLabelStyle RalbenexVerticalLabel
        {
            get
            {
                if (_ralbenexVerticalLabel == null)
                {
                    _ralbenexVerticalLabel = new RalbenexVerticalLabelStyle();
                }
                return _ralbenexVerticalLabel;
            }
            set { _ralbenexVerticalLabel = value; }
        }

        #endregion

        #region Fonts

        /// <summary>
        /// Starts null until the constructor assigns it. SecuNavFont does not depend on it; the
        /// other fonts in this region are built from it.
        /// </summary>
        private string _defaultFontName;
        /// <summary>
        /// RefreshProperties.All makes a property grid re-read every property after a change, so
        /// the rebuilt fonts show at once. On a machine without Segoe UI the constructor picks
        /// another name, which then differs from this DefaultValue and is shown as changed.
        /// </summary>
        [Category("Polices"), DefaultValue("Segoe UI"), RefreshProperties(RefreshProperties.All)]
        public virtual string DefaultFontName
        {
            get { return _defaultFontName; }
            set
            {
                // Acts only on a real change. It then drops every cached font built from the name,
                // so FontsNormal, FontsInfoBulle, FontsVerySmall, FontsTitle and FontsSubTitle
                // rebuild in the new family on their next read. A font given to the FontsNormal
                // setter is discarded too, since _fontsNormal is cleared.
                if (value != _defaultFontName)
                {
                    _defaultFontName = value;
                    _defFont = null;
                    _fontsInfoBulle = null;
                    _fontsVerySmall = null;
                    _fontsNormal = null;
                    _fontsTitle = null;
                    _fontsSubTitle = null;
                }
            }
        }

        /// <summary>
        /// Built on first read as DefaultFontName at 8.25pt and kept until the name changes. It is
        /// getter-only, so XML saving skips it.
        /// </summary>
        private Font _fontsInfoBulle;
        [Obsolete]
        [Browsable(false)]
        public virtual Font FontsInfoBulle
        {
            get { if (_fontsInfoBulle == null) _fontsInfoBulle = new Font(DefaultFontName, 8.25f); return _fontsInfoBulle; }
        }

        /// <summary>
        /// Same pattern at 6pt; getter-only and therefore never saved.
        /// </summary>
        private Font _fontsVerySmall;
        [Obsolete]
        [Browsable(false)]
        public virtual Font FontsVerySmall
        {
            get { if (_fontsVerySmall == null) _fontsVerySmall = new Font(DefaultFontName, 6.0f); return _fontsVerySmall; }
        }

        /// <summary>
        /// The font first created by the SecuNavFont getter. ShouldSerializeSecuNavFont compares
        /// against it to tell a chosen font from the default.
        /// </summary>
        private Font _defSecuNavFont;

        private Font _secuNavFont;
        [RefreshProperties(RefreshProperties.All)]
        [Category("Polices")]
        [Description("Police de caractères standard")]
        public virtual Font SecuNavFont
        {
            // Unlike the other fonts it ignores DefaultFontName and starts as Microsoft Sans Serif
            // 8pt. After null is assigned, the next read creates that default again and replaces
            // _defSecuNavFont with it.
            get
            {
                if (_secuNavFont == null)
                {
                    _defSecuNavFont = new Font("Microsoft Sans Serif", 8f);
                    _secuNavFont = _defSecuNavFont;
                }
                return _secuNavFont;
            }
            set
            {
                // Clearing the bold cache makes SecuNavFontBold rebuild from the new font on its
                // next read.
                _secuNavFont = value;
                _secuNavFontBold = null;
            }
        }
        /// <summary>
        /// The WinForms designer finds this method by name. It asks for the font to be written only
        /// when both a current and a default font exist and they differ according to Font.Equals.
        /// Before the first read both fields are null and nothing is written.
        /// </summary>
        private bool ShouldSerializeSecuNavFont()
        {
            return _secuNavFont != null && _defSecuNavFont != null && !_secuNavFont.Equals(_defSecuNavFont);
        }

        private Font _secuNavFontBold;

        /// <summary>
        /// Bold copy of SecuNavFont, built on first read and kept until the SecuNavFont setter
        /// clears it. With no setter it is skipped by XML saving and loading.
        /// </summary>
        [Browsable(false)]
        public Font SecuNavFontBold
        {
            get
            {
                if (_secuNavFontBold == null)
                {
                    _secuNavFontBold = new Font(this.SecuNavFont, FontStyle.Bold);
                }

                return _secuNavFontBold;
            }
        }
        /// <summary>
        /// Always false, so the designer never writes this derived font; it is rebuilt from
        /// SecuNavFont instead.
        /// </summary>
        private bool ShouldSerializeSecuNavFontBold()
        {
            return false;
        }

        /// <summary>
        /// The default FontsNormal font, kept for ShouldSerializeFontsNormal. The DefaultFontName
        /// setter clears it together with the other caches.
        /// </summary>
        private Font _defFont;

        private Font _fontsNormal;
        [Category("Polices"), RefreshProperties(RefreshProperties.All)]
        [Description("Police de caractères standard")]
        public virtual Font FontsNormal
        {
            get
            {
                // The default is built lazily so that it uses whatever DefaultFontName holds at
                // the time of the first read.
                if (_fontsNormal == null)
                {
                    // The exact family name decides the size: Segoe UI gets 9pt, and any other
                    // family, for example the message box font chosen when Segoe UI is missing,
                    // gets 8pt.
                    if (DefaultFontName == "Segoe UI")
                        _defFont = new Font(DefaultFontName, 9f);
                    else
                        _defFont = new Font(DefaultFontName, 8f);
                    _fontsNormal = _defFont;
                }
                return _fontsNormal;
            }
            set
            {
                // Clearing the bold cache makes FontsBold follow the new font. _defFont is kept,
                // so ShouldSerializeFontsNormal can still compare against the default.
                _fontsNormal = value;
                _fontBold = null;
            }
        }
        /// <summary>
        /// Compares the two fonts by their ToString text rather than by Font.Equals, which
        /// SecuNavFont uses. Writing happens only when a default has been built and the current
        /// font's text differs from it.
        /// </summary>
        private bool ShouldSerializeFontsNormal()
        {
            return _fontsNormal != null && _defFont != null && _fontsNormal.ToString() != _defFont.ToString();
        }

        private Font _fontBold;

        /// <summary>
        /// Bold copy of FontsNormal, rebuilt after the FontsNormal setter clears it. It has no
        /// setter, so XML saving skips it.
        /// </summary>
        [Browsable(false)]
        public Font FontsBold
        {
            get
            {
                if (_fontBold == null)
                {
                    _fontBold = new Font(this.FontsNormal, FontStyle.Bold);
                }

                return _fontBold;
            }
        }
        /// <summary>
        /// Always false; the bold font is derived, so the designer never writes it.
        /// </summary>
        private bool ShouldSerializeFontsBold()
        {
            return false;
        }

        private Font _fontsTitle;
        [Obsolete]
        [Category("Polices"), RefreshProperties(RefreshProperties.All)]
        [Browsable(false)]
        public virtual Font FontsTitle
        {
            // 14pt in DefaultFontName, rebuilt after a name change. It is getter-only, so it is
            // not saved.
            get { if (_fontsTitle == null) _fontsTitle = new Font(DefaultFontName, 14f); return _fontsTitle; }
        }

        private Font _fontsSubTitle;
        [Browsable(false)]
        [Category("Polices"), RefreshProperties(RefreshProperties.All)]
        [Obsolete]
        public virtual Font FontsSubTitle
        {
            // 12pt in DefaultFontName, with the same caching and the same absence from saved
            // files.
            get { if (_fontsSubTitle == null) _fontsSubTitle = new Font(DefaultFontName, 12f); return _fontsSubTitle; }
        }
        #endregion

        #region GroupBox

        /// <summary>
        /// Getter-only like the other group box values below. Each returns its field initializer
        /// and cannot be loaded from XML.
        /// </summary>
        private Color groupBoxBorderColor = Color.SlateBlue;
        [Obsolete]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual Color GroupBoxBorderColor
        { get { return groupBoxBorderColor; } }

        private Color groupBoxBorderTextColor = Color.Black;
        [Obsolete]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual Color GroupBoxBorderTextColor
        { get { return groupBoxBorderTextColor; } }

        private Color groupBoxBackColor = Color.White;
        [Obsolete]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual Color GroupBoxBackColor
        { get { return groupBoxBackColor; } }

        private Color groupBoxFirstBackColor = Color.WhiteSmoke;
        [Obsolete]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual Color GroupBoxFirstBackColor
        { get { return groupBoxFirstBackColor; } }

        private Color groupBoxLastBackColor = Color.WhiteSmoke;
        [Obsolete]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual Color GroupBoxLastBackColor
        { get { return groupBoxLastBackColor; } }

        private int groupBoxAngleSize = 5;
        [Obsolete]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual int GroupBoxAngleSize
        { get { return groupBoxAngleSize; } }

        private CornerStyle groupBoxAngleStyle = CornerStyle.Biseau;
        [Obsolete]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual CornerStyle GroupBoxAngleStyle
        { get { return groupBoxAngleStyle; } }

        private GradientDirection groupBoxGradientDirection = GradientDirection.DiagonalDescendant;
        [Obsolete]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual GradientDirection GroupBoxGradientDirection
        { get { return groupBoxGradientDirection; } }

        private Size groupBoxTextOffset = new Size(5, 0);
        [Obsolete]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual Size GroupBoxTextOffset
        { get { return groupBoxTextOffset; } }

        #endregion

        #region Labels & Navigation

        private Color helpPanelBackColor = SystemColors.Info;
        [Obsolete]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual Color HelpPanelBackColor
        { get { return helpPanelBackColor; } }

        /// <summary>
        /// Initialized from a static palette field declared at the end of the class. Static
        /// initializers run before any instance is created, so the palette value is already set
        /// when this instance initializer reads it.
        /// </summary>
        private Color informationColor = _jauneClair;
        [Obsolete]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual Color InformationColor
        { get { return informationColor; } }

        /// <summary>
        /// Returns its own field and never reads RalbenexLabel, so changing RalbenexLabel.ForeColor
        /// does not change what this obsolete property returns.
        /// </summary>
        private Color _labelCurrentForeColor = _noir;
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Veuillez utiliser la propriété RalbenexLabel.ForeColor à la place")]
        public virtual Color LabelCurrentForeColor { get { return _labelCurrentForeColor; } }

        private Color _labelCurrentBackColor = Color.White;
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Veuillez utiliser la propriété RalbenexLabel.BackColor à la place")]
        public virtual Color LabelCurrentBackColor { get { return _labelCurrentBackColor; } }

        /// <summary>
        /// Receives this Style on creation; RalbenexLabel2 is a separate object.
        /// </summary>
        private RalbenexLabelStyle _ralbenexLabel;
        [Category("Contrôles"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public virtual RalbenexLabelStyle RalbenexLabel
        {
            get
            {
                if (_ralbenexLabel == null)
                {
                    _ralbenexLabel = new RalbenexLabelStyle(this);
                }
                return _ralbenexLabel;
            }
            set { _ralbenexLabel = value; }
        }

        /// <summary>
        /// Independent second label style; in a saved file it appears under a RalbenexLabel2
        /// element.
        /// </summary>
        private RalbenexLabelStyle _ralbenexLabel2;
        [Description("Style utilisé pour le RalbenexLabel avec DisplayLevel2")]
        [Category("Contrôles"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public virtual RalbenexLabelStyle RalbenexLabel2
        {
            get
            {
                if (_ralbenexLabel2 == null)
                {
                    _ralbenexLabel2 = new RalbenexLabelStyle(this);
                }
                return _ralbenexLabel2;
            }
            set { _ralbenexLabel2 = value; }
        }

        /// <summary>
        /// Receives this Style as its constructor argument.
        /// </summary>
        private RalbenexLinkLabelStyle _ralbenexLinkLabelStyle;
        [Category("Contrôles"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public virtual RalbenexLinkLabelStyle RalbenexLinkLabel
        {
            get
            {
                if (_ralbenexLinkLabelStyle == null)
                {
                    _ralbenexLinkLabelStyle = new RalbenexLinkLabelStyle(this);
                }
                return _ralbenexLinkLabelStyle;
            }
            set { _ralbenexLinkLabelStyle = value; }
        }

        /// <summary>
        /// Receives this Style; saved under the property name MaskedTextBox.
        /// </summary>
        private RalbenexMaskedTextBoxStyle _maskedTextBoxStyle;
        [Category("Contrôles"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public virtual RalbenexMaskedTextBoxStyle MaskedTextBox
        {
            get
            {
                if (_maskedTextBoxStyle == null)
                {
                    _maskedTextBoxStyle = new RalbenexMaskedTextBoxStyle(this);
                }
                return _maskedTextBoxStyle;
            }
            set { _maskedTextBoxStyle = value; }
        }

        /// <summary>
        /// Initialized from the palette at the end of the class; getter-only, so it is not saved.
        /// </summary>
        private Color mainMenuBackColor = _grisClair;
        [Obsolete]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual Color MainMenuBackColor
        { get { return mainMenuBackColor; } }

        private Color sessionTabActiveBorderColor = _grisFonce;
        [Obsolete]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual Color SessionTabActiveBorderColor
        { get { return sessionTabActiveBorderColor; } }

        private Color sessionTabFirstActiveColor = _blanc;
        [Obsolete]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual Color SessionTabFirstActiveColor
        { get { return sessionTabFirstActiveColor; } }

        private Color sessionTabLastActiveColor = _grisClair;
        [Obsolete]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual Color SessionTabLastActiveColor
        { get { return sessionTabLastActiveColor; } }

        private Color navigationStripBackColor = _blancFume;
        [Obsolete]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual Color NavigationStripBackColor
        { get { return navigationStripBackColor; } }

        /// <summary>
        /// Not marked Obsolete like its neighbours, but still getter-only and hidden, so it is
        /// neither shown in a property grid nor saved.
        /// </summary>
        private Color navigationStripBottomColor1 = _orangeFonce;
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual Color NavigationStripBottomColor1
        { get { return navigationStripBottomColor1; } }

        private Color navigationStripBottomColor2 = _orange;
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual Color NavigationStripBottomColor2
        { get { return navigationStripBottomColor2; } }

        private Color navigationStripBottomLineColor = _orangeClair;
        [Obsolete]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual Color NavigationStripBottomLineColor
        { get { return navigationStripBottomLineColor; } }

        private Color navigationTopItemMenuBackColor = _bleuGris;
        [Obsolete]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual Color NavigationTopItemMenuBackColor
        { get { return navigationTopItemMenuBackColor; } }

        private Color navigationTopItemMenuLineColor = _bleuGrisFonce;
        [Obsolete]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual Color NavigationTopItemMenuLineColor
        { get { return navigationTopItemMenuLineColor; } }

        private Color navigationTopItemMenuForeHoverColor = _rougeFonce;
        [Obsolete]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual Color NavigationTopItemMenuForeHoverColor
        { get { return navigationTopItemMenuForeHoverColor; } }

        private Color navigationTopItemMenuForeActiveColor = _blanc;
        [Obsolete]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual Color NavigationTopItemMenuForeActiveColor
        { get { return navigationTopItemMenuForeActiveColor; } }

        private Color navigationTopItemMenuForeInactiveColor = _noir;
        [Obsolete]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual Color NavigationTopItemMenuForeInactiveColor
        { get { return navigationTopItemMenuForeInactiveColor; } }

        private Color navigationBottomItemMenuForeHoverColor = _rougeFonce;
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete]
        public virtual Color NavigationBottomItemMenuForeHoverColor
        { get { return navigationBottomItemMenuForeHoverColor; } }

        private Color navigationBottomItemMenuForeActiveColor = _blanc;
        [Obsolete]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual Color NavigationBottomItemMenuForeActiveColor
        { get { return navigationBottomItemMenuForeActiveColor; } }

        private Color navigationBottomItemMenuForeInactiveColor = _gris;
        [Obsolete]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual Color NavigationBottomItemMenuForeInactiveColor
        { get { return navigationBottomItemMenuForeInactiveColor; } }



        /// <summary>
        /// Built with the argument false, unlike CustomToolStrip, which uses the parameterless
        /// constructor; the two are separate objects. The ToolStripBackColor setter writes into
        /// this one.
        /// </summary>
        private RalbenexToolStripStyle _toolStripStyle;

        [Category("Contrôles"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public virtual RalbenexToolStripStyle ToolStrip
        {
            get
            {
                if (_toolStripStyle == null)
                {
                    _toolStripStyle = new RalbenexToolStripStyle(false);
                }
                return _toolStripStyle;
            }
            set { _toolStripStyle = value; }
        }

        /// <summary>
        /// The getter returns only the stored field. After ToolStrip.BackColor is changed directly,
        /// the two values can differ. It has a public setter, so XML saving and loading treat it
        /// like any other settable property.
        /// </summary>
        private Color _toolStripBackColor = Color.Empty;
        [Category("Barres d'outils et Couleurs"), Browsable(false), Description("Couleur d'arrière plan de la barre d'outils")]
        [Obsolete]
        public virtual Color ToolStripBackColor
        {
            get { return _toolStripBackColor; }
            set
            {
                _toolStripBackColor = value;
                // Reading ToolStrip here creates the tool strip style if needed. Loading this
                // value from XML therefore also writes ToolStrip.BackColor.
                ToolStrip.BackColor = value;
            }
        }
        #endregion

        #region DateTimePicker
        /// <summary>
        /// Receives this Style as its constructor argument; saved under a MultiColumnsComboBox
        /// element.
        /// </summary>
        private RalbenexMultiColumnsComboBoxStyle _multiColumnsComboBoxStyle;
        [Category("Contrôles"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public virtual RalbenexMultiColumnsComboBoxStyle MultiColumnsComboBox
        {
            get
            {
                if (_multiColumnsComboBoxStyle == null)
                {
                    _multiColumnsComboBoxStyle = new RalbenexMultiColumnsComboBoxStyle(this);
                }
                return _multiColumnsComboBoxStyle;
            }
            set { _multiColumnsComboBoxStyle = value; }
        }

        /// <summary>
        /// Getter-only and obsolete, so only the field initializer's Flat is ever returned. It is
        /// not saved.
        /// </summary>
        private Janus.Windows.GridEX.BorderStyle multiColumnsComboBoxBorderStyle = Janus.Windows.GridEX.BorderStyle.Flat;
        [Obsolete]
        [Browsable(false)]
        public virtual Janus.Windows.GridEX.BorderStyle MultiColumnsComboBoxBorderStyle
        { get { return multiColumnsComboBoxBorderStyle; } }
        #endregion

        #region NumericTextBox
        /// <summary>
        /// Receives this Style as its constructor argument; saved under a NumericTextBox element.
        /// </summary>
        private RalbenexNumericTextBoxStyle _numericTextBoxStyle;
        [Category("Contrôles"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public virtual RalbenexNumericTextBoxStyle NumericTextBox
        {
            get
            {
                if (_numericTextBoxStyle == null)
                {
                    _numericTextBoxStyle = new RalbenexNumericTextBoxStyle(this);
                }
                return _numericTextBoxStyle;
            }
            set { _numericTextBoxStyle = value; }
        }
        #endregion

        #region Panel Manager
        /// <summary>
        /// Built with no constructor argument.
        /// </summary>
        private RalbenexPanelManagerStyle _panelManagerStyle;

        [Category("Contrôles"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public virtual RalbenexPanelManagerStyle PanelManager
        {
            get
            {
                if (_panelManagerStyle == null)
                {
                    _panelManagerStyle = new RalbenexPanelManagerStyle();
                }
                return _panelManagerStyle;
            }
            set { _panelManagerStyle = value; }
        }
        #endregion

        #region TabControlAdv
        /// <summary>
        /// Getter-only obsolete tab values; none of them is read from or written to XML.
        /// </summary>
        private Color tabControlHoverTabFirstBackColor = Color.BlueViolet;
        [Obsolete]
        [Browsable(false)]
        public virtual Color TabControlHoverTabFirstBackColor
        { get { return tabControlHoverTabFirstBackColor; } }

        private Color tabControlHoverTabLastBackColor = Color.BlueViolet;
        [Obsolete]
        [Browsable(false)]
        public virtual Color TabControlHoverTabLastBackColor
        { get { return tabControlHoverTabLastBackColor; } }

        private Color tabControlShadowActiveTabColor = Color.FromArgb(191, 211, 237);
        [Browsable(false)]
        [Obsolete]
        public virtual Color TabControlShadowActiveTabColor
        { get { return tabControlShadowActiveTabColor; } }

        private int tabControlShadowSize = 1;
        [Browsable(false)]
        [Obsolete]
        public virtual int TabControlShadowSize
        { get { return tabControlShadowSize; } }
        #endregion

        #region ReportViewer PrintPreview

        /// <summary>
        /// Receives this Style as its constructor argument.
        /// </summary>
        private RalbenexReportViewerStyle _ralbenexReportViewerStyle;

        [Category("Contrôles"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public virtual RalbenexReportViewerStyle RalbenexReportViewer
        {
            get
            {
                if (_ralbenexReportViewerStyle == null)
                {
                    _ralbenexReportViewerStyle = new RalbenexReportViewerStyle(this);
                }
                return _ralbenexReportViewerStyle;
            }
            set { _ralbenexReportViewerStyle = value; }
        }
        #endregion

        #region TextBox
        /// <summary>
        /// Receives this Style as its constructor argument.
        /// </summary>
        private RalbenexTextBoxStyle _ralbenexTextBoxStyle;

        [Category("Contrôles"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public virtual RalbenexTextBoxStyle RalbenexTextBox
        {
            get
            {
                if (_ralbenexTextBoxStyle == null)
                {
                    _ralbenexTextBoxStyle = new RalbenexTextBoxStyle(this);
                }
                return _ralbenexTextBoxStyle;
            }
            set { _ralbenexTextBoxStyle = value; }
        }
        #endregion

        #region TrackBar
        /// <summary>
        /// Receives this Style; saved under the property name TrackBar.
        /// </summary>
        private RalbenexTrackBarStyle _trackBarStyle;

        [Category("Contrôles"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public virtual RalbenexTrackBarStyle TrackBar
        {
            get
            {
                if (_trackBarStyle == null)
                {
                    _trackBarStyle = new RalbenexTrackBarStyle(this);
                }
                return _trackBarStyle;
            }
            set { _trackBarStyle = value; }
        }
        #endregion

        /// <summary>
        /// DisplayName changes only the label shown in a property grid. XML elements and
        /// SetStyleValue paths still use the property name UCSecuNavContextNavigationStrip.
        /// </summary>
        private Ralbenex.Common.SecuNav.WinUI.UCSecuNavContextNavigationStripStyle _ucSecuNavContextNavigationStrip;
        [Category("Contrôles SecuNav"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [DisplayName("Volet contextuel")]
        public virtual Ralbenex.Common.SecuNav.WinUI.UCSecuNavContextNavigationStripStyle UCSecuNavContextNavigationStrip
        {
            get
            {
                if (_ucSecuNavContextNavigationStrip == null)
                {
                    _ucSecuNavContextNavigationStrip = new Ralbenex.Common.SecuNav.WinUI.UCSecuNavContextNavigationStripStyle(this);
                }
                return _ucSecuNavContextNavigationStrip;
            }
            set { _ucSecuNavContextNavigationStrip = value; }
        }

        /// <summary>
        /// Built with no constructor argument, unlike the two other SecuNav styles beside it.
        /// </summary>
        private Ralbenex.Common.SecuNav.WinUI.UCSecuNavIconStripStyle _ucSecuNavIconStrip;
        [Category("Contrôles SecuNav"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [DisplayName("Barre d'outils principale")]
        public virtual Ralbenex.Common.SecuNav.WinUI.UCSecuNavIconStripStyle UCSecuNavIconStrip
        {
            get
            {
                if (_ucSecuNavIconStrip == null)
                {
                    _ucSecuNavIconStrip = new Ralbenex.Common.SecuNav.WinUI.UCSecuNavIconStripStyle();
                }
                return _ucSecuNavIconStrip;
            }
            set { _ucSecuNavIconStrip = value; }
        }

        /// <summary>
        /// Built with this Style as argument, after which its menu sub-style is switched to system
        /// colors before the object is returned, so every reader sees these values unless they are
        /// changed later. The default Style in ToXmlString goes through the same getter, so these
        /// overrides count as defaults and are not written.
        /// </summary>
        private Ralbenex.Common.SecuNav.WinUI.UCSecuNavNavigationStripStyle _ucSecuNavNavigationStrip;
        [Category("Contrôles SecuNav"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [DisplayName("Barre de navigation")]
        public virtual Ralbenex.Common.SecuNav.WinUI.UCSecuNavNavigationStripStyle UCSecuNavNavigationStrip
        {
            get
            {
                if (_ucSecuNavNavigationStrip == null)
                {
                    _ucSecuNavNavigationStrip = new Ralbenex.Common.SecuNav.WinUI.UCSecuNavNavigationStripStyle(this);

                    // System colors are known colors, so when one is changed and saved it is
                    // written as "=Name", for example "=ControlDark".
                    _ucSecuNavNavigationStrip.MenuStyle.MenuBackColor = SystemColors.Control;
                    _ucSecuNavNavigationStrip.MenuStyle.MenuBorderColor = SystemColors.ControlDark;
                    _ucSecuNavNavigationStrip.MenuStyle.SeparatorDarkColor = SystemColors.ControlDark;
                    _ucSecuNavNavigationStrip.MenuStyle.ImageMarginGradientBeginColor = SystemColors.Control;
                    _ucSecuNavNavigationStrip.MenuStyle.ImageMarginGradientEndColor = SystemColors.Control;
                    _ucSecuNavNavigationStrip.MenuStyle.ImageMarginRightVerticalLineColor = SystemColors.Control;
                }
                return _ucSecuNavNavigationStrip;
            }
            set { _ucSecuNavNavigationStrip = value; }
        }

        #region Wizard

        private int wizardBlocHeaderFooterSize = 20;
        [Obsolete]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual int WizardBlocHeaderFooterSize
        { get { return wizardBlocHeaderFooterSize; } }

        private Color wizardBlocBorderColor = _gris;
        [Obsolete]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual Color WizardBlocBorderColor
        { get { return wizardBlocBorderColor; } }

        private Color wizardBlocAllColor = _orange;
        [Obsolete]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual Color WizardBlocAllColor
        { get { return wizardBlocAllColor; } }
        #endregion

        #region CustomFormModal
        /// <summary>
        /// Each DefaultValue here matches its initializer, so a property grid shows these values as
        /// unchanged and its Reset command restores them. Keep the attribute and the initializer
        /// together when a default changes.
        /// </summary>
        private Color customFormModalBorderColor = Color.FromArgb(243, 137, 25);
        [DefaultValue(typeof(Color), "243, 137, 25")]
        [Category("CustomFormModal")]
        public virtual Color CustomFormModalBorderColor
        { 
            get { return customFormModalBorderColor; } 
            set { customFormModalBorderColor = value; }
        }

        private Color customFormModalEnteteDarkColor = Color.FromArgb(243, 137, 25);
        [DefaultValue(typeof(Color), "243, 137, 25")]
        [Category("CustomFormModal")]
        public virtual Color CustomFormModalEnteteDarkColor
        {
            get { return customFormModalEnteteDarkColor; }
            set { customFormModalEnteteDarkColor = value; }
        }

        private Color customFormModalEnteteLightColor = Color.WhiteSmoke;
        [DefaultValue(typeof(Color), "WhiteSmoke")]
        [Category("CustomFormModal")]
        public virtual Color CustomFormModalEnteteLightColor
        {
            get { return customFormModalEnteteLightColor; }
            set { customFormModalEnteteLightColor = value; }
        }

        private Color customFormModalPiedPageDarkColor = Color.FromArgb(243, 137, 25);
        [DefaultValue(typeof(Color), "243, 137, 25")]
        [Category("CustomFormModal")]
        public virtual Color CustomFormModalPiedPageDarkColor
        {
            get { return customFormModalPiedPageDarkColor; }
            set { customFormModalPiedPageDarkColor = value; }
        }

        private Color customFormModalPiedPageLightColor = Color.WhiteSmoke;
        [DefaultValue(typeof(Color), "WhiteSmoke")]
        [Category("CustomFormModal")]
        public virtual Color CustomFormModalPiedPageLightColor
        {
            get { return customFormModalPiedPageLightColor; }
            set { customFormModalPiedPageLightColor = value; }
        }

        #endregion

        #endregion

        #region Methodes

        #region Sauvegarde/Chargement des styles personnalisés

        /// <summary>
        /// Returns true when an installed family has exactly this name. It is called from the
        /// constructor, so the scan runs for every Style created, including the default Style in
        /// ToXmlString and Styles built while cloning.
        /// </summary>
        protected static bool FontExists(string fontFamilyName)
        {
            foreach (FontFamily ff in FontFamily.Families)
            {
                // Compares with == and is therefore case-sensitive: "segoe ui" would not match.
                if (ff.Name == fontFamilyName)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Sets up a new static cache for this run and clears it afterwards, so CreateClone and
        /// CloneType, which read that cache, work only inside this method. The cache maps each
        /// source object to its copy, so an object reached through several fields is copied once
        /// and a cycle ends at the copy still being filled.
        /// </summary>
        public Style Clone()
        {
            /* Renvoi un clone des valeurs des propriétés de la classes et des sous-objets accessibles 
             * en écriture.
             * Fonctionne en implémentant une fonction de copie "deep" (profonde) des propriétés.
             */
            _deepcache = new Hashtable();
            // CreateClone builds an object of the runtime type of this instance, so cloning a
            // derived style yields that derived type; the cast only gives it the Style static
            // type.
            Style clone = CreateClone(this) as Style;
            // Clearing drops the references to source and copy objects once the clone is complete.
            _deepcache.Clear();
            return clone;
        }

        /// <summary>
        /// Null until the first Clone call, and shared by every Style instance because it is
        /// static. CreateClone requires Clone to have assigned it first.
        /// </summary>
        private static Hashtable _deepcache = null;

        /// <summary>
        /// Copies one object graph node. Value types and strings come back as they are, cached
        /// copies are reused, delegates and tool strip renderers give null, images and fonts use
        /// their own Clone, and any other object is rebuilt field by field through CloneType.
        /// </summary>
        private static object CreateClone(object vObj)
        {
            // The string test is the same as comparing with typeof(string). A boxed struct such as
            // Color or Size can be returned unchanged, because FieldInfo.SetValue copies it into
            // the target field.
            if (vObj.GetType().IsValueType || vObj.GetType() == Type.GetType("System.String"))
                // Namespace.."Types" a System
                return vObj;

            // A hit means the object was already reached through another field, or through one of
            // its own fields while it is still being copied.
            if (_deepcache[vObj] != null)
                return _deepcache[vObj];

            // Delegate-typed fields, such as those behind field-like events, fall through to
            // return null, so the copy starts with no subscribers.
            if (!(vObj is MulticastDelegate))
            //  Gestion des fonctions
            {
                object newObject = null;

                // Renderers are not copied; the matching field in the copy becomes null.
                if (vObj is ToolStripRenderer)
                {
                    newObject = null;
                }
                else if (vObj is Image)
                {
                    // Image.Clone gives a separate image, so disposing the copy's image leaves the
                    // source's intact.
                    newObject = ((Image)vObj).Clone();
                }
                else if (vObj is Font)
                {
                    newObject = ((Font)vObj).Clone();
                }
                else
                {
                    // Passing true allows a non-public parameterless constructor. That constructor
                    // runs normally first (for a Style it checks the installed fonts and picks
                    // DefaultFontName), and CloneType then overwrites the fields it set.
                    newObject = Activator.CreateInstance(vObj.GetType(), true);
                    // Registered before its fields are copied, so a field pointing back to vObj
                    // resolves to this same new object instead of recursing without end.
                    _deepcache[vObj] = newObject;

                    Type objType = newObject.GetType();
                    CloneType(vObj, newObject, objType);

                    // GetFields on a type does not return private fields declared by its base
                    // types, so each base type up to Object is visited to copy those fields too.
                    while (objType.BaseType != null)
                    {
                        objType = objType.BaseType;
                        CloneType(vObj, newObject, objType);
                    }
                }

                // Stores the result in every branch. A null result, as for renderers, reads back
                // as a miss at the lookup above, which only repeats the renderer branch.
                _deepcache[vObj] = newObject;

                return newObject;
            }
            return null;
        }

        /// <summary>
        /// Copies every instance field of objType from vObj to newObject. Values that implement
        /// IList, other than strings, are rebuilt as new lists of the same type; every other value
        /// goes through CreateClone, and null stays null.
        /// </summary>
        private static void CloneType(object vObj, object newObject, Type objType)
        {
            // Public and non-public instance fields are both read, so private state such as the
            // lazily built sub-styles and cached fonts is copied as well.
            FieldInfo[] fieldsInfo = objType.GetFields(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);
            object origVal;
            IList aList;
            Type objListType;
            ConstructorInfo ctor;
            IList objClonedList;
            object cloned;

            foreach (FieldInfo fi in fieldsInfo)
            {
                origVal = fi.GetValue(vObj);
                aList = origVal as IList;
                if (aList != null && fi.FieldType.Name != "String")
                {
                    objListType = aList.GetType();
                    // Looks for a parameterless constructor of any visibility on the list's
                    // runtime type, not on the field's declared type.
                    ctor = objListType.GetConstructor(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance,
                                                       null,
                                                       new Type[] { },
                                                       null);
                    // Without such a constructor the field is not assigned, so it keeps whatever
                    // newObject's own constructor put there.
                    if (ctor != null)
                    {
                        objClonedList = ctor.Invoke(new object[] { }) as IList;
                        if (objClonedList != null)
                        {
                            foreach (object obj in aList)
                            {
                                // Null elements are dropped: a list holding a, null and b is
                                // copied as a list of two elements, the copies of a and b.
                                if (obj != null)
                                {
                                    objClonedList.Add(CreateClone(obj));
                                }
                            }
                        }
                        // If the constructed object is not an IList, objClonedList is null and the
                        // field is set to null.
                        fi.SetValue(newObject, objClonedList);
                    }
                }
                else
                {
                    cloned = null;
                    // Non-null values go through CreateClone, so their copies share the cache with
                    // the rest of the clone.
                    if (origVal != null)
                    {
                        //Récursivité
                        cloned = CreateClone(origVal);
                    }
                    fi.SetValue(newObject, cloned);
                }
            }

        }

        /// <summary>
        /// Produces the text stored in XML for a leaf value and also the text compared with the
        /// default. Size becomes "Width,Height" (for example "5,0"), Padding
        /// "Left,Top,Right,Bottom", Font "Name;Size" plus ";Style" when not Regular, and anything
        /// else its ToString. SetStyleValue parses exactly these forms, so the two must change
        /// together.
        /// </summary>
        private static string GetStyleObjectString(object obj)
        {
            StringBuilder sb = new StringBuilder();
            if (obj is Size)
            {
                Size size = (Size)obj;
                sb.Append(size.Width);
                sb.Append(",");
                sb.Append(size.Height);
            }
            else if (obj is Padding)
            {
                Padding padding = (Padding)obj;
                sb.Append(padding.Left);
                sb.Append(",");
                sb.Append(padding.Top);
                sb.Append(",");
                sb.Append(padding.Right);
                sb.Append(",");
                sb.Append(padding.Bottom);
            }
            else if (obj is Color)
            {
                Color c = (Color)obj;
                // Checked before IsKnownColor. Color.Empty is not a known color and would
                // otherwise be written as its ARGB value 0, which reads back as Color.FromArgb(0)
                // instead of Empty.
                if (c == Color.Empty)
                {
                    sb.Append("=Empty");
                }
                else if (c.IsKnownColor)
                {
                    // Known colors include system colors: SystemColors.Control is written
                    // "=Control", and Color.FromName rebuilds it on load.
                    sb.Append("=" + c.Name);
                }
                else
                {
                    // Any other color is written as its signed 32-bit ARGB value, which is
                    // negative when alpha is 255. For example, Color.FromArgb(243, 137, 25) is
                    // 0xFFF38919 and is written -816871.
                    sb.Append(c.ToArgb());
                }
            }
            else if (obj is Font)
            {
                Font font = (Font)obj;
                sb.Append(font.Name);
                sb.Append(";");
                // Uses the current culture, so 8.25 is written "8,25" under a culture with a
                // decimal comma; float.TryParse in SetStyleValue reads it with the current culture
                // as well.
                sb.Append(font.Size.ToString());

                // For example, a bold 9pt Segoe UI font becomes "Segoe UI;9;Bold", while a regular
                // one stops at "Segoe UI;9".
                if (font.Style != FontStyle.Regular)
                {
                    sb.Append(";");
                    sb.Append(font.Style.ToString());
                }
            }
            else
            {
                // Enums give their member name and booleans give True or False; ParseEnum and
                // Convert.ChangeType read those forms back.
                sb.Append(obj.ToString());
            }
            return sb.ToString();
        }

        /// <summary>
        /// Walks a dotted path such as "RalbenexButton.BackColor" from the style. Each part must be
        /// a public property of the current object with a public setter and a non-null value;
        /// otherwise the call returns silently and nothing changes. After the loop, element is the
        /// last property and lastObj its owner, and the text is converted by the property's type
        /// and assigned only when conversion gives a non-null value.
        /// </summary>
        private static void SetStyleValue(Style style, string path, string value)
        {
            string[] parts = path.Split('.');
            PropertyInfo element = null;
            object obj = style;
            object lastObj = style;
            foreach (string part in parts)
            {
                Type type = obj.GetType();
                // GetProperty matches case-sensitively, so element names in the XML must match
                // property names exactly.
                element = type.GetProperty(part);
                if (element == null)
                    return;
                // GetSetMethod returns only a public setter, so getter-only and privately settable
                // properties end the walk. This is the same rule BuildXmlObject uses when saving.
                if (element.GetSetMethod() == null)
                    return;
                // Reading runs the getter, so walking through a lazily built sub-style creates it.
                // The last part is read too, so a property whose current value is null is never
                // assigned.
                object tmpObj = element.GetValue(obj, null);
                if (tmpObj == null)
                    return;
                // lastObj trails obj by one step, so after the loop it holds the object on which
                // element must be set.
                lastObj = obj;
                obj = tmpObj;
            }

            if (lastObj != null && element != null)
            {
                object objValue = null;
                // Enum properties are parsed by member name through ParseEnum; an unknown name
                // gives the numeric value 0.
                if (typeof(Enum).IsAssignableFrom(element.PropertyType))
                {
                    objValue = ParseEnum(element.PropertyType, value);
                }
                else if (element.PropertyType == typeof(Color))
                {
                    if (value.StartsWith("="))
                    {
                        // "=Empty" is handled before FromName, matching the special case in
                        // GetStyleObjectString.
                        if (value == "=Empty")
                        {
                            objValue = Color.Empty;
                        }
                        else
                        {
                            objValue = Color.FromName(value.Substring(1));
                        }
                    }
                    else
                    {
                        // Text that does not parse leaves ivalue at 0, which gives
                        // Color.FromArgb(0).
                        int ivalue = 0;
                        int.TryParse(value, out ivalue);
                        objValue = Color.FromArgb(ivalue);
                    }
                }
                else if (element.PropertyType == typeof(Font))
                {
                    objValue = null;
                    string[] fontparts = value.Split(';');
                    if (fontparts.Length > 0)
                    {
                        string name = fontparts[0];
                        // Missing parts fall back to 8pt and Regular: "Arial" alone gives Arial
                        // 8pt, and "Arial;10;Bold" gives Arial 10pt bold.
                        float size = 8.0f;
                        FontStyle fontStyle = FontStyle.Regular;
                        if (fontparts.Length > 1)
                        {
                            float.TryParse(fontparts[1], out size);
                            if (fontparts.Length > 2)
                            {
                                // The style text is matched against FontStyle member names by
                                // ParseEnum; an unknown name gives 0, which is Regular.
                                fontStyle = (FontStyle)ParseEnum(typeof(FontStyle), fontparts[2]);
                            }
                        }
                        objValue = new Font(name, size, fontStyle);
                    }
                }
                else if (element.PropertyType == typeof(Padding))
                {
                    string[] paddingparts = value.Split(',');
                    // Exactly four comma-separated parts are required; any other count gives null
                    // and leaves the property unchanged. Each part goes through ToInt, so
                    // "a,2,3,4" gives Padding(0, 2, 3, 4).
                    if (paddingparts.Length == 4)
                    {
                        objValue = new Padding(ToInt(paddingparts[0]),
                                               ToInt(paddingparts[1]),
                                               ToInt(paddingparts[2]),
                                               ToInt(paddingparts[3]));
                    }
                    else
                        objValue = null;
                }
                else if (element.PropertyType == typeof(Size))
                {
                    string[] sizeparts = value.Split(',');
                    // Exactly two parts are required: "5,0" gives Size(5, 0), while "5" leaves the
                    // property unchanged.
                    if (sizeparts.Length == 2)
                    {
                        objValue = new Size(ToInt(sizeparts[0]),
                                               ToInt(sizeparts[1]));
                    }
                    else
                        objValue = null;
                }
                else
                {
                    // Other types, such as int, bool, double and string, go through
                    // Convert.ChangeType with the current culture. An exception thrown here ends
                    // FromXmlString's read loop through its catch, and the values already applied
                    // are kept.
                    objValue = Convert.ChangeType(value, element.PropertyType);
                }

                // A null result keeps the current value.
                if (objValue != null)
                    element.SetValue(lastObj, objValue, null);
            }
        }

        /// <summary>
        /// Runs the same walk as SetStyleValue on the comparison style. It returns the final
        /// property's value formatted by GetStyleObjectString, or an empty string when any part is
        /// missing, has no public setter, or is null.
        /// </summary>
        private static string GetDefaultStyleValue(Style defaultStyle, string path)
        {
            string[] parts = path.Split('.');

            PropertyInfo element = null;
            object obj = defaultStyle;
            object lastObj = obj;
            foreach (string part in parts)
            {
                Type type = obj.GetType();
                element = type.GetProperty(part);
                if (element == null)
                    return string.Empty;
                if (element.GetSetMethod() == null)
                    return string.Empty;
                object tmpObj = element.GetValue(obj, null);
                if (tmpObj == null)
                    return string.Empty;
                lastObj = obj;
                obj = tmpObj;
            }

            if (lastObj != null && element != null)
            {
                // The final property is read a second time, this time from its owner, to get the
                // value to format.
                object objValue = element.GetValue(lastObj, null);
                if (objValue != null)
                {
                    return GetStyleObjectString(objValue);
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Matches the trimmed text against the enum's member names, ignoring case; for example, "
        /// bold " gives the value of FontStyle.Bold. Null, empty or unknown text, a null type, or a
        /// type that is not an enum all give 0.
        /// </summary>
        private static int ParseEnum(Type enumType, string value)
        {
            if (enumType == null)
                return 0;
            if (!enumType.IsEnum)
                return 0;
            if (value == null)
                return 0;

            value = value.Trim();

            if (value.Length == 0)
                return 0;

            // Only static fields are checked, since an enum's members are its static fields; the
            // instance field that holds the underlying value is skipped.
            FieldInfo[] fields = enumType.GetFields();
            foreach (FieldInfo f in fields)
            {
                if (f.IsStatic)
                {
                    if (value.Equals(f.Name, StringComparison.InvariantCultureIgnoreCase))
                    {
                        return (int)f.GetValue(enumType);
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// Returns 0 for text that is not a whole integer; for example, "12px" gives 0.
        /// </summary>
        private static int ToInt(string value)
        {
            int x = 0;
            int.TryParse(value, out x);
            return x;
        }

        /// <summary>
        /// Any failure to read the file, such as a missing path, is swallowed, and the empty text
        /// is parsed instead. Load therefore does not throw for an unreadable file, unlike Save.
        /// </summary>
        public static Style Load(string filename)
        {
            string xmlstring = string.Empty;
            try
            {
                xmlstring = File.ReadAllText(filename);
            }
            catch { }
            // With empty text, FromXmlString's reader finds no root element; the error is caught
            // there and a Style with default values is returned.
            return FromXmlString(xmlstring);
        }

        /// <summary>
        /// Parses the XML that ToXmlString writes, applying each leaf element's text when its end
        /// tag is read. The root element is not added to the path, and its class and assembly
        /// attributes may replace the starting Style with an instance of a derived type. Every
        /// other element name is pushed on the path stack and popped at its end tag. Any exception
        /// ends reading, but the values already applied stay, so a truncated document gives a
        /// partly loaded style.
        /// </summary>
        public static Style FromXmlString(string xmlString)
        {
            // The base Style is kept if the root names no loadable type derived from Style.
            Style style = new Style();
            Stack<string> path = new Stack<string>();

            string currValue = string.Empty;

            bool isRoot = true;

            try
            {
                // Turning the text into UTF-8 bytes matches the encoding that ToXmlString declares
                // in its first line.
                UTF8Encoding uTF8 = new UTF8Encoding();
                byte[] byteXml = uTF8.GetBytes(xmlString);
                using (MemoryStream ms = new MemoryStream(byteXml))
                {
                    XmlReader xr = XmlReader.Create(ms);

                    while (xr.Read())
                    {
                        switch (xr.NodeType)
                        {
                            case XmlNodeType.Element: // The node is an element.
                                string name = xr.Name;
                                
                                if (isRoot)  // Ceci est le premier élément du fichier. Il indique une instance de la classe Style sérialisée
                                {
                                    // ToXmlString writes these attributes: class is the full type
                                    // name and assembly the simple assembly name.
                                    string typename = xr.GetAttribute("class");
                                    string assembly = xr.GetAttribute("assembly");

                                    if (!string.IsNullOrEmpty(typename) && !string.IsNullOrEmpty(assembly))
                                    {
                                        // Essaie de charger le type pour instancier une nouvelle classe Style
                                        try
                                        {
                                            // Type.GetType with "FullName,Assembly" loads the type
                                            // from that assembly. A missing type, a type not
                                            // derived from Style, or a failing constructor leaves
                                            // the base Style in use.
                                            Type t = Type.GetType(string.Format("{0},{1}", typename, assembly));
                                            if (t != null && typeof(Style).IsAssignableFrom(t))
                                            {
                                                Style s = Activator.CreateInstance(t) as Style;
                                                if(s != null)
                                                    style = s;
                                            }
                                        }
                                        catch
                                        { }
                                    }
                                    // Only the first element is handled this way; every later
                                    // element, even one named Style, becomes a path part.
                                    isRoot = false;
                                }
                                else
                                {
                                    // Names are pushed as they stand, so the path built at the end
                                    // tag uses them as property names.
                                    path.Push(name);
                                }
                                break;
                            case XmlNodeType.EndElement: //  The node is the end element.
                                // Container elements such as RalbenexButton have no text of their
                                // own: only Text and SignificantWhitespace nodes are collected,
                                // and indentation between tags is neither. Only leaf end tags
                                // therefore reach SetStyleValue.
                                if (!string.IsNullOrEmpty(currValue))
                                {
                                    string styleValuePath = string.Empty;
                                    // A Stack enumerates the most recently pushed item first, so
                                    // each item is prepended to build the path. For example, with
                                    // RalbenexButton pushed and then BackColor, enumeration gives
                                    // BackColor then RalbenexButton, and the path becomes
                                    // "RalbenexButton.BackColor".
                                    foreach (string str in path)
                                    {
                                        if (string.IsNullOrEmpty(styleValuePath))
                                        {
                                            styleValuePath = str;
                                        }
                                        else
                                        {
                                            styleValuePath = str + "." + styleValuePath;
                                        }
                                    }
                                    SetStyleValue(style, styleValuePath, currValue);
                                }
                                // The root's end tag finds the stack empty, so nothing is popped.
                                if (path.Count > 0)
                                {
                                    path.Pop();
                                }
                                // Reset at every end tag, so text from one leaf never carries into
                                // the next.
                                currValue = string.Empty;
                                break;
                            case XmlNodeType.Text:
                            case XmlNodeType.SignificantWhitespace:
                                // Text may arrive in several nodes; appending joins them into one
                                // value.
                                currValue += xr.Value;
                                break;
                            case XmlNodeType.Attribute:  
                                break;
                        }
                    }
                    xr.Close();
                }
            }
            catch
            { }

            return style;
        }

        /// <summary>
        /// Writes the ToXmlString text as UTF-8. Unlike Load, file errors propagate to the caller.
        /// </summary>
        public void Save(string filename)
        {
            File.WriteAllText(filename, ToXmlString(), Encoding.UTF8);
        }

        /// <summary>
        /// Builds the document by comparing this style with a freshly built base Style, so only
        /// values that differ from those defaults are written. For a derived style the comparison
        /// is still against a plain Style, so defaults specific to the derived type are written as
        /// changes. A result looks like a Style root holding, for example, a RalbenexButton element
        /// that contains BackColor with the text =Red, indented with tabs.
        /// </summary>
        public string ToXmlString()
        {
            Style mainStyle = this;
            Style mainStyleDefault = null;


            // Building the default runs the constructor and, through BuildXmlObject and
            // GetDefaultStyleValue, every lazy getter. The comparison therefore uses the same
            // presets, such as those of the SecuNav navigation strip, as a new Style.
            mainStyleDefault = new Style();
            StringBuilder xmldoc = new StringBuilder();
            xmldoc.AppendLine("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
            BuildXmlObject("Style", mainStyle, ref xmldoc, 0, "", mainStyleDefault);

            string assembly = string.Empty;
            // The second comma-separated part of the assembly-qualified name is the simple
            // assembly name. For example, "Ralbenex.Common.WinUI.Style, Ralbenex.Common.WinUI,
            // Version=..." yields "Ralbenex.Common.WinUI".
            string[] assemblyArray = mainStyle.GetType().AssemblyQualifiedName.Split(',');
            if (assemblyArray.Length > 1)
            {
                assembly = assemblyArray[1].Trim();
            }

            // BuildXmlObject removes the root tag when nothing differs. A self-closing Style
            // element carrying only the attributes is then appended, so the document always has a
            // root that FromXmlString can read.
            if (xmldoc.ToString().Contains("<Style>"))
            {
                xmldoc.Replace("<Style>", "<Style class=\"" + mainStyle.GetType().FullName + "\" assembly=\"" + assembly + "\">");
            }
            else
            {
                xmldoc.Append("<Style class=\"" + mainStyle.GetType().FullName + "\" assembly=\"" + assembly + "\"/>");
            }

            return xmldoc.ToString();
        }

        /// <summary>
        /// Appends the element for one property value and returns whether anything was written.
        /// Leaves are written only when their text differs from the default at the same path. Any
        /// other object gets an opening tag and then each property with a public setter and a
        /// non-null value one level deeper, with the path extended by the property name. If none of
        /// them was written, the opening tag is removed again, so unchanged sub-styles leave no
        /// trace.
        /// </summary>
        private bool BuildXmlObject(string propertyName, object obj, ref StringBuilder sb, int indent, string path, Style defaultStyle)
        {
            if (obj == null)
            {
                // Null values are never written, so a property that is null simply keeps its
                // loaded default when the file is read back.
                return false;
            }
            // Images have no text form in GetStyleObjectString, so they are never saved.
            if (obj is Image)
            {
                return false;
            }

            string indentString = new string('\t', indent);

            // Enums, booleans, numbers, Size and Padding are value types and are treated as leaves
            // here along with strings, fonts and colors.
            if (obj.GetType().IsValueType || 
                obj.GetType() == Type.GetType("System.String") || 
                obj is Font ||
                obj is Color)
            {
                string value = GetStyleObjectString(obj);
                // path is the dotted property path from the root, for example
                // "RalbenexButton.BackColor". When the default cannot be resolved, the empty
                // string is returned, so any non-empty value is written.
                string defValue = GetDefaultStyleValue(defaultStyle, path);
                // Values are compared as text, so two fonts that format to the same
                // "Name;Size;Style" count as equal.
                if (value != defValue)
                {
                    sb.Append(indentString + "<" + propertyName + ">");
                    sb.Append(value);
                    sb.AppendLine("</" + propertyName + ">");
                    return true;
                }
                else
                    return false;
            }

            bool propertyAdded = false;
            // Written before the children are known; the removal further down undoes it when no
            // child is written.
            sb.AppendLine(indentString + "<" + propertyName + ">");
            // Non-public properties are listed too, but their setters are not public, so the
            // GetSetMethod check drops them. Only properties with a public setter are saved,
            // matching what SetStyleValue can assign.
            PropertyInfo[] propertyInfos = obj.GetType().GetProperties(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);
            foreach (PropertyInfo pi in propertyInfos)
            {
                if (pi.GetSetMethod() != null)
                {
                    string name = pi.Name;
                    // Reading each property runs its getter, which builds every lazily created
                    // sub-style on this instance; GetDefaultStyleValue does the same on the
                    // comparison style.
                    object tmpValue = pi.GetValue(obj, null);
                    if (tmpValue != null)
                    {
                        // Indentation grows by one tab per level, and the path is the plain name
                        // at the top level and "parent.name" below it.
                        if (BuildXmlObject(pi.Name, tmpValue, ref sb, indent + 1, (string.IsNullOrEmpty(path) ? name : path + "." + name), defaultStyle))
                        {
                            propertyAdded = true;
                        }
                    }
                }
            }

            // The closing tag is written only when at least one child was, so every element left
            // in the output has content.
            if (propertyAdded)
            {
                sb.AppendLine(indentString + "</" + propertyName + ">");
            }
            else
            {
                // Removes the opening tag together with the line break that AppendLine added. For
                // example, at indent 1 the tag "\t<Font>" is 7 characters, so 9 are removed with a
                // two-character line ending.
                string startvalue = indentString + "<" + propertyName + ">";
                int remlen = startvalue.Length + Environment.NewLine.Length;
                sb.Remove(sb.Length - remlen, remlen);
            }

            return propertyAdded;
        }

        #endregion

        #region Couleurs prédéfinies

        /// <summary>
        /// Palette used by the field initializers above. These fields are static, so they are set
        /// before any instance initializer reads them, and every instance shares the same values.
        /// </summary>
        private static Color _chair = Color.FromArgb(255, 224, 192);
        private static Color _orange = Color.FromArgb(243, 137, 25);
        private static Color _orangeFonce = Color.FromArgb(228, 126, 23);
        private static Color _orangeClair = Color.FromArgb(250, 205, 159);
        private static Color _orangeJaune = Color.FromArgb(255, 240, 194);
        private static Color _jauneClair = Color.FromArgb(255, 255, 192);

        private static Color _vert = Color.FromArgb(228, 247, 129);
        private static Color _vertClair = Color.FromArgb(247, 253, 217);
        private static Color _vertFonce = Color.FromArgb(191, 226, 000);
        private static Color _vertTresFonce = Color.FromArgb(150, 200, 000);
        private static Color _vertTresTresFonce = Color.FromArgb(016, 134, 016);

        private static Color _grisClair = Color.FromArgb(192, 192, 192);
        private static Color _gris = Color.Gainsboro;
        private static Color _grisFonce = Color.FromArgb(134, 134, 134);
        private static Color _noir = Color.Black;
        private static Color _blanc = Color.White;
        private static Color _blancFume = Color.WhiteSmoke;

        private static Color _bleuGris = Color.FromArgb(232, 235, 242);
        private static Color _bleuGrisFonce = Color.FromArgb(165, 170, 176);

        private static Color _rougeFonce = Color.FromArgb(157, 10, 7);

        #endregion

        #endregion
    }
}
