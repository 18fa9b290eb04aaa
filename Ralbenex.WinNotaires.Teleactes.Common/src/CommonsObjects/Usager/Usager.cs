/*
 * Describes the filing office as the flux's Usager_Type element: its kind, address, bank details
 * (RIB) and IBAN, mapped to qualified XML elements by XmlSerializer. Usager creates each nested
 * block on first read, so its getters never return null, and serializing writes every block even
 * when nothing in it was filled. RibType's copy constructor lets one filing take over another's
 * bank details part by part.
 */
using System;
using System.Xml.Schema;
using System.Xml.Serialization;
using Ralbenex.WinNotaires.Teleactes.Common.Pvi;
using ZalsaRen.Common.Validation.Validators;

namespace Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Usager
{
    /// <summary>The bank details (RIB) of the office that files.</summary>
    [Serializable]
    [XmlType(TypeName = "Rib_Type")]
    public class RibType
    {
        public RibType() { }

        /// <summary>A copy of other bank details (a rectifying filing keeps the RIB of the filing it rectifies).</summary>
        public RibType(RibType other)
        {
            // A null source leaves every part as the empty string set by the initializers instead
            // of throwing.
            if (other == null) return;
            // All six parts are copied; they are strings, so a later change to the source cannot
            // alter this copy.
            Code = other.Code; Compte = other.Compte; Domiciliation = other.Domiciliation;
            Code_banque = other.Code_banque; Code_guichet = other.Code_guichet; Cle_rib = other.Cle_rib;
        }

        /// <summary>
        /// Checked only under Ruleset2007, where Code must hold 1 to 10 characters, so the empty
        /// default fails that ruleset until it is filled.
        /// </summary>
        [XmlElement(ElementName = "code", Form = XmlSchemaForm.Qualified)]
        [StringLengthValidator(1, 10, Ruleset = "Ruleset2007")]
        public string Code { get; set; } = string.Empty;

        /// <summary>
        /// Compte allows 1 to 34 characters, again only under Ruleset2007; the other rulesets do
        /// not check its length.
        /// </summary>
        [XmlElement(ElementName = "compte", Form = XmlSchemaForm.Qualified)]
        [StringLengthValidator(1, 34, Ruleset = "Ruleset2007")]
        public string Compte { get; set; } = string.Empty;

        [XmlElement(ElementName = "domiciliation", Form = XmlSchemaForm.Qualified)]
        public string Domiciliation { get; set; } = string.Empty;

        [XmlElement(ElementName = "code-banque", Form = XmlSchemaForm.Qualified)]
        public string Code_banque { get; set; } = string.Empty;

        [XmlElement(ElementName = "code-guichet", Form = XmlSchemaForm.Qualified)]
        public string Code_guichet { get; set; } = string.Empty;

        [XmlElement(ElementName = "cle-rib", Form = XmlSchemaForm.Qualified)]
        public string Cle_rib { get; set; } = string.Empty;
    }

    /// <summary>The user who files (the notary's office): its kind, its address and its bank details.</summary>
    [Serializable]
    [XmlType(TypeName = "Usager_Type")]
    public partial class Usager
    {
        /// <summary>
        /// Backing fields for the three nested blocks, null until first read or assigned.
        /// </summary>
        private AdresseUsagerPviType _adresse;
        private RibType _rib;
        private Virement.IbanType _iban;

        [XmlElement(ElementName = "type-usager", Form = XmlSchemaForm.Qualified)]
        public Enum_Type_Usager Type_usager { get; set; }

        /// <summary>
        /// The address is validated as a nested object under all three rulesets, whereas Rib_usager
        /// is validated only under Ruleset2007.
        /// </summary>
        [XmlElement(ElementName = "adresse-usager", Form = XmlSchemaForm.Qualified)]
        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        public AdresseUsagerPviType Adresse_usager
        {
            // The first read creates an empty address, so callers can set its attributes directly;
            // assigning null just makes the next read create a fresh one.
            get { return _adresse ?? (_adresse = new AdresseUsagerPviType()); }
            set { _adresse = value; }
        }

        [XmlElement(ElementName = "rib-usager", Form = XmlSchemaForm.Qualified)]
        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
        public RibType Rib_usager
        {
            // XmlSerializer reads this getter when writing, so an unset RIB is still written as an
            // empty rib-usager element.
            get { return _rib ?? (_rib = new RibType()); }
            set { _rib = value; }
        }

        [XmlElement(ElementName = "iban-usager", Form = XmlSchemaForm.Qualified)]
        public Virement.IbanType IbanUsager
        {
            // Created on first read in the same way as the RIB, so iban-usager is always written.
            get { return _iban ?? (_iban = new Virement.IbanType()); }
            set { _iban = value; }
        }
    }
}
