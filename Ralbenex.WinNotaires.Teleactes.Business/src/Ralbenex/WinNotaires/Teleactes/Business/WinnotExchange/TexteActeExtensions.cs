// Written for this build: the plain text of a deed extract as the deed parser (XmlActeParser) gives it, a run of
// <par ...>…</par> paragraphs, one line per paragraph.
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace Ralbenex.WinNotaires.Teleactes.Business.WinnotExchange
{
    public static class TexteActeExtensions
    {
        public static string ParToString(this string texte)
        {
            if (string.IsNullOrEmpty(texte))
                return string.Empty;
            var sb = new StringBuilder();
            try
            {
                foreach (XElement par in XElement.Parse("<r>" + texte + "</r>").Elements())
                    sb.Append(par.Value).Append("\r\n");
            }
            catch (System.Xml.XmlException)
            {
                foreach (string par in Regex.Split(texte, @"</par>"))
                {
                    string ligne = Regex.Replace(par, "<[^>]*>", string.Empty);
                    if (ligne.Length > 0)
                        sb.Append(System.Net.WebUtility.HtmlDecode(ligne)).Append("\r\n");
                }
            }
            return sb.ToString();
        }
    }
}
