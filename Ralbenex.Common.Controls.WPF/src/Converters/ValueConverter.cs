using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Markup;

namespace Ralbenex.Common.Controls.WPF.Converters
{
    /// <summary>
    /// Base of the binding converters. It is also a markup extension, so a view can write
    /// Converter={conv:BooleanVisibilityConverter} without declaring a resource.
    /// </summary>
    public abstract class ValueConverter : MarkupExtension, IValueConverter
    {
        public abstract object Convert(object value, Type targetType, object parameter, CultureInfo culture);

        public abstract object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture);

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }
    }
}
