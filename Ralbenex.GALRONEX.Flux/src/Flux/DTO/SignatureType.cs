/*
 * Mirrors the XML-Signature structure carried in the flux so that XmlSerializer can read and write
 * it. SignatureType holds the signed info, the signature value, the key info and repeated Object
 * elements. SignedInfoType names the canonicalization and signature methods and lists the
 * references; each reference has its transforms, digest method and base64 digest value. The method
 * and object types keep Algorithm or their ids as attributes. Any other content they hold is
 * captured as raw XmlNode arrays.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace Ralbenex.GALRONEX.Flux.DTO
{
    // The program's own copies of the XML-Signature classes that the flux carry (Services.DOM.Model.EcaaseV4),
    // same members; Flux.Extensions.SignatureTypeExtensions converts between the two.

    [Serializable]
    public class SignatureType
    {
        public SignedInfoType SignedInfo { get; set; }
        public SignatureValueType SignatureValue { get; set; }
        public KeyInfoType KeyInfo { get; set; }
        /// <summary>
        /// Object elements repeat directly under Signature, with one element per entry.
        /// </summary>
        [XmlElement("Object")]
        public ObjectType[] Object { get; set; }
        [XmlAttribute]
        public string Id { get; set; }
    }

    [Serializable]
    public class SignedInfoType
    {
        public CanonicalizationMethodType CanonicalizationMethod { get; set; }
        public SignatureMethodType SignatureMethod { get; set; }
        [XmlElement("Reference")]
        public ReferenceType[] Reference { get; set; }
        [XmlAttribute]
        public string Id { get; set; }
    }

    [Serializable]
    public class CanonicalizationMethodType
    {
        /// <summary>
        /// Both text nodes and unknown child elements are collected in Any, so content this class
        /// does not model is kept as raw nodes.
        /// </summary>
        [XmlText, XmlAnyElement]
        public XmlNode[] Any { get; set; }
        [XmlAttribute]
        public string Algorithm { get; set; }
    }

    [Serializable]
    public class SignatureMethodType
    {
        /// <summary>
        /// The output length is kept as a string child element; no number parsing happens here.
        /// </summary>
        public string HMACOutputLength { get; set; }
        [XmlText, XmlAnyElement]
        public XmlNode[] Any { get; set; }
        [XmlAttribute]
        public string Algorithm { get; set; }
    }

    [Serializable]
    public class ReferenceType
    {
        [XmlArrayItem("Transform", IsNullable = false)]
        public TransformType[] Transforms { get; set; }
        public DigestMethodType DigestMethod { get; set; }
        public byte[] DigestValue { get; set; }
        [XmlAttribute]
        public string Id { get; set; }
        [XmlAttribute]
        public string URI { get; set; }
        [XmlAttribute]
        public string Type { get; set; }
    }

    [Serializable]
    public class TransformType
    {
        /// <summary>
        /// XPath children are read into Items as strings, and any other child element goes there as
        /// an XmlElement; on write, the item's type picks which element is produced.
        /// </summary>
        [XmlAnyElement, XmlElement("XPath", typeof(string))]
        public object[] Items { get; set; }
        [XmlText]
        public string[] Text { get; set; }
        [XmlAttribute]
        public string Algorithm { get; set; }
    }

    [Serializable]
    public class DigestMethodType
    {
        [XmlText, XmlAnyElement]
        public XmlNode[] Any { get; set; }
        [XmlAttribute]
        public string Algorithm { get; set; }
    }

    [Serializable]
    public class SignatureValueType
    {
        [XmlAttribute]
        public string Id { get; set; }
        /// <summary>
        /// The signature bytes are the element's text, written and read as base64.
        /// </summary>
        [XmlText]
        public byte[] Value { get; set; }
    }

    [Serializable]
    public class KeyInfoType
    {
        /// <summary>
        /// Items and ItemsElementName are both XmlIgnore, so the key's child elements are neither
        /// written nor read; only its text and Id take part.
        /// </summary>
        [XmlIgnore]
        public object[] Items { get; set; }
        [XmlIgnore]
        public ItemsChoiceType2[] ItemsElementName { get; set; }
        [XmlText]
        public string[] Text { get; set; }
        [XmlAttribute]
        public string Id { get; set; }
    }

    [Serializable]
    public class ObjectType
    {
        [XmlText, XmlAnyElement]
        public XmlNode[] Any { get; set; }
        [XmlAttribute]
        public string Id { get; set; }
        [XmlAttribute]
        public string MimeType { get; set; }
        [XmlAttribute]
        public string Encoding { get; set; }
    }
}
