/*
 * Holds a tool strip's colours and edge rounding on top of the menu colours of RalbenexMenuStyle,
 * and hands out a DynamicToolStripProfessionalRenderer built on itself. Each setter raises
 * NotifyPropertyChanged only when the value really changes. InitializeDefaultValues runs the base
 * initialisation, then copies the six strip values from the style that ToolStripStyle returns. By
 * default that is the shared StyleManager.Style.ToolStrip; a derived class overrides
 * ToolStripStyle to take its defaults from another style.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ralbenex.Common.WinUI.Rendering;

namespace Ralbenex.Common.WinUI
{
    /// <summary>
    /// Style of a tool strip: the menu colours of RalbenexMenuStyle plus the strip's own colours, taken from
    /// StyleManager.Style.ToolStrip (or from the style that ToolStripStyle names in a derived class).
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class RalbenexToolStripStyle : RalbenexMenuStyle
    {
        private Color _backColor = Color.Empty;
        private Color _backColorGradient = Color.Empty;
        private Color _borderColor = Color.Empty;
        private Color _buttonTextColor = Color.Empty;
        private Color _menuButtonTextColor = Color.Empty;
        private bool _roundEdgeToolStrip;

        /// <summary>
        /// Passes true on to the base constructor's initializeValues.
        /// </summary>
        public RalbenexToolStripStyle() : this(true) { }

        public RalbenexToolStripStyle(bool initializeValues) : base(initializeValues) { }

        /// <summary>The style the defaults come from.</summary>
        protected virtual RalbenexToolStripStyle ToolStripStyle
        {
            get { return StyleManager.Style.ToolStrip; }
        }

        /// <summary>
        /// Points the base class's source style at ToolStripStyle, so menu defaults and strip
        /// defaults come from the same style.
        /// </summary>
        protected override RalbenexMenuStyle Style
        {
            get { return ToolStripStyle; }
        }

        /// <summary>The renderer that paints a strip with this style.</summary>
        [Browsable(false)]
        public ToolStripRenderer Renderer
        {
            // Each read builds a new renderer bound to this style.
            get { return new DynamicToolStripProfessionalRenderer(this); }
        }

        public Color BackColor { get { return _backColor; } set { if (_backColor != value) { _backColor = value; NotifyPropertyChanged("BackColor"); } } }
        public Color BackColorGradient { get { return _backColorGradient; } set { if (_backColorGradient != value) { _backColorGradient = value; NotifyPropertyChanged("BackColorGradient"); } } }
        public Color BorderColor { get { return _borderColor; } set { if (_borderColor != value) { _borderColor = value; NotifyPropertyChanged("BorderColor"); } } }
        public Color ButtonTextColor { get { return _buttonTextColor; } set { if (_buttonTextColor != value) { _buttonTextColor = value; NotifyPropertyChanged("ButtonTextColor"); } } }
        public Color MenuButtonTextColor { get { return _menuButtonTextColor; } set { if (_menuButtonTextColor != value) { _menuButtonTextColor = value; NotifyPropertyChanged("MenuButtonTextColor"); } } }
        public bool RoundEdgeToolStrip { get { return _roundEdgeToolStrip; } set { if (_roundEdgeToolStrip != value) { _roundEdgeToolStrip = value; NotifyPropertyChanged("RoundEdgeToolStrip"); } } }

        public override void InitializeDefaultValues()
        {
            base.InitializeDefaultValues();
            RalbenexToolStripStyle s = ToolStripStyle;
            // With no source style, or when this object is the shared style itself, the strip
            // values stay as they are, since copying from itself would change nothing.
            if (s == null || s == this) return;
            BackColor = s.BackColor;
            BackColorGradient = s.BackColorGradient;
            BorderColor = s.BorderColor;
            ButtonTextColor = s.ButtonTextColor;
            MenuButtonTextColor = s.MenuButtonTextColor;
            RoundEdgeToolStrip = s.RoundEdgeToolStrip;
        }
    }
}
