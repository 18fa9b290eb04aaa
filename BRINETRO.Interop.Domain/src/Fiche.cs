/*
 * Declares the XML-serializable data model for a notarial interoperability message, rooted in
 * FicheType and its dossier-oriented subclass DossierType. XmlSerializer drives the whole path:
 * each property's attributes decide whether it becomes an element, an attribute, text content, a
 * wrapped array or a bag of unknown elements. The XML namespace is set per type, and delimiter
 * lists are placed in a second namespace. Nested types such as BienMutationType, PlusValuesType
 * and FinanceType hang off DossierType and form the document tree. Every class offers a shallow
 * Clone, so a clone shares all reference-typed children with its source.
 */
namespace BRINETRO.Interop.Domain.norm02
{
/// <summary>
/// The XmlInclude list tells XmlSerializer which derived types may appear where FicheType is
/// declared, so instances of those subclasses serialize with an xsi:type marker instead of failing.
/// </summary>
[System.SerializableAttribute]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(IntervenantType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(DossierType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(ImmeubleType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(PersonneMoraleType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(DocumentActeType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(DocumentSimpleType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(PersonnePhysiqueType))]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://notaires.fr/interoperabilite/1.0")]
public class FicheType
{
    /// <summary>
    /// Each string becomes its own repeated idPartenaire element with no wrapper, typed as
    /// xs:token; the custom length attribute checks every item rather than the list itself.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("idPartenaire", DataType = "token")]
    [ItemsStringLength(20000, MinimumLength = 1)]
    public virtual System.Collections.Generic.List<string> idPartenaire { get; set; }
    /// <summary>
    /// With IsNullable set, a null value is written as an element carrying xsi:nil instead of being
    /// omitted.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public virtual string identifiantMetier { get; set; }
    /// <summary>
    /// Plain DateTime is not nullable, so dateCreation and dateModification are always written; an
    /// unset value serializes as DateTime.MinValue.
    /// </summary>
    public virtual System.DateTime dateCreation { get; set; }
    public virtual System.DateTime dateModification { get; set; }
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public virtual string intitule { get; set; }
    /// <summary>
    /// Repeated commentaires elements, each carrying a date attribute and text content as defined
    /// by FicheTypeCommentaires.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("commentaires", IsNullable = true)]
    public virtual System.Collections.Generic.List<FicheTypeCommentaires> commentaires { get; set; }
    /// <summary>
    /// Each finalite element pairs a text purpose with a consentement attribute from
    /// FicheTypeFinalite.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("finalite")]
    public virtual System.Collections.Generic.List<FicheTypeFinalite> finalite { get; set; }
    /// <summary>
    /// Written as an XML attribute on the fiche element, not as a child element, and typed as
    /// xs:token.
    /// </summary>
    [System.Xml.Serialization.XmlAttributeAttribute(DataType = "token")]
    public virtual string id { get; set; }
    /// <summary>
    /// MemberwiseClone copies the runtime object, so calling this through a FicheType reference to
    /// a subclass still yields a shallow copy of the subclass; lists such as idPartenaire stay
    /// shared with the source.
    /// </summary>
    public virtual FicheType Clone() => (FicheType) this.MemberwiseClone();
    public FicheType() {}
    /// <summary>
    /// Extends the standard string-length check so that it can be put on a collection of strings
    /// and applied per element.
    /// </summary>
    internal sealed class ItemsStringLengthAttribute : System.ComponentModel.DataAnnotations.StringLengthAttribute
    {
        public ItemsStringLengthAttribute(int maximumLength) : base(maximumLength) {}
        /// <summary>
        /// For idPartenaire the limits are 1 to 20000 characters: a list of "abc" and "" fails
        /// because the empty item is under the minimum, while an empty list passes because no item
        /// is checked.
        /// </summary>
        public override bool IsValid(object value)
        {
            // A single string is an IEnumerable of char, not of string, so it misses this cast and
            // takes the base check below.
            var items = value as System.Collections.Generic.IEnumerable<string>;
            // Non-collection values, including null, fall back to the ordinary
            // StringLengthAttribute rule.
            if (items == null) return base.IsValid(value);
            // Stops at the first item that breaks the length rule; later items are not examined.
            foreach (var item in items) if (!base.IsValid(item)) return false;
            return true;
        }
    }
    /// <summary>
    /// Copies only the FicheType-level members from d, so subclass data is not carried over, and
    /// the lists are assigned by reference, which means edits to them show up in both objects; a
    /// null d throws NullReferenceException on the first read.
    /// </summary>
    public FicheType(FicheType d)
    {
        this.id = d.id;
        this.dateCreation = d.dateCreation;
        this.commentaires = d.commentaires;
        this.dateModification = d.dateModification;
        this.finalite = d.finalite;
        this.identifiantMetier = d.identifiantMetier;
        this.idPartenaire = d.idPartenaire;
        this.intitule = d.intitule;
        this.commentaires = d.commentaires;
    }
}
/// <summary>
/// Anonymous type: the serializer emits no named schema type for it and it only appears nested
/// inside FicheType as the commentaires element.
/// </summary>
[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://notaires.fr/interoperabilite/1.0")]
public class FicheTypeCommentaires
{
    /// <summary>
    /// Stored as a date attribute while Value holds the comment text inside the same element.
    /// </summary>
    [System.Xml.Serialization.XmlAttributeAttribute] public virtual System.DateTime date { get; set; }
    [System.Xml.Serialization.XmlTextAttribute] public virtual string Value { get; set; }
    public virtual FicheTypeCommentaires Clone() => (FicheTypeCommentaires) this.MemberwiseClone();
    public FicheTypeCommentaires() {}
}
/// <summary>
/// Anonymous element type for finalite, combining a consent flag attribute with the text of the
/// purpose.
/// </summary>
[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://notaires.fr/interoperabilite/1.0")]
public class FicheTypeFinalite
{
    /// <summary>
    /// Non-nullable enum, so the consentement attribute is always written, using the enum's first
    /// value when never set.
    /// </summary>
    [System.Xml.Serialization.XmlAttributeAttribute] public virtual EnumOuiNon consentement { get; set; }
    [System.Xml.Serialization.XmlTextAttribute] public virtual string Value { get; set; }
    public virtual FicheTypeFinalite Clone() => (FicheTypeFinalite) this.MemberwiseClone();
    public FicheTypeFinalite() {}
}
//IntervenantType
[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://notaires.fr/interoperabilite/1.0")]
public class IntervenantType : FicheType
{
    /// <summary>
    /// Nullable enum with IsNullable: a null role becomes an xsi:nil element, a set role is written
    /// by its enum name.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] public virtual EnumRoleIntervenant? role { get; set; }
    [System.Xml.Serialization.XmlElementAttribute("contact", IsNullable = true)] public virtual System.Collections.Generic.List<ContactType> contact { get; set; }
    public new virtual IntervenantType Clone() => (IntervenantType) this.MemberwiseClone();
    public IntervenantType() {}
}
//DossierType
[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://notaires.fr/interoperabilite/1.0")]
public class DossierType : FicheType
{
    /// <summary>
    /// Each dossier type value is written as a separate repeated type element; the list may hold
    /// several values.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("type")] public virtual System.Collections.Generic.List<EnumTypeDossier> type { get; set; }
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] public virtual ElementReferenceType dossierRattachement { get; set; }
    public virtual FinanceType finance { get; set; }
    public virtual DetailsMutationType detailsMutation { get; set; }
    [System.Xml.Serialization.XmlElementAttribute("document")]
    public virtual System.Collections.Generic.List<DocumentSimpleType> document { get; set; }
    [System.Xml.Serialization.XmlElementAttribute("documentActe")]
    public virtual System.Collections.Generic.List<DocumentActeType> documentActe { get; set; }
    [System.Xml.Serialization.XmlElementAttribute("donneeComplementaire")]
    public virtual System.Collections.Generic.List<DonneeComplementaireType> donneeComplementaire { get; set; }
    /// <summary>
    /// delimiter elements are read and written in the interoperabilite-core namespace, distinct
    /// from the namespace of the surrounding type.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("delimiter", Namespace = "http://notaires.fr/interoperabilite-core")]
    public virtual System.Collections.Generic.List<delimiter> delimiter { get; set; }
    /// <summary>
    /// Collects any child element that no other property claims during deserialization and writes
    /// it back on serialization, so unknown content survives a read-write round trip.
    /// </summary>
    [System.Xml.Serialization.XmlAnyElementAttribute] public virtual System.Collections.Generic.List<System.Xml.XmlElement> Any { get; set; }
    /// <summary>
    /// The new modifier hides FicheType.Clone with a covariant-looking signature; the copy is
    /// shallow, so parties, intervenants, biens and all other lists are shared with the original.
    /// </summary>
    public new virtual DossierType Clone() => (DossierType) this.MemberwiseClone();
    /// <summary>
    /// Unlike the repeated-element lists above, this uses array attributes, producing a parties
    /// wrapper element with one partie child per item; null items are not allowed inside it.
    /// </summary>
    [System.Xml.Serialization.XmlArrayItemAttribute("partie", IsNullable = false)]
    public virtual System.Collections.Generic.List<PartieType> parties { get; set; } = new System.Collections.Generic.List<PartieType>();
    /// <summary>
    /// The wrapper element itself may be written as xsi:nil when the list is null, while each
    /// intervenant child must be non-null.
    /// </summary>
    [System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
    [System.Xml.Serialization.XmlArrayItemAttribute("intervenant", IsNullable = false)]
    public virtual System.Collections.Generic.List<IntervenantType> intervenants { get; set; } = new System.Collections.Generic.List<IntervenantType>();
    [System.Xml.Serialization.XmlArrayItemAttribute("bien", IsNullable = false)]
    public virtual System.Collections.Generic.List<BienMutationType> biens { get; set; } = new System.Collections.Generic.List<BienMutationType>();
    /// <summary>
    /// Leaves the three wrapped lists at their initialized empty values, so code can add to them
    /// directly after construction.
    /// </summary>
    public DossierType() {}
}
//PartieType
[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://notaires.fr/interoperabilite/1.0")]
public class PartieType
{
    /// <summary>
    /// The role of a party combines a type, a referenced person and optional notary details; all
    /// members are plain elements in the default namespace.
    /// </summary>
    public virtual EnumTypePartie type { get; set; }
    public virtual ElementReferenceType personne { get; set; }
    public virtual NotaireType notaire { get; set; }
    public virtual EnumRoleNotaire roleNotaire { get; set; }
    public virtual string commentaires { get; set; }
    [System.Xml.Serialization.XmlElementAttribute("delimiter", Namespace = "http://notaires.fr/interoperabilite-core")]
    public virtual System.Collections.Generic.List<delimiter> delimiter { get; set; }
    /// <summary>
    /// Same unknown-element catch-all as on DossierType, letting extra child elements of a partie
    /// survive deserialization and reserialization.
    /// </summary>
    [System.Xml.Serialization.XmlAnyElementAttribute] public virtual System.Collections.Generic.List<System.Xml.XmlElement> Any { get; set; }
    public virtual PartieType Clone() => (PartieType) this.MemberwiseClone();
    public PartieType() {}
}
//BienMutationType
[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://notaires.fr/interoperabilite/1.0")]
public class BienMutationType : ElementReferenceType
{
    /// <summary>
    /// BienMutationType inherits from ElementReferenceType, so each property here extends the
    /// referenced element with lots, seller and buyer data, off-plan sale details and documents.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("immeubleLot")] public virtual System.Collections.Generic.List<BienMutationTypeImmeubleLot> immeubleLot { get; set; }
    public virtual BienMutationTypeInformationsVendeurs informationsVendeurs { get; set; }
    public virtual BienMutationTypeInformationsAcquereurs informationsAcquereurs { get; set; }
    public virtual DetailsVEFAType detailsVEFA { get; set; }
    [System.Xml.Serialization.XmlElementAttribute("document")] public virtual System.Collections.Generic.List<DocumentSimpleType> document { get; set; }
    public virtual string commentaires { get; set; }
    [System.Xml.Serialization.XmlElementAttribute("donneeComplementaire")] public virtual System.Collections.Generic.List<DonneeComplementaireType> donneeComplementaire { get; set; }
    [System.Xml.Serialization.XmlElementAttribute("delimiter", Namespace = "http://notaires.fr/interoperabilite-core")]
    public virtual System.Collections.Generic.List<delimiter> delimiter { get; set; }
    [System.Xml.Serialization.XmlAnyElementAttribute] public virtual System.Collections.Generic.List<System.Xml.XmlElement> Any { get; set; }
    public new virtual BienMutationType Clone() => (BienMutationType) this.MemberwiseClone();
    public BienMutationType() {}
}
/// <summary>
/// Each immeubleLot element reuses the ElementReferenceType content and adds lot and lotPrincipal
/// as attributes.
/// </summary>
[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://notaires.fr/interoperabilite/1.0")]
public class BienMutationTypeImmeubleLot : ElementReferenceType
{
    /// <summary>
    /// lot is kept as free text, so no numeric format is enforced on it.
    /// </summary>
    [System.Xml.Serialization.XmlAttributeAttribute] public virtual string lot { get; set; }
    [System.Xml.Serialization.XmlAttributeAttribute] public virtual EnumOuiNon lotPrincipal { get; set; }
    public new virtual BienMutationTypeImmeubleLot Clone() => (BienMutationTypeImmeubleLot) this.MemberwiseClone();
    public BienMutationTypeImmeubleLot() {}
}
[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://notaires.fr/interoperabilite/1.0")]
public class BienMutationTypeInformationsVendeurs
{
    public virtual BienMutationTypeInformationsVendeursJouissance jouissance { get; set; }
    public virtual BienMutationTypeInformationsVendeursBail bail { get; set; }
    public virtual EnumOuiNon bailRecent { get; set; }
    public virtual BienMutationTypeInformationsVendeursMutationPrecedente mutationPrecedente { get; set; }
    /// <summary>
    /// Only some seller fields are nullable with IsNullable; the non-nullable EnumOuiNon members
    /// are always written, even if never set.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] public virtual EnumTypeDestination? affectationVendeur { get; set; }
    public virtual EnumTypeIndivision typeIndivision { get; set; }
    public virtual EnumOuiNon premiereMutation { get; set; }
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] public virtual string situationsParticulieres { get; set; }
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] public virtual string sinistresEnCours { get; set; }
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] public virtual string sinistresCatastrophesNaturelles { get; set; }
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] public virtual EnumOuiNon? empruntCopropriete { get; set; }
    public virtual EnumOuiNon saisieEnCours { get; set; }
    public virtual EnumOuiNon hypotheque { get; set; }
    public virtual EnumOuiNon creditRelais { get; set; }
    public virtual EnumOuiNon garantieHypothecaire { get; set; }
    public virtual EnumOuiNon activiteProfessionnelle { get; set; }
    /// <summary>
    /// The property name has no hyphen but the element is written as plus-Values, matching the
    /// Plus-ValuesType type name below.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("plus-Values")] public virtual PlusValuesType plusValues { get; set; }
    public virtual BienMutationTypeInformationsVendeursContrats contrats { get; set; }
    public virtual string dispositifFiscal { get; set; }
    public virtual EnumOuiNon recuperationTVA { get; set; }
    public virtual EnumOuiNon tvaParticuliere { get; set; }
    public virtual EnumOuiNon deficitFoncier { get; set; }
    public virtual EnumOuiNon detentionSociete { get; set; }
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] public virtual DetailsSCIType informationsSCI { get; set; }
    public virtual string motivationVente { get; set; }
    [System.Xml.Serialization.XmlElementAttribute("delimiter", Namespace = "http://notaires.fr/interoperabilite-core")]
    public virtual System.Collections.Generic.List<delimiter> delimiter { get; set; }
    [System.Xml.Serialization.XmlAnyElementAttribute] public virtual System.Collections.Generic.List<System.Xml.XmlElement> Any { get; set; }
    /// <summary>
    /// Shallow copy: jouissance, bail, plusValues and the other child objects are shared with the
    /// original rather than duplicated.
    /// </summary>
    public virtual BienMutationTypeInformationsVendeurs Clone() => (BienMutationTypeInformationsVendeurs) this.MemberwiseClone();
    public BienMutationTypeInformationsVendeurs() {}
}
[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://notaires.fr/interoperabilite/1.0")]
public class BienMutationTypeInformationsVendeursJouissance
{
    public virtual EnumOccupation occupation { get; set; }
    public virtual EnumOuiNon occupationVendeur { get; set; }
    public virtual EnumOuiNon occupationAcquereur { get; set; }
    public virtual BienMutationTypeInformationsVendeursJouissance Clone() => (BienMutationTypeInformationsVendeursJouissance) this.MemberwiseClone();
    public BienMutationTypeInformationsVendeursJouissance() {}
}
[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://notaires.fr/interoperabilite/1.0")]
public class BienMutationTypeInformationsVendeursBail
{
    public virtual EnumTypeBail type { get; set; }
    /// <summary>
    /// The date data type writes only the calendar date part, so any time of day on debut is
    /// dropped when serialized.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(DataType = "date")] public virtual System.DateTime debut { get; set; }
    /// <summary>
    /// Kept as a string although typed as xs:nonNegativeInteger, so no numeric conversion happens
    /// on the C# side.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(DataType = "nonNegativeInteger")] public virtual string duree { get; set; }
    public virtual decimal montantAnnuelLoyer { get; set; }
    public virtual BienMutationTypeInformationsVendeursBail Clone() => (BienMutationTypeInformationsVendeursBail) this.MemberwiseClone();
    public BienMutationTypeInformationsVendeursBail() {}
}
[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://notaires.fr/interoperabilite/1.0")]
public class BienMutationTypeInformationsVendeursMutationPrecedente
{
    public virtual EnumTypeMutationPrecedente type { get; set; }
    [System.Xml.Serialization.XmlElementAttribute(DataType = "date")] public virtual System.DateTime date { get; set; }
    public virtual string commentaires { get; set; }
    public virtual BienMutationTypeInformationsVendeursMutationPrecedente Clone() => (BienMutationTypeInformationsVendeursMutationPrecedente) this.MemberwiseClone();
    public BienMutationTypeInformationsVendeursMutationPrecedente() {}
}
/// <summary>
/// TypeName overrides the schema type name to Plus-ValuesType, a name that is not a valid C#
/// identifier.
/// </summary>
[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(TypeName = "Plus-ValuesType", Namespace = "http://notaires.fr/interoperabilite/1.0")]
public class PlusValuesType
{
    public virtual PlusValuesTypePrixAcquisition prixAcquisition { get; set; }
    public virtual EnumOuiNon travauxAmelioration { get; set; }
    [System.Xml.Serialization.XmlElementAttribute("vendeur")] public virtual System.Collections.Generic.List<PlusValuesTypeVendeur> vendeur { get; set; }
    public virtual string commentaires { get; set; }
    [System.Xml.Serialization.XmlElementAttribute("document")] public virtual System.Collections.Generic.List<DocumentSimpleType> document { get; set; }
    public virtual PlusValuesType Clone() => (PlusValuesType) this.MemberwiseClone();
    public PlusValuesType() {}
}
[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://notaires.fr/interoperabilite/1.0")]
public class PlusValuesTypePrixAcquisition
{
    [System.Xml.Serialization.XmlAttributeAttribute] public virtual EnumCodeDevise devise { get; set; }
    /// <summary>
    /// The element's text content is the decimal amount, and the currency code sits beside it as
    /// the devise attribute.
    /// </summary>
    [System.Xml.Serialization.XmlTextAttribute] public virtual decimal Value { get; set; }
    public virtual PlusValuesTypePrixAcquisition Clone() => (PlusValuesTypePrixAcquisition) this.MemberwiseClone();
    public PlusValuesTypePrixAcquisition() {}
}
[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://notaires.fr/interoperabilite/1.0")]
public class PlusValuesTypeVendeur : ElementReferenceType
{
    /// <summary>
    /// A choice between two elements: the runtime type of Item selects the element name, so a
    /// PlusValuesTypeVendeurResidencePrincipale instance is written as residencePrincipale, and an
    /// object of any other type cannot be serialized.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("nonResidencePrincipale", typeof(PlusValuesTypeVendeurNonResidencePrincipale))]
    [System.Xml.Serialization.XmlElementAttribute("residencePrincipale", typeof(PlusValuesTypeVendeurResidencePrincipale))]
    public virtual object Item { get; set; }
    /// <summary>
    /// Item is copied by reference, so the clone and the source share the same residence detail
    /// object.
    /// </summary>
    public new virtual PlusValuesTypeVendeur Clone() => (PlusValuesTypeVendeur) this.MemberwiseClone();
    public PlusValuesTypeVendeur() {}
}
[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://notaires.fr/interoperabilite/1.0")]
public class PlusValuesTypeVendeurNonResidencePrincipale
{
    public virtual EnumOuiNon reemploiAchatResidencePrincipale { get; set; }
    public virtual EnumOuiNon retraite { get; set; }
    public virtual EnumOuiNon invalide { get; set; }
    public virtual EnumOuiNon donationSuccession { get; set; }
    public virtual PlusValuesTypeVendeurNonResidencePrincipale Clone() => (PlusValuesTypeVendeurNonResidencePrincipale) this.MemberwiseClone();
    public PlusValuesTypeVendeurNonResidencePrincipale() {}
}
[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://notaires.fr/interoperabilite/1.0")]
public class PlusValuesTypeVendeurResidencePrincipale
{
    public virtual DateAvecPrecisionType dateDebut { get; set; }
    public virtual PlusValuesTypeVendeurResidencePrincipale Clone() => (PlusValuesTypeVendeurResidencePrincipale) this.MemberwiseClone();
    public PlusValuesTypeVendeurResidencePrincipale() {}
}
[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://notaires.fr/interoperabilite/1.0")]
public class DateAvecPrecisionType
{
    [System.Xml.Serialization.XmlAttributeAttribute] public virtual EnumPrecisionDate precision { get; set; }
    /// <summary>
    /// The date text is paired with a precision attribute; the time portion of Value is not written
    /// because of the date data type.
    /// </summary>
    [System.Xml.Serialization.XmlTextAttribute(DataType = "date")] public virtual System.DateTime Value { get; set; }
    public virtual DateAvecPrecisionType Clone() => (DateAvecPrecisionType) this.MemberwiseClone();
    public DateAvecPrecisionType() {}
}
[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://notaires.fr/interoperabilite/1.0")]
public class BienMutationTypeInformationsVendeursContrats
{
    public virtual EnumOuiNon contratSecurite { get; set; }
    public virtual EnumOuiNon contratAffichage { get; set; }
    public virtual BienMutationTypeInformationsVendeursContrats Clone() => (BienMutationTypeInformationsVendeursContrats) this.MemberwiseClone();
    public BienMutationTypeInformationsVendeursContrats() {}
}
//DetailsSCIType
[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://notaires.fr/interoperabilite/1.0")]
public class DetailsSCIType
{
    public virtual EnumOuiNon aCreer { get; set; }
    public virtual EnumOuiNon impositionIR { get; set; }
    public virtual EnumOuiNon impositionSociete { get; set; }
    /// <summary>
    /// Documents are written as repeated document elements directly under the SCI details, without
    /// a wrapper.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("document")] public virtual System.Collections.Generic.List<DocumentSimpleType> document { get; set; }
    public virtual DetailsSCIType Clone() => (DetailsSCIType) this.MemberwiseClone();
    public DetailsSCIType() {}
}
//BienMutationTypeInformationsAcquereurs
[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://notaires.fr/interoperabilite/1.0")]
public class BienMutationTypeInformationsAcquereurs
{
    public virtual EnumTypeIndivision typeIndivision { get; set; }
    public virtual EnumOuiNon primoAcquereurs { get; set; }
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] public virtual string travauxPrevus { get; set; }
    public virtual EnumOuiNon achatEnNomPropre { get; set; }
    public virtual EnumOuiNon acquisitionSociete { get; set; }
    /// <summary>
    /// Unlike the seller side, the buyer informationsSCI has no IsNullable setting, so a null value
    /// is simply omitted from the output.
    /// </summary>
    public virtual DetailsSCIType informationsSCI { get; set; }
    public virtual string motivationAchat { get; set; }
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] public virtual string dispositifFiscal { get; set; }
    public virtual EnumTypeDestination destinationLogement { get; set; }
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] public virtual string utilisationProfessionnelle { get; set; }
    [System.Xml.Serialization.XmlElementAttribute("delimiter", Namespace = "http://notaires.fr/interoperabilite-core")]
    public virtual System.Collections.Generic.List<delimiter> delimiter { get; set; }
    [System.Xml.Serialization.XmlAnyElementAttribute] public virtual System.Collections.Generic.List<System.Xml.XmlElement> Any { get; set; }
    public virtual BienMutationTypeInformationsAcquereurs Clone() => (BienMutationTypeInformationsAcquereurs) this.MemberwiseClone();
    public BienMutationTypeInformationsAcquereurs() {}
}
//DetailsVEFAType
[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://notaires.fr/interoperabilite/1.0")]
public class DetailsVEFAType
{
    public virtual string numeroCommercial { get; set; }
    /// <summary>
    /// Only the date part of dateAchevement is serialized; dateLivraison instead carries its own
    /// precision attribute through DateAvecPrecisionType.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(DataType = "date")] public virtual System.DateTime dateAchevement { get; set; }
    public virtual DateAvecPrecisionType dateLivraison { get; set; }
    [System.Xml.Serialization.XmlElementAttribute("echelonnement")] public virtual System.Collections.Generic.List<EchelonnementType> echelonnement { get; set; }
    /// <summary>
    /// The pattern accepts forms such as 20, 5.5 or 5,5, with an optional single decimal part using
    /// a dot or a comma.
    /// </summary>
    [System.ComponentModel.DataAnnotations.RegularExpression(@"[0-9]+([.,][0-9]+)?")]
    public virtual decimal tauxTVA { get; set; }
    [System.Xml.Serialization.XmlElementAttribute("delimiter", Namespace = "http://notaires.fr/interoperabilite-core")]
    public virtual System.Collections.Generic.List<delimiter> delimiter { get; set; }
    [System.Xml.Serialization.XmlAnyElementAttribute] public virtual System.Collections.Generic.List<System.Xml.XmlElement> Any { get; set; }
    public virtual DetailsVEFAType Clone() => (DetailsVEFAType) this.MemberwiseClone();
    public DetailsVEFAType() {}
}
//EchelonnementType
[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://notaires.fr/interoperabilite/1.0")]
public class EchelonnementType
{
    public virtual string etape { get; set; }
    /// <summary>
    /// Same pattern as tauxTVA, placed on the percentage of a payment stage; montant below has no
    /// pattern.
    /// </summary>
    [System.ComponentModel.DataAnnotations.RegularExpression(@"[0-9]+([.,][0-9]+)?")]
    public virtual decimal pourcentage { get; set; }
    public virtual decimal montant { get; set; }
    public virtual EchelonnementType Clone() => (EchelonnementType) this.MemberwiseClone();
    public EchelonnementType() {}
}
/// <summary>
/// A generic name and type pair in attributes with the value as element text, used for extra data
/// under dossiers and properties.
/// </summary>
[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://notaires.fr/interoperabilite/1.0")]
public class DonneeComplementaireType
{
    [System.Xml.Serialization.XmlAttributeAttribute] public virtual string nom { get; set; }
    [System.Xml.Serialization.XmlAttributeAttribute] public virtual string type { get; set; }
    /// <summary>
    /// Text content of the donneeComplementaire element; nom and type are attributes on the same
    /// element.
    /// </summary>
    [System.Xml.Serialization.XmlTextAttribute] public virtual string Value { get; set; }
    public virtual DonneeComplementaireType Clone() => (DonneeComplementaireType) this.MemberwiseClone();
    public DonneeComplementaireType() {}
}
[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://notaires.fr/interoperabilite/1.0")]
public class FinanceType
{
    /// <summary>
    /// prixGlobal holds a single overall price, while prixBien is written as repeated elements, one
    /// per price entry.
    /// </summary>
    public virtual PrixBienType prixGlobal { get; set; }
    [System.Xml.Serialization.XmlElementAttribute("prixBien")] public virtual System.Collections.Generic.List<PrixBienType> prixBien { get; set; }
    public virtual FinancementsType financements { get; set; }
    public virtual FinanceType Clone() => (FinanceType) this.MemberwiseClone();
    public FinanceType() {}
}
}
