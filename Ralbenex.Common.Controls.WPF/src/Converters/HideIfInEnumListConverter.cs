/*
 * Hides an element while keeping its layout space when the bound integer value appears in the
 * parameter sequence. Otherwise, and when the value or parameter is null, the element stays
 * Visible.
 */
using System;
using System.Windows;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;

namespace Ralbenex.Common.Controls.WPF.Converters
{
    public class HideIfInEnumListConverter : ValueConverter
    {
        public override object Convert(object value, Type typeTarget, object param, CultureInfo culture)
        {
            if (value == null || param == null) return Visibility.Visible;
            var valeur = (int)value;
            // This as-cast only matches sequences that really are IEnumerable<int>. A List of an
            // enum type gives null here, so the element stays Visible.
            var listes = param as IEnumerable<int>;
            if (listes != null && listes.Contains(valeur)) return Visibility.Hidden;
            else return Visibility.Visible;
        }

        public override object ConvertBack(object value, Type typeTarget, object param, CultureInfo culture)
        {
            return null;
        }
    }
}
