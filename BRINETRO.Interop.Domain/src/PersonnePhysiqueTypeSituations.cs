// The parts of PersonnePhysiqueType that the sources use but don't hold (the schema is absent):
// situation, marital history with one subclass a kind of event, and the parents' link. Written
// from the connectors' use, in the style of the xsd-generated classes beside them.
namespace BRINETRO.Interop.Domain.norm02 {
    using System.Collections.Generic;
    using System.Xml.Serialization;

    /// <summary>
    /// Holds a person's situation: a free-text profession and an optional EnumProfession category.
    /// Clone gives a copy whose two members can change without touching this one.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://notaires.fr/interoperabilite/1.0")]
    public class PersonnePhysiqueTypeSituation {
        [XmlElementAttribute(DataType="token")]
        public virtual string profession { get; set; }

        public virtual System.Nullable<EnumProfession> categorieSocioProfessionnelle { get; set; }

        /// <summary>
        /// XmlSerializer writes categorieSocioProfessionnelle only when this is true, so a null
        /// category leaves the element out. The empty setter discards the true that XmlSerializer
        /// assigns on reading, and the getter always follows HasValue.
        /// </summary>
        [XmlIgnoreAttribute()]
        public virtual bool categorieSocioProfessionnelleSpecified { get => categorieSocioProfessionnelle.HasValue; set { } }

        /// <summary>
        /// MemberwiseClone copies the string reference and the nullable enum; strings can't change
        /// in place, so the copy is independent.
        /// </summary>
        public virtual PersonnePhysiqueTypeSituation Clone() => (PersonnePhysiqueTypeSituation)this.MemberwiseClone();
    }

    /// <summary>The marital events in their order; each item's class is the kind of event.</summary>
    [System.SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://notaires.fr/interoperabilite/1.0")]
    public class PersonnePhysiqueTypeSituationsMatrimoniales {
        /// <summary>
        /// When writing, each item's runtime class chooses its element name, and when reading, the
        /// element name chooses the class. An item of the Marie class is written as mariage, and
        /// one whose class is SituationMatrimonialeType itself is written as situationMatrimoniale.
        /// The list order is the document order.
        /// </summary>
        [XmlElementAttribute("situationMatrimoniale", typeof(SituationMatrimonialeType))]
        [XmlElementAttribute("mariage", typeof(PersonnePhysiqueTypeSituationsMatrimonialesSituationMatrimonialeMarie))]
        [XmlElementAttribute("pacs", typeof(PersonnePhysiqueTypeSituationsMatrimonialesSituationMatrimonialePacs))]
        [XmlElementAttribute("divorce", typeof(PersonnePhysiqueTypeSituationsMatrimonialesSituationMatrimonialeDivorce))]
        [XmlElementAttribute("veuvage", typeof(PersonnePhysiqueTypeSituationsMatrimonialesSituationMatrimonialeVeuvage))]
        public virtual List<SituationMatrimonialeType> Items { get; set; }

        /// <summary>
        /// This is a shallow copy: the copy holds the same List instance, so adding or removing an
        /// item through either object changes both.
        /// </summary>
        public virtual PersonnePhysiqueTypeSituationsMatrimoniales Clone() => (PersonnePhysiqueTypeSituationsMatrimoniales)this.MemberwiseClone();
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://notaires.fr/interoperabilite/1.0")]
    public class PersonnePhysiqueTypeSituationsMatrimonialesSituationMatrimonialeMarie : SituationMatrimonialeType {
        public virtual LienPersonneType conjoint { get; set; }
        public virtual DateAvecPrecisionType dateMariage { get; set; }
        [XmlElementAttribute(DataType="token")]
        public virtual string localiteMariage { get; set; }
        /// <summary>
        /// It is not nullable and has no Specified flag, so it is always written. An unset
        /// contratMariage is Oui (0), and so is divorceEnCours below.
        /// </summary>
        public virtual EnumOuiNon contratMariage { get; set; }
        public virtual System.Nullable<EnumRegimeMatrimonial> regimeMatrimonial { get; set; }
        /// <summary>
        /// This follows the same Specified pattern as categorieSocioProfessionnelle: a null
        /// regimeMatrimonial is left out of the XML.
        /// </summary>
        [XmlIgnoreAttribute()]
        public virtual bool regimeMatrimonialSpecified { get => regimeMatrimonial.HasValue; set { } }
        public virtual EnumOuiNon divorceEnCours { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://notaires.fr/interoperabilite/1.0")]
    public class PersonnePhysiqueTypeSituationsMatrimonialesSituationMatrimonialePacs : SituationMatrimonialeType {
        public virtual LienPersonneType conjoint { get; set; }
        public virtual DateAvecPrecisionType datePacs { get; set; }
        /// <summary>
        /// lieu is null until set; its type is written as an attribute of the lieu element.
        /// </summary>
        public virtual PersonnePhysiqueTypeSituationsMatrimonialesSituationMatrimonialePacsLieu lieu { get; set; }
        public virtual System.Nullable<EnumRegimeMatrimonial> regimeMatrimonial { get; set; }
        [XmlIgnoreAttribute()]
        public virtual bool regimeMatrimonialSpecified { get => regimeMatrimonial.HasValue; set { } }
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://notaires.fr/interoperabilite/1.0")]
    public class PersonnePhysiqueTypeSituationsMatrimonialesSituationMatrimonialePacsLieu {
        [XmlElementAttribute(DataType="token")]
        public virtual string detailLieuPacs { get; set; }
        public virtual NotaireType notaire { get; set; }
        /// <summary>
        /// It is written as an XML attribute. Because it is not nullable, it has a value even when
        /// never set: Mairie (0).
        /// </summary>
        [XmlAttributeAttribute()]
        public virtual EnumLieuPacs type { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://notaires.fr/interoperabilite/1.0")]
    public class PersonnePhysiqueTypeSituationsMatrimonialesSituationMatrimonialeDivorce : SituationMatrimonialeType {
        /// <summary>
        /// The spouse, date and place of a divorce are each null until set.
        /// </summary>
        public virtual LienPersonneType conjoint { get; set; }
        public virtual DateAvecPrecisionType dateDivorce { get; set; }
        public virtual PersonnePhysiqueTypeSituationsMatrimonialesSituationMatrimonialeDivorceLieuDivorce lieuDivorce { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://notaires.fr/interoperabilite/1.0")]
    public class PersonnePhysiqueTypeSituationsMatrimonialesSituationMatrimonialeDivorceLieuDivorce {
        [XmlElementAttribute(DataType="token")]
        public virtual string detailLieuDivorce { get; set; }
        public virtual NotaireType notaire { get; set; }
        /// <summary>
        /// As with the PACS place, an unset type is Tribunal (0) and is still written.
        /// </summary>
        [XmlAttributeAttribute()]
        public virtual EnumLieuDivorce type { get; set; }
    }

    /// <summary>
    /// A widowhood records only the spouse, with no date or place.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://notaires.fr/interoperabilite/1.0")]
    public class PersonnePhysiqueTypeSituationsMatrimonialesSituationMatrimonialeVeuvage : SituationMatrimonialeType {
        public virtual LienPersonneType conjoint { get; set; }
    }

    /// <summary>
    /// Holds the parents' links; both are null on a new instance.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://notaires.fr/interoperabilite/1.0")]
    public class PersonnePhysiqueTypeEtatCivilFiliation {
        public virtual LienPersonneType pere { get; set; }
        public virtual LienPersonneType mere { get; set; }

        /// <summary>
        /// This is a shallow copy: it points at the same pere and mere objects, so editing a parent
        /// through the copy also edits the original's.
        /// </summary>
        public virtual PersonnePhysiqueTypeEtatCivilFiliation Clone() => (PersonnePhysiqueTypeEtatCivilFiliation)this.MemberwiseClone();
    }
}
