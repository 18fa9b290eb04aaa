/*
 * Turns an enum value into the text returned by LibelleAttribute.GetLibelleOfEnum. It can strip
 * Environment.NewLine sequences so the text fits on one line. ConvertBack always returns an empty
 * string.
 */
using System.Globalization;
using ZalsaRen.Common.Validation;
using System;

namespace Ralbenex.Common.Controls.WPF.Converters
{
    public class EnumToLibelleConverter : ValueConverter
    {
        public bool RemoveCarriageReturn { get; set; }
        public EnumToLibelleConverter()
        {
            RemoveCarriageReturn = false;
        }

        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A non-enum value makes this cast throw InvalidCastException; null passes through to
            // GetLibelleOfEnum.
            var valueEnum = (Enum)value;
            var libelle = LibelleAttribute.GetLibelleOfEnum(valueEnum);
            // Only whole Environment.NewLine sequences are removed, so on Windows a lone "\n"
            // remains.
            return RemoveCarriageReturn ? libelle.Replace(Environment.NewLine, "") : libelle;
        }

        public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return string.Empty;
        }
    }
}
