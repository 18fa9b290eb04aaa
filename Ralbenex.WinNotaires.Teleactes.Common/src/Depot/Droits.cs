/*
 * Holds one tax line of a filing as the XML attributes of Droits_Type, with value equality over
 * all seven attributes and a member-wise copy. Only the article number carries validation rules,
 * and only under the 2007 ruleset. DroitsCollection groups these lines.
 */
using System;
using System.Xml.Schema;
using System.Xml.Serialization;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using Ralbenex.WinNotaires.Teleactes.Common.Interfaces;
using ZalsaRen.Common.Validation.Validators;

namespace Ralbenex.WinNotaires.Teleactes.Common.Depot
{
    /// <summary>
    /// The taxes of a filing (2007 model): the tax-code article, paragraph and line, the base and
    /// the commune of the property.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "Droits_Type")]
    public class Droits : IDroits, ICloneable
    {
        /// <summary>
        /// Required under Ruleset2007 with one to ten characters, so a null or empty article fails
        /// there; other rulesets apply no rule to it.
        /// </summary>
        [XmlAttribute("numero-article-cgi", Form = XmlSchemaForm.Unqualified)]
        [NotNullValidator(Ruleset = "Ruleset2007")]
        [StringLengthValidator(1, 10, Ruleset = "Ruleset2007")]
        public string NumeroArticleCgi { get; set; }

        [XmlAttribute("numero-paragraphe-cgi", Form = XmlSchemaForm.Unqualified)]
        public string NumeroParagrapheCgi { get; set; }

        [XmlAttribute("numero-alinea-cgi", Form = XmlSchemaForm.Unqualified)]
        public string NumeroAlineaCgi { get; set; }

        /// <summary>
        /// A decimal attribute, so it is always written, as 0 when unset.
        /// </summary>
        [XmlAttribute("assiette", Form = XmlSchemaForm.Unqualified)]
        public decimal Assiette { get; set; }

        [XmlAttribute("commune", Form = XmlSchemaForm.Unqualified)]
        public string Commune { get; set; }

        [XmlAttribute("code-commune", Form = XmlSchemaForm.Unqualified)]
        public string CodeCommune { get; set; }

        [XmlAttribute("code-departement", Form = XmlSchemaForm.Unqualified)]
        public string CodeDepartement { get; set; }

        public object Clone()
        {
            // Every member is a string or a decimal, so the member-wise copy shares nothing
            // mutable with its source.
            return MemberwiseClone();
        }

        public override bool Equals(object obj)
        {
            var other = obj as Droits;
            return other != null && NumeroArticleCgi == other.NumeroArticleCgi && NumeroParagrapheCgi == other.NumeroParagrapheCgi
                && NumeroAlineaCgi == other.NumeroAlineaCgi && Assiette == other.Assiette && Commune == other.Commune
                && CodeCommune == other.CodeCommune && CodeDepartement == other.CodeDepartement;
        }

        public override int GetHashCode()
        {
            // Hashes the article alone, with null read as empty. Objects equal under Equals share
            // their article, so they hash alike.
            return (NumeroArticleCgi ?? string.Empty).GetHashCode();
        }
    }

    [Serializable]
    public class DroitsCollection : ModelCollection<Droits> { }
}
