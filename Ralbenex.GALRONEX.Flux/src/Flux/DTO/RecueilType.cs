/*
 * Defines the root record of a recueil and its parts for XmlSerializer. It covers the office's
 * CRPCEN and reference, the notary, the office's establishment, the parties and witnesses, and the
 * body image. It also holds each party's or witness's signature and the overall XML signature.
 * Byte arrays held as elements or text are written as base64.
 */
using System;
using System.Xml.Serialization;

namespace Ralbenex.GALRONEX.Flux.DTO
{
    // The program's own copies of the recueil classes of the 2016/04 schema (Services.DOM.Model.EcaaseV4),
    // same members; Flux.Extensions converts between the two.

    [Serializable]
    public class RecueilType
    {
        public string CrpcenOffice { get; set; }
        public string NotaireOfficeRef { get; set; }
        public NotaireType NotaireType { get; set; }
        public EtablissementType EtablissementOffice { get; set; }
        public PartiesTemoinsType PartiesTemoins { get; set; }
        public CorpsRecueilType CorpsRecueil { get; set; }
        /// <summary>
        /// The entries are written inside a SignaturePartiesTemoins wrapper, one
        /// SignaturePartieTemoin element each, and null entries are skipped.
        /// </summary>
        [XmlArrayItem("SignaturePartieTemoin", IsNullable = false)]
        public SignaturePartieTemoinType[] SignaturePartiesTemoins { get; set; }
        public SignatureType Signature { get; set; }
        [XmlAttribute]
        public string id { get; set; }
    }

    [Serializable]
    public class CorpsRecueilType
    {
        public byte[] ImageCorps { get; set; }
    }

    [Serializable]
    public class EtablissementType
    {
        public string RaisonSociale { get; set; }
        public AdresseType Adresse { get; set; }
    }

    [Serializable]
    public class SignaturePartieTemoinType
    {
        /// <summary>
        /// DateRecueil is written only when DateRecueilSpecified is true.
        /// </summary>
        public DateTime DateRecueil { get; set; }
        [XmlIgnore]
        public bool DateRecueilSpecified { get; set; }
        public string LieuRecueil { get; set; }
        public SignaturePartieTemoinTypeImageSignature ImageSignature { get; set; }
        [XmlAttribute]
        public string id { get; set; }
    }

    [Serializable]
    public class SignaturePartieTemoinTypeImageSignature
    {
        /// <summary>
        /// The signature image's bytes form the element's text, written as base64.
        /// </summary>
        [XmlText]
        public byte[] Value { get; set; }
    }

    [Serializable]
    public class AnnexesTypeAnnexe
    {
        [XmlAttribute]
        public string id { get; set; }
        /// <summary>
        /// As with the signature image, the bytes are the element's base64 text, and id is an
        /// attribute beside them.
        /// </summary>
        [XmlText]
        public byte[] Value { get; set; }
    }
}
