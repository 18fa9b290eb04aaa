/*
 * Converts text between a marker format, where @-codes such as @DG/@FG mark formatting and `<field
 * name='…' value='…' type='…'/>` elements mark data fields, and RTF, plain text or HTML. XFLD and
 * XmlFieldCode build those elements and their dotted names. Winnot2Rtf expands the markers into
 * RTF control words, then ConvertFormField either rebuilds each element as an RTF form field
 * (FieldXmlToRtf and the Champs* builders) or as a highlighted run tagged with `\lang` and an
 * RtfFields ID. Rtf2Winnot reverses this: it remaps colours, turns form fields back into elements,
 * strips header groups and scans the remaining control words in _GetRtfWnTxt, which also turns
 * tagged `\lang` runs back into elements. The shared static state is the form-field colour
 * override and the bookmark counter that BookmarkName increments on every call.
 */
using System;
using System.Diagnostics;
using System.Text;
using System.Collections.Generic;
using System.Web;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Windows.Forms;


namespace ZalsaRen.Common.Text
{
	/// <summary>
	/// All members are static and share the colour override and bookmark counter below;
	/// AddRtfHeader is an extension method on string.
	/// </summary>
	public static class RtfTools
	{
		/// <summary>
		/// Color.Empty means no override is set, and FormFieldColor then computes its default on
		/// every read.
		/// </summary>
		private static Color _formFieldColor = Color.Empty;

		#region Winnot/RTF

		/// <summary>
		/// Pairs an RTF control word (without its backslash) with its marker and, for markers that
		/// open formatting, the marker that closes it; _winnotCodes and WinnotCode use it in both
		/// directions.
		/// </summary>
		private class Wn2RtfCode
		{
			public Wn2RtfCode( string rtf, string winnot ) { _rtf = rtf; _winnot = winnot; _wnFormattingEnd = null; }
			public Wn2RtfCode( string rtf, string winnot, string wnformattingend ) { _rtf = rtf; _winnot = winnot; _wnFormattingEnd = wnformattingend; }

			private string _rtf;
			private string _winnot;
			private string _wnFormattingEnd;

			public string Rtf { get { return _rtf; } set { _rtf = value; } }
			public string Winnot { get { return _winnot; } set { _winnot = value; } }
			public string WinnotFormattingEnd { get { return _wnFormattingEnd; } set { _wnFormattingEnd = value; } }
		}

		/// <summary>
		/// Opens the `\field` and `\*\fldinst` groups, and the FORMTEXT group closes itself. The
		/// Champs* builders append a formfield group plus an inner group, add self-closed items,
		/// then write "}}}" to close the inner, formfield and fldinst groups, `{\fldrslt {` … "}}"
		/// for the visible value, and a final "}" for `\field`.
		/// </summary>
		private const string FIELD_FORMTEXT = @"{\field{\*\fldinst { FORMTEXT }";
		private const string FIELD_FORMDROPDOWN = @"{\field{\*\fldinst { FORMDROPDOWN }";
		/// <summary>
		/// A template whose placeholders ChampsFormule replaces. Its own braces are balanced, so it
		/// nests as a complete field inside the outer FORMTEXT field.
		/// </summary>
		private const string FIELD_FORMULE = @"{\field{\*\fldinst { <FORMULA> }}{\fldrslt <VALUE>}}";
		private const string FIELD_TEXTE = @"{\*\formfield{\fftype0\fftypetxt0";
		private const string FIELD_PROTECTEDTEXT = @"{\*\formfield{\fftype0\fftypetxt0\ffprot";
		private const string FIELD_DATE = @"{\*\formfield{\fftype0\fftypetxt2";
		private const string FIELD_DROPDOWN = @"{\*\formfield{\fftype2\fftypetxt0\ffprot\ffhaslistbox";
		private const string FIELD_NUMBER = @"{\*\formfield{\fftype0\fftypetxt1";
		private const string FIELD_NUMBER_RECALC = @"{\*\formfield{\fftype0\fftypetxt1\ffrecalc";
		private const string FIELD_PROTECTEDNUMBER = @"{\*\formfield{\fftype0\fftypetxt1\ffprot";
		private const string FIELD_CALCUL = @"{\*\formfield{\fftype0\ffprot\fftypetxt5\ffrecalc";
		/// <summary>
		/// ChampsCombo writes these as index 0 and then rewrites them to the index of the option
		/// that matches the value.
		/// </summary>
		private const string FIELD_DROPDOWNVALUE = @"\ffres";
		private const string FIELD_DROPDOWNDEFVALUE = @"\ffdefres";
		private const string FIELD_DROPDOWNITEM = @"{\*\ffl ";
		private const string FIELD_HASDATAINFO = @"\ffownstat";
		private const string FIELD_HASHELPINFO = @"\ffownhelp";
		private const string FIELD_NAME = @"{\*\ffname ";
		private const string FIELD_DEFTEXT = @"{\*\ffdeftext ";
		private const string FIELD_DATAINFO = @"{\*\ffstattext ";
		private const string FIELD_HELPINFO = @"{\*\ffhelptext ";
		private const string FIELD_FORMAT = @"{\*\ffformat ";
		private const string FIELD_EXITMACRO = @"{\*\ffexitmcr SortieDeChamp}";
		private const string FIELD_VALUE = @"{\fldrslt {";
		private const string FIELD_PROTECTION = @"\ffprot";
		private const string FIELD_MAXLEN = @"\ffmaxlen";
		private const string FIELD_CALENDAR = "calendar";
		private const string FIELD_DATESIGNCALENDAR = "txcalendar";
		private const string FIELD_DATESIGNYEAR = "txyear";
		private const string FIELD_DATESIGNDAY = "txday";

		private const string FIELD_END = "}";

		/// <summary>
		/// Bookmark start and end groups: InsertBookmark and ChampsNumerique wrap text in them, and
		/// ExtractBookmarks and ExtractBookmarkText search for them.
		/// </summary>
		private const string SIGNET_START_GAUCHE = @"{\*\bkmkstart ";
		private const string SIGNET_START_DROIT = "}";

		private const string SIGNET_END_GAUCHE = @"{\*\bkmkend ";
		private const string SIGNET_END_DROIT = "}";

		/// <summary>
		/// Joins the parts of a bookmark name and replaces '.' and ',' in form-field formats,
		/// numeric bookmark names and formulas.
		/// </summary>
		private const string SEPARATEUR_SIGNET = "ç";
		/// <summary>
		/// BookmarkName maps an empty type to RMT, keeps AUT, and turns any other value into MOD.
		/// </summary>
		private const string VARIABLE_TYPE_REMONTEE = "RMT";
		private const string VARIABLE_TYPE_AUTRE = "AUT";
		private const string VARIABLE_TYPE_MODULE = "MOD";

		/// <summary>
		/// Resolves the property that the lambda reads via ILTools, then its data-map name via
		/// DataMapTools. If either step yields an empty string it asserts in debug builds and
		/// returns an empty string.
		/// </summary>
		public static string XmlFieldCode<T>(T datamapobject, Func<T, object> fieldSource)
		{
			string fieldName = ILTools.GetFuncPropertyName<T>(fieldSource);
			if (!String.IsNullOrEmpty(fieldName))
			{
				string dataMapFieldName = DataMapTools.GetDataMapFieldName(datamapobject, fieldName);
				if (!string.IsNullOrEmpty(dataMapFieldName)) return dataMapFieldName;
			}
			Debug.Assert(false, "Probleme sur XmlFieldCode<T>. La property à-t-elle été décorée par DataMapField ?");
			return String.Empty;
		}

		/// <summary>
		/// Defaults: no custom type and plusplusEmpty true, so empty string values become "++++".
		/// </summary>
		public static string XFLD<T>(T datamapobject, Func<T, object> fieldSource)
		{
			return XFLD<T>(datamapobject, fieldSource, (string)null);
		}

		public static string XFLD<T>(T datamapobject, Func<T, object> fieldSource, Boolean plusplusEmpty)
		{
			return XFLD<T>(datamapobject, fieldSource, null, plusplusEmpty);
		}

		public static string XFLD<T>(T datamapobject, Func<T, object> fieldSource, String customType)
		{
			return XFLD<T>(datamapobject, fieldSource, customType, true);
		}

		/// <summary>
		/// Builds a field element for one property of a data-map object, using the data-map name as
		/// the element name, the data-map type (or custom type) as its type and the property's
		/// current value.
		/// </summary>
		public static string XFLD<T>(T datamapobject, Func<T, object> fieldSource, String customType, Boolean plusplusEmpty)
		{
			String fieldName = ILTools.GetFuncPropertyName<T>(fieldSource);
			if (!String.IsNullOrEmpty(fieldName))
			{
				string dataMapFieldName = DataMapTools.GetDataMapFieldName(datamapobject, fieldName);
				if (!string.IsNullOrEmpty(dataMapFieldName))
				{
					string type = DataMapTools.GetDataMapFieldType(datamapobject, fieldName);
					// A type containing "*" is passed through DataMapTools.UpdateCodesJuridique
					// together with the object before it is used.
					if (!string.IsNullOrEmpty(type) && type.IndexOf("*") >= 0) type = DataMapTools.UpdateCodesJuridique(type, datamapobject);

					// "U" marks the field protected. It prefixes an existing type unless that type
					// already starts with U, e.g. "N:0.00" becomes "UN:0.00". With no data-map
					// type it becomes the whole type, and any other custom type replaces the
					// data-map type outright.
					if (!String.IsNullOrEmpty(customType))
					{
						if (customType == "U" && !String.IsNullOrEmpty(type))
							type = type[0] != 'U' ? customType + type : type;
						else type = customType;
					}
					
					// The lambda is invoked here to read the actual value; the name lookup above
					// only inspected it.
					object value = fieldSource.Invoke(datamapobject);
					// A null value is written as "++++". A string is trimmed by EmptyField when
					// plusplusEmpty is set, and any other value uses ToString.
					string valueType = "++++";
					if (value != null && value is string && plusplusEmpty)
						valueType = EmptyField(value.ToString());
					else if (value != null)
						valueType = value.ToString();

					return XFLD(dataMapFieldName, valueType, type);
				}
			}
			Debug.Assert(false, "Probleme sur XFLD<T>. La property à-t-elle été décorée par DataMapField ?");
			return String.Empty;
		}

		/// <summary>
		/// These overloads pass -1 for unused indices, and -1 fails the "&gt; 0" checks in the full
		/// overload, so nothing is appended for them.
		/// </summary>
		public static string XFLD(string name, string value)
		{
			return XFLD(name, value, -1, -1, -1, null);
		}

		public static string XFLD(string name, string value, string type)
		{
			return XFLD(name, value, -1, -1, -1, type);
		}

		public static string XFLD(string name, string value, decimal num)
		{
			return XFLD(name, value, num, -1, -1, null);
		}

		public static string XFLD(string name, string value, decimal num, string type)
		{
			return XFLD(name, value, num, -1, -1, type);
		}

		public static string XFLD(string name, string value, decimal num, decimal num2)
		{
			return XFLD(name, value, num, num2, -1, null);
		}

		public static string XFLD(string name, string value, decimal num, decimal num2, string type)
		{
			return XFLD(name, value, num, num2, -1, type);
		}

		public static string XFLD(string name, string value, decimal num, decimal num2, decimal num3)
		{
			return XFLD(name, value, num, num2, num3, null);
		}

		/// <summary>
		/// Example: ("CLIENT.NOM", "Dupont", 2, 1, -1, "U") gives `&lt;field name='CLIENT.NOM.2,1'
		/// value='Dupont' type='U'/&gt;`. num2 and num3 are appended only when num is positive, and
		/// num3 does not depend on num2, so (…, 1, -1, 3) gives ".1,3".
		/// </summary>
		public static string XFLD(string name, string value, decimal num, decimal num2, decimal num3, string type)
		{
			StringBuilder fullName = new StringBuilder();
			fullName.Append(name);

			if (num > 0)
			{
				fullName.Append(".");
				fullName.Append(num.ToString());
				if (num2 > 0)
				{
					fullName.Append(",");
					fullName.Append(num2.ToString());
				}
				if (num3 > 0)
				{
					fullName.Append(",");
					fullName.Append(num3.ToString());
				}
			}
			// Only the value is XML-encoded. The name and type are inserted as given, so an
			// apostrophe in either would end the attribute early.
			string result = "<field name='" + fullName.ToString() + "' value='" + XmlEncode(value) + "'";
			if (!string.IsNullOrEmpty(type)) result += " type='" + type + "'";
			return result + "/>";
		}

		/// <summary>
		/// Unlike XFLD, num is always appended, even when zero or negative: ("ACTES", "DATE", 1)
		/// gives "ACTES.DATE.1".
		/// </summary>
		public static string XmlFieldCode(string table, string field, decimal num)
		{
			return XmlFieldCode(table, field, num, -1, -1);
		}

		public static string XmlFieldCode(string table, string field, decimal num, decimal num2)
		{
			return XmlFieldCode(table, field, num, num2, -1);
		}

		public static string XmlFieldCode(string table, string field, decimal num, decimal num2, decimal num3)
		{
			StringBuilder fullName = new StringBuilder();
			fullName.Append(table);
			fullName.Append(".");
			fullName.Append(field);
			fullName.Append(".");
			fullName.Append(num.ToString());
			if (num2 > 0)
			{
				fullName.Append(",");
				fullName.Append(num2.ToString());
			}
			if (num3 > 0)
			{
				fullName.Append(",");
				fullName.Append(num3.ToString());
			}
			return fullName.ToString();
		}

		public static string XmlFieldCode(string tableandfield, decimal num)
		{
			return XmlFieldCode(tableandfield, num, -1);
		}

		/// <summary>
		/// Same scheme with the table and field already joined; only a positive num2 adds ",num2".
		/// </summary>
		public static string XmlFieldCode(string tableandfield, decimal num, decimal num2)
		{
			StringBuilder fullName = new StringBuilder();
			fullName.Append(tableandfield);
			fullName.Append(".");
			fullName.Append(num.ToString());
			if (num2 > 0)
			{
				fullName.Append(",");
				fullName.Append(num2.ToString());
			}
			return fullName.ToString();
		}

		/// <summary>
		/// Builds a FORMTEXT text form field. strTable is stored as `\ffstattext`, which
		/// RtfFields2WnFields reads back as the field name. strValue is used as both default text
		/// and visible result, and a non-empty strHelpInfo sets `\ffownhelp` and adds
		/// `\ffhelptext`.
		/// </summary>
		private static string ChampsTexte(string strValue, string strTable, string strFormat,
			string strNomSignet, bool bProtected, string strHelpInfo, int maxLen)
		{
			string sRet;
			string strEditorName = strTable;

			// The protected variant differs only by `\ffprot` at the end of the formfield header.
			if (bProtected)
				sRet = FIELD_FORMTEXT + FIELD_PROTECTEDTEXT + FIELD_HASDATAINFO;
			else
				sRet = FIELD_FORMTEXT + FIELD_TEXTE + FIELD_HASDATAINFO;

            // `\ffmaxlen` is written only for a positive length; 0 or less means no limit is
            // stored.
            if (maxLen > 0) sRet += FIELD_MAXLEN + maxLen.ToString(); 

			if (!string.IsNullOrEmpty(strHelpInfo))
				sRet += FIELD_HASHELPINFO;

			if (!string.IsNullOrEmpty(strNomSignet))
				sRet += FIELD_NAME + strNomSignet + FIELD_END;
			// '.' and ',' in a format are replaced by the bookmark separator before the format is
			// stored.
			if (!string.IsNullOrEmpty(strFormat))
			{
				strFormat = strFormat.Replace(".", SEPARATEUR_SIGNET);
				strFormat = strFormat.Replace(",", SEPARATEUR_SIGNET);

				sRet += FIELD_FORMAT + strFormat + FIELD_END;
			}
			// strValue is copied unescaped. Winnot2Rtf has already escaped the braces of the whole
			// document, values included, and RtfEncode runs after all fields are built.
			sRet += FIELD_DATAINFO + strEditorName + FIELD_END;
			sRet += FIELD_DEFTEXT + strValue + FIELD_END;
			if (!string.IsNullOrEmpty(strHelpInfo))
				sRet += FIELD_HELPINFO + strHelpInfo + FIELD_END;
			// Closes the inner formfield group, the formfield group and `\*\fldinst` (see the
			// trace on FIELD_FORMTEXT).
			sRet += @"}}}";
			sRet += FIELD_VALUE + strValue + @"}}";
			sRet += FIELD_END;
			return sRet;
		}

		/// <summary>
		/// Builds a date form field (`\fftypetxt2`). The help flag is always set because help text
		/// is always written: strEditorName, or "calendar" when it is empty.
		/// </summary>
		private static string ChampsDate(string strValue, string strTable, string strFormat,
			string strNomSignet, bool bProtected, string strEditorName)
		{
			string strEditorName2 = strTable;

			string sRet = FIELD_FORMTEXT + FIELD_DATE + FIELD_HASDATAINFO + FIELD_HASHELPINFO;
			if (bProtected)
				sRet += FIELD_PROTECTION;
			if (!string.IsNullOrEmpty(strNomSignet))
				sRet += FIELD_NAME + strNomSignet + FIELD_END;
			sRet += FIELD_DATAINFO + strEditorName2 + FIELD_END;
			sRet += FIELD_DEFTEXT + strValue + FIELD_END;
			// "d MMMM yyyy" is the default format, and RtfFields2WnFields leaves it out of the
			// type when it reads a date back.
			if (string.IsNullOrEmpty(strFormat))
				strFormat = "d MMMM yyyy";
			sRet += FIELD_FORMAT + strFormat + FIELD_END;
			if (!string.IsNullOrEmpty(strEditorName))
				sRet += FIELD_HELPINFO + strEditorName + FIELD_END; 
			else
				sRet += @"{\*\ffhelptext calendar}";
			sRet += @"}}}";
			sRet += FIELD_VALUE + strValue + @"}}";
			sRet += FIELD_END;
			return sRet;
		}

		private static string ChampsSignatureActe(string strValue, string strTable, string strNomSignet)
		{
			System.Diagnostics.Debug.Assert(true, "NON TERMINE");
			string strEditorName = strTable;

			string sRet = FIELD_FORMTEXT + FIELD_DATE + FIELD_HASDATAINFO + FIELD_HASHELPINFO;
			if (!string.IsNullOrEmpty(strNomSignet))
				sRet += FIELD_NAME + strNomSignet + FIELD_END;
			sRet += FIELD_DATAINFO + strEditorName + FIELD_END;
			sRet += FIELD_DEFTEXT + strValue + FIELD_END;
			sRet += @"{\*\ffhelptext calendar}";
			sRet += @"}}}";
			sRet += FIELD_VALUE + strValue + @"}}";
			sRet += FIELD_END;
			return sRet;
		}

		/// <summary>
		/// Builds a numeric form field (`\fftypetxt1`), adding `\ffrecalc` when bRecalc is set. The
		/// format defaults to "0" and the help text is strEditorName.
		/// </summary>
		private static string ChampsNumerique(string strValue, string strTable, string strFormat,
			string strNomSignet, bool bRecalc, bool bProtected, string strEditorName)
		{
			string sRet;
			string strEditorName2 = strTable;

			if (bRecalc)
				sRet = FIELD_FORMTEXT + FIELD_NUMBER_RECALC + FIELD_HASDATAINFO;
			else
				sRet = FIELD_FORMTEXT + FIELD_NUMBER + FIELD_HASDATAINFO;
			if (!string.IsNullOrEmpty(strEditorName))
				sRet += FIELD_HASHELPINFO;
			if (bProtected)
				sRet += FIELD_PROTECTION;
			// With a bookmark name, '.' and ',' in it become the separator, it is stored as
			// `\ffname`, and the finished field is wrapped in bookmark groups of that same name.
			if (!string.IsNullOrEmpty(strNomSignet))
			{
				sRet = FIELD_FORMTEXT + FIELD_NUMBER_RECALC + FIELD_HASDATAINFO;
				strNomSignet = strNomSignet.Replace(".", SEPARATEUR_SIGNET);
				strNomSignet = strNomSignet.Replace(",", SEPARATEUR_SIGNET);
				sRet += FIELD_NAME + strNomSignet + FIELD_END;
			}
			sRet += FIELD_DATAINFO + strEditorName2 + FIELD_END;
			sRet += FIELD_DEFTEXT + strValue + FIELD_END;
			if (string.IsNullOrEmpty(strFormat))
				strFormat = "0";
			sRet += FIELD_FORMAT + strFormat + FIELD_END;
			if (!string.IsNullOrEmpty(strEditorName))
				sRet += FIELD_HELPINFO + strEditorName + FIELD_END;
			sRet += @"}}}";
			sRet += FIELD_VALUE + strValue + @"}}";
			sRet += FIELD_END;
			// Uses the separator-converted name, so the `\ffname` and the bookmark names match.
			if (!string.IsNullOrEmpty(strNomSignet))
				sRet = SIGNET_START_GAUCHE + strNomSignet + "}" + sRet + SIGNET_END_GAUCHE + strNomSignet + "}";
			return sRet;
		}

		/// <summary>
		/// Builds a calculated field: an inner formula field nested in a FORMTEXT field flagged
		/// `\fftypetxt5` and `\ffrecalc`. The formula itself is the default text, and strValue is
		/// the visible result.
		/// </summary>
		private static string ChampsFormule(string strValue, string strTable, string strFormule,
			string strNomSignet)
		{
			string sRet;
			string strEditorName = strTable;

			// voir http://msdn.microsoft.com/en-us/library/ms535699.aspx
			// voir http://support.microsoft.com/kb/287419/fr
			if (GetLeft(strFormule, 1) != "=")
				strFormule = "=" + strFormule;

			// A leading "=" is ensured first, then '.' and ',' are separated: "TOTAL.1*2" becomes
			// "=TOTALç1*2".
			strFormule = strFormule.Replace(".", SEPARATEUR_SIGNET);
			strFormule = strFormule.Replace(",", SEPARATEUR_SIGNET);

			string sChampFormule = FIELD_FORMULE;
			sChampFormule = sChampFormule.Replace("<FORMULA>", strFormule);
			sChampFormule = sChampFormule.Replace("<VALUE>", strValue);

			sRet = FIELD_FORMTEXT + sChampFormule + FIELD_CALCUL + FIELD_HASDATAINFO;
			if (!string.IsNullOrEmpty(strNomSignet))
				sRet += FIELD_NAME + strNomSignet + FIELD_END;
			sRet += FIELD_DATAINFO + strEditorName + FIELD_END;
			sRet += FIELD_DEFTEXT + strFormule + FIELD_END;
			sRet += @"}}}";
			sRet += FIELD_VALUE + strValue + @"}}";
			sRet += FIELD_END;

			return sRet;
		}

		/// <summary>
		/// Builds a dropdown form field whose options are the '|'-separated parts of strChoix; the
		/// selected index is the position of the option equal to strValue.
		/// </summary>
		private static string ChampsCombo(string strValue, string strTable, string strChoix,
			string strNomSignet)
		{
			string sRet;
			string strEditorName = strTable;

			sRet = FIELD_FORMDROPDOWN + FIELD_DROPDOWN + FIELD_HASDATAINFO;
			sRet += FIELD_DROPDOWNVALUE + "0";
			sRet += FIELD_DROPDOWNDEFVALUE + "0";
			// voir http://vknowledgecenter.com/Articles/Developer/Doc_Fields_Parse/Doc_Field_Parse.asp

			if (!string.IsNullOrEmpty(strNomSignet))
				sRet += FIELD_NAME + strNomSignet + FIELD_END;

			sRet += FIELD_DATAINFO + strEditorName + FIELD_END;
			sRet += FIELD_DEFTEXT + strValue + FIELD_END;

			// With no option list, the value becomes the only option, so it is always selected.
			if (string.IsNullOrEmpty(strChoix))
				strChoix = strValue;
			int index = 0;
			char[] delimiters = { '|' };
			// Empty parts are not written, but index still advances, so "Oui||Non" with value
			// "Non" selects index 2. Example: "Oui|Non" with value "Non" rewrites `\ffres0` and
			// `\ffdefres0` to `\ffres1` and `\ffdefres1`. If no option matches, both stay 0.
			string[] parts = strChoix.Split(delimiters);
			foreach (string s in parts)
			{
				if (!string.IsNullOrEmpty(s))
				{
					sRet += FIELD_DROPDOWNITEM + s + FIELD_END;
					if (strValue == s)
					{
						sRet = sRet.Replace(FIELD_DROPDOWNVALUE + "0", FIELD_DROPDOWNVALUE + index);
						sRet = sRet.Replace(FIELD_DROPDOWNDEFVALUE + "0", FIELD_DROPDOWNDEFVALUE + index);
					}
				}
				index++;
			}
			sRet += @"}}}";
			sRet += FIELD_VALUE + strValue + @"}}";
			sRet += FIELD_END;

			return sRet;
		}

		/// <summary>
		/// Replaces each field element in the string with an RTF form field chosen by its type
		/// attribute, re-searching from the start after each replacement until ExtractString finds
		/// no element.
		/// </summary>
		private static string FieldXmlToRtf(string strRet)
		{
			string res = ExtractString(strRet, "<field ", "/>");
			while (!string.IsNullOrEmpty(res))
			{
				string strField = string.Empty;

				// value
				string value = XmlDecode(ExtractString(res, @"value='", @"'"));
				// name
				string name = XmlDecode(ExtractString(res, @"name='", @"'"));
				// type
				string type = XmlDecode(ExtractString(res, @"type='", @"'"));

				// XmlEncode writes line breaks in values as numeric references, so they escape the
				// document-level newline handling in Winnot2Rtf and are decoded only here. CR LF
				// and lone LF are all collapsed to CR.
				value = value.Replace("\r\n", "\r");
				value = value.Replace("\n", "\r");
				value = value.Replace("\r\n", "\r");

				// A type may begin with `<editor=X>` and `<maxlen=N>` prefixes, which are pulled
				// out and removed. `<editor=adresse>ADR` gives editor "adresse" and type "ADR".
				string editor = string.Empty;
				editor = ExtractString(type, "<editor=", ">");
				if (!string.IsNullOrEmpty(editor)) type = type.Replace("<editor=" + editor + ">", "");

				int maxlen = 0;
				string s = ExtractString(type, "<maxlen=", ">");
				if (!string.IsNullOrEmpty(s))
				{
					maxlen = s.ToInteger();
					type = type.Replace("<maxlen=" + s + ">", "");
				}

				// A leading "U" on a longer type means protected and is stripped, so "UN:0" is
				// handled as "N:0" with bProtect set. A lone "U" is kept and reaches the
				// protected-text branch.
				bool bProtect = false;
				if (!string.IsNullOrEmpty(type) && type.Length > 1 && type.StartsWith("U"))
				{
					bProtect = true;
					type = type.Substring(1);
				}


				// These are independent ifs, so the last matching one wins: "NF:0" matches both
				// "NF" and "NF:" and ends as the "NF:" call. "NFR:X" matches "NF", "NFR" and
				// "NFR:" and ends as a text field. GetLeft returns "" for a short type, so "NF"
				// never matches "NF:".
				if (type == "D")
					strField = ChampsDate(value, name, null, null, bProtect, editor);
				if (GetLeft(type, 3) == "ADR")
					strField = ChampsTexte(value, name, "", "", true, "adresse", maxlen);
				if (GetLeft(type, 2) == "D:")
					strField = ChampsDate(value, name, type.Substring(2), null, bProtect, editor);
				if (GetLeft(type, 1) == "U")
					strField = ChampsTexte(value, name, "", "", true, editor, maxlen);
				if (GetLeft(type, 2) == "C:")
					strField = ChampsCombo(value, name, type.Substring(2), null);
				if (type == "N")
					strField = ChampsNumerique(value, name, null, null, false, bProtect, editor);
				if (type == "NU")
					strField = ChampsNumerique(value, name, null, null, false, true, editor);
				if (GetLeft(type, 2) == "N:")
					strField = ChampsNumerique(value, name, type.Substring(2), null, false, bProtect, editor);
				if (GetLeft(type, 2) == "NF")
					strField = ChampsNumerique(value, name, null, name, false, bProtect, editor);
				if (GetLeft(type, 3) == "NF:")
					strField = ChampsNumerique(value, name, type.Substring(3), name, false, bProtect, editor);
				if (GetLeft(type, 2) == "F:")
					strField = ChampsFormule(value, name, type.Substring(2), null);
				if (GetLeft(type, 3) == "NC:")
					strField = ChampsNumerique(value, name, type.Substring(3), "", true, bProtect, editor);

				// NFL:, NFR: and MFR: store their suffix, prefixed "NFR=" or "MFR=", as the
				// `\ffstattext` entry, and these fields are always protected. NFL: also sets the
				// format "Minuscules".
				if (GetLeft(type, 4) == "NFL:")
					strField = ChampsTexte(value, "NFR=" + type.Substring(4), "Minuscules", "", true, editor, maxlen);
				if (GetLeft(type, 3) == "NFR")
					strField = ChampsTexte(value, "NFR=" + name, "", "", true, editor, maxlen);
				if (GetLeft(type, 4) == "NFR:")
					strField = ChampsTexte(value, "NFR=" + type.Substring(4), "", "", true, editor, maxlen);

				if (GetLeft(type, 4) == "MFR:")
					strField = ChampsTexte(value, @"MFR=" + type.Substring(4), "", "", true, editor, maxlen);

				// CP: and V: store their suffix in the help text as "CPOST=…" or "VILLE=…".
				// RtfFields2WnFields maps these prefixes back to "CP:" and "V:".
				if (GetLeft(type, 3) == "CP:")
					strField = ChampsTexte(value, name, "", "", bProtect, "CPOST=" + type.Substring(3), maxlen);
				if (GetLeft(type, 2) == "V:")
					strField = ChampsTexte(value, name, "", "", bProtect, "VILLE=" + type.Substring(2), maxlen);

				// Any type not handled above, including an empty one, becomes a plain text field
				// that keeps the protection read from a "U" prefix.
				if (string.IsNullOrEmpty(strField))
					strField = ChampsTexte(value, name, null, null, bProtect, editor, maxlen);

				// Replaces every identical copy of this element at once, then searches again from
				// the start of the updated string.
				strRet = strRet.Replace("<field " + res + "/>", strField);
				res = ExtractString(strRet, "<field ", "/>");

			}
			return strRet;
		}

		public static string Winnot2Txt(string strWinnot)
		{
			if (string.IsNullOrEmpty(strWinnot)) return String.Empty;

			strWinnot = strWinnot.Replace("@DG", "");
			strWinnot = strWinnot.Replace("@FG", "");
			strWinnot = strWinnot.Replace("@DS", "");
			strWinnot = strWinnot.Replace("@FS", "");
			strWinnot = strWinnot.Replace("@DI", "");
			strWinnot = strWinnot.Replace("@FI", "");
			strWinnot = strWinnot.Replace("@DE", "");
			strWinnot = strWinnot.Replace("@FE", "");
			strWinnot = strWinnot.Replace("@TB", "");
			strWinnot = strWinnot.Replace("@JC", "");
			strWinnot = strWinnot.Replace("@JJ", "");
			strWinnot = strWinnot.Replace("@JD", "");
			strWinnot = strWinnot.Replace("@DCR", "");
			strWinnot = strWinnot.Replace("@FC", "");
			strWinnot = strWinnot.Replace("@DCB", "");
			strWinnot = strWinnot.Replace("@DCV", "");
			strWinnot = strWinnot.Replace("@DA", "");
			strWinnot = strWinnot.Replace("@SP", "");
			strWinnot = strWinnot.Replace("@GD", "");
			strWinnot = strWinnot.Replace("@GF", "");
			strWinnot = strWinnot.Replace("@DE", "");
			strWinnot = strWinnot.Replace("@FE", "");
			strWinnot = strWinnot.Replace("@DNIV", "");
			RtfFields f = new RtfFields();
			return Winnot2Rtf(strWinnot, ref f, RtfXFieldsTransformation.ConvertToText, false);
		}

		/// <summary>
		/// CR LF becomes `&lt;br /&gt;`, and bold, underline and italic markers become tags. The
		/// other markers are dropped, and the text-mode pass then replaces field elements with
		/// their values.
		/// </summary>
		public static string Winnot2Htm(string strWinnot)
		{
			if (string.IsNullOrEmpty(strWinnot)) return string.Empty;

			strWinnot = strWinnot.Replace("\r\n", "<br />");
			strWinnot = strWinnot.Replace("@DG", "<b>");
			strWinnot = strWinnot.Replace("@FG", "</b>");
			strWinnot = strWinnot.Replace("@DS", "<u>");
			strWinnot = strWinnot.Replace("@FS", "</u>");
			strWinnot = strWinnot.Replace("@DI", "<i>");
			strWinnot = strWinnot.Replace("@FI", "</i>");
			strWinnot = strWinnot.Replace("@DE", "");
			strWinnot = strWinnot.Replace("@FE", "");
			strWinnot = strWinnot.Replace("@TB", "");
			strWinnot = strWinnot.Replace("@JC", "");
			strWinnot = strWinnot.Replace("@JJ", "");
			strWinnot = strWinnot.Replace("@JD", "");
			strWinnot = strWinnot.Replace("@DCR", "");
			strWinnot = strWinnot.Replace("@FC", "");
			strWinnot = strWinnot.Replace("@DCB", "");
			strWinnot = strWinnot.Replace("@DCV", "");
			strWinnot = strWinnot.Replace("@DA", "");
			strWinnot = strWinnot.Replace("@SP", "");
			strWinnot = strWinnot.Replace("@GD", "");
			strWinnot = strWinnot.Replace("@GF", "");
			strWinnot = strWinnot.Replace("@DE", "");
			strWinnot = strWinnot.Replace("@FE", "");
			strWinnot = strWinnot.Replace("@DNIV", "");
			RtfFields f = new RtfFields();
			return Winnot2Rtf(strWinnot, ref f, RtfXFieldsTransformation.ConvertToText, false);
		}

		public static string Winnot2Rtf(string strWinnot)
		{
			RtfFields f = new RtfFields();
			return Winnot2Rtf(strWinnot, ref f, RtfXFieldsTransformation.ConvertToRtfFields, false);
		}

		public static string Winnot2Rtf(string strWinnot, bool includeRtfHeader)
		{
			RtfFields f = new RtfFields();
			return Winnot2Rtf(strWinnot, ref f, RtfXFieldsTransformation.ConvertToRtfFields, includeRtfHeader);
		}
		
		public static string Winnot2Rtf(string strWinnot, RtfXFieldsTransformation transform, bool includeRtfHeader)
		{
			RtfFields f = new RtfFields();
			return Winnot2Rtf(strWinnot, ref f, transform, includeRtfHeader);
		}

		/// <summary>
		/// Fills the caller's RtfFields with the document's fields and produces RichEdit-style
		/// highlighted runs, with the header.
		/// </summary>
		public static string Winnot2Rtf(string strWinnot, ref RtfFields fields)
		{
			return Winnot2Rtf(strWinnot, ref fields, RtfXFieldsTransformation.ConvertToRichEditBoxExFields, true);
		}

		/// <summary>
		/// Hides braces behind markers that Winnot2Rtf turns back into real braces after escaping
		/// the literal ones, so embedded RTF survives as RTF groups. The curly apostrophe becomes a
		/// straight one.
		/// </summary>
		public static string PreserveRtfInWinnot( string strRtf )
		{
			strRtf = strRtf.Replace( "’", "\'" );
			strRtf = strRtf.Replace( "{", "@brackets-open@" );
			strRtf = strRtf.Replace( "}", "@brackets-close@" );
			return strRtf;
		}

		/// <summary>
		/// Replaces braces with parentheses and the curly apostrophe with a straight one, so the
		/// text contains no RTF group characters.
		/// </summary>
		public static string CleanBddString( string bddStr )
		{
			bddStr = bddStr.Replace( "’", "\'" );
			bddStr = bddStr.Replace( "{", "(" );
			bddStr = bddStr.Replace( "}", ")" );
			return bddStr;
		}
		
		/// <summary>
		/// Input that already starts with `{\rtf1` is returned unchanged in every mode, and null
		/// becomes an empty string. Otherwise markers are expanded, field elements are converted
		/// per transform, and an RTF header is added when requested, except in text mode.
		/// </summary>
		public static string Winnot2Rtf(string strRtf, ref RtfFields fields, RtfXFieldsTransformation transform, bool includeRtfHeader)
		{
			if (string.IsNullOrEmpty(strRtf))
				strRtf = string.Empty;
			
			//Null tansformation
			if ( strRtf.IndexOf( "{\\rtf1" ) == 0 )
				return strRtf;

			//Winnot format
			strRtf = strRtf.Replace( "{", @"\{" );
			// Literal braces are escaped before the markers are expanded. Braces in field values
			// are therefore already escaped when the Champs builders copy them, while the braces
			// those builders add stay structural.
			strRtf = strRtf.Replace( "}", @"\}" );
			strRtf = strRtf.Replace( "@brackets-open@", "{" );
			strRtf = strRtf.Replace( "@brackets-close@", "}" );
			strRtf = strRtf.Replace("@DG", @"\b ");
			strRtf = strRtf.Replace("@FG", @"\b0 ");
			strRtf = strRtf.Replace("@DS", @"\ul ");
			strRtf = strRtf.Replace("@FS", @"\ulnone ");
			strRtf = strRtf.Replace("@DI", @"\i ");
			strRtf = strRtf.Replace("@FI", @"\i0 ");
			strRtf = strRtf.Replace("@DE", "");
			strRtf = strRtf.Replace("@FE", "");
			strRtf = strRtf.Replace("@RC", "\r\n");
			strRtf = strRtf.Replace("@TB", @"\tab ");
			strRtf = strRtf.Replace("@JC", @"\qc ");
			strRtf = strRtf.Replace("@JJ", @"\qj ");
			strRtf = strRtf.Replace("@JD", @"\qr ");
			strRtf = strRtf.Replace("@DCR", @"\cf1 ");
			strRtf = strRtf.Replace("@FC", @"\cf0 ");
			strRtf = strRtf.Replace("@DCB", @"\cf2 ");
			strRtf = strRtf.Replace("@DCV", @"\cf3 ");
			// @DA becomes a SECTIONPAGES field showing 1 until the reader recalculates it.
			strRtf = strRtf.Replace("@DA", @"{\field{\*\fldinst  SECTIONPAGES \\* ARABIC }{\fldrslt 1}}");
			strRtf = strRtf.Replace("@SP", @"\page ");
			strRtf = strRtf.Replace("@GD", @"\keepn ");
			strRtf = strRtf.Replace("@GF", @"\keepn0 ");
			strRtf = strRtf.Replace("@DE", @"\keepn0 ");
			strRtf = strRtf.Replace("@FE", @"\keepn0 ");
			strRtf = strRtf.Replace("@DNIV", "");
			// CR characters are dropped and each LF becomes a `{\par}` group, which text mode
			// later turns back into Environment.NewLine.
			strRtf = strRtf.Replace("\r", "");
			strRtf = strRtf.Replace("\n", @"{\par}");

			// Runs after marker expansion, so any markers inside attribute values (XmlEncode
			// leaves '@' alone) have already become RTF control words by the time they are
			// decoded.
			strRtf = ConvertFormField(strRtf, transform, ref fields);
			// € is replaced before RtfEncode because Hex8 keeps only the low byte: € is U+20AC and
			// would otherwise come out as `\'AC`.
			strRtf = strRtf.Replace("€", @"{\'80}");

			// Colour entries 1–3 are red, blue and green, matching `\cf1`–`\cf3` from
			// @DCR/@DCB/@DCV. In the non-RTF-field header, entry 7 is the form-field colour, which
			// ConvertFormField's `\highlight7` uses.
			if (transform != RtfXFieldsTransformation.ConvertToText && includeRtfHeader)
			{
				string fsxxx = @"\fs16 ";
				// The RTF-field output uses 12 pt (`\fs24`) Times New Roman. The other modes use
				// the message-box font at 8 pt (`\fs16`).
				if (transform == RtfXFieldsTransformation.ConvertToRtfFields)
				{
					fsxxx = @"\fs24 ";

					strRtf = @"{\rtf1\ansi\deff0\deftab720{\fonttbl{\f0\fnil Times New Roman;}{\f1\fnil\fcharset2 Symbol;}}{\colortbl;\red255\green0\blue0;\red0\green0\blue255;\red0\green255\blue0;\red255\green0\blue255;\red220\green220\blue220;\red128\green128\blue128;;\red230\green230\blue230;}\deflang1036\viewkind1\pard\plain\f0\qj" + fsxxx + strRtf + @"\par}";
				}
				else
					strRtf = @"{\rtf1\ansi\deff0\deftab720{\fonttbl{\f0\fnil " + SystemFonts.MessageBoxFont.FontFamily.Name + @";}{\f1\fnil\fcharset2 Symbol;}}{\colortbl;\red255\green0\blue0;\red0\green0\blue255;\red0\green255\blue0;\red255\green0\blue255;\red220\green220\blue220;\red128\green128\blue128;" + GetFieldColor() + @"}\deflang1036\viewkind4\pard\plain\f0\qj" + fsxxx + strRtf + @"\par}";
			}

			// Non-text output is passed through RtfEncode, so any character below space or above
			// 127 reaches the RTF as a `\'hh` escape.
			if (transform == RtfXFieldsTransformation.ConvertToText)
				return strRtf.Replace(@"{\par}", Environment.NewLine);
			else
				return RtfEncode(strRtf);
		}

		public static Color FormFieldColor
		{
			get
			{
				// The default is 93% of each channel of the window colour, truncated: a white
				// window (255) gives (int)237.15 = 237 for R, G and B. Setting Color.Empty brings
				// the default back.
				if (_formFieldColor != Color.Empty)
					return _formFieldColor;
				Color color = Color.FromArgb(230, 230, 230);
				color = SystemColors.Window;
				float fFormColor = 0.93f;
				color = Color.FromArgb((int) (color.R*fFormColor), (int) (color.G*fFormColor),
				                       (int) (color.B*fFormColor));
				return color;
			}
			set { _formFieldColor = value; }
		}

		/// <summary>
		/// Formats the form-field colour as a colour-table entry including its trailing ';', e.g.
		/// `\red237\green237\blue237;`.
		/// </summary>
		private static string GetFieldColor()
		{
			Color formColor = FormFieldColor;

			return
				string.Format(@"\red{0}\green{1}\blue{2};",
				              formColor.R, formColor.G, formColor.B);
		}

		public static string FinalizeWinnotFormat(string strRtf)
		{
			int nBracketsOpenPos = strRtf.IndexOf("@brackets-open@");
			while (nBracketsOpenPos >= 0)
			{
				// The next close marker after the open one ends the span. With no close marker
				// after it, the search moves one character past the open marker and carries on.
				int nBracketsClosePos = strRtf.IndexOf("@brackets-close@", nBracketsOpenPos + 1);

				if (nBracketsClosePos > nBracketsOpenPos)
					strRtf = strRtf.Remove(nBracketsOpenPos, nBracketsClosePos - nBracketsOpenPos + "@brackets-close@".Length);
				else
					nBracketsOpenPos++;

				nBracketsOpenPos = strRtf.IndexOf("@brackets-open@", nBracketsOpenPos);
			}
			// Passing null is accepted because ConvertFormField creates its own RtfFields when the
			// reference is null.
			RtfFields f = null;
			return ConvertFormField(strRtf, RtfXFieldsTransformation.ConvertToText, ref f);
		}

		/// <summary>
		/// RTF-field mode delegates to FieldXmlToRtf. The other modes reset the collection and
		/// register each element under "&lt;name&gt;", then replace it with its value (text mode)
		/// or with a highlighted run tagged `\lang` plus the field's ID.
		/// </summary>
		private static string ConvertFormField(string strRtf, RtfXFieldsTransformation transform, ref RtfFields fields)
		{
			if (transform == RtfXFieldsTransformation.ConvertToRtfFields)
				strRtf = FieldXmlToRtf(strRtf);
			else
			{
				// Creates the collection when it is null and otherwise clears it, so it ends up
				// holding only this document's fields.
				if (fields == null) fields = new RtfFields(); else fields.Clear();

				string sXField = ExtractString(strRtf, "<field ", "/>");

				while (!string.IsNullOrEmpty(sXField))
				{
					string strFieldName = XmlDecode(ExtractString(sXField, @"name='", @"'"));

					string sXFieldValue = XmlDecode(ExtractString(sXField, @"value='", @"'"));
					string sXFieldType = XmlDecode(ExtractString(sXField, @"type='", @"'"));

					RtfField field = null;
					// The type is passed only when present, so an element without a type attribute
					// uses AddOrUpdateField's two-argument form.
					if (string.IsNullOrEmpty(sXFieldType))
						field = fields.AddOrUpdateField("<" + strFieldName + ">", sXFieldValue);
					else
						field = fields.AddOrUpdateField("<" + strFieldName + ">", sXFieldValue, sXFieldType);

					if (transform == RtfXFieldsTransformation.ConvertToText)
						strRtf = strRtf.Replace("<field " + sXField + "/>", sXFieldValue);
					else
					{
						sXFieldValue = sXFieldValue.Replace("\r", "");
						sXFieldValue = sXFieldValue.Replace("\n", @"{\par}");
						// The ID in `\lang` is how _GetRtfWnTxt later finds the run's field with
						// FindField. `\lang1036` and `\highlight0` end the run.
						strRtf = strRtf.Replace(
							"<field " + sXField + "/>",
							@"\highlight7\lang" + field.ID + " " + sXFieldValue + @"\highlight0\lang1036 ");
					}

					// "<field " plus "/>" is 9 characters, so a string of 9 characters or fewer
					// cannot hold another element with content.
					if (strRtf.Length > 9)
						sXField = ExtractString(strRtf, "<field ", "/>");
					else
						sXField = null;
				}
			}
			return strRtf;
		}

		/// <summary>
		/// Acts only on text starting with `{\rtf1`. When bSimplementRTF1 is true, only those 6
		/// characters are dropped. Otherwise the first brace and everything up to the next '{' is
		/// dropped. In both cases every trailing '}' is then removed.
		/// </summary>
		private static string RetirerEnteteRTF(string strChaine, bool bSimplementRTF1)
		{
			if (strChaine.IndexOf(@"{\rtf1") == 0)
			{
				if (bSimplementRTF1)
					strChaine = strChaine.Substring(6);
				else
				{
					// on retire à la fois le premier '{' et les entêtes rtf
					strChaine = strChaine.Substring(1);
					int nPos = strChaine.IndexOf("{");
					if (nPos >= 0)
						strChaine = strChaine.Substring(nPos);
				}
				while (strChaine.LastIndexOf("}") == strChaine.Length - 1)
					strChaine = strChaine.Substring(0, strChaine.Length - 1);
			}
			return strChaine;
		}

		/// <summary>
		/// Removes every brace-balanced group that opens with "{\name", nested groups included, and
		/// re-searches from the same position after each removal. A group left unclosed is removed
		/// through the end of the string.
		/// </summary>
		private static string RetirerSection(string lpszSection, string strChaine)
		{
			if (lpszSection.Length == 0)
				return strChaine;

			// The backslash is added when missing, so "fonttbl" and "\fonttbl" match the same
			// groups.
			if (lpszSection[0] != '\\')
				lpszSection = "\\" + lpszSection;
			// car on les cherche toujours entre accolades
			lpszSection = "{" + lpszSection;

			int nPos = strChaine.IndexOf(lpszSection);

			while (nPos >= 0)
			{
				// Depth starts at 1 for the opening brace. The scan stops just past the brace that
				// brings it back to 0, or at the end of the string.
				int nLevel = 1;
				int i = nPos + 1;
				int nEnd = -1;
				// Recherche de la fin de la section
				while (i < strChaine.Length && nLevel > 0)
				{
					if (strChaine[i] == '{')
						nLevel++;
					else if (strChaine[i] == '}')
						nLevel--;
					i++;
				}
				if (i <= strChaine.Length)
				{
					nEnd = i;

					// On retire la section
					strChaine = strChaine.Remove(nPos, nEnd - nPos);

					nPos = strChaine.IndexOf(lpszSection, nPos);
				}
				else
					nPos = -1;
			}
			return strChaine;
		}

		/// <summary>
		/// Wraps a body in the same header as Winnot2Rtf's non-RTF-field modes, except for one
		/// extra empty colour entry, which puts the form-field colour at entry 8. It closes with
		/// "}" and adds no `\par`.
		/// </summary>
		public static string AddRtfHeader(this string rtfWithoutHeader)
        {

        	string fsxxx = @"\fs16 ";
			
			return @"{\rtf1\ansi\deff0\deftab720{\fonttbl{\f0\fnil " + SystemFonts.MessageBoxFont.FontFamily.Name + @";}{\f1\fnil\fcharset2 Symbol;}}{\colortbl;\red255\green0\blue0;\red0\green0\blue255;\red0\green255\blue0;\red255\green0\blue255;\red220\green220\blue220;\red128\green128\blue128;;" + GetFieldColor() + @"}\deflang1036\viewkind4\pard\plain\f0\qj" + fsxxx + rtfWithoutHeader + @"}";
		}

		/// <summary>
		/// Converts RTF to the marker format without restoring field elements from tagged `\lang`
		/// runs.
		/// </summary>
		public static string Rtf2Winnot(string lpszSource)
		{
			return Rtf2Winnot(lpszSource, null);
		}

		/// <summary>
		/// Normalises colours and escapes, turns form fields into field elements, strips header and
		/// destination groups, then converts the remaining control words to markers. With a fields
		/// collection, runs tagged by ConvertFormField are turned back into elements.
		/// </summary>
		public static string Rtf2Winnot(string lpszSource, RtfFields fields)
		{
			string strTmp = lpszSource;

			List<string> lstColors = new List<string>();

			// Only a colour table found after position 0 is remapped.
			int nPos = strTmp.IndexOf(@"{\colortbl");

			if (nPos > 0)
			{
				int nPos2 = strTmp.IndexOf("}", nPos);
				string strColors = strTmp.Substring(nPos + 1, nPos2 - 1 - nPos);
				char[] delimiters = { ';' };
				int nIndex = 0;
				string[] parts = strColors.Split(delimiters);
				// Part 0 is the `\colortbl` keyword, so nIndex matches the colour index from part
				// 1 on. When red, blue or green sits at another index, its `\cfN` is moved to
				// `\cf1`, `\cf2` or `\cf3`, the indices WinnotCode maps to markers.
				foreach (string s in parts)
				{
					if (s != @"\colortbl ")
					{
						// The temporary `\FCCLR` names stop a colour that has already been moved
						// from being matched again by a later entry. Example: blue at 1 and red at
						// 2 turn `\cf1` into `\FCCLR2` and `\cf2` into `\FCCLR1`, which become
						// `\cf2` and `\cf1` below.
						string sCF = string.Format(@"\cf{0}", nIndex);

						if (s == @"\red255\green0\blue0" && nIndex != 1)
							strTmp = strTmp.Replace(sCF, @"\FCCLR1");
						else if (s == @"\red0\green0\blue255" && nIndex != 2)
							strTmp = strTmp.Replace(sCF, @"\FCCLR2");
						else if (s == @"\red0\green255\blue0" && nIndex != 3)
							strTmp = strTmp.Replace(sCF, @"\FCCLR3");
					}
					nIndex++;
				}
			}
			strTmp = strTmp.Replace(@"\FCCLR1", @"\cf1");
			strTmp = strTmp.Replace(@"\FCCLR2", @"\cf2");
			strTmp = strTmp.Replace(@"\FCCLR3", @"\cf3");
			// Escaped braces and backslashes are hidden before any brace counting, so
			// RetirerSection and GetNextSection see only structural braces and _GetRtfWnTxt does
			// not read `\\` as a control word.
			strTmp = strTmp.Replace(@"\{", "@DBR");
			strTmp = strTmp.Replace(@"\}", "@FBR");
			strTmp = strTmp.Replace(@"\\", @"@SLASH");
			// Without this, _GetRtfWnTxt would read `\'80` as hex 0x80 and produce U+0080 instead
			// of €. The added braces are dropped at the end of that scan.
			strTmp = strTmp.Replace(@"\'80", "{€}");
			strTmp = strTmp.Replace(@"\u128?", "{€}");
			// Must run before the `\*\` groups are removed below, because form-field data lives in
			// `\*\fldinst` and `\*\formfield` groups.
			strTmp = RtfFields2WnFields(strTmp);
	
			strTmp = RetirerEnteteRTF(strTmp, true);
			strTmp = RetirerSection(@"\fonttbl", strTmp);
			strTmp = RetirerSection(@"\colortbl", strTmp);
			strTmp = RetirerSection(@"\stylesheet", strTmp);
			strTmp = RetirerSection(@"\info", strTmp);
			strTmp = RetirerSection(@"\header", strTmp);
			strTmp = RetirerSection(@"\footer", strTmp);
			strTmp = RetirerSection(@"\xmlns", strTmp);
			strTmp = RetirerSection(@"\*\pnsecl", strTmp);
			strTmp = RetirerSection(@"\*\latentstyles", strTmp);
			strTmp = RetirerSection(@"\*\generator", strTmp);
			strTmp = RetirerSection(@"\*\xml", strTmp);
			strTmp = RetirerSection(@"\*\datastore", strTmp);
			// Removes every remaining `{\*\…}` destination group that the specific removals above
			// did not catch.
			strTmp = RetirerSection(@"\*\", strTmp);
			strTmp = _GetRtfWnTxt(strTmp, fields);

			// A result ending in a line break gets "@JJ" appended.
			if (!string.IsNullOrEmpty(strTmp) && (strTmp.EndsWith("\r") || strTmp.EndsWith("\n")))
				strTmp += @"@JJ";

			return strTmp;
		}

		/// <summary>
		/// Returns the whole brace-balanced group opening with "{"+name at or after iStartPos, or
		/// "" when there is none. An unclosed group is returned through the end of the string.
		/// </summary>
		private static string GetNextSection(string lpszSection, string lpszRtf, int iStartPos)
		{
			string strRtf = lpszRtf;
			int nStart = strRtf.IndexOf("{" + lpszSection, iStartPos);
			if (nStart >= 0)
			{
				int nLevel = 1;
				int i = nStart + 1;
				while (i < strRtf.Length && nLevel > 0)
				{
					if (strRtf[i] == '{')
						nLevel++;
					else if (strRtf[i] == '}')
						nLevel--;
					i++;
				}
				if (i <= strRtf.Length)
					return strRtf.Substring(nStart, i - nStart);
			}
			return "";
		}

		/// <summary>
		/// Returns 0 when the text is not a whole number.
		/// </summary>
		private static int atol(string src)
		{
			int nValue = 0;
			int.TryParse(src, out nValue);
			return nValue;
		}

		/// <summary>
		/// Counts occurrences of delim; for "A|B|C" with "|" it returns 2, which is the last valid
		/// option index.
		/// </summary>
		private static int GetFieldCount(string src, string delim)
		{
			int nCount = 0;
			int nPos = src.IndexOf(delim);
			while (nPos > 0)
			{
				nPos = src.IndexOf(delim, nPos + 1);
				nCount++;
			}
			return nCount;
		}

		/// <summary>
		/// Returns the fieldNo-th part of the split, or "" when there are fewer parts.
		/// </summary>
		private static string GetField(string src, string delim, int fieldNo)
		{
			string[] delimiters = { delim };
			string[] parts = src.Split(delimiters, StringSplitOptions.None);
			if (parts != null && fieldNo < parts.Length)
				return parts[fieldNo];
			return "";
		}

		/// <summary>
		/// Replaces each `\field` group with a field element built from its form-field data, or
		/// with just its visible text when the group has no `\ffstattext`. The search restarts from
		/// the beginning after each replacement.
		/// </summary>
		private static string RtfFields2WnFields(string strTmp)
		{
			// A non-breaking space becomes a plain space.
			strTmp = strTmp.Replace(@"\~", " ");
			string strField = GetNextSection(@"\field", strTmp, 0);
			while (!string.IsNullOrEmpty(strField))
			{
				string strType = string.Empty;
				string strChoix = string.Empty;
				string strWnField = strField;
				string strFinalWnField = strField;

				strWnField = RetirerSection(@"\*\datafield", strWnField);

				// winnot type for numerical fields
				if (strField.IndexOf(@"\fftypetxt1") >= 0)
				{
					// Numeric fields become "N", or "NC" when recalculated, with ":format"
					// appended when a format group holds text, e.g. "N:0.00".
					if (strField.IndexOf(@"\ffrecalc") >= 0)
						strType = "NC";
					else
						strType = "N";

					string sXFormat = GetNextSection(@"\*\ffformat", strField, 0);
					sXFormat = sXFormat.Replace(@"\*", "");
					sXFormat = _GetRtfWnTxt(sXFormat, null);

					if (!string.IsNullOrEmpty(sXFormat))
						strType = strType + ":" + sXFormat;
				}

				// winnot type for date fields
				if (strField.IndexOf(@"\fftypetxt2") >= 0)
				{
					// Dates become "D" and keep their format only when it is not ChampsDate's
					// default, so a default-format date round-trips as plain "D".
					strType = "D";
					string sXFormat = GetNextSection(@"\*\ffformat", strField, 0);
					sXFormat = sXFormat.Replace(@"\*", "");
					sXFormat = _GetRtfWnTxt(sXFormat, null);
					if (!string.IsNullOrEmpty(sXFormat) && sXFormat != "d MMMM yyyy")
						strType = strType + ":" + sXFormat;
				}
				else
					// winnot type for dropdown fields
					if (strField.IndexOf(@"\ffhaslistbox") >= 0)
					{
						// A dropdown with two or fewer option entries becomes "U". Otherwise its
						// options are joined with "|" into "C:opt1|opt2|…".
						if (GetFieldCount(strField, @"\*\ffl") <= 2)
							strType = "U";
						else
						{
							// Each option group is removed from strField once read, so
							// GetNextSection returns the next option. strFinalWnField keeps the
							// untouched group for the final replacement.
							string sXChoice = GetNextSection(@"\*\ffl", strField, 0);
							while (!string.IsNullOrEmpty(sXChoice))
							{
								strField = strField.Replace(sXChoice, "");
								sXChoice = sXChoice.Replace(@"\*", "");
								sXChoice = _GetRtfWnTxt(sXChoice, null);
								if (string.IsNullOrEmpty(strChoix))
									strChoix = sXChoice;
								else
									strChoix = strChoix + "|" + sXChoice;

								sXChoice = GetNextSection(@"\*\ffl", strField, 0);
							}
							strType = "C:" + strChoix;
						}
					}

				// winnot type for protected text fields
				if ((strField.IndexOf(@"\fftype0") >= 0) && (strField.IndexOf(@"\fftypetxt0") >= 0) && (strField.IndexOf(FIELD_PROTECTION) >= 0))
					strType = "U";

				// is this field protected?
				bool bProtect = false;
				// A text field carrying `\ffprot` was set to "U" just above, overriding any
				// earlier type. Any field with `\ffprot` counts as protected here.
				if (strField.IndexOf(FIELD_PROTECTION) >= 0)
					bProtect = true;


				// The `\ffstattext` entry, which the Champs builders fill with the name, becomes
				// the element's name. The help text becomes an editor prefix or the type.
				string strInfo = GetNextSection(@"\*\ffstattext", strField, 0);
				strInfo = strInfo.Replace(@"\*", "");
				strInfo = _GetRtfWnTxt(strInfo, null);

				string strHelp = GetNextSection(@"\*\ffhelptext", strField, 0);
				strHelp = strHelp.Replace(@"\*", "");
				strHelp = _GetRtfWnTxt(strHelp, null);

				string strdefText = GetNextSection(@"\*\ffdeftext", strField, 0);
				strdefText = strdefText.Replace(@"\*", "");
				strdefText = _GetRtfWnTxt(strdefText, null);

				// The visible value comes from `\fldrslt`, after destination groups inside it are
				// removed.
				string strValue = GetNextSection(@"\fldrslt", strField, 0);
				strValue = RetirerSection(@"\*\", strValue);
				strValue = _GetRtfWnTxt(strValue, null);

				// A dropdown with no visible result takes the option at its `\ffres` index. With
				// options "Oui|Non", `\ffres1` gives "Non", and `\ffres5` exceeds the last index
				// 1, falls back to 0 and gives "Oui".
				if (string.IsNullOrEmpty(strValue) && !string.IsNullOrEmpty(strChoix))
				{
					strValue = ExtractString(strField, @"\ffres", @"\");
					if (atol(strValue) > GetFieldCount(strChoix, "|"))
						strValue = "0";
					strValue = GetField(strChoix, "|", atol(strValue));
				}

				string strDebBalisesFormat = string.Empty;
				string strFinBalisesFormat = string.Empty;

				// Every occurrence of each marker is removed from the value. Markers that open
				// formatting are also recorded before the element and their closing markers after
				// it, so "@DGDupont@FG" gives "@DG" + element with value "Dupont" + "@FG".
				foreach (Wn2RtfCode code in _winnotCodes)
				{
					int nPos = strValue.IndexOf(code.Winnot);
					if (nPos >= 0)
					{
						strValue = strValue.Replace(code.Winnot, "");
						if (!string.IsNullOrEmpty(code.WinnotFormattingEnd))
						{
							strDebBalisesFormat += code.Winnot;
							strFinBalisesFormat += code.WinnotFormattingEnd;
						}
					}
				}

				// Help text without "=" that is neither "adresse" nor "calendar" is carried as an
				// `<editor=…>` prefix, the form FieldXmlToRtf parses.
				string winnotEditor = string.Empty;
				if (!string.IsNullOrEmpty(strHelp) && strHelp.IndexOf("=") < 0 && strHelp != "adresse" && strHelp != FIELD_CALENDAR)
					winnotEditor = "<editor=" + strHelp + ">";
				// A protected field that has a type other than "U" or "C:…" gets a "U" prefix:
				// "N:0" becomes "UN:0".
				if (!string.IsNullOrEmpty(strType) && strType != "U" && !strType.StartsWith("C:") && bProtect)
					strType = "U" + strType;
				if (!string.IsNullOrEmpty(strType))
					strType = " type='" + XmlEncode(winnotEditor + strType) + "'";
				else if (!string.IsNullOrEmpty(strHelp))
				{
					// With no type, a help text such as "CPOST=75" becomes the type "CP:75", the
					// form FieldXmlToRtf builds "CPOST=75" from.
					strHelp = strHelp.Replace("NFR=", "NFR:");
					strHelp = strHelp.Replace("CPOST=", "CP:");
					strHelp = strHelp.Replace("VILLE=", "V:");
					strHelp = strHelp.Replace("MFR=", "MFR:");
					
					if (strHelp != "U" && bProtect)
						strHelp = "U" + strHelp;
					
					strType = " type='" + XmlEncode(winnotEditor + strHelp) + "'";
				}				


				// Only a field with a name becomes an element; otherwise strValue, stripped of its
				// markers, replaces the group.
				if (!string.IsNullOrEmpty(strInfo))
					strValue = strDebBalisesFormat + "<field name='" + XmlEncode(strInfo) + "' value='" + XmlEncode(strValue) + "'" + strType + "/>" + strFinBalisesFormat;

				// Replaces the original group text, not strField, which may have had its options
				// removed.
				strTmp = strTmp.Replace(strFinalWnField, strValue);

				strField = GetNextSection(@"\field", strTmp, 0);
			}

			return strTmp;
		}

		/// <summary>
		/// Gives the low 8 bits as two uppercase hex digits: 233 becomes "E9", and higher bits are
		/// dropped.
		/// </summary>
		private static string Hex8(int lValue)
		{
			var cHi = _hexbasetable[(lValue & 0xF0) >> 4];
			var cLo = _hexbasetable[lValue & 0x0F];

			return string.Concat("", cHi, cLo);
		}

		/// <summary>
		/// Returns 0 for a non-hex character, so a malformed `\'hh` escape yields a lower value
		/// instead of an error.
		/// </summary>
		private static int HexDigit(char ch)
		{
			if (ch >= '0' && ch <= '9') return ch - '0';
			if (ch >= 'A' && ch <= 'F') return ch - 'A' + 10;
			if (ch >= 'a' && ch <= 'f') return ch - 'a' + 10;
			return 0;
		}

		private static string _hexbasetable = "0123456789ABCDEF";

		private static Wn2RtfCode[] _winnotCodes = { 
			new Wn2RtfCode( "b", "@DG", "@FG" ), 
			new Wn2RtfCode( "b0", "@FG" ), 
			new Wn2RtfCode( "i", "@DI", "@FI" ), 
			new Wn2RtfCode( "i0", "@FI" ),
			new Wn2RtfCode( "ul", "@DS", "@FS" ),
			new Wn2RtfCode( "ul0", "@FS" ),
			new Wn2RtfCode( "ulnone", "@FS" ),
			new Wn2RtfCode( "page", "@SP" ),
			new Wn2RtfCode( "qc", "@JC" ), 
			new Wn2RtfCode( "qj", "@JJ" ), 
			new Wn2RtfCode( "qr", "@JD" ), 
			new Wn2RtfCode( "tab", "@TB" ), 
			new Wn2RtfCode( "pard", "@JJ@FS@FI@FG" ), 
			new Wn2RtfCode( "cf1", "@DCR" ), 
			new Wn2RtfCode( "cf2", "@DCB" ), 
			new Wn2RtfCode( "cf3", "@DCV" ),
			new Wn2RtfCode( "cf0", "@FC" ),
			new Wn2RtfCode( "par", "@PAR" ),
			new Wn2RtfCode("cell", "@TB"),
			new Wn2RtfCode("row", "@PAR")
		};


		/// <summary>
		/// "'hh" becomes the single character with code point hh, e.g. "'e9" gives "é" (U+00E9).
		/// Other words are looked up in _winnotCodes, and an unknown word returns null, so the
		/// scanner drops it.
		/// </summary>
		private static Wn2RtfCode WinnotCode(string strRtfCode)
		{
			if (GetLeft(strRtfCode, 1) == "'" && strRtfCode.Length == 3)
			{
				var number = (HexDigit(strRtfCode[1]) << 4) + HexDigit(strRtfCode[2]);
				var unicode = Char.ConvertFromUtf32(number);

				return new Wn2RtfCode(strRtfCode, unicode);
			}

			foreach(Wn2RtfCode code in _winnotCodes )
				if ( code.Rtf == strRtfCode )
					return code;
			
			return null;
		}

		private static string _GetRtfWnTxt(string strTmp, RtfFields fields)
		{
			// Default `\lang` value, replaced by any `\deflang` found in the text. A `\lang` equal
			// to it ends a field run, as the `\lang1036` written by ConvertFormField does.
			string defLang = "1036";
	
			string fieldLang = "";
			int fieldLangStart = -1;
			int fieldLangPos = -1;
			int stringEnd = strTmp.Length;

			bool bHexChar = false;
			
			// The added outer braces guarantee that a '}' follows the last control word, ending it
			// and triggering the closing insertions below.
			strTmp = "{" + strTmp + "}";

			// Each counts the colour, italic, bold or underline switches turned on and not yet
			// turned off. When a '}' is reached, one closing word is inserted before it for each
			// positive count, because braces are dropped at the end and group-scoped formatting
			// would otherwise run on.
			int nCondForegroundColor = 0;
			int nCondItalic = 0;
			int nCondBold = 0;
			int nCondUnderline = 0;


			int nPos = -1;
			int nPosMot = -1;
			int nPosEndMot = -1;

			// Trace for "{\b Gras}", wrapped as "{{\b Gras}}": "\b" and its space are removed and
			// "@DG" is inserted. At the first '}', "\b0" is inserted, scanned and replaced by
			// "@FG", and stripping the braces gives "@DGGras@FG".
			for (int i = 0; i < strTmp.Length; i++)
			{
				// Only one closing word can be inserted per visit, since the inserted backslash
				// then sits at i; the other counters are handled when the scan reaches the same
				// '}' again.
				if (strTmp[i] == '}' && nCondForegroundColor > 0)
				{
					strTmp = strTmp.Insert(i, "\\cf0");
					nCondForegroundColor--;
				}
				if (strTmp[i] == '}' && nCondItalic > 0)
				{
					strTmp = strTmp.Insert(i, "\\i0");
					nCondItalic--;
				}
				if (strTmp[i] == '}' && nCondBold > 0)
				{
					strTmp = strTmp.Insert(i, "\\b0");
					nCondBold--;
				}
				if (strTmp[i] == '}' && nCondUnderline > 0)
				{
					strTmp = strTmp.Insert(i, "\\ulnone");
					nCondUnderline--;
				}

				// A backslash starts a control word at nPosMot. The word ends at a delimiter, or
				// after exactly three characters for a `\'hh` hex escape.
				if (strTmp[i] == '\\' && nPosMot < 0)
					nPosMot = i;
				else if (nPosMot >= 0)
				{
					// Ending the hex escape at nPosMot+4 lets it run straight into following text,
					// e.g. `\'e9t` gives "'e9".
					if (strTmp[nPosMot + 1] == '\'' && i == nPosMot + 4)
					{
						nPosEndMot = i;
						bHexChar = true;
					}
					// to be able to have '\' into winnot format
					else if (strTmp[i] == ')')
					{
						nPosEndMot = i;
						bHexChar = false;
					}
					else if (strTmp[i] == '{' || strTmp[i] == '}' || strTmp[i] == '\\' || strTmp[i] == '\r' || strTmp[i] == '\n' || strTmp[i] == '*' || strTmp[i] == '@' || strTmp[i] == ' ')
					{
						nPosEndMot = i;
						bHexChar = false;
					}
					// The word's text, without its backslash, drives the counters, language
					// handling and marker insertion below.
					if (nPosEndMot >= 0)
					{
						string sWnCode = strTmp.Substring(nPosMot + 1, nPosEndMot - nPosMot - 1);
						// Any `\cfN` other than `\cf0` counts as a colour opened, and `\cf0`
						// closes one.
						if (GetLeft(sWnCode, 2) == "cf" && GetLeft(sWnCode, 3) != "cf0")
							nCondForegroundColor++;
						else if (GetLeft(sWnCode, 2) == "cf" && GetLeft(sWnCode, 3) == "cf0" &&
								 nCondForegroundColor > 0)
							nCondForegroundColor--;

						if (sWnCode == "i")
							nCondItalic++;
						else if (sWnCode == "i0" && nCondItalic > 0)
							nCondItalic--;

						if (sWnCode == "b")
							nCondBold++;
						else if (sWnCode == "b0" && nCondBold > 0)
							nCondBold--;

						if (sWnCode == "ul")
							nCondUnderline++;
						else if ((sWnCode == "ul0" || sWnCode == "ulnone") && nCondUnderline > 0)
							nCondUnderline--;

						// The control word is removed, plus a single following space, which is its
						// delimiter. Hex escapes have no delimiter, so nothing more is removed for
						// them.
						strTmp = strTmp.Remove(nPosMot, nPosEndMot - nPosMot);
						if (!bHexChar)
						{
							if (strTmp.Substring(nPosMot, 1) == " ")
								strTmp = strTmp.Remove(nPosMot, 1);
						}

						// `\deflangN` changes which `\lang` value ends a field run.
						if (sWnCode.IndexOf("deflang") == 0)
							defLang = sWnCode.Substring("deflang".Length);
						// `\rquote` becomes a straight apostrophe.
						if (sWnCode == "rquote")
							strTmp = strTmp.Insert(nPosMot, "'");

						if (fields != null)
						{
							//Caption assignment foreach lang="xxx"
							if (sWnCode.IndexOf("lang") == 0)
							{
								// A tagged run starts at a `\langN` whose N is a known field ID.
								// It ends at the next `\lang` equal to the default, 0, or a
								// different field's number, where the text between is swapped for
								// the field's element.
								int fieldCode = -1;
								string lang = sWnCode.Substring(4);

								// fieldLangStart and fieldLangPos must both be positive, so a run
								// started at position 0 or with ID 0 is never closed here.
								if (((lang == defLang) || (lang == "0") || ((string.IsNullOrEmpty(fieldLang)==false) && (lang!= fieldLang))) && (fieldLangStart > 0) && (fieldLangPos>0))
								{
									fieldLang = string.Empty;

									RtfField field = fields.FindField(fieldLangStart);
									if (field != null)
									{
										string prevCode = "";
										string postCode = "";

										// The run text becomes the field value: raw line breaks
										// are dropped and @PAR becomes CR LF.
										string sFieldText = strTmp.Substring(fieldLangPos, nPosMot - fieldLangPos);
										sFieldText = sFieldText.Replace("\r", "");
										sFieldText = sFieldText.Replace("\n", "");

										//Strip style marks
										if ( sFieldText.IndexOf( "@" ) >= 0 )
										{
											// Other markers inside the run are moved out: each
											// opening marker goes in front of the element and its
											// closing marker after it, so formatting wraps the
											// element.
											foreach (Wn2RtfCode code in _winnotCodes)
											{
												if (code.Winnot == "@PAR")
												{
													int nfieldCodePos = sFieldText.IndexOf(code.Winnot);
													while (nfieldCodePos >= 0)
													{
														sFieldText =
															sFieldText.Remove(nfieldCodePos, code.Winnot.Length);
														sFieldText = sFieldText.Insert(nfieldCodePos, "\r\n");
														nfieldCodePos = sFieldText.IndexOf(code.Winnot);
													}
												}
												else
												{
													int fieldCodePos = sFieldText.IndexOf(code.Winnot);
													if (fieldCodePos >= 0)
													{
														sFieldText = sFieldText.Remove(fieldCodePos, code.Winnot.Length);
														prevCode += code.Winnot;
													}

													if (!string.IsNullOrEmpty(code.WinnotFormattingEnd))
													{
														fieldCodePos = sFieldText.IndexOf(code.WinnotFormattingEnd);
														if (fieldCodePos >= 0)
														{
															sFieldText = sFieldText.Remove(fieldCodePos,
																code.
																	WinnotFormattingEnd.
																	Length);
															postCode += code.WinnotFormattingEnd;
														}
													}
												}
											}
										}

										// The value is set only long enough to render XmlField,
										// then restored, so the collection keeps its previous
										// value and only the text gets the edited one.
										string lastfieldrawvalue = field.Value;
										field.Value = sFieldText;

										strTmp = strTmp.Remove(fieldLangPos, nPosMot - fieldLangPos);
										strTmp = strTmp.Insert(fieldLangPos, prevCode + field.XmlField + postCode);
										nPosMot = fieldLangPos +
												  (prevCode + field.XmlField + postCode).Length;
										field.Value = lastfieldrawvalue;
									}

									fieldLangStart = -1;
									fieldLangPos = -1;
									fieldLang = string.Empty;
								}
								// A non-default `\lang` whose number is a known field ID starts a
								// new run at this position.
								if (lang != defLang)
								{
									int.TryParse(lang, out fieldCode);
									RtfField field = fields.FindField(fieldCode);
									if (field != null)
									{
										fieldLangStart = fieldCode;
										fieldLangPos = nPosMot;
										fieldLang = lang;
									}
								}
							}
						}

						// The marker is inserted where the control word was, and the index is
						// moved back so the scan resumes at that position.
						Wn2RtfCode wnCode = WinnotCode(sWnCode);
						if (wnCode != null)
							strTmp = strTmp.Insert(nPosMot, wnCode.Winnot);

						i -= nPosEndMot - nPosMot + 1;
						if (i < 0) i = -1;

						nPosMot = -1;
						nPosEndMot = -1;
					}
				}
			}

			// After the scan, braces are dropped, raw CR LF from the RTF source is removed (text
			// line breaks are @PAR by now), a tab just before a row end is dropped, and @PAR
			// becomes CR LF.
			strTmp = strTmp.Replace("{", "");
			strTmp = strTmp.Replace("}", "");
			strTmp = strTmp.Replace("\r\n", "");
			// The hidden backslash comes back as "\\", and the hidden opening brace as "{".
			strTmp = strTmp.Replace("@TB@PAR", "@PAR");
			strTmp = strTmp.Replace("@PAR", "\r\n");
			strTmp = strTmp.Replace("@SLASH", @"\\");
			strTmp = strTmp.Replace("@DBR", "{");

			// A leading `\pard` produces "@JJ@FS@FI@FG" (12 characters), or 15 characters when
			// followed by "@JJ"; that prefix is removed along with one trailing CR LF.
			if (strTmp.IndexOf("@JJ@FS@FI@FG@JJ") == 0)
				strTmp = strTmp.Substring(15);
			if (strTmp.IndexOf("@JJ@FS@FI@FG") == 0)
				strTmp = strTmp.Substring(12);
			if (GetRight(strTmp, 2) == "\r\n")
				strTmp = strTmp.Substring(0, strTmp.Length - 2);

			return strTmp;
		}

		/// <summary>
		/// Characters below space or above 127 become `\'hh` with only the low byte kept.
		/// Everything else, including backslashes and braces, is copied as is.
		/// </summary>
		public static string RtfEncode(string strSource)
		{
			StringBuilder sStr = new StringBuilder(strSource.Length);
			String pStr = strSource;
			for (int i = 0; i < pStr.Length; i++)
			{
				char cChar = pStr[i];
				int cValue = (int)cChar;
				if (cChar < ' ' || cChar > 127)
					sStr.Append(@"\'" + Hex8(cValue));
				else
					sStr.Append(cChar);

			}
			return sStr.ToString();
		}

		/// <summary>
		/// Input must not be null. Named entities are replaced first, starting with "&amp;" so the
		/// other entities are not re-encoded. Then every character below 32 or above 127, and '-',
		/// is written as a decimal reference.
		/// </summary>
		public static string XmlEncode(string strSource)
		{
			strSource = strSource.Replace("&", "&amp;");
			strSource = strSource.Replace("\"", "&quot;");
			strSource = strSource.Replace("'", "&apos;");
			strSource = strSource.Replace("<", "&lt;");
			strSource = strSource.Replace(">", "&gt;");
			strSource = strSource.Replace("€", "&#8364;");

			StringBuilder sStr = new StringBuilder(strSource.Length);
			String pStr = strSource;

			for (int i = 0; i < pStr.Length; i++)
			{
				char cChar = pStr[i];
				int cValue = (int)cChar;

				// The en dash (8211) and code 33297 are written as "&#45;", so "a–b" becomes
				// "a&#45;b".
				if (cChar == 8211 || cChar == 33297)
					cValue = 45; //This is replaced by "-"

				if (cValue < 32 || cValue > 127 || cValue == 45)
					sStr.Append("&#" + cValue + ";");
				else
					sStr.Append(cChar);

			}
			return sStr.ToString();
		}

		/// <summary>
		/// Replaces named entities, then each numeric reference in turn, every copy of a reference
		/// at once. An exception during this, e.g. from ConvertFromUtf32 on a value that is not a
		/// valid code point, stops decoding and keeps what was decoded so far.
		/// </summary>
		public static string XmlDecode(string strRet)
		{
			strRet = strRet.Replace("&amp;", "&");
			strRet = strRet.Replace("&quot;", "\"");
			strRet = strRet.Replace("&apos;", "'");
			strRet = strRet.Replace("&lt;", "<");
			strRet = strRet.Replace("&gt;", ">");
			strRet = strRet.Replace("&#8364;", "€");

			if (!string.IsNullOrEmpty(strRet) && strRet.Length >= 3)
			{
				try
				{
					// References are found by ExtractString, so the digits between "&#" and ";"
					// are read as decimal; text that is not a number parses as 0.
					string sTemp = ExtractString(strRet, "&#", ";");
					while (!string.IsNullOrEmpty(sTemp))
					{
						int number = 0;
						int.TryParse(sTemp, out number);
						if (number == 45 || number == 8211)
						{
							//This is replaced by "-"
						}
						var decoded = Char.ConvertFromUtf32(number);
						strRet = strRet.Replace("&#" + sTemp + ";", decoded);
						if (strRet.Length >= 3)
							sTemp = ExtractString(strRet, "&#", ";");
						else
							sTemp = null;
					}
				}
				catch
				{
				}
			}
			return strRet;
		}

		/// <summary>
		/// Replaces each field element with its decoded value, searching again from the start after
		/// each replacement; null and empty input are returned as given.
		/// </summary>
		public static string RemoveXmlFields(string szText)
		{
			if (string.IsNullOrEmpty(szText))
				return szText;

			string strTmp = szText;
			if (!string.IsNullOrEmpty(strTmp) && strTmp.Length > 9)
			{
				string sXField = ExtractString(strTmp, "<field ", "/>");

				while (!string.IsNullOrEmpty(sXField))
				{
					string sXFieldName = XmlDecode(ExtractString(sXField, @"name='", @"'"));
					string sXFieldValue = XmlDecode(ExtractString(sXField, @"value='", @"'"));
					string sXFieldType = XmlDecode(ExtractString(sXField, @"type='", @"'"));

					strTmp = strTmp.Replace(
						"<field " + sXField + "/>",
						sXFieldValue);

					if (strTmp.Length > 9)
						sXField = ExtractString(strTmp, "<field ", "/>");
					else
						sXField = null;
				}
			}
			return strTmp;
		}

		/// <summary>
		/// Trims like FullTrim and turns an empty result into "++++", the same placeholder XFLD
		/// uses for null values.
		/// </summary>
		public static string EmptyField( string s )
		{
			s = FullTrim(s);
			if (s == "") s = "++++";
			return s;
		}

		public static string FullTrim(string s)
		{
			if (s.Length > 15)
			{
				if (s.Substring(s.Length - 15) == "@JJ@FS@FI@FG@JJ")
					s = s.Substring(0, s.Length - 15);
			}
			while (s.Length > 0 && (s[s.Length - 1] == '\r' || s[s.Length - 1] == '\n' || s[s.Length - 1] == ' '))
				s = s.Substring(0, s.Length - 1);

			while (s.Length > 0 && (s[0] == '\r' || s[0] == '\n' || s[0] == ' '))
				s = s.Substring(1);

			return s;
		}

		/// <summary>
		/// Returns the text between the first begin delimiter and the next end delimiter after it.
		/// Returns "" when any argument is null or empty or either delimiter is missing.
		/// </summary>
		internal static string ExtractString(string cSearchExpression, string cBeginDelim, string cEndDelim)
		{
			if (string.IsNullOrEmpty(cSearchExpression))
				return "";

			if (string.IsNullOrEmpty(cBeginDelim))
				return "";
			if (string.IsNullOrEmpty(cEndDelim))
				return "";

			int nPos = cSearchExpression.IndexOf(cBeginDelim);
			if (nPos >= 0)
			{
				// The end delimiter is searched from right after the begin delimiter, so an empty
				// value='' attribute gives an empty string.
				int nPos2 = cSearchExpression.IndexOf(cEndDelim, nPos + cBeginDelim.Length);
				if (nPos2 > nPos)
					return cSearchExpression.Substring(nPos + cBeginDelim.Length, nPos2 - nPos - cBeginDelim.Length);
			}
			return "";
		}

		/// <summary>
		/// Returns "" rather than the whole string when it is shorter than count, so prefix tests
		/// fail on short input.
		/// </summary>
		private static string GetLeft(string src, int count)
		{
			if (src.Length >= count)
				return src.Substring(0, count);
			return "";
		}

		/// <summary>
		/// Same rule as GetLeft, taken from the end.
		/// </summary>
		private static string GetRight(string src, int count)
		{
			if (src.Length >= count)
				return src.Substring(src.Length - count);
			return "";
		}

		/// <summary>
		/// Case-insensitive lookup of a table's one-letter code; "_" for unknown tables.
		/// </summary>
		public static string GetTableCode(string table)
		{
			foreach (KeyValuePair<string, string> kv in tablesToBookmark)
				if (string.Compare( kv.Key, table, StringComparison.InvariantCultureIgnoreCase) == 0)
					return kv.Value;
			return "_";
		}

		/// <summary>
		/// Reverse lookup of GetTableCode, also case-insensitive; "_" for unknown codes.
		/// </summary>
		public static string GetTableNameFromCode(string table)
		{
			foreach (KeyValuePair<string, string> kv in tablesToBookmark)
				if (string.Compare(kv.Value, table, StringComparison.InvariantCultureIgnoreCase) == 0)
					return kv.Key;
			return "_";
		}

		/// <summary>
		/// Searched linearly and in order by both lookups; each table and each code appears once.
		/// </summary>
		private static KeyValuePair<string, string>[] tablesToBookmark =
		{
			// remontées
			new KeyValuePair<string,string>( "CLIAACT", "A" ),
			new KeyValuePair<string,string>( "CLIENT", "B" ),
			new KeyValuePair<string,string>( "CONJOINT", "C" ),
			new KeyValuePair<string,string>( "DOSSIERS", "D" ),
			new KeyValuePair<string,string>( "DESAACT", "E" ),
			new KeyValuePair<string,string>( "DES_ACT", "F" ),
			new KeyValuePair<string,string>( "ACTES", "G" ),
			new KeyValuePair<string,string>( "ACTES2", "H" ),
			new KeyValuePair<string,string>( "CLIADOS", "I" ),
			new KeyValuePair<string,string>( "TEXAACT", "J" ),
			new KeyValuePair<string,string>( "AUTRE", "K" ),
			new KeyValuePair<string,string>( "DESIGNAT", "L" ),
			new KeyValuePair<string,string>( "CALCDROI", "M" ),
			new KeyValuePair<string,string>( "EDD", "N" ),
			new KeyValuePair<string,string>( "LOTS", "O" ),
			new KeyValuePair<string,string>( "DESEFR", "P" ),
			new KeyValuePair<string,string>( "PREAACT", "Q" ),
			new KeyValuePair<string,string>( "CADAACT", "R" )
		};

		/// <summary>
		/// Shared counter that the overloads without a ref parameter increment, so their bookmark
		/// names get increasing suffixes across calls.
		/// </summary>
		private static int _compteurDeSignets = 0;

		public static int CompteurDeSignets
		{
			set { _compteurDeSignets = value; }
			get { return _compteurDeSignets; }
		}

		public static string BookmarkName(string nomtable, string nomchamp, string index, ref int compteurDeSignets)
		{
			return BookmarkName(nomtable, nomchamp, index, "0", "0", "", ref compteurDeSignets);
		}

		public static string BookmarkName(string nomtable, string nomchamp, decimal index, ref int compteurDeSignets)
		{
			return BookmarkName(nomtable, nomchamp, index.ToString(), "0", "0", "", ref compteurDeSignets);
		}

		public static string BookmarkName(string nomtable, string nomchamp, decimal index)
		{
			return BookmarkName(nomtable, nomchamp, index.ToString(), "0", "0", "", ref _compteurDeSignets);
		}

		public static string BookmarkName(string nomtable, string nomchamp, string role, decimal index)
		{
			return BookmarkName(nomtable, nomchamp, index.ToString(), "0", role, "", ref _compteurDeSignets);
		}

		public static string BookmarkName(string nomtable, string nomchamp, string role, decimal index, decimal parentindex)
		{
			return BookmarkName(nomtable, nomchamp, index.ToString(), parentindex.ToString(), role, "", ref _compteurDeSignets);
		}

		/// <summary>
		/// Builds "TYPEçTABLEçFIELDçI1çI2çI3çN". Example: ("CLIENT", "nom", "1", "0", "0", "") with
		/// counter 4 gives "RMTçBçNOMç1ç0ç0ç5" and leaves the counter at 5. Empty indices become
		/// "0".
		/// </summary>
		public static string BookmarkName(string sNomTable, string sNomChamp,
			string sIndex1, string sIndex2, string sIndex3, string sTypeSignet, ref int nCompteurDeSignets)
		{
			string sBookmarkName = string.Empty;

			if (string.IsNullOrEmpty(sIndex1))
				sIndex1 = "0";
			if (string.IsNullOrEmpty(sIndex2))
				sIndex2 = "0";
			if (string.IsNullOrEmpty(sIndex3))
				sIndex3 = "0";

			// An empty type gives RMT, AUT stays AUT, and every other value becomes MOD.
			if (string.IsNullOrEmpty(sTypeSignet))
				sTypeSignet = VARIABLE_TYPE_REMONTEE;
			else
			{
				if (sTypeSignet == VARIABLE_TYPE_AUTRE)
					sTypeSignet = VARIABLE_TYPE_AUTRE;
				else
					sTypeSignet = VARIABLE_TYPE_MODULE;
			}

			string sTable = GetTableCode(sNomTable);

			sBookmarkName = sTypeSignet + SEPARATEUR_SIGNET +
							sTable + SEPARATEUR_SIGNET +
							sNomChamp.Trim().ToUpper() + SEPARATEUR_SIGNET +
							sIndex1.Trim().ToUpper() + SEPARATEUR_SIGNET +
							sIndex2.Trim().ToUpper() + SEPARATEUR_SIGNET +
							sIndex3.Trim().ToUpper();


			// mettre le signet unique
			// au début du champ
			nCompteurDeSignets = nCompteurDeSignets + 1;
			// The counter is incremented before use. The suffix is left off only if the result is
			// not positive, which happens only when the counter started below zero.
			if (nCompteurDeSignets > 0)
				sBookmarkName = sBookmarkName + SEPARATEUR_SIGNET + nCompteurDeSignets;

			return sBookmarkName;
		}

		/// <summary>
		/// Without a bookmark name, the value is returned unchanged.
		/// </summary>
		public static string InsertBookmark(string bookmarkname, string value)
		{
			string bookmark = string.Empty;

			if (string.IsNullOrEmpty(bookmarkname))
				bookmark = value;
			else
			{
				bookmark = SIGNET_START_GAUCHE + bookmarkname + "}" +
						   value + SIGNET_END_GAUCHE + bookmarkname + "}";
			}
			return bookmark;
		}

		public static void ChangeKeywordColor(ref string contents, string keyword, int colorIndex)
		{
			ChangeKeywordColor(ref contents, keyword, colorIndex, false);
		}

		/// <summary>
		/// Wraps every case-insensitive match of the regular expression keyword in "{\cfN " … "}",
		/// optionally preceded by a `{\par}` group. "voir TOTAL ici" with " TOTAL" and colour 1
		/// gives "voir {\cf1 TOTAL} ici".
		/// </summary>
		public static void ChangeKeywordColor(ref string contents, string keyword, int colorIndex, bool newPar)
		{
			MatchCollection matches = Regex.Matches(contents, keyword, RegexOptions.IgnoreCase);
			// Matches are processed from last to first, so insertions do not shift the positions
			// of matches still to be processed.
			for (int i = matches.Count - 1; i >= 0; --i)
			{
				Match match = matches[i];
				int index = match.Index + match.Length;
				int length = match.Index;
				// A keyword starting with a space keeps that space outside the coloured group.
				if (keyword[0] == ' ')
					length++;
				contents = contents.Insert(index, "}");
				contents = contents.Insert(length, @"{\cf" + colorIndex.ToString().Trim() + @" ");
				if (newPar)
					contents = contents.Insert(length, @"{\par}");
			}
		}

		/// <summary>
		/// Collects the name of each bookmark start group, converted with Rtf2Winnot, in document
		/// order.
		/// </summary>
		public static List<string> ExtractBookmarks(string rtf)
		{
			List<string> lstBookMarks = new List<string>();
			int nPos = rtf.IndexOf(SIGNET_START_GAUCHE);
			while (nPos > 0)
			{
				// The name ends at the first "}" after the group's opening, and a group with no
				// "}" after it stops the collection.
				int nPos2 = rtf.IndexOf("}", nPos + SIGNET_START_GAUCHE.Length);
				if (nPos2 < 0)
				{
					break;
				}
				string bookmarkText = rtf.Substring(nPos + SIGNET_START_GAUCHE.Length,
					nPos2 - (nPos + SIGNET_START_GAUCHE.Length));
				bookmarkText = Rtf2Winnot(bookmarkText);
				lstBookMarks.Add(bookmarkText);
				nPos = rtf.IndexOf(SIGNET_START_GAUCHE, nPos + SIGNET_START_GAUCHE.Length);
			}
			return lstBookMarks;
		}

		public static string ExtractBookmarkText(string rtf, string bookmarkName)
		{
			return ExtractBookmarkText(rtf, bookmarkName, true);
		}

		/// <summary>
		/// Returns the content between the named bookmark's start group and the next bookmark end
		/// group, converted to markers by default, or "" when the name or an end group is missing.
		/// </summary>
		public static string ExtractBookmarkText(string rtf, string bookmarkName, bool convertToWinnot)
		{
			// The name is RTF-escaped so it matches how it was written, e.g. the separator "ç"
			// appears as `\'E7`; the search ignores case.
			bookmarkName = RtfEncode(bookmarkName);
			int nEndPos = rtf.IndexOf(SIGNET_START_GAUCHE + bookmarkName, StringComparison.InvariantCultureIgnoreCase);
			if (nEndPos >= 0)
			{
				// The content starts just past the "}" that closes the bookmark start group.
				int nStartPos = rtf.IndexOf("}", nEndPos + SIGNET_START_GAUCHE.Length);
				if (nStartPos >= 0)
					++nStartPos;
				// The end is the next bookmark end of any name, not necessarily the one with this
				// name.
				nEndPos = rtf.IndexOf(SIGNET_END_GAUCHE, nStartPos);
				if (nEndPos >= 0)
				{
					if (convertToWinnot)
					{
						//Adjust start to the opening brace following the last \par before it
						int nLastEOLPos = rtf.LastIndexOf(@"\par", nStartPos);
						if (nLastEOLPos >=0)
						{
							int nPasParPardPos = rtf.IndexOf(@"{", nLastEOLPos);
							if ((nPasParPardPos>= 0 )&& (nPasParPardPos < nStartPos))
								nStartPos = nPasParPardPos;
						}

						string rtfText = rtf.Substring(nStartPos, nEndPos - nStartPos);
						rtfText = Rtf2Winnot(rtfText);
						return rtfText;
					}
					// Unconverted, the raw RTF is returned from exactly after the start group.
					return rtf.Substring(nStartPos, nEndPos - nStartPos); 
				}
			}
			return "";
		}

		/// <summary>
		/// Returns source with each field element replaced by the same-code element from texteModif
		/// whenever their values differ. Returns an empty string when either input is empty, when
		/// nothing changed, or when loading throws.
		/// </summary>
		public static string UpdateFieldsFromStringText(string source, string texteModif)
		{
			string result = string.Empty;
			bool bUpdate = false;
			if (!string.IsNullOrEmpty(source) && !string.IsNullOrEmpty(texteModif))
			{
				try
				{
					RtfFields fieldsModif = RtfFields.LoadFromString( texteModif );
					RtfFields fieldsSource = RtfFields.LoadFromString( source );
		
					// Fields missing from texteModif are left as they are in source.
					foreach (RtfField fieldSource in fieldsSource)
					{
						RtfField fieldModif = fieldsModif.FindField(fieldSource.Code);
						if (fieldModif != null)
						{
							if (fieldModif.Value != fieldSource.Value)
							{
								// Replaces every copy of the old element text, so repeated
								// identical elements are all updated.
								source = source.Replace(fieldSource.XmlField, fieldModif.XmlField);
								bUpdate = true;
							}
						}
					}
					// result stays empty unless at least one replacement happened, so callers can
					// read an empty string as "nothing to update".
					if (bUpdate)
						result = source;
				}
				catch (Exception)
				{
				}
			}
			return result;
		}
		#endregion
	}
}
