/*
 * Maps a boolean to one of two configurable Visibility values. ConvertBack returns
 * Binding.DoNothing, so the binding source is never updated from the target.
 */
using System;
using System.Windows;
using System.Globalization;
using System.Windows.Data;

namespace Ralbenex.Common.Controls.WPF.Converters
{
    public class BooleanVisibilityConverter : ValueConverter
    {
        public Visibility DefaultVisibility { get; set; }
        public Visibility FalseVisibility { get; set; }
        public Visibility TrueVisibility { get; set; }

        public BooleanVisibilityConverter()
        {
            DefaultVisibility = Visibility.Collapsed;
            TrueVisibility = Visibility.Visible;
            FalseVisibility = Visibility.Collapsed;
        }

        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null or non-boolean input stays Collapsed whatever the properties hold.
            Visibility convertedValue = Visibility.Collapsed;
            if (value is bool)
            {
                // With the defaults, true gives Visible and false gives Collapsed. Setting
                // FalseVisibility to Hidden keeps the layout space when the value is false.
                convertedValue = (bool)value ? TrueVisibility : FalseVisibility;
            }

            return convertedValue;
        }

        public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }
}
