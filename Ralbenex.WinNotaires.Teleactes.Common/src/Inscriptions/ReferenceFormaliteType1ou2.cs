/*
 * A formality reference that may carry a kind-1 reference, a kind-2 reference or both, each marked
 * with an object validator for the 2007, 2008 and 2009 rulesets, with a deep Clone and value
 * equality.
 */
using System;
using System.Xml.Schema;
using System.Xml.Serialization;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using ZalsaRen.Common.Validation.Validators;

namespace Ralbenex.WinNotaires.Teleactes.Common.Inscriptions
{
    /// <summary>
    /// Reference of a registration: of kind 1 or of kind 2.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "Reference_Formalite_Type1ou2")]
    public class ReferenceFormaliteType1ou2 : ICloneable
    {
        [XmlElement(ElementName = "reference-formalite-type1", Form = XmlSchemaForm.Qualified)]
        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        public RefType1DateType ReferenceFormaliteType1 { get; set; }

        [XmlElement(ElementName = "reference-formalite-type2", Form = XmlSchemaForm.Qualified)]
        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        public RefType2Type ReferenceFormaliteType2 { get; set; }

        /// <summary>
        /// The ICloneable member forwards to the typed Clone, so both routes yield the same deep
        /// copy.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }

        public ReferenceFormaliteType1ou2 Clone()
        {
            // After the shallow copy, both nested references are replaced by clones, and a null
            // reference stays null.
            var clone = (ReferenceFormaliteType1ou2)MemberwiseClone();
            clone.ReferenceFormaliteType1 = ReferenceFormaliteType1 == null ? null : (RefType1DateType)ReferenceFormaliteType1.Clone();
            clone.ReferenceFormaliteType2 = ReferenceFormaliteType2 == null ? null : (RefType2Type)ReferenceFormaliteType2.Clone();
            return clone;
        }

        public override bool Equals(object obj)
        {
            var other = obj as ReferenceFormaliteType1ou2;
            // Both references must match, and null on both sides counts as a match.
            return other != null && Equals(ReferenceFormaliteType1, other.ReferenceFormaliteType1) && Equals(ReferenceFormaliteType2, other.ReferenceFormaliteType2);
        }

        public override int GetHashCode()
        {
            // A constant hash is consistent with Equals for any pair of equal instances. Every
            // instance lands in the same hash bucket, so lookups rely on Equals alone.
            return 1;
        }
    }

}
