/*
 * Reverses the roles used in CollapseIfInIntegerListConverter: the bound value is the integer
 * sequence and the parameter is the single integer. The element collapses when the parameter is
 * missing from the sequence.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Collections.Generic;

namespace Ralbenex.Common.Controls.WPF.Converters
{
    public class CollapseIfNotInIntegerListConverter : ValueConverter
    {
        public override object Convert(object value, Type typeTarget, object param, CultureInfo culture)
        {
            if (value == null || param == null) return Visibility.Visible;
            // Example: bound list {1, 4} with parameter 4 gives Visible, and parameter 2 gives
            // Collapsed. A bound value that is not enumerable makes Cast throw.
            var valeur = (int)param;
            var listes = (value as IEnumerable).Cast<int>().ToList();
            if (listes != null && !listes.Contains(valeur)) return Visibility.Collapsed; else return Visibility.Visible;
        }

        public override object ConvertBack(object value, Type typeTarget, object param, CultureInfo culture)
        {
            return null;
        }
    }
}
