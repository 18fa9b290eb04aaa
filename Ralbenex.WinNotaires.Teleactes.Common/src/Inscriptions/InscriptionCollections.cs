/*
 * Holds the registration-side data: a party list that answers the IParties questions by testing
 * every party, typed lists of renewals and amendments, an amendment made of a filing code and two
 * publication references, and an initial registration extended with its date. AvenantInscription
 * copies its references deeply on Clone and compares by value. Its hash uses only the filing code,
 * so equal amendments hash alike.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Xml.Schema;
using System.Xml.Serialization;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using ZalsaRen.Common.Validation.Validators;

namespace Ralbenex.WinNotaires.Teleactes.Common.Inscriptions
{
    /// <summary>The parties (creditors, debtors) of a registration.</summary>
    [Serializable]
    public class PartiesInscriptionCollection : ModelCollection<PartiesInscription>, IParties<PartiesInscription>
    {
        /// <summary>
        /// Hides the inherited Clone so callers get this collection type back; the result is the
        /// base clone cast to it.
        /// </summary>
        public new PartiesInscriptionCollection Clone() { return (PartiesInscriptionCollection)base.Clone(); }

        // IParties (what TeleactesCommon.GetDisposantBeneficiaire reads), as PartiesActeCollection
        public bool AreAllPersonnesPhysique { get { return this.All(p => p.IsPersonnePhysique()); } }

        /// <summary>
        /// On an empty collection both this and AreAllPersonnesPhysique are true, since All holds
        /// vacuously.
        /// </summary>
        public bool AreAllPersonnesPhysiqueAndRegimeFill
        {
            get
            {
                // The null check on ClientPersonnePhysique comes before its regime is read; the
                // enum member named _ counts as a regime not filled in.
                return AreAllPersonnesPhysique && this.All(p => p.ClientPersonnePhysique != null
                    && p.ClientPersonnePhysique.Regime_matrimonial_2008 != ZalsaRen.WinNotaires.Common.Teleactes.Enum_Regime_Matrimonial_2008._);
            }
        }

        public string NamesIfAreAllPersonnesPhysique
        {
            // Two natural persons named A and B give "A ET B". A single party that is not a
            // natural person gives an empty string, as does an empty collection.
            get { return AreAllPersonnesPhysique ? string.Join(" ET ", this.Select(p => p.GetNom())) : string.Empty; }
        }
    }

    /// <summary>The renewals of a registration.</summary>
    [Serializable]
    public class RenouvellementInscriptionCollection : ModelCollection<RenouvellementInscription> { }

    /// <summary>The amendments of a registration.</summary>
    [Serializable]
    public class AvenantInscriptionCollection : ModelCollection<AvenantInscription> { }

    /// <summary>An amendment of a registration: the reference of its publication.</summary>
    [Serializable]
    [XmlType(TypeName = "Avenant_Inscription_Type")]
    public class AvenantInscription : ICloneable
    {
        [XmlElement(ElementName = "code-ch-depot", Form = XmlSchemaForm.Qualified)]
        public string CodeCHDepot { get; set; }

        [XmlElement(ElementName = "reference-formalite-type1", Form = XmlSchemaForm.Qualified)]
        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        public RefType1DateType ReferenceFormaliteType1 { get; set; }

        [XmlElement(ElementName = "reference-formalite-type2", Form = XmlSchemaForm.Qualified)]
        public RefType2Type ReferenceFormaliteType2 { get; set; }

        public object Clone()
        {
            // MemberwiseClone shares the nested references, so both are replaced by their own
            // clones; editing a clone's references leaves the original alone.
            var clone = (AvenantInscription)MemberwiseClone();
            clone.ReferenceFormaliteType1 = ReferenceFormaliteType1 == null ? null : (RefType1DateType)ReferenceFormaliteType1.Clone();
            clone.ReferenceFormaliteType2 = ReferenceFormaliteType2 == null ? null : (RefType2Type)ReferenceFormaliteType2.Clone();
            return clone;
        }

        public override bool Equals(object obj)
        {
            var other = obj as AvenantInscription;
            // The static Equals treats two null references as equal and otherwise defers to the
            // references' own Equals.
            return other != null && other.CodeCHDepot == CodeCHDepot && Equals(ReferenceFormaliteType1, other.ReferenceFormaliteType1)
                && Equals(ReferenceFormaliteType2, other.ReferenceFormaliteType2);
        }

        public override int GetHashCode()
        {
            // Hashing only the code stays consistent with Equals, which requires equal codes; a
            // null code hashes like an empty one.
            return (CodeCHDepot ?? string.Empty).GetHashCode();
        }
    }

    /// <summary>The initial registration that a renewal refers to, with its date.</summary>
    [Serializable]
    [XmlType(TypeName = "Inscription_Initiale_Type")]
    public class InscriptionInitiale : InscriptionInitialeSansDate
    {
        /// <summary>
        /// DataType date makes XmlSerializer write the date without its time part.
        /// </summary>
        [XmlElement(ElementName = "date-inscription", Form = XmlSchemaForm.Qualified, DataType = "date")]
        public DateTime DateInscription { get; set; }
    }
}
