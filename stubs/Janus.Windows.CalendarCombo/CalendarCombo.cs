// A stand-in for the Janus.Windows.CalendarCombo assembly (not served by any registry): a date combo on Mono's
// DateTimePicker, with only the members that parts 025 and 023 call.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.Common;

namespace Janus.Windows.CalendarCombo
{
    // Same order as Janus.Windows.GridEX.BorderStyle, so a cast from it keeps the name.
    public enum BorderStyle { None, Flat, FixedSingle, Fixed3D, Sunken, Raised, RaisedLight3D, SunkenLight3D, FlatThin }
    public enum ButtonAppearance { Light3D, Flat, Default, Regular }
    public enum VisualStyle { Standard, Office2003, Office2007, VS2005 }

    /// <summary>Colours and look of the combo's buttons.</summary>
    public class ControlStyle
    {
        public Color ControlColor { get; set; }
        public Color ControlTextColor { get; set; }
        public ButtonAppearance ButtonAppearance { get; set; }
    }

    public class CalendarFormatStyle
    {
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
    }

    public enum MaskedValidation { UsingEmptyDateValue, Strict, None }

    /// <summary>The drop-down month calendar's settings.</summary>
    public class Calendar
    {
        public Font Font { get; set; }
        public string TodayButtonText { get; set; }
        public string NoneButtonText { get; set; }
        public bool ShowNoneButton { get; set; }
        public bool ShowTodayButton { get; set; }
        public Color BackColor { get; set; }
        public CalendarFormatStyle HeaderFormatStyle { get; } = new CalendarFormatStyle();
    }


    /// <summary>A date input: Value is the date shown, or null when the user cleared it.</summary>
    public class CalendarCombo : DateTimePicker
    {
        private readonly Calendar _calendar = new Calendar();
        private readonly ControlStyle _buttons = new ControlStyle();
        private bool _isNull;
        private string _colorScheme;

        public CalendarCombo() { ShowCheckBox = false; }

        public Calendar DropDownCalendar { get { return _calendar; } }
        public ControlStyle ButtonsStyle { get { return _buttons; } }
        public BorderStyle BorderStyle { get; set; }
        public Color FlatBorderColor { get; set; }
        public VisualStyle VisualStyle { get; set; }
        public VisualStyleManager VisualStyleManager { get; set; }
        public bool UseCompatibleTextRendering { get; set; }
        public MaskedValidation MaskedValidation { get; set; }
        public bool DroppedDown { get; private set; }
        protected override void OnDropDown(EventArgs e) { DroppedDown = true; base.OnDropDown(e); }
        protected override void OnCloseUp(EventArgs e) { DroppedDown = false; base.OnCloseUp(e); }
        public void ResetVisualStyle() { VisualStyle = VisualStyle.Standard; }
        public void ResetMinDate() { MinDate = DateTimePicker.MinimumDateTime; }
        public void ResetMaxDate() { MaxDate = DateTimePicker.MaximumDateTime; }
        public bool ReadOnly { get { return !Enabled; } set { Enabled = !value; } }
        public string TodayButtonText { get { return _calendar.TodayButtonText; } set { _calendar.TodayButtonText = value; } }
        public string ColorScheme
        {
            get { return _colorScheme; }
            set
            {
                _colorScheme = value;
                JanusColorScheme s = VisualStyleManager == null ? null : VisualStyleManager.GetColorScheme(value);
                if (s != null) ForeColor = s.WindowTextColor;
            }
        }
        public bool IsNullDate
        {
            get { return _isNull; }
            set { _isNull = value; if (value) CustomFormat = " "; Format = value ? DateTimePickerFormat.Custom : DateTimePickerFormat.Short; }
        }
        /// <summary>
        /// Value is never null in this stub. While IsNullDate is set, only the shown text is blank,
        /// and Value still returns the last date held.
        /// </summary>
        public new DateTime Value
        {
            get { return base.Value; }
            set { _isNull = false; Format = DateTimePickerFormat.Short; base.Value = value; }
        }
    }
}
