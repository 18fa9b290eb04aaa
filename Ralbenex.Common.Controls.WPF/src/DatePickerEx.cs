/*
 * Extends the WPF DatePicker with a bindable switch that stops the text box from taking focus, a
 * watermark text of its own, and a visual-state update when the control is enabled or disabled.
 * The watermark is written by reflection into the base control's private text box, and this is
 * redone after every render and every date change.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Reflection;

namespace Ralbenex.Common.Controls.WPF
{
    public class DatePickerEx : DatePicker
    {
        public static readonly DependencyProperty EditableProperty = DependencyProperty.Register("Editable", typeof(bool), typeof(DatePickerEx), new PropertyMetadata(true));

        public bool Editable
        {
            get { return (bool)GetValue(EditableProperty); }
            set { SetValue(EditableProperty, value); }
        }

        public static readonly DependencyProperty CustomWatermarkProperty = DependencyProperty.Register("CustomWatermark", typeof(string), typeof(DatePickerEx), new PropertyMetadata(""));

        public string CustomWatermark
        {
            get { return (string)GetValue(CustomWatermarkProperty); }
            set { SetValue(CustomWatermarkProperty, value); }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // The text box's Focusable follows Editable, so setting Editable to false stops it
            // from taking keyboard focus.
            DatePickerTextBox textBox = GetTemplateChild("PART_TextBox") as DatePickerTextBox;
            var focusableBinding = new System.Windows.Data.Binding
            {
                Source = this,
                Path = new PropertyPath(EditableProperty)
            };
            if (textBox != null)
                textBox.SetBinding(FocusableProperty, focusableBinding);

            this.IsEnabledChanged += DatePickerEx_IsEnabledChanged;
        }

        private void DatePickerEx_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Moves the control into the matching visual state so the template's look follows
            // IsEnabled.
            VisualStateManager.GoToState(this, IsEnabled ? "Normal" : "Disabled", true);

        }
        protected override void OnRender(System.Windows.Media.DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);
            UpdateWatermark();
        }

        protected override void OnSelectedDateChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectedDateChanged(e);
            UpdateWatermark();
        }
        public void UpdateWatermark()
        {
            // Reads the base class's private text box field and the text box's non-public
            // Watermark property; when either is missing, or the text box has not been created
            // yet, the method does nothing.
            FieldInfo dateField = typeof(DatePicker).GetField("_textBox", BindingFlags.Instance | BindingFlags.NonPublic);
            if (dateField != null)
            {
                DatePickerTextBox dtBox = (DatePickerTextBox)dateField.GetValue(this);
                if (dtBox == null)
                    return;
                PropertyInfo waterMarkProp = typeof(DatePickerTextBox).GetProperty("Watermark", BindingFlags.Instance | BindingFlags.NonPublic);
                if (waterMarkProp != null)
                    waterMarkProp.SetValue(dtBox, CustomWatermark, null);
            }
        }
    }
}
