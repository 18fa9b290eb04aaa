/*
 * Extension methods on strings that parse text into numbers, dates, integers and X.509
 * certificates, and that normalize text. Each parser returns null, or the caller's default for
 * AsDouble, on blank or unparsable input instead of throwing. The normalizers work one character
 * at a time. UnWordify replaces the characters listed in _charMap. RemoveDiacritics decomposes the
 * text and drops its non-spacing marks, and RemoveDiacriticsOnMajuscules does this only for
 * letters whose base is A to Z. ToLowerAndSansAccent chains lower-casing, RemoveDiacritics and
 * trimming.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text;


namespace Ralbenex.GALRONEX.Common.Extensions
{
    public static class StringExtensions
    {
        /// <summary>
        /// '.' is turned into the UI culture's decimal separator before parsing with the UI
        /// culture, so "1.5" reads as 1.5 whatever that separator is.
        /// </summary>
        public static double? AsDoubleNullable(this string chaine)
        {
            // Null, empty and whitespace-only text all give null before any parsing.
            if (string.IsNullOrEmpty(chaine) || string.IsNullOrEmpty(chaine.Trim()))
                return null;
            double valDbl;
            try
            {
                // With a UI culture whose separator is a comma, 1.5 becomes 1,5 and parses as 1.5.
                // NumberStyles.Float allows no group separators, so text such as 1,000.5 never
                // parses.
                var tampon = chaine.Replace(".", CultureInfo.CurrentUICulture.NumberFormat.NumberDecimalSeparator);
                if (!double.TryParse(tampon, NumberStyles.Float,
                    CultureInfo.CurrentUICulture, out valDbl))
                    return null;
            }
            catch
            {
                return null;
            }
            return valDbl;
        }

        /// <summary>
        /// Same rules as AsDoubleNullable, but blank or unparsable text gives defaultValue instead
        /// of null.
        /// </summary>
        public static double AsDouble(this string chaine, double defaultValue)
        {
            if (string.IsNullOrEmpty(chaine) || string.IsNullOrEmpty(chaine.Trim()))
                return defaultValue;
            double valDbl;
            try
            {
                var tampon = chaine.Replace(".", CultureInfo.CurrentUICulture.NumberFormat.NumberDecimalSeparator);
                if (!double.TryParse(tampon, NumberStyles.Float,
                    CultureInfo.CurrentUICulture, out valDbl))
                    return defaultValue;
            }
            catch
            {
                return defaultValue;
            }
            return valDbl;
        }
        /// <summary>
        /// Maps single characters to plain ones; any character not listed passes through UnWordify
        /// unchanged. Each key is one UTF-16 unit, so the combining accents listed are replaced
        /// where they stand: a decomposed é, e followed by U+0301, becomes e followed by an
        /// apostrophe.
        /// </summary>
        private static readonly Dictionary<char, char> _charMap = new Dictionary<char, char>()
        {
            // Dashes
            { '\u2010', '-' }, // HYPHEN
            { '\u2013', '-' }, // EN DASH
            { '\u2014', '-' }, // EM DASH
            { '\u2212', '-' }, // MINUS SIGN
            { '\u00AD', '-' }, // SOFT HYPHEN
            { '\u2011', '-' }, // NON-BREAKING HYPHEN
            { '\u2043', '-' }, // HYPHEN BULLET

            // Apostrophes
            { '\u0060', '\'' }, // GRAVE ACCENT
            { '\u2018', '\'' }, // LEFT SINGLE QUOTATION MARK
            { '\u2019', '\'' }, // RIGHT SINGLE QUOTATION MARK
            { '\u2032', '\'' }, // PRIME
            { '\u0301', '\'' }, // COMBINING ACUTE ACCENT
            { '\u0300', '\'' }, // COMBINING GRAVE ACCENT

            // Quotes
            { '\u201C', '\"' }, // LEFT DOUBLE QUOTATION MARK
            { '\u201D', '\"' }, // RIGHT DOUBLE QUOTATION MARK
            { '\u2033', '\"' }, // DOUBLE PRIME
            { '\u3003', '\"' }, // DITTO MARK

            // Whitespace
            { '\u00A0', ' ' },  // NO-BREAK SPACE
            { '\u2003', ' ' },  // em space
            { '\u2002', ' ' },  // en space
            { '\u07E2', '\u001B' },
            { '\u07E3', '\u001B' }
        };

        /// <summary>
        /// Each character is looked up on its own and replaced or kept, so the length never
        /// changes; value must not be null.
        /// </summary>
        public static string UnWordify(this string value)
        {
            return new string(value.Select(c => _charMap.ContainsKey(c) ? _charMap[c] : c).ToArray());
        }

        /// <summary>
        /// Form D splits an accented letter into its base and a combining mark, e.g. é into e and
        /// U+0301, and only the mark is dropped. The result is not recomposed afterwards.
        /// </summary>
        public static String RemoveDiacritics(this string stringValue)
        {
            var normalizedString = stringValue.Normalize(NormalizationForm.FormD);
            var stringBuilder = new StringBuilder();

            for (var i = 0; i < normalizedString.Length; i++)
            {
                var st = normalizedString[i];
                var unicodeCategory = CharUnicodeInfo.GetUnicodeCategory(st);
                if (unicodeCategory != UnicodeCategory.NonSpacingMark)
                    stringBuilder.Append(st);
            }

            return stringBuilder.ToString();
        }
        /// <summary>
        /// Null stays null and blank text becomes empty; ToLower follows the current culture before
        /// the accents are removed and the ends trimmed.
        /// </summary>
        public static string ToLowerAndSansAccent(this string value)
        {
            if (value == null)
                return null;
            if (string.IsNullOrWhiteSpace(value))
                return string.Empty;

            return value.ToLower().RemoveDiacritics().Trim();
        }

        /// <summary>
        /// Each character is decomposed on its own, and when the first unit of that decomposition
        /// is A to Z only that base letter is kept. So É gives E, while é, whose base is
        /// lower-case, is copied unchanged.
        /// </summary>
        public static String RemoveDiacriticsOnMajuscules(this string stringValue)
        {
            var builder = new StringBuilder();
            for (var c = 0; c < stringValue.Length; c++)
            {
                var st = stringValue.Substring(c, 1);
                var normalizedString = st.Normalize(NormalizationForm.FormD);
                var stringBuilder = normalizedString[0];
                if ("ABCDEFGHIJKLMNOPQRSTUVWXYZ".Contains(stringBuilder))
                {
                    var unicodeCategory = CharUnicodeInfo.GetUnicodeCategory(stringBuilder);
                    if (unicodeCategory != UnicodeCategory.NonSpacingMark)
                        builder.Append(stringBuilder);
                }
                else
                {
                    builder.Append(st);
                }
            }

            return builder.ToString();
        }
        /// <summary>
        /// Same result as DateTimeTryParse in DateExtensions; DateTime.TryParse returns false for
        /// null, so null text also gives null here.
        /// </summary>
        public static DateTime? ToDateTimeNullable(this string stringValue)
        {
            DateTime dateValue;
            if (DateTime.TryParse(stringValue, out dateValue))
                return dateValue;

            return null;
        }

        /// <summary>
        /// Blank text and any failure while building the certificate give null; when the text is
        /// not Base64, its UTF-8 bytes are what the constructor receives.
        /// </summary>
        public static X509Certificate ToX509Certificate(this string stringValue)
        {
            if (string.IsNullOrWhiteSpace(stringValue))
                return null;
            try
            {
                var encoding = new UTF8Encoding();
                var bytesCertificat = encoding.GetBytes(stringValue);
                // xmldsig holds the certificate as Base64 text, which Mono's reader does not take:
                // the DER bytes are handed to it when the text decodes.
                try { bytesCertificat = System.Convert.FromBase64String(stringValue); } catch (FormatException) { }
                return new X509Certificate(bytesCertificat);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Parses with the current culture in the default integer style, so surrounding spaces and
        /// a leading sign are accepted but group separators are not; a value beyond the int range
        /// gives null.
        /// </summary>
        public static int? ToIntNullable(this string stringValue)
        {
            if (string.IsNullOrWhiteSpace(stringValue))
                return null;
            int result;
            if (!int.TryParse(stringValue, out result))
                return null;

            return result;
        }
    }
}
