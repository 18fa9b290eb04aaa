using System;
using System.Text;

namespace ZalsaRen.Common.Text
{
	/// <summary>
	/// Builds a text in the Winnot format (the @DG/@FG... markers, "\r\n" line breaks and
	/// &lt;field .../&gt; merge fields). With a bookmark name, ToString wraps the whole text in that
	/// RTF bookmark.
	/// </summary>
	public class WinnotTextBuilder
	{
		private const string NewLine = "\r\n";
		private readonly StringBuilder _text = new StringBuilder();
		private readonly string _bookmarkName;

		public WinnotTextBuilder()
		{
		}

		public WinnotTextBuilder(string bookmarkName)
		{
			_bookmarkName = bookmarkName;
		}

		public int Length
		{
			get { return _text.Length; }
		}

		public WinnotTextBuilder Append(object value)
		{
			_text.Append(value);
			return this;
		}

		public WinnotTextBuilder Append(string value, WinnotTextFormat format)
		{
			if ((format & WinnotTextFormat.Gras) != 0) _text.Append(WinnotFormatSymbols.DebutDeGras);
			if ((format & WinnotTextFormat.Italique) != 0) _text.Append(WinnotFormatSymbols.DebutItalique);
			if ((format & WinnotTextFormat.Souligne) != 0) _text.Append(WinnotFormatSymbols.DebutDeSoulignement);
			_text.Append(value);
			if ((format & WinnotTextFormat.Souligne) != 0) _text.Append(WinnotFormatSymbols.FinDeSoulignement);
			if ((format & WinnotTextFormat.Italique) != 0) _text.Append(WinnotFormatSymbols.FinItalique);
			if ((format & WinnotTextFormat.Gras) != 0) _text.Append(WinnotFormatSymbols.FinDeGras);
			return this;
		}

		public WinnotTextBuilder AppendLine()
		{
			_text.Append(NewLine);
			return this;
		}

		public WinnotTextBuilder AppendLine(object value)
		{
			_text.Append(value).Append(NewLine);
			return this;
		}

		/// <summary>
		/// Appends the merge field of the property that fieldSource reads on a DataMap object.
		/// </summary>
		public WinnotTextBuilder AppendFormField<T>(T dataMapObject, Func<T, object> fieldSource)
		{
			return AppendFormField<T>(dataMapObject, fieldSource, null);
		}

		public WinnotTextBuilder AppendFormField<T>(T dataMapObject, Func<T, object> fieldSource, string customType)
		{
			_text.Append(RtfTools.XFLD<T>(dataMapObject, fieldSource, customType));
			return this;
		}

		public WinnotTextBuilder AppendCustomFormField(string name, string value, decimal num)
		{
			_text.Append(RtfTools.XFLD(name, value, num));
			return this;
		}

		public WinnotTextBuilder AppendCustomFormField(string name, string value, decimal num, string type)
		{
			_text.Append(RtfTools.XFLD(name, value, num, type));
			return this;
		}

		public WinnotTextBuilder AppendCustomFormField(string name, string value, decimal num, decimal num2, decimal num3)
		{
			_text.Append(RtfTools.XFLD(name, value, num, num2, num3));
			return this;
		}

		public WinnotTextBuilder AppendCustomFormField(string name, string value, decimal num, decimal num2, decimal num3, string type)
		{
			_text.Append(RtfTools.XFLD(name, value, num, num2, num3, type));
			return this;
		}

		/// <summary>
		/// Removes the spaces and line breaks at both ends of the text.
		/// </summary>
		public WinnotTextBuilder Trim()
		{
			string trimmed = _text.ToString().Trim();
			_text.Clear().Append(trimmed);
			return this;
		}

		public override string ToString()
		{
			return RtfTools.InsertBookmark(_bookmarkName, _text.ToString());
		}
	}
}
