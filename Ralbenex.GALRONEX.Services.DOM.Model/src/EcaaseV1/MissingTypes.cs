/*
 * Classes that XmlSerializer maps onto the 2007/06 minute, note and mention XML. MinuteType,
 * NoteDepotType and MentionDepotType are the document roots; each signed part pairs its signed
 * data with an xmldsig Signature element and an xs:ID attribute. Binary content such as image
 * bodies, annexes and the digest travels as base64 text, and parts that no code reads are held as
 * raw XmlElement arrays so they survive a read and a write.
 */
namespace Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV1
{
    using System;
    using System.Xml;
    using System.Xml.Serialization;
    using SignatureType = Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV4.SignatureType;

    // Classes of the 2007/06 format that the files beside them reference but that were not in the sources,
    // rebuilt from their users (003's flux cores and extensions): same names, shapes and XML names.
    // The XML signatures use the xmldsig classes kept with the 2016/04 ones.

    [Serializable(), XmlType(Namespace = "http://ecaase.real.not/2007/06")]
    [XmlRoot("Minute", Namespace = "http://ecaase.real.not/2007/06", IsNullable = false)]
    public class MinuteType
    {
        /// <summary>
        /// XmlSerializer writes these elements in the order declared, so moving a property changes
        /// the element order in the XML.
        /// </summary>
        public DonneesTechniquesActeType DonneesTechniquesActe { get; set; }
        public ActeType Acte { get; set; }
        public MentionPosterieureSigneeType MentionPosterieure { get; set; }
        /// <summary>
        /// The bytes go into the attribute as base64 text; a null array leaves the attribute out.
        /// </summary>
        [XmlAttribute("digestControl", DataType = "base64Binary")]
        public byte[] DigestControl { get; set; }
    }

    [Serializable(), XmlType(Namespace = "http://ecaase.real.not/2007/06")]
    public class ActeType
    {
        public DonneesSigneesCommuneType DonneesSigneesCommunes { get; set; }
        /// <summary>
        /// Only this element is placed in the xmldsig namespace; the class's other elements stay in
        /// the 2007/06 one.
        /// </summary>
        [XmlElement(Namespace = "http://www.w3.org/2000/09/xmldsig#")]
        public SignatureType Signature { get; set; }
        /// <summary>
        /// Typed xs:ID; the serializer writes the text as given and does not check that it is
        /// unique.
        /// </summary>
        [XmlAttribute(DataType = "ID")]
        public string id { get; set; }
    }

    [Serializable(), XmlType(Namespace = "http://ecaase.real.not/2007/06")]
    public class DocumentFormatableRestitueType
    {
        public DocumentFormatableRestitueTypeTexte Texte { get; set; }
        public DocumentFormatableRestitueTypeImageCorps ImageCorps { get; set; }
    }

    [Serializable(), XmlType(AnonymousType = true, Namespace = "http://ecaase.real.not/2007/06")]
    public class DocumentFormatableRestitueTypeTexte
    {
        public string DonneesTexte { get; set; }
    }

    [Serializable(), XmlType(AnonymousType = true, Namespace = "http://ecaase.real.not/2007/06")]
    public class DocumentFormatableRestitueTypeImageCorps
    {
        [XmlAttribute()]
        public string MimeType { get; set; }
        /// <summary>
        /// Gives an ImageCorps element with its MimeType attribute and the image bytes as the
        /// element's base64 text, not as a child element.
        /// </summary>
        [XmlText(DataType = "base64Binary")]
        public byte[] Value { get; set; }
    }

    [Serializable(), XmlType(Namespace = "http://ecaase.real.not/2007/06")]
    public class DocumentRestitueType
    {
        /// <summary>
        /// Unlike DocumentFormatableRestitueType, the text here is a plain string element with no
        /// inner DonneesTexte wrapper.
        /// </summary>
        public string Texte { get; set; }
        public DocumentRestitueTypeImageCorps ImageCorps { get; set; }
    }

    [Serializable(), XmlType(AnonymousType = true, Namespace = "http://ecaase.real.not/2007/06")]
    public class DocumentRestitueTypeImageCorps
    {
        [XmlAttribute()]
        public string MimeType { get; set; }
        [XmlText(DataType = "base64Binary")]
        public byte[] Value { get; set; }
    }

    [Serializable(), XmlType(AnonymousType = true, Namespace = "http://ecaase.real.not/2007/06")]
    public class AnnexesAnnexe
    {
        /// <summary>
        /// In XML Schema an IDREF names an ID of the same document; the serializer only copies the
        /// text and resolves nothing.
        /// </summary>
        [XmlAttribute(DataType = "IDREF")]
        public string id { get; set; }
        [XmlText(DataType = "base64Binary")]
        public byte[] Value { get; set; }
    }

    [Serializable(), XmlType(Namespace = "http://ecaase.real.not/2007/06")]
    public class MentionPosterieureSigneeType
    {
        /// <summary>
        /// This type and DonneesSigneesMentionType refer to each other, so a mention's signed data
        /// can hold a further signed mention; a null property ends the nesting, as null elements
        /// are not written.
        /// </summary>
        public DonneesSigneesMentionType DonneesSignees { get; set; }
        [XmlElement(Namespace = "http://www.w3.org/2000/09/xmldsig#")]
        public SignatureType Signature { get; set; }
        [XmlAttribute(DataType = "ID")]
        public string id { get; set; }
    }

    [Serializable(), XmlType(Namespace = "http://ecaase.real.not/2007/06")]
    public class DonneesSigneesMentionType
    {
        public MentionPosterieureSigneeType MentionPosterieure { get; set; }
        public MentionMetadonneesType MentionMetadonnees { get; set; }
        public DocumentRestitueType CorpsMention { get; set; }
        /// <summary>
        /// Written as one Annexes element wrapping an Annexe element per item; IsNullable false
        /// means null items are left out instead of written as nil.
        /// </summary>
        [XmlArrayItem("Annexe", IsNullable = false)]
        public AnnexesAnnexe[] Annexes { get; set; }
    }

    [Serializable(), XmlType(Namespace = "http://ecaase.real.not/2007/06")]
    public class MentionMetadonneesType
    {
        public string NoChrono { get; set; }
        /// <summary>
        /// Held as text under the nonNegativeInteger schema type, so a value such as "12" is copied
        /// without being parsed into a number.
        /// </summary>
        [XmlElement(DataType = "nonNegativeInteger")]
        public string Index { get; set; }
        public DateTime DateEtablissement { get; set; }
        public NatureMentionType Nature { get; set; }
        public string Libelle { get; set; }
        /// <summary>
        /// XmlElement on an array writes each item as its own AnnexeMetadonnees element directly in
        /// the parent, with no wrapping element, unlike Annexes.
        /// </summary>
        [XmlElement("AnnexeMetadonnees")]
        public AnnexeMetadonneesType[] AnnexeMetadonnees { get; set; }
    }

    [Serializable(), XmlType(Namespace = "http://ecaase.real.not/2007/06")]
    public class NoteMetadonneesType
    {
        /// <summary>
        /// Same fields as MentionMetadonneesType except Nature.
        /// </summary>
        public string NoChrono { get; set; }
        [XmlElement(DataType = "nonNegativeInteger")]
        public string Index { get; set; }
        public DateTime DateEtablissement { get; set; }
        public string Libelle { get; set; }
        [XmlElement("AnnexeMetadonnees")]
        public AnnexeMetadonneesType[] AnnexeMetadonnees { get; set; }
    }

    [Serializable(), XmlType(Namespace = "http://ecaase.real.not/2007/06")]
    public class DonneesSigneesNoteType
    {
        public NoteMetadonneesType NoteMetadonnees { get; set; }
        public DocumentRestitueType CorpsNote { get; set; }
        [XmlArrayItem("Annexe", IsNullable = false)]
        public AnnexesAnnexe[] Annexes { get; set; }
    }

    [Serializable(), XmlType(Namespace = "http://ecaase.real.not/2007/06")]
    public class NoteSigneeType
    {
        public DonneesSigneesNoteType DonneesSignees { get; set; }
        [XmlElement(Namespace = "http://www.w3.org/2000/09/xmldsig#")]
        public SignatureType Signature { get; set; }
        [XmlAttribute(DataType = "ID")]
        public string id { get; set; }
    }

    /// <summary>Technical data of a note or mention deposit (office, index, notary).</summary>
    [Serializable(), XmlType(Namespace = "http://ecaase.real.not/2007/06")]
    public class DonneesTechniquesDepotType
    {
        /// <summary>
        /// One class serves both deposits; the element name comes from the property that holds it,
        /// DonneesTechniquesNote or DonneesTechniquesMention.
        /// </summary>
        public string CRPCEN { get; set; }
        public string IdNotaire { get; set; }
        [XmlElement(DataType = "nonNegativeInteger")]
        public string Index { get; set; }
    }

    [Serializable(), XmlType(Namespace = "http://ecaase.real.not/2007/06")]
    [XmlRoot("NoteDepot", Namespace = "http://ecaase.real.not/2007/06", IsNullable = false)]
    public class NoteDepotType
    {
        public DonneesTechniquesDepotType DonneesTechniquesNote { get; set; }
        public NoteSigneeType Note { get; set; }
    }

    [Serializable(), XmlType(Namespace = "http://ecaase.real.not/2007/06")]
    [XmlRoot("MentionDepot", Namespace = "http://ecaase.real.not/2007/06", IsNullable = false)]
    public class MentionDepotType
    {
        public DonneesTechniquesDepotType DonneesTechniquesMention { get; set; }
        public MentionPosterieureSigneeType MentionPosterieure { get; set; }
    }

    [Serializable(), XmlType(Namespace = "http://ecaase.real.not/parties/2007/06")]
    public class PersonneRepresentantType : PersonnePhysiqueType
    {
        /// <summary>
        /// Adds to the physical person an IDREF that names the ID of the person represented.
        /// </summary>
        [XmlElement(DataType = "IDREF")]
        public string PersonneRepresentee { get; set; }
    }

    [Serializable(), XmlType(Namespace = "http://ecaase.real.not/parties/2007/06")]
    public class PrenomEtatCivilType
    {
        /// <summary>
        /// The rank is kept as text under positiveInteger, with the first name as the element text,
        /// for example rang="1" followed by the name.
        /// </summary>
        [XmlAttribute(DataType = "positiveInteger")]
        public string rang { get; set; }
        [XmlText()]
        public string Value { get; set; }
    }

    [Serializable(), XmlType(Namespace = "http://ecaase.real.not/2007/06")]
    public class PartiesActe
    {
        /// <summary>
        /// The element name picks the class on reading: PersonnePhysique gives PersonnePhysiqueType
        /// and PersonneMorale gives PersonneMoraleType. On writing, each item's runtime type picks
        /// the name, and an item of any other type makes serialization fail.
        /// </summary>
        [XmlElement("PersonnePhysique", typeof(PersonnePhysiqueType))]
        [XmlElement("PersonneMorale", typeof(PersonneMoraleType))]
        public object[] Items { get; set; }
    }

    // Values kept as the text of the element: no user names their members.

    [Serializable(), XmlType(AnonymousType = true, Namespace = "http://ecaase.real.not/parties/2007/06")]
    public class AdresseTypeVoieType
    {
        /// <summary>
        /// The text is copied as it stands, so any value is accepted on reading.
        /// </summary>
        [XmlText()]
        public string Value { get; set; }
    }

    [Serializable(), XmlType(AnonymousType = true, Namespace = "http://ecaase.real.not/parties/2007/06")]
    public class PersonneMoraleTypeCategorieJuridique
    {
        [XmlText()]
        public string Value { get; set; }
    }

    [Serializable(), XmlType(AnonymousType = true, Namespace = "http://ecaase.real.not/parties/2007/06")]
    public class PersonneMoraleTypeSituationRcs
    {
        [XmlText()]
        public string Value { get; set; }
    }

    [Serializable(), XmlType(Namespace = "http://ecaase.real.not/2007/06")]
    public class FonctionType
    {
        [XmlText()]
        public string Value { get; set; }
    }

    // Parts of deposit proofs, results and accuses whose content no user reads: kept as it comes.

    [Serializable(), XmlType(AnonymousType = true, Namespace = "http://ecaase.real.not/2007/06")]
    public class ActeMetadonneesTypeEtablissementNI
    {
        /// <summary>
        /// XmlAnyElement gathers every child element into this array, which is written back
        /// unchanged; attributes of the element itself are not captured, since no XmlAnyAttribute
        /// member exists.
        /// </summary>
        [XmlAnyElement()]
        public XmlElement[] Any { get; set; }
    }

    [Serializable(), XmlType(AnonymousType = true, Namespace = "http://ecaase.real.not/2007/06")]
    public class ActeMetadonneesTypeEtablissementNP
    {
        [XmlAnyElement()]
        public XmlElement[] Any { get; set; }
    }

    /// <summary>
    /// Unlike its neighbours, this type sits in the accuse-signature namespace.
    /// </summary>
    [Serializable(), XmlType(Namespace = "http://ecaase.real.not/accuse-signature/2007/06")]
    public class ActeMetadonneesType
    {
        [XmlAnyElement()]
        public XmlElement[] Any { get; set; }
    }

    [Serializable(), XmlType(Namespace = "http://ecaase.real.not/2007/06")]
    public class ActeResultType
    {
        [XmlAnyElement()]
        public XmlElement[] Any { get; set; }
    }

    [Serializable(), XmlType(Namespace = "http://ecaase.real.not/2007/06")]
    public class DonneesSpecifiquesType
    {
        [XmlAnyElement()]
        public XmlElement[] Any { get; set; }
    }

    /// <summary>
    /// TypeName keeps the XML type name EmetteurPreuveType; the suffix 1 exists only on the C#
    /// class.
    /// </summary>
    [Serializable(), XmlType(TypeName = "EmetteurPreuveType", Namespace = "http://ecaase.real.not/2007/06")]
    public class EmetteurPreuveType1
    {
        [XmlAnyElement()]
        public XmlElement[] Any { get; set; }
    }

    /// <summary>
    /// Same renaming as EmetteurPreuveType1: the XML type is TitulairePreuveType.
    /// </summary>
    [Serializable(), XmlType(TypeName = "TitulairePreuveType", Namespace = "http://ecaase.real.not/2007/06")]
    public class TitulairePreuveType1
    {
        [XmlAnyElement()]
        public XmlElement[] Any { get; set; }
    }

    [Serializable(), XmlType(Namespace = "http://ecaase.real.not/2007/06")]
    public class DeposantPreuveType
    {
        [XmlAnyElement()]
        public XmlElement[] Any { get; set; }
    }

    [Serializable(), XmlType(AnonymousType = true, Namespace = "http://ecaase.real.not/2007/06")]
    public class PreuveActeTypeDepot
    {
        [XmlAnyElement()]
        public XmlElement[] Any { get; set; }
    }

    /// <summary>
    /// Like the classes above, its content is available only as the raw elements in Any.
    /// </summary>
    [Serializable(), XmlType(Namespace = "http://ecaase.real.not/2007/06")]
    public class EmpreinteType
    {
        [XmlAnyElement()]
        public XmlElement[] Any { get; set; }
    }
}
