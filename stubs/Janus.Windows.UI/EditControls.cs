// A stand-in for the Janus.Windows.EditControls controls of the Janus.Windows.UI assembly (not served by any
// registry): button, check box, radio button, combo box and track bar on Mono's WinForms controls, with only the
// members that parts 025 and 023 call.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.Common;

namespace Janus.Windows.UI
{
    public enum Appearance { Normal, FlatBorder, FlatBorderless }
    public enum VisualStyle { Standard, Office2003, Office2007, VS2005, Office2010 }
    // Same order as Janus.Windows.GridEX.BorderStyle, so a cast from it keeps the name.
    public enum BorderStyle { None, Flat, FixedSingle, Fixed3D, Sunken, Raised, RaisedLight3D, SunkenLight3D }
    public enum InheritableBoolean { Default, True, False }
}

namespace Janus.Windows.EditControls
{
    public enum ImageHorizontalAlignment { Empty, Near, Center, Far, Left, Right, AfterText }
    public enum ImageVerticalAlignment { Empty, Near, Center, Far, Top, Bottom }
    public enum TextAlignment { Empty, Near, Center, Far }
    public enum ButtonStyle { NoButton, DropDown, Ellipsis, SemiEllipsisButton, PopupControl }

    /// <summary>Colours of a combo box's border, button and scroll bar.</summary>
    public class UIControlAppearance
    {
        public Color ControlColor { get; set; }
        public Color ScrollBarColor { get; set; }
        public Color ControlTextColor { get; set; }
    }

    /// <summary>Looks a colour scheme up in a manager: shared by the edit controls.</summary>
    internal static class SchemeHelper
    {
        internal static void Apply(Control c, VisualStyleManager manager, string name)
        {
            if (manager == null || c == null) return;
            JanusColorScheme s = manager.GetColorScheme(name);
            if (s != null) c.ForeColor = s.WindowTextColor;
        }
    }

    public class UIButton : Button
    {
        public UIButton() { FlatBorderColor = SystemColors.ControlDark; }
        public Color FlatBorderColor { get; set; }
        public Janus.Windows.UI.VisualStyle VisualStyle { get; set; }
        public Janus.Windows.UI.Appearance Appearance { get; set; }
        public ImageHorizontalAlignment ImageHorizontalAlignment { get; set; }
        public ImageVerticalAlignment ImageVerticalAlignment { get; set; }
        public TextAlignment TextHorizontalAlignment { get; set; }
        public TextAlignment TextVerticalAlignment { get; set; }
        public Size ImageSize { get; set; }
        public ButtonStyle ButtonStyle { get; set; }
        public int HotImageIndex { get; set; } = -1;
        public int PressedImageIndex { get; set; } = -1;
        public bool ShowFocusRectangle { get; set; }
        public VisualStyleManager VisualStyleManager { get; set; }
    }

    public class UICheckBox : CheckBox
    {
        private string _colorScheme;
        /// <summary>
        /// This stub looks the scheme up only at the moment ColorScheme is set, and copies just its
        /// WindowTextColor to ForeColor. Assign VisualStyleManager first: a manager set afterwards,
        /// or a scheme added later, changes nothing. Janus controls instead take the whole scheme
        /// from their manager.
        /// </summary>
        public string ColorScheme { get { return _colorScheme; } set { _colorScheme = value; SchemeHelper.Apply(this, VisualStyleManager, value); } }
        public VisualStyleManager VisualStyleManager { get; set; }
        public ImageHorizontalAlignment ImageAlignment { get; set; }
        public Janus.Windows.UI.VisualStyle VisualStyle { get; set; }
        public bool ShowFocusRectangle { get; set; }
    }

    public class UIRadioButton : RadioButton
    {
        private string _colorScheme;
        /// <summary>
        /// As with UICheckBox, VisualStyleManager must already be set when ColorScheme is assigned.
        /// </summary>
        public string ColorScheme { get { return _colorScheme; } set { _colorScheme = value; SchemeHelper.Apply(this, VisualStyleManager, value); } }
        public VisualStyleManager VisualStyleManager { get; set; }
        public ImageHorizontalAlignment ImageAlignment { get; set; }
        public Janus.Windows.UI.VisualStyle VisualStyle { get; set; }
        public bool ShowFocusRectangle { get; set; }
    }

    public enum ComboStyle { Combo, DropDownList }

    /// <summary>An item of a UIComboBox: text, value and image.</summary>
    public class UIComboBoxItem
    {
        public UIComboBoxItem() { ImageIndex = -1; }
        public UIComboBoxItem(string text, object value) : this() { Text = text; Value = value; }
        public string Text { get; set; }
        public object Value { get; set; }
        public Image Image { get; set; }
        public int ImageIndex { get; set; }
        public override string ToString() { return Text; }
    }

    public class UIFormatStyle
    {
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
    }
    public class UIStateStyles
    {
        public UIFormatStyle FormatStyle { get; } = new UIFormatStyle();
        public UIFormatStyle HotFormatStyle { get; } = new UIFormatStyle();
    }

    /// <summary>A combo box; TextBox is the edit part (null for a drop-down list, as WinForms owns it).</summary>
    public class UIComboBox : ComboBox
    {
        private readonly UIControlAppearance _appearance = new UIControlAppearance();
        public UIControlAppearance ControlAppearance { get { return _appearance; } set { } }
        public Janus.Windows.UI.BorderStyle BorderStyle { get; set; }
        public Color FlatBorderColor { get; set; }
        public Janus.Windows.UI.VisualStyle VisualStyle { get; set; }
        public VisualStyleManager VisualStyleManager { get; set; }
        public ComboStyle ComboStyle
        {
            get { return DropDownStyle == ComboBoxStyle.DropDownList ? ComboStyle.DropDownList : ComboStyle.Combo; }
            set { DropDownStyle = value == ComboStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }
        public UIStateStyles StateStyles { get; } = new UIStateStyles();
        /// <summary>The selected item, when it is a UIComboBoxItem.</summary>
        public new UIComboBoxItem SelectedItem { get { return base.SelectedItem as UIComboBoxItem; } set { base.SelectedItem = value; } }
        /// <summary>
        /// This is always null in this stub, in Combo style too. The Janus combo exposes its edit
        /// box there.
        /// </summary>
        public TextBox TextBox { get { return null; } }
        public bool UseCompatibleTextRendering { get; set; }

        /// <summary>The drop-down button: the right-hand square of the control.</summary>
        public Rectangle GetButtonRectangle()
        {
            int w = SystemInformation.VerticalScrollBarWidth;
            return new Rectangle(ClientRectangle.Right - w, ClientRectangle.Top, w, ClientRectangle.Height);
        }
    }

    public class UITrackBar : TrackBar
    {
        public Janus.Windows.UI.VisualStyle VisualStyle { get; set; }
    }
}
