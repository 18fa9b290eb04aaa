using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Microsoft.Office.Interop.Word;
using ZalsaRen.Common;
using ZalsaRen.Common.Office;
using ZalsaRen.Common.Text;
using ZalsaRen.Common.Xml;
using ZalsaRen.WinNotaires.Business.Perval;

namespace ZalsaRen.WinNotaires.Business
{
    /// <summary>
    /// Helpers that the business classes call as extension methods.
    /// </summary>
    public static class GapExtensions
    {
        public static string GetXmlValue(this Enum value)
        {
            return EnumTools.GetXmlValue(value);
        }

        /// <summary>
        /// Appends a space unless the text is empty or already ends with white space.
        /// </summary>
        public static WinnotTextBuilder AddSpaceIfNeeded(this WinnotTextBuilder builder)
        {
            string text = builder.ToString();
            if (text.Length > 0 && !char.IsWhiteSpace(text[text.Length - 1]))
                builder.Append(" ");
            return builder;
        }

        /// <summary>
        /// Saves a copy of the document in the Word 2003 XML format; false when Word refuses.
        /// </summary>
        public static bool SaveDocumentAsXml2003(this WordDocument document, string file)
        {
            try
            {
                object fileName = file;
                object format = WdSaveFormat.wdFormatXML;
                document.NativeDoc.SaveAs(ref fileName, ref format);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static string ToXmlString(this SelecteurDetailBien selecteur)
        {
            return XmlSerialization.ToXmlString(selecteur);
        }

        /// <summary>
        /// The highest numeric lot number of the list (0 when none is numeric).
        /// </summary>
        public static decimal GetMaxLotNum(this IEnumerable<Lot> lots)
        {
            decimal max = 0;
            foreach (Lot lot in lots)
            {
                decimal n;
                if (decimal.TryParse((lot.Numero ?? string.Empty).Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out n) && n > max)
                    max = n;
            }
            return max;
        }

        /// <summary>
        /// The parcels under the lots, each once.
        /// </summary>
        public static IEnumerable<Cadastre> GetCadastres(this IEnumerable<Lot> lots)
        {
            return lots.SelectMany(l => Lot.GetCadastres(l)).Distinct();
        }

        /// <summary>
        /// The title deeds of the lots, each once.
        /// </summary>
        public static IEnumerable<EffetRelatif> GetEffetRelatifs(this IEnumerable<Lot> lots)
        {
            return lots.Where(l => l.EffetsRelatifs != null).SelectMany(l => l.EffetsRelatifs).Distinct();
        }
    }
}

namespace ZalsaRen.Common
{
    /// <summary>
    /// Enum helpers called as extension methods; in ZalsaRen.Common, which every caller imports
    /// (043, 046, 048, 049).
    /// </summary>
    public static class EnumExtensions
    {
        public static string GetDescriptionOfEnum(this Enum value)
        {
            return EnumTools.GetDescriptionOfEnum(value);
        }
    }
}
