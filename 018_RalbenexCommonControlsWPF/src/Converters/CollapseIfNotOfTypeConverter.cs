using System;
using System.Windows;
using System.Globalization;

namespace Ralbenex.Common.Controls.WPF.Converters
{
    public class CollapseIfNotOfTypeConverter : ValueConverter
    {
        public override object Convert(object value, Type typeTarget, object param, CultureInfo culture)
        {
            if (value == null || param == null) return Visibility.Visible;
            // IsSubclassOf is strict: a value of exactly the parameter type collapses, and
            // interfaces never match. The parameter must be a Type.
            if (value.GetType().IsSubclassOf((Type)param)) return Visibility.Visible;
            else return Visibility.Collapsed;
        }

        public override object ConvertBack(object value, Type typeTarget, object param, CultureInfo culture)
        {
            return null;
        }
    }
}
