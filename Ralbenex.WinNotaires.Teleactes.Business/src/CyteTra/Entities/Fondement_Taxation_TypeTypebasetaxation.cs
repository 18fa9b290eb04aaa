using System;
using System.Xml.Serialization;
using System.CodeDom.Compiler;

namespace CyteTra.Entities
{
    [GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://pvi_tfctc.flux.teleactes.copernic.finances.gouv.fr/v2009")]
    public enum Fondement_Taxation_TypeTypebasetaxation {
        [XmlEnum("")]
        _,

        [XmlEnum("Ligne-50")]
        Ligne50,

        [XmlEnum("Ligne-51")]
        Ligne51,

        [XmlEnum("Ligne-52")]
        Ligne52,

        [XmlEnum("Ligne-53")]
        Ligne53,

        [XmlEnum("Ligne-54")]
        Ligne54,

        [XmlEnum("Ligne-100(IMM)")]
        Ligne100IMM,

        [XmlEnum("Ligne-101(IMM)")]
        Ligne101IMM,

        [XmlEnum("Ligne-102(IMM)")]
        Ligne102IMM,

        [XmlEnum("Ligne-103(IMM)")]
        Ligne103IMM,

        [XmlEnum("Ligne-104(IMM)")]
        Ligne104IMM,

        [XmlEnum("Ligne-300(TAB)")]
        Ligne300TAB,

        [XmlEnum("Ligne-400(IMM)")]
        Ligne400IMM,

        [XmlEnum("Ligne-02(TFCTC)")]
        Ligne02TFCTC,

        [XmlEnum("Ligne-040(TCTNRC)")]
        Ligne040TCTNRC,
    }
}
