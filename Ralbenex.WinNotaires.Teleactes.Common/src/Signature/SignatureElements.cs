/*
 * Maps the XML-DSig elements for XmlSerializer. Each small class pairs an element name and the
 * namespace held in Declarations.SchemaVersion with content that is either inherited from a *Type
 * class or declared here. Because each class carries XmlRoot, any of them can be serialized or
 * read as a document of its own.
 */
using System.Xml.Serialization;

namespace Ralbenex.WinNotaires.Teleactes.Common.Signature
{
    // The elements of the XML signature standard (http://www.w3.org/2000/09/xmldsig#), each one the
    // element of its complex type, and the element types that have no complex type of their own here.

    [System.Serializable]
    [XmlRoot("SignatureValue", Namespace = Declarations.SchemaVersion, IsNullable = false)]
    public class SignatureValue : SignatureValueType { }

    /// <summary>
    /// Like SignatureValue above, each empty class that follows adds nothing to its base type but
    /// the root element name. Serializing a SignedInfo therefore writes a SignedInfo element with
    /// the SignedInfoType content.
    /// </summary>
    [System.Serializable]
    [XmlRoot("SignedInfo", Namespace = Declarations.SchemaVersion, IsNullable = false)]
    public class SignedInfo : SignedInfoType { }

    [System.Serializable]
    [XmlRoot("CanonicalizationMethod", Namespace = Declarations.SchemaVersion, IsNullable = false)]
    public class CanonicalizationMethod : CanonicalizationMethodType { }

    [System.Serializable]
    [XmlRoot("SignatureMethod", Namespace = Declarations.SchemaVersion, IsNullable = false)]
    public class SignatureMethod : SignatureMethodType { }

    [System.Serializable]
    [XmlRoot("Reference", Namespace = Declarations.SchemaVersion, IsNullable = false)]
    public class Reference : ReferenceType { }

    [System.Serializable]
    [XmlRoot("Transforms", Namespace = Declarations.SchemaVersion, IsNullable = false)]
    public class Transforms : TransformsType { }

    [System.Serializable]
    [XmlRoot("Transform", Namespace = Declarations.SchemaVersion, IsNullable = false)]
    public class Transform : TransformType { }

    [System.Serializable]
    [XmlRoot("DigestMethod", Namespace = Declarations.SchemaVersion, IsNullable = false)]
    public class DigestMethod : DigestMethodType { }

    [System.Serializable]
    [XmlRoot("KeyInfo", Namespace = Declarations.SchemaVersion, IsNullable = false)]
    public class KeyInfo : KeyInfoType { }

    /// <summary>An Object element: any content, with its identifier, MIME type and encoding.</summary>
    [System.Serializable]
    [XmlType(Namespace = Declarations.SchemaVersion)]
    [XmlRoot("Object", Namespace = Declarations.SchemaVersion, IsNullable = false)]
    public class Object
    {
        [XmlAttribute("Id", DataType = "ID")]
        public string Id { get; set; }

        [XmlAttribute("MimeType")]
        public string MimeType { get; set; }

        [XmlAttribute("Encoding", DataType = "anyURI")]
        public string Encoding { get; set; }

        /// <summary>
        /// With XmlAnyElement and XmlText together, both the child elements and the text of the
        /// Object element land in this array in document order, and they are written back as they
        /// were read.
        /// </summary>
        [XmlAnyElement]
        [XmlText]
        public System.Xml.XmlNode[] Any { get; set; }
    }

    /// <summary>The X.509 data of a key: certificates, subject names, issuer serials.</summary>
    [System.Serializable]
    [XmlType(Namespace = Declarations.SchemaVersion)]
    [XmlRoot("X509Data", Namespace = Declarations.SchemaVersion, IsNullable = false)]
    public class X509Data
    {
        [XmlElement("X509SubjectName")]
        public string[] X509SubjectName { get; set; }

        /// <summary>
        /// Each repeated X509SKI element holds one Base64 value, which becomes one byte array.
        /// X509Certificate and X509CRL follow the same rule, and a null array writes no element of
        /// that name.
        /// </summary>
        [XmlElement("X509SKI", DataType = "base64Binary")]
        public byte[][] X509SKI { get; set; }

        [XmlElement("X509Certificate", DataType = "base64Binary")]
        public byte[][] X509Certificate { get; set; }

        [XmlElement("X509CRL", DataType = "base64Binary")]
        public byte[][] X509CRL { get; set; }
    }

    [System.Serializable]
    [XmlType(Namespace = Declarations.SchemaVersion)]
    [XmlRoot("SPKIData", Namespace = Declarations.SchemaVersion, IsNullable = false)]
    public class SPKIData
    {
        /// <summary>
        /// Same repeated Base64 pattern: one byte array per SPKISexp element.
        /// </summary>
        [XmlElement("SPKISexp", DataType = "base64Binary")]
        public byte[][] SPKISexp { get; set; }
    }

    [System.Serializable]
    [XmlType(Namespace = Declarations.SchemaVersion)]
    [XmlRoot("PGPData", Namespace = Declarations.SchemaVersion, IsNullable = false)]
    public class PGPData
    {
        /// <summary>
        /// Plain byte arrays here, so each PGP element occurs at most once and its Base64 text
        /// decodes into a single array.
        /// </summary>
        [XmlElement("PGPKeyID", DataType = "base64Binary")]
        public byte[] PGPKeyID { get; set; }

        [XmlElement("PGPKeyPacket", DataType = "base64Binary")]
        public byte[] PGPKeyPacket { get; set; }
    }

    /// <summary>A reference to key information held elsewhere.</summary>
    [System.Serializable]
    [XmlType(Namespace = Declarations.SchemaVersion)]
    [XmlRoot("RetrievalMethod", Namespace = Declarations.SchemaVersion, IsNullable = false)]
    public class RetrievalMethod
    {
        /// <summary>
        /// Typed with the Transforms class above, so it carries TransformsType content under a
        /// Transforms element.
        /// </summary>
        [XmlElement("Transforms")]
        public Transforms Transforms { get; set; }

        [XmlAttribute("URI", DataType = "anyURI")]
        public string URI { get; set; }

        [XmlAttribute("Type", DataType = "anyURI")]
        public string Type { get; set; }
    }

    /// <summary>A key value (DSA or RSA), kept as the XML it was read from.</summary>
    [System.Serializable]
    [XmlType(Namespace = Declarations.SchemaVersion)]
    [XmlRoot("KeyValue", Namespace = Declarations.SchemaVersion, IsNullable = false)]
    public class KeyValue
    {
        /// <summary>
        /// Whatever element the key value holds is read and written as raw XmlNode objects; nothing
        /// here interprets the key.
        /// </summary>
        [XmlAnyElement]
        [XmlText]
        public System.Xml.XmlNode[] Any { get; set; }
    }

    /// <summary>An assertion about the signature, for the target it names.</summary>
    [System.Serializable]
    [XmlType(Namespace = Declarations.SchemaVersion)]
    [XmlRoot("SignatureProperty", Namespace = Declarations.SchemaVersion, IsNullable = false)]
    public class SignatureProperty
    {
        [XmlAttribute("Target", DataType = "anyURI")]
        public string Target { get; set; }

        [XmlAttribute("Id", DataType = "ID")]
        public string Id { get; set; }

        /// <summary>
        /// Same raw-node content as Object, so the assertion itself is never interpreted.
        /// </summary>
        [XmlAnyElement]
        [XmlText]
        public System.Xml.XmlNode[] Any { get; set; }
    }
}
