using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace ZalsaRen.Common
{
	/// <summary>
	/// String helpers the library and its callers use without a using of their own.
	/// </summary>
	public static class StringExtensions
	{
		/// <summary>
		/// Case-insensitive equality; two nulls are equal, a null never equals a string.
		/// </summary>
		public static bool EqualsIgnoreCase(this string source, string value)
		{
			return string.Equals(source, value, StringComparison.InvariantCultureIgnoreCase);
		}

		/// <summary>
		/// The integer the text holds, or 0 when it holds none (null, empty or not a number).
		/// </summary>
		public static int ToInteger(this string source)
		{
			int result;
			return int.TryParse((source ?? string.Empty).Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out result) ? result : 0;
		}

		/// <summary>
		/// The decimal the text holds, with a comma or a point as separator, or 0 when it holds none.
		/// </summary>
		public static decimal ToDecimal(this string source)
		{
			decimal result;
			string text = (source ?? string.Empty).Trim().Replace(" ", string.Empty).Replace('\u00A0'.ToString(), string.Empty).Replace(',', '.');
			return decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out result) ? result : 0m;
		}

		/// <summary>
		/// True when the text is a number above zero ("12", "0,50"); false for null, blank, zero, negative or no number.
		/// </summary>
		public static bool IsPositive(this string source)
		{
			decimal value;
			string text = (source ?? string.Empty).Trim().Replace(" ", string.Empty).Replace(',', '.');
			return decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out value) && value > 0m;
		}

		/// <summary>
		/// True for null, an empty or blank text, or a number equal to zero ("0", "0,00").
		/// </summary>
		public static bool IsNullOrEmptyOrZero(this string source)
		{
			if (string.IsNullOrWhiteSpace(source))
				return true;
			decimal value;
			string text = source.Trim().Replace(" ", string.Empty).Replace(',', '.');
			return decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out value) && value == 0m;
		}

		/// <summary>
		/// Keeps only the parts of the text that match the pattern, joined in order; for example
		/// "[A-Za-z]*" keeps the letters. Null gives an empty string.
		/// </summary>
		public static string RegexFilter(this string source, string pattern)
		{
			if (string.IsNullOrEmpty(source))
				return string.Empty;
			return string.Concat(Regex.Matches(source, pattern).Cast<Match>().Select(m => m.Value));
		}

		/// <summary>
		/// The text without its accents and other diacritics ("Hélène" gives "Helene"). Null gives an empty string.
		/// </summary>
		public static string SupprimerAccents(this string source)
		{
			if (string.IsNullOrEmpty(source))
				return string.Empty;
			var sb = new System.Text.StringBuilder();
			foreach (char c in source.Normalize(System.Text.NormalizationForm.FormD))
				if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
					sb.Append(c);
			return sb.ToString().Normalize(System.Text.NormalizationForm.FormC);
		}

		/// <summary>
		/// The text without the characters that XML 1.0 can't hold (control characters other than tab and line breaks).
		/// Null gives an empty string.
		/// </summary>
		public static string SanitizeXmlString(this string source)
		{
			if (string.IsNullOrEmpty(source))
				return string.Empty;
			var sb = new System.Text.StringBuilder(source.Length);
			foreach (char c in source)
				if (System.Xml.XmlConvert.IsXmlChar(c) || char.IsSurrogate(c))
					sb.Append(c);
			return sb.ToString();
		}

		/// <summary>
		/// The ligatures œ and æ written as their two letters ("Œuvre" gives "OEuvre"). Null gives an empty string.
		/// </summary>
		public static string TransformerCaracteresLigatures(this string source)
		{
			if (string.IsNullOrEmpty(source))
				return string.Empty;
			return source.Replace("œ", "oe").Replace("Œ", "OE").Replace("æ", "ae").Replace("Æ", "AE");
		}

		/// <summary>
		/// The characters of the text that the regular-expression character class accepts, in order; the others are
		/// dropped (048 names its flux titles so). A null text gives an empty string.
		/// </summary>
		public static string KeepOnlyAllowedChars(this string source, string allowedCharsClass)
		{
			if (string.IsNullOrEmpty(source))
				return string.Empty;
			var allowed = new Regex(allowedCharsClass);
			return new string(source.Where(c => allowed.IsMatch(c.ToString())).ToArray());
		}
	}
}
