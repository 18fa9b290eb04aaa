using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.Xml.Serialization;
using System.Xml.Linq;

namespace Ralbenex.GALRONEX.Common.Xml
{
    /// <summary>
    /// Reads values from LINQ to XML trees, returning empty strings, nulls or default values
    /// instead of throwing when nodes are missing.
    /// </summary>
    public class XmlHelper
    {
         #region Méthodes partagées

        /// <summary>
        /// Booleans are stored in the XML as "1" and "0".
        /// </summary>
        internal const string TRUE = "1";
        internal const string FALSE = "0";

        #region Méthodes de lecture
        /// <summary>
        /// Lire la valeur d'un attribut d'un élément XML
        /// </summary>
        public static string LireAttributValue(XElement element, string attributName)
        {
            var att = element.Attribute(attributName);
            // A missing attribute gives an empty string, not null.
            return att != null ? att.Value : string.Empty;
        }

        /// <summary>
        /// Retourne la première valeur associée à une description de nom
        /// </summary>
        public static string LireFirstValue(XElement parent, XName descendant)
        {
            var s = parent.Descendants(descendant);
            // Searches all descendants in document order, not only direct children. Returns null
            // when nothing matches, while a matching but empty element gives an empty string.
            return s.Any() ? s.First().Value : null;
        }

        /// <summary>
        /// Retourne une liste de valeurs associées à une même description de nom
        /// <para> Méthode pour les listes d'éléments pouvant être absents du fichier </para>
        /// </summary>
        public static List<string> LireListeValues(XElement parent, XName descendant)
        {
            // Returns null, never an empty list, both when no element matches and when every match
            // is empty; callers must test for null.
            var liste = parent.Descendants(descendant).ToList();
            if (!liste.Any())
                return null;

            List<string> listeRetour = null;
            foreach (var l in liste)
            {
                if (l == null || string.IsNullOrEmpty(l.Value))
                    continue;

                if (listeRetour == null)
                    listeRetour = new List<string>();

                listeRetour.Add(l.Value);
            }

            return listeRetour;
        }

        /// <summary>
        /// Retourne la valeur XML correspondant à l'élément XElement
        /// </summary>
        public static string GetValue(XElement element)
        {
            if (element == null)
                return null;

            return element.Value;
        }

        /// <summary>
        /// Retourne la première valeur associée à une description de nom, sous forme de section CDATA. 
        /// </summary>
        public static string LireFirstCDataValue(XElement parent, XName descendant)
        {
            var s = parent.Descendants(descendant);
            return s.Any() ? s.First().Value : null;
        }

        /// <summary>
        /// Retourne le premier Element associé à une description de nom
        /// </summary>
        public static XElement LireFirstDescendant(XElement parent, XName descendant)
        {
            var s = parent.Descendants(descendant);
            return s.Any() ? s.First() : null;

        }

        /// <summary>
        /// Retourne la première valeur associée à une description de nom convertie en booléen
        /// </summary>
        public static bool LireFirstBoolValue(XElement parent, XName descendant)
        {
            // Accepts "1" or "true" in any case, after trimming; anything else, including a
            // missing element, gives false.
            var value = LireFirstValue(parent, descendant);

            if (string.IsNullOrEmpty(value))
                return false;

            if (value.Trim() == TRUE)
                return true;

            if (value.Trim().Equals("true", StringComparison.OrdinalIgnoreCase))
                return true;

            return false;

        }

        /// <summary>
        /// Here only "1" counts as true, so "true" gives false; the default applies only to a
        /// missing or empty value.
        /// </summary>
        public static bool LireFirstBoolValue(XElement parent, XName descendant, bool defaultValue)
        {
            var value = LireFirstValue(parent, descendant);
            if (string.IsNullOrEmpty(value))
                return defaultValue;
            return (value.Trim() == TRUE);
        }

        /// <summary>
        /// Renvoie l'element identifié par xName.
        /// Si l'élément trouvé est null, on en recréée un nouveau.
        /// </summary>
        public static XElement ChercherEtCreerSiNouveau(XDocument xml, XName xName)
        {
            if (xml != null && xml.Root != null)
            {
                XContainer conteneur = xml.Root;
                // Looks only at direct children of the root, unlike the Lire methods, which search
                // all descendants.
                XElement retour = conteneur.Elements(xName).FirstOrDefault();
                if (retour == null)
                {
                    conteneur.Add(new XElement(xName));
                    retour = conteneur.Elements(xName).FirstOrDefault();
                    if (retour == null)
                        return null;
                }
                return retour;
            }
            else
            {
                return null;
            }
        }

        #endregion

        /// <summary>
        /// Convertir une chaine en Date. Retours nulls si non possible.
        /// </summary>
        public static DateTime? ConvertirEnDateNullable(string valeur)
        {
            try
            {
                if (string.IsNullOrEmpty(valeur)) return null;
                // Only the first 10 characters are parsed, so "2020-01-31T10:00:00" reads as the
                // date alone.
                if (valeur.Length > 10) valeur = valeur.Substring(0, 10);
                return DateTime.ParseExact(valeur, "yyyy-MM-dd", CultureInfo.CurrentCulture);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Convertir une chaine en Date.
        /// </summary>
        public static DateTime ConvertirEnDate(string valeur)
        {
            try
            {
                // Both empty input and unparsable input give DateTime.MinValue (0001-01-01), so
                // the caller cannot tell them apart from a real value.
                if (string.IsNullOrEmpty(valeur)) return default(DateTime);
                if (valeur.Length > 10) valeur = valeur.Substring(0, 10);
                return DateTime.ParseExact(valeur, "yyyy-MM-dd", CultureInfo.CurrentCulture);
            }
            catch
            {
                return new DateTime(1, 1, 1);
            }
        }

        /// <summary>
        /// Retourner la chaine spécifiée par XmlEnumAttribute d'un enum
        /// </summary>
        private static string XmlEnum(Enum en)
        {
            try
            {
                var t = en.GetType();
                var memInfo = t.GetMember(en.ToString());
                // Falls back to the enum name when no XmlEnum attribute is present, and returns an
                // empty string if reflection throws.
                if (memInfo != null && memInfo.Length > 0)
                {
                    var attrs = memInfo[0].GetCustomAttributes(typeof(XmlEnumAttribute), false);
                    if (attrs != null && attrs.Length > 0)
                        return ((XmlEnumAttribute)attrs[0]).Name;
                }
                return en.ToString();
            }
            catch
            {
                return string.Empty;
            }
        }

        #endregion
    }
}
