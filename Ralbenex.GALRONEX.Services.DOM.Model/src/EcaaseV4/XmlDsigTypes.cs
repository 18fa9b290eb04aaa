/*
 * Maps the W3C XML-Signature structure onto XmlSerializer classes. A Signature holds SignedInfo,
 * the base64 signature value, key information and optional Object elements. SignedInfo holds the
 * canonicalization and signature algorithms and one Reference per signed part, each with its
 * transforms, digest method and base64 digest. Algorithms are anyURI attributes kept as strings,
 * and open content models use XmlAnyElement and XmlText arrays so unknown children and text
 * survive a round trip. KeyInfo and X509Data are choices: an object array paired with an enum
 * array that must keep the same length and order, so the serializer knows which element to write
 * for each item.
 */
namespace Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV4 {
    using System;
    using System.Xml;
    using System.Xml.Serialization;

    // The W3C XML-Signature (xmldsig-core) types that the flux carry, in the shape the XmlSerializer gives them.

    [Serializable(), XmlType(Namespace = "http://www.w3.org/2000/09/xmldsig#")]
    [XmlRoot("Signature", Namespace = "http://www.w3.org/2000/09/xmldsig#", IsNullable = false)]
    public class SignatureType {
        public SignedInfoType SignedInfo { get; set; }
        public SignatureValueType SignatureValue { get; set; }
        public KeyInfoType KeyInfo { get; set; }
        /// <summary>
        /// Repeated Object children with no wrapper element; their payload stays untyped XmlNode
        /// content.
        /// </summary>
        [XmlElement("Object")]
        public ObjectType[] Object { get; set; }
        [XmlAttribute(DataType = "ID")]
        public string Id { get; set; }
    }

    [Serializable(), XmlType(Namespace = "http://www.w3.org/2000/09/xmldsig#")]
    public class SignedInfoType {
        public CanonicalizationMethodType CanonicalizationMethod { get; set; }
        public SignatureMethodType SignatureMethod { get; set; }
        /// <summary>
        /// Writes one Reference per signed part, as sibling Reference elements.
        /// </summary>
        [XmlElement("Reference")]
        public ReferenceType[] Reference { get; set; }
        [XmlAttribute(DataType = "ID")]
        public string Id { get; set; }
    }

    [Serializable(), XmlType(Namespace = "http://www.w3.org/2000/09/xmldsig#")]
    public class CanonicalizationMethodType {
        /// <summary>
        /// Putting XmlText and XmlAnyElement on one XmlNode array keeps text and child elements
        /// together, in document order.
        /// </summary>
        [XmlText(), XmlAnyElement()]
        public XmlNode[] Any { get; set; }
        [XmlAttribute(DataType = "anyURI")]
        public string Algorithm { get; set; }
    }

    [Serializable(), XmlType(Namespace = "http://www.w3.org/2000/09/xmldsig#")]
    public class SignatureMethodType {
        /// <summary>
        /// HMACOutputLength is an xs:integer kept as a string, so a value beyond int range still
        /// reads without overflow.
        /// </summary>
        [XmlElement(DataType = "integer")]
        public string HMACOutputLength { get; set; }
        [XmlText(), XmlAnyElement()]
        public XmlNode[] Any { get; set; }
        [XmlAttribute(DataType = "anyURI")]
        public string Algorithm { get; set; }
    }

    [Serializable(), XmlType(Namespace = "http://www.w3.org/2000/09/xmldsig#")]
    public class ReferenceType {
        /// <summary>
        /// XmlArrayItem makes Transforms a wrapper element holding repeated Transform children, and
        /// it rejects null entries.
        /// </summary>
        [XmlArrayItem("Transform", IsNullable = false)]
        public TransformType[] Transforms { get; set; }
        public DigestMethodType DigestMethod { get; set; }
        /// <summary>
        /// The digest bytes are base64 element text. For example, a 32-byte SHA-256 digest becomes
        /// 44 base64 characters.
        /// </summary>
        [XmlElement(DataType = "base64Binary")]
        public byte[] DigestValue { get; set; }
        [XmlAttribute(DataType = "ID")]
        public string Id { get; set; }
        /// <summary>
        /// Selects the signed data. A fragment value made of # followed by an id points to the
        /// element in the same document that carries that xs:ID.
        /// </summary>
        [XmlAttribute(DataType = "anyURI")]
        public string URI { get; set; }
        [XmlAttribute(DataType = "anyURI")]
        public string Type { get; set; }
    }

    [Serializable(), XmlType(Namespace = "http://www.w3.org/2000/09/xmldsig#")]
    public class TransformType {
        /// <summary>
        /// XPath children arrive as strings and any other element as an XmlElement, all in one
        /// array in document order.
        /// </summary>
        [XmlAnyElement(), XmlElement("XPath", typeof(string))]
        public object[] Items { get; set; }
        [XmlText()]
        public string[] Text { get; set; }
        [XmlAttribute(DataType = "anyURI")]
        public string Algorithm { get; set; }
    }

    [Serializable(), XmlType(Namespace = "http://www.w3.org/2000/09/xmldsig#")]
    public class DigestMethodType {
        [XmlText(), XmlAnyElement()]
        public XmlNode[] Any { get; set; }
        [XmlAttribute(DataType = "anyURI")]
        public string Algorithm { get; set; }
    }

    [Serializable(), XmlType(Namespace = "http://www.w3.org/2000/09/xmldsig#")]
    public class SignatureValueType {
        [XmlAttribute(DataType = "ID")]
        public string Id { get; set; }
        [XmlText(DataType = "base64Binary")]
        public byte[] Value { get; set; }
    }

    [Serializable(), XmlType(Namespace = "http://www.w3.org/2000/09/xmldsig#")]
    public class KeyInfoType {
        /// <summary>
        /// Each known child element maps to its CLR type, and any other element lands as an
        /// XmlElement through XmlAnyElement.
        /// </summary>
        [XmlAnyElement()]
        [XmlElement("KeyName", typeof(string))]
        [XmlElement("KeyValue", typeof(KeyValueType))]
        [XmlElement("MgmtData", typeof(string))]
        [XmlElement("PGPData", typeof(PGPDataType))]
        [XmlElement("RetrievalMethod", typeof(RetrievalMethodType))]
        [XmlElement("SPKIData", typeof(SPKIDataType))]
        [XmlElement("X509Data", typeof(X509DataType))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items { get; set; }
        /// <summary>
        /// Runs parallel to Items: entry i names the element for Items[i]. KeyName and MgmtData
        /// both map to string, so only this array tells them apart when writing. XmlIgnore keeps
        /// the array itself out of the XML.
        /// </summary>
        [XmlElement("ItemsElementName")]
        [XmlIgnore()]
        public ItemsChoiceType2[] ItemsElementName { get; set; }
        [XmlText()]
        public string[] Text { get; set; }
        [XmlAttribute(DataType = "ID")]
        public string Id { get; set; }
    }

    [Serializable(), XmlType(Namespace = "http://www.w3.org/2000/09/xmldsig#")]
    public class KeyValueType {
        [XmlAnyElement()]
        public XmlElement[] Any { get; set; }
        [XmlText()]
        public string[] Text { get; set; }
    }

    [Serializable(), XmlType(Namespace = "http://www.w3.org/2000/09/xmldsig#")]
    public class PGPDataType {
        [XmlAnyElement()]
        public XmlElement[] Any { get; set; }
    }

    [Serializable(), XmlType(Namespace = "http://www.w3.org/2000/09/xmldsig#")]
    public class SPKIDataType {
        [XmlAnyElement()]
        public XmlElement[] Any { get; set; }
    }

    [Serializable(), XmlType(Namespace = "http://www.w3.org/2000/09/xmldsig#")]
    public class RetrievalMethodType {
        [XmlArrayItem("Transform", IsNullable = false)]
        public TransformType[] Transforms { get; set; }
        [XmlAttribute(DataType = "anyURI")]
        public string URI { get; set; }
        [XmlAttribute(DataType = "anyURI")]
        public string Type { get; set; }
    }

    [Serializable(), XmlType(Namespace = "http://www.w3.org/2000/09/xmldsig#")]
    public class X509DataType {
        /// <summary>
        /// Certificates, CRLs and SKI values are base64 byte arrays, and the subject name is a
        /// string.
        /// </summary>
        [XmlAnyElement()]
        [XmlElement("X509CRL", typeof(byte[]), DataType = "base64Binary")]
        [XmlElement("X509Certificate", typeof(byte[]), DataType = "base64Binary")]
        [XmlElement("X509SKI", typeof(byte[]), DataType = "base64Binary")]
        [XmlElement("X509SubjectName", typeof(string))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items { get; set; }
        /// <summary>
        /// Pairs with Items the same way as in KeyInfoType. X509CRL, X509Certificate and X509SKI
        /// all map to byte[], so only this array tells them apart when writing.
        /// </summary>
        [XmlElement("ItemsElementName")]
        [XmlIgnore()]
        public ItemsChoiceType[] ItemsElementName { get; set; }
    }

    /// <summary>
    /// Choice identifier for X509Data items, kept out of exported schemas.
    /// </summary>
    [Serializable(), XmlType(Namespace = "http://www.w3.org/2000/09/xmldsig#", IncludeInSchema = false)]
    public enum ItemsChoiceType {
        [XmlEnum("##any:")]
        Item,
        X509CRL,
        X509Certificate,
        X509SKI,
        X509SubjectName,
    }

    [Serializable(), XmlType(Namespace = "http://www.w3.org/2000/09/xmldsig#")]
    public class ObjectType {
        [XmlText(), XmlAnyElement()]
        public XmlNode[] Any { get; set; }
        [XmlAttribute(DataType = "ID")]
        public string Id { get; set; }
        [XmlAttribute()]
        public string MimeType { get; set; }
        [XmlAttribute(DataType = "anyURI")]
        public string Encoding { get; set; }
    }
}
