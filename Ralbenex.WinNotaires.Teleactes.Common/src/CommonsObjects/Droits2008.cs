/*
 * Holds tax-code articles and the taxes levied under them. A static reference table of articles,
 * each with a validity period, is read from an embedded XML resource on first use and then kept.
 * Static lookups on the collection search that table by number and levels or by date. Droits2008
 * ties one article to a taxable base, a commune and the land-registry offices concerned. Two
 * articles count as equal when their number and levels match, and equality of taxes builds on
 * this.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Xml.Serialization;
using Ralbenex.WinNotaires.Teleactes.Common.Interfaces;
using ZalsaRen.Common.Validation.Validators;

namespace Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects
{
    /// <summary>
    /// An article of the tax code (CGI): its number, its levels (paragraph, line...) and its label.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "Article_CGI_2008")]
    public class ArticleCGI2008 : ICloneable
    {
        public ArticleCGI2008() { }

        /// <summary>An article from its number then its levels (e.g. "150", "U", "II"), and its label.</summary>
        public ArticleCGI2008(string[] numeros, string libelle)
        {
            // A null array is treated as empty. For example {"150", "U", "II"} gives Numero "150",
            // Niveau1 "U" and Niveau2 "II", and the other levels stay null. Elements past index 6
            // are ignored.
            string[] n = numeros ?? new string[0];
            Numero = n.Length > 0 ? n[0] : string.Empty;
            Niveau1 = n.Length > 1 ? n[1] : null;
            Niveau2 = n.Length > 2 ? n[2] : null;
            Niveau3 = n.Length > 3 ? n[3] : null;
            Niveau4 = n.Length > 4 ? n[4] : null;
            Niveau5 = n.Length > 5 ? n[5] : null;
            Niveau6 = n.Length > 6 ? n[6] : null;
            Libelle = libelle ?? string.Empty;
        }

        [XmlElement("numero")]
        [NotNullValidator(Ruleset = "Ruleset2008")]
        [NotNullValidator(Ruleset = "Ruleset2009")]
        public string Numero { get; set; } = string.Empty;

        [XmlElement("libelle")]
        public string Libelle { get; set; } = string.Empty;

        [XmlElement("niveau1")]
        public string Niveau1 { get; set; }

        [XmlElement("niveau2")]
        public string Niveau2 { get; set; }

        [XmlElement("niveau3")]
        public string Niveau3 { get; set; }

        [XmlElement("niveau4")]
        public string Niveau4 { get; set; }

        [XmlElement("niveau5")]
        public string Niveau5 { get; set; }

        [XmlElement("niveau6")]
        public string Niveau6 { get; set; }

        /// <summary>The number and the levels that are set, in order.</summary>
        public string[] GetListeNumeros()
        {
            // Null and empty parts are dropped, so a level set to "" behaves like null. Gaps close
            // up: Niveau1 null with Niveau2 "X" yields the same list as Niveau1 "X".
            return new[] { Numero, Niveau1, Niveau2, Niveau3, Niveau4, Niveau5, Niveau6 }
                .Where(n => !string.IsNullOrEmpty(n)).ToArray();
        }

        public object Clone()
        {
            // A shallow copy is enough because every member is an immutable string.
            return MemberwiseClone();
        }

        /// <summary>Takes the number, the levels and the label of the source.</summary>
        public void CopyFrom(ArticleCGI2008 source)
        {
            // A null source leaves this article unchanged.
            if (source == null) return;
            Numero = source.Numero;
            Niveau1 = source.Niveau1;
            Niveau2 = source.Niveau2;
            Niveau3 = source.Niveau3;
            Niveau4 = source.Niveau4;
            Niveau5 = source.Niveau5;
            Niveau6 = source.Niveau6;
            Libelle = source.Libelle;
        }

        /// <summary>Same number and levels, whatever the labels.</summary>
        public bool EqualsNiveauAndNumOnly(ArticleCGI2008 other)
        {
            // Delegates to Equals, which already ignores Libelle.
            return Equals(other);
        }

        /// <summary>Equal when the number and the levels are (the label may change over time).</summary>
        public override bool Equals(object obj)
        {
            var other = obj as ArticleCGI2008;
            // Compares the ordered lists from GetListeNumeros, so "150 U II" differs from "150 II
            // U". Labels are never compared.
            return other != null && GetListeNumeros().SequenceEqual(other.GetListeNumeros());
        }

        public override int GetHashCode()
        {
            // Only the number is hashed, so articles that differ only by level share a hash and
            // are told apart by Equals.
            return (Numero ?? string.Empty).GetHashCode();
        }

        public override string ToString()
        {
            // For example Numero "150", Niveau1 "U" and Niveau2 "II" give "150 U II".
            return string.Join(" ", GetListeNumeros());
        }
    }

    /// <summary>
    /// The articles of the tax code, read from the reference table shipped with this library
    /// (Data/ArticlesCGI2008.xml).
    /// </summary>
    [Serializable]
    public class ArticleCGI2008Collection : ModelCollection<ArticleCGI2008>
    {
        /// <summary>
        /// One row of the reference table: the article and its inclusive validity bounds.
        /// </summary>
        private class Entree
        {
            public ArticleCGI2008 Article;
            public DateTime Debut;
            public DateTime Fin;
        }

        /// <summary>
        /// Filled once by Referentiel and shared by all the static lookups below.
        /// </summary>
        private static List<Entree> _referentiel;

        private static List<Entree> Referentiel
        {
            get
            {
                // The list is assigned only after the whole resource is read. If loading throws,
                // the cache stays null and the next access tries again.
                if (_referentiel == null)
                {
                    var list = new List<Entree>();
                    using (var stream = typeof(ArticleCGI2008Collection).Assembly.GetManifestResourceStream("Ralbenex.WinNotaires.Teleactes.Common.Data.ArticlesCGI2008.xml"))
                    {
                        foreach (var e in XDocument.Load(stream).Root.Elements("article"))
                        {
                            // A missing debut or fin attribute becomes DateTime.MinValue or
                            // DateTime.MaxValue, so that side of the period is unbounded. Present
                            // values are parsed by the XAttribute cast to DateTime.
                            list.Add(new Entree
                            {
                                Article = new ArticleCGI2008
                                {
                                    Numero = (string)e.Attribute("numero") ?? string.Empty,
                                    Niveau1 = (string)e.Attribute("niveau1"),
                                    Niveau2 = (string)e.Attribute("niveau2"),
                                    Niveau3 = (string)e.Attribute("niveau3"),
                                    Niveau4 = (string)e.Attribute("niveau4"),
                                    Niveau5 = (string)e.Attribute("niveau5"),
                                    Niveau6 = (string)e.Attribute("niveau6"),
                                    Libelle = (string)e.Attribute("libelle") ?? string.Empty
                                },
                                Debut = e.Attribute("debut") != null ? (DateTime)e.Attribute("debut") : DateTime.MinValue,
                                Fin = e.Attribute("fin") != null ? (DateTime)e.Attribute("fin") : DateTime.MaxValue
                            });
                        }
                    }
                    _referentiel = list;
                }
                return _referentiel;
            }
        }

        /// <summary>
        /// An empty filter matches only an empty or null value. Otherwise the comparison ignores
        /// case. So GetArtCGI("150", null, …) does not return article "150 U", because its Niveau1
        /// is set while the filter is empty.
        /// </summary>
        private static bool Matches(string value, string filter)
        {
            return string.IsNullOrEmpty(filter) ? string.IsNullOrEmpty(value) : string.Equals(value, filter, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The articles of the given number and levels; an empty level must be empty in the article.
        /// </summary>
        public static ArticleCGI2008Collection GetArtCGI(string numero, string niveau1, string niveau2, string niveau3, string niveau4, string niveau5, string niveau6)
        {
            // Ignores validity dates and returns every article that matches all seven parts.
            var result = new ArticleCGI2008Collection();
            foreach (var entree in Referentiel)
            {
                var a = entree.Article;
                if (Matches(a.Numero, numero) && Matches(a.Niveau1, niveau1) && Matches(a.Niveau2, niveau2) && Matches(a.Niveau3, niveau3)
                    && Matches(a.Niveau4, niveau4) && Matches(a.Niveau5, niveau5) && Matches(a.Niveau6, niveau6)
                    && !result.Contains(a))
                    result.Add((ArticleCGI2008)a.Clone());
            }
            return result;
        }

        /// <summary>The article is in force at the date (the table holds it for that date).</summary>
        public static bool ExistArtCgi(ArticleCGI2008 article, DateTime date)
        {
            // Both bounds are inclusive, and the match uses Equals, so the label plays no part. A
            // null article returns false.
            return article != null && Referentiel.Any(e => e.Article.Equals(article) && e.Debut <= date && date <= e.Fin);
        }

        /// <summary>
        /// The label of the article in force at the date; empty when the table has none.
        /// </summary>
        public static string LibArtCgi(ArticleCGI2008 article, DateTime date)
        {
            if (article == null) return string.Empty;
            // Takes the first row in table order that is valid at the date. The returned label can
            // therefore differ from period to period for the same number and levels.
            var entree = Referentiel.FirstOrDefault(e => e.Article.Equals(article) && e.Debut <= date && date <= e.Fin);
            return entree == null ? string.Empty : entree.Article.Libelle;
        }
    }

    /// <summary>
    /// The taxes of a filing (2008 model and later): the tax-code article, the taxable base and the
    /// commune of the property.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "Droits_2008_Type")]
    public class Droits2008 : IDroits, ICloneable
    {
        /// <summary>
        /// Created on demand by the Articlecgi getter, so reading Articlecgi never yields null.
        /// Assigning null only makes the next read create a blank article.
        /// </summary>
        private ArticleCGI2008 _articlecgi;
        /// <summary>
        /// Never null: the CodesSages setter turns null into an empty list.
        /// </summary>
        private List<string> _codesSages = new List<string>();

        public Droits2008()
        {
        }

        /// <summary>
        /// Maps the array as ArticleCGI2008's constructor does; ElementAtOrDefault yields null past
        /// the end. The number falls back to empty when absent.
        /// </summary>
        public Droits2008(string[] listeNumeros, string libelle)
        {
            var numeros = listeNumeros ?? new string[0];
            Articlecgi = new ArticleCGI2008
            {
                Numero = numeros.ElementAtOrDefault(0) ?? string.Empty,
                Niveau1 = numeros.ElementAtOrDefault(1),
                Niveau2 = numeros.ElementAtOrDefault(2),
                Niveau3 = numeros.ElementAtOrDefault(3),
                Niveau4 = numeros.ElementAtOrDefault(4),
                Niveau5 = numeros.ElementAtOrDefault(5),
                Niveau6 = numeros.ElementAtOrDefault(6),
                Libelle = libelle ?? string.Empty
            };
        }

        [XmlElement("article-cgi", Form = XmlSchemaForm.Qualified)]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        public ArticleCGI2008 Articlecgi
        {
            get { return _articlecgi ?? (_articlecgi = new ArticleCGI2008()); }
            set { _articlecgi = value; }
        }

        [XmlElement("base-taxable", Form = XmlSchemaForm.Qualified)]
        public decimal Basetaxable { get; set; }

        /// <summary>An exempt duty: its base is left out of the deposit's tax base (CalculAssiette2008).</summary>
        [XmlIgnore]
        public bool Exoneration { get; set; }

        /// <summary>The duty's place in its article: the levels after the number (e.g. "F quinquies" of 1594).</summary>
        [XmlIgnore]
        public string Libelle { get { return string.Join(" ", Articlecgi.GetListeNumeros().Skip(1)); } }

        [XmlAttribute("commune")]
        public string Commune { get; set; }

        [XmlAttribute("code-commune")]
        public string CodeCommune { get; set; }

        [XmlAttribute("code-departement")]
        public string CodeDepartement { get; set; }

        /// <summary>The land-registry offices (code sages) the taxes are due to.</summary>
        [XmlElement("code-sages", Form = XmlSchemaForm.Qualified)]
        public List<string> CodesSages
        {
            get { return _codesSages; }
            // Assigning null stores a new empty list, so ContainsCodeSages and Clone can use the
            // list without a null check.
            set { _codesSages = value ?? new List<string>(); }
        }

        public bool ContainsCodeSages(string codeSages)
        {
            // Case-insensitive, so "7501" and "7501 " differ but "ab12" matches "AB12". A null
            // argument matches only null entries.
            return CodesSages.Any(c => string.Equals(c, codeSages, StringComparison.OrdinalIgnoreCase));
        }

        public object Clone()
        {
            var clone = (Droits2008)MemberwiseClone();
            // Copies the field directly, so a null article stays null in the clone. The article
            // and the list are copied, so changes to the clone do not reach this object.
            clone._articlecgi = _articlecgi == null ? null : (ArticleCGI2008)_articlecgi.Clone();
            clone._codesSages = new List<string>(_codesSages);
            return clone;
        }

        public override bool Equals(object obj)
        {
            var other = obj as Droits2008;
            // Exoneration and CodesSages are not compared. Comparing through the Articlecgi getter
            // creates a blank article on either side when none is set.
            return other != null && Equals(Articlecgi, other.Articlecgi) && Basetaxable == other.Basetaxable
                && Commune == other.Commune && CodeCommune == other.CodeCommune && CodeDepartement == other.CodeDepartement;
        }

        public override int GetHashCode()
        {
            // Hashes only the article, and through it only its number, so this matches Equals,
            // which also requires equal articles.
            return Articlecgi.GetHashCode();
        }
    }

    /// <summary>
    /// A typed collection of taxes; it adds no behavior of its own.
    /// </summary>
    [Serializable]
    public class Droits2008Collection : ModelCollection<Droits2008> { }
}
