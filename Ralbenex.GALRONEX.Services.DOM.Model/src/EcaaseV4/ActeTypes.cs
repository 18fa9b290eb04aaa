/*
 * Defines the XmlSerializer classes for signed deed flux in the 2016/04 namespace. A deed, a later
 * mention and a note each pair their signed data with a W3C ds:Signature and an xs:ID attribute,
 * and the NoteDepot and MentionDepot roots wrap one of these signed parts with its technical data.
 * Binary payloads such as body images, annex content and witness signature images travel as base64
 * text, beside a MimeType or IDREF attribute. Proof-of-deposit parts hold their children as raw
 * XmlElement arrays, so the serializer reads and writes any content without typing it.
 */
namespace Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV4 {
    using System;
    using System.Xml;
    using System.Xml.Serialization;

    // Classes of the 2016/04 format that the files beside them reference but that were not in the sources,
    // rebuilt from their users (003's flux cores and extensions): same names, shapes and XML names.

    [Serializable(), XmlType(Namespace = "http://ecaase.real.not/2016/04")]
    public class ActeType {
        public DonneesSigneesCommunesType DonneesSigneesCommunes { get; set; }
        public DonneesSigneesNIType DonneesSigneesNI { get; set; }
        /// <summary>
        /// The signature is written in the XML-Signature namespace rather than the class namespace,
        /// so it appears as ds:Signature inside the deed element.
        /// </summary>
        [XmlElement(Namespace = "http://www.w3.org/2000/09/xmldsig#")]
        public SignatureType Signature { get; set; }
        /// <summary>
        /// Typed xs:ID, so under schema validation the value must be an NCName that is unique
        /// within the whole document.
        /// </summary>
        [XmlAttribute(DataType = "ID")]
        public string id { get; set; }
    }

    [Serializable(), XmlType(Namespace = "http://ecaase.real.not/2016/04")]
    public class DonneesSigneesNIType {
        public RecueilsActeType RecueilsActe { get; set; }
    }

    [Serializable(), XmlType(Namespace = "http://ecaase.real.not/2016/04")]
    public class RecueilsActeType {
        /// <summary>
        /// XmlElement without a wrapper writes each array entry as a repeated Recueil child
        /// directly under RecueilsActe, and a null array writes no child at all.
        /// </summary>
        [XmlElement("Recueil")]
        public RecueilType[] Recueil { get; set; }
    }

    [Serializable(), XmlType(Namespace = "http://ecaase.real.not/2016/04")]
    public class CorpsType {
        public string TexteCorps { get; set; }
        public CorpsTypeImageCorps ImageCorps { get; set; }
    }

    /// <summary>
    /// AnonymousType maps this class to the inline type of the ImageCorps element, so it has no
    /// named schema type of its own.
    /// </summary>
    [Serializable(), XmlType(AnonymousType = true, Namespace = "http://ecaase.real.not/2016/04")]
    public class CorpsTypeImageCorps {
        [XmlAttribute()]
        public string MimeType { get; set; }
        /// <summary>
        /// The image bytes are the base64 text of the element itself, with the MIME type beside
        /// them as an attribute, for example &lt;ImageCorps MimeType="..."&gt;base64
        /// text&lt;/ImageCorps&gt;.
        /// </summary>
        [XmlText(DataType = "base64Binary")]
        public byte[] Value { get; set; }
    }

    [Serializable(), XmlType(AnonymousType = true, Namespace = "http://ecaase.real.not/2016/04")]
    public class AnnexesTypeAnnexe {
        /// <summary>
        /// Typed IDREF, so under schema validation the value must match an xs:ID declared in the
        /// same document.
        /// </summary>
        [XmlAttribute(DataType = "IDREF")]
        public string id { get; set; }
        [XmlText(DataType = "base64Binary")]
        public byte[] Value { get; set; }
    }

    /// <summary>
    /// Uses the same pattern as ActeType: signed data, then a ds:Signature over it, then the xs:ID
    /// that a signature reference can target.
    /// </summary>
    [Serializable(), XmlType(Namespace = "http://ecaase.real.not/2016/04")]
    public class MentionPosterieureSigneeType {
        public DonneesSigneesMentionType DonneesSignees { get; set; }
        [XmlElement(Namespace = "http://www.w3.org/2000/09/xmldsig#")]
        public SignatureType Signature { get; set; }
        [XmlAttribute(DataType = "ID")]
        public string id { get; set; }
    }

    [Serializable(), XmlType(Namespace = "http://ecaase.real.not/2016/04")]
    public class NoteSigneeType {
        public DonneesSigneesNoteType DonneesSignees { get; set; }
        [XmlElement(Namespace = "http://www.w3.org/2000/09/xmldsig#")]
        public SignatureType Signature { get; set; }
        [XmlAttribute(DataType = "ID")]
        public string id { get; set; }
    }

    /// <summary>
    /// XmlRoot lets XmlSerializer read or write NoteDepot as a whole document, and IsNullable false
    /// means a null root is never written as xsi:nil.
    /// </summary>
    [Serializable(), XmlType(Namespace = "http://ecaase.real.not/2016/04")]
    [XmlRoot("NoteDepot", Namespace = "http://ecaase.real.not/2016/04", IsNullable = false)]
    public class NoteDepotType {
        public NoteDonneesTechniquesType DonneesTechniquesNote { get; set; }
        public NoteSigneeType Note { get; set; }
    }

    /// <summary>
    /// A document root for a later mention, built the same way as NoteDepot: technical data
    /// followed by the signed mention.
    /// </summary>
    [Serializable(), XmlType(Namespace = "http://ecaase.real.not/2016/04")]
    [XmlRoot("MentionDepot", Namespace = "http://ecaase.real.not/2016/04", IsNullable = false)]
    public class MentionDepotType {
        public MentionDonneesTechniquesType DonneesTechniquesMention { get; set; }
        public MentionPosterieureSigneeType MentionPosterieure { get; set; }
    }

    [Serializable(), XmlType(Namespace = "http://ecaase.real.not/2016/04")]
    public class EtablissementType {
        public string RaisonSociale { get; set; }
        public AdresseType Adresse { get; set; }
    }

    [Serializable(), XmlType(Namespace = "http://ecaase.real.not/2016/04")]
    public class CorpsRecueilType {
        /// <summary>
        /// Unlike CorpsTypeImageCorps, the body image here is a plain base64 element with no MIME
        /// type attribute.
        /// </summary>
        [XmlElement(DataType = "base64Binary")]
        public byte[] ImageCorps { get; set; }
    }

    [Serializable(), XmlType(AnonymousType = true, Namespace = "http://ecaase.real.not/2016/04")]
    public class SignaturePartieTemoinTypeImageSignature {
        [XmlAttribute()]
        public string MimeType { get; set; }
        [XmlText(DataType = "base64Binary")]
        public byte[] Value { get; set; }
    }

    /// <summary>
    /// Sits in the commun namespace rather than the deed one. Its positiveInteger id is kept as a
    /// string, so the serializer passes the value through without parsing it.
    /// </summary>
    [Serializable(), XmlType(AnonymousType = true, Namespace = "http://ecaase.real.not/commun/2016/04")]
    public class PrenomsTypePrenom {
        [XmlAttribute(DataType = "positiveInteger")]
        public string id { get; set; }
        [XmlText()]
        public string Libelle { get; set; }
    }

    // Proof of deposit parts: no user reads their content, so it is kept as it comes.

    [Serializable(), XmlType(Namespace = "http://ecaase.real.not/2016/04")]
    public class EmetteurPreuveType {
        /// <summary>
        /// XmlAnyElement collects every child element as a raw XmlElement, in document order, and
        /// writes them back unchanged.
        /// </summary>
        [XmlAnyElement()]
        public XmlElement[] Any { get; set; }
    }

    /// <summary>
    /// TypeName keeps the schema type name TitulairePreuveType while the CLR class carries a
    /// suffix, so the class can be renamed without changing the XML.
    /// </summary>
    [Serializable(), XmlType(TypeName = "TitulairePreuveType", Namespace = "http://ecaase.real.not/2016/04")]
    public class TitulairePreuveType1 {
        [XmlAnyElement()]
        public XmlElement[] Any { get; set; }
    }

    [Serializable(), XmlType(Namespace = "http://ecaase.real.not/2016/04")]
    public class DeposantPreuveType {
        [XmlAnyElement()]
        public XmlElement[] Any { get; set; }
    }

    [Serializable(), XmlType(AnonymousType = true, Namespace = "http://ecaase.real.not/2016/04")]
    public class PreuveActeTypeDepot {
        public PreuveActeTypeDepotActePreuveDepot ActePreuveDepot { get; set; }
    }

    [Serializable(), XmlType(Namespace = "http://ecaase.real.not/2016/04")]
    public class EmpreinteType {
        [XmlAnyElement()]
        public XmlElement[] Any { get; set; }
    }
}
