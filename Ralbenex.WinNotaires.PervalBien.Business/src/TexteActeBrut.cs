/*
 * Splits the text of a deed into presentation, normalized part and second part, reading either a
 * Teleactes XML text or a WordML 2003 document. The Teleactes path picks three named sections and
 * flattens each with ExtractText; the WordML path joins text runs paragraph by paragraph and cuts
 * at the "FIN DE PARTIE NORMALISEE" marker. Both wrap any failure in one exception with the same
 * message.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace Ralbenex.WinNotaires.PervalBien.Business 
{
    public class TexteActeBrut 
    {
        public string Presentation { get; set; }
        public string PartieNormalisee { get; set; }
        public string DeuxiemePartie { get; set; }

        /// <summary>
        /// Lecture du texte de l'acte depuis le flux XML de dépôt Teleactes
        /// </summary>
        /// <param name="texteActeXml">string : xml du texte de l'acte</param>
        public static TexteActeBrut CreateFromXmlTeleactes(string texteActeXml)
        {
            try
            {
                XDocument xDoc = XDocument.Parse(texteActeXml);
                // A missing section gives an empty string, while a repeated one makes
                // SingleOrDefault throw. The names carry no namespace, so only elements without a
                // namespace match.
                TexteActeBrut retval = new TexteActeBrut
                {
                    Presentation = ExtractText(xDoc.Descendants("presentation").SingleOrDefault()),
                    PartieNormalisee = ExtractText(xDoc.Descendants("partie-normalisee").SingleOrDefault()),
                    DeuxiemePartie = ExtractText(xDoc.Descendants("deuxieme-partie").SingleOrDefault())
                };

                return retval;
            }
            catch (Exception e)
            {
                throw new Exception("Le texte de l'acte lié au dépôt Perval ne peut être analysé.", e);
            }   
        }

        /// <summary>
        /// Lecture du texte de l'acte depuis le flux XML de dépôt non Teleactes
        /// </summary>
        /// <param name="docx">XDocument : document WordML du texte de l'acte</param>
        public static TexteActeBrut CreateFromXmlNonTeleactes(XDocument docx)
        {
            try
            {
                // Presentation is never set on this path and stays null.
                TexteActeBrut retval = new TexteActeBrut();
                XNamespace w = XNamespace.Get("http://schemas.microsoft.com/office/word/2003/wordml");

                StringBuilder sb = new StringBuilder();
                foreach (XElement elt in docx.Descendants(w + "p"))
                {
                    foreach (XElement xlt in elt.Descendants(w + "t"))
                    {
                        sb.Append(xlt.Value);

                        // The marker run is appended before this check, so it ends
                        // PartieNormalisee. If there is no marker, PartieNormalisee stays null and
                        // all text goes to DeuxiemePartie. If there are several, the last one
                        // wins.
                        if (xlt.Value.Trim().Equals("FIN DE PARTIE NORMALISEE", StringComparison.InvariantCultureIgnoreCase))
                        {
                            retval.PartieNormalisee = sb.ToString();
                            sb = new StringBuilder();
                        }
                    }
                    // Right after a marker the buffer is empty, so no line break opens
                    // DeuxiemePartie.
                    if (!string.IsNullOrEmpty(sb.ToString()))
                        sb.Append(Environment.NewLine);
                }
                retval.DeuxiemePartie = sb.ToString();

                return retval;
            }
            catch (Exception e)
            {
                throw new Exception("Le texte de l'acte lié au dépôt Perval ne peut être analysé.", e);
            }
        }

        private static string ExtractText(XElement elt)
        {
            if (elt != null)
            {
                StringBuilder sb = new StringBuilder();
                // Only "par" and "br" elements count, matched by local name in any namespace. A
                // par adds all of its nested text.
                foreach (var innerElt in elt.Descendants())
                {
                    if (innerElt.Name.LocalName == "par")
                        sb.Append(innerElt.Value);
                    else if (innerElt.Name.LocalName == "br")
                        sb.AppendLine();
                }

                return sb.ToString();
            }

            return string.Empty;
        }
    }
}
