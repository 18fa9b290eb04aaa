using System;
using System.Xml.Serialization;
using System.CodeDom.Compiler;

namespace CyteTra.Entities
{
    [GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://instance_rejet.flux.teleactes.copernic.finances.gouv.fr/v2009")]
    public enum Formalite_TypeNatureformalite {
        [XmlEnum("")]
        _,

        VENT,

        VIMR,

        VHAB,

        HCON,

        HCOR,

        PRPD,

        PVEN,

        AVHC,

        AVPD,

        RINS,

        PRIV,

        VEFA,

        ATTE,

        ATTR,

        ACTR,

        BORR,

        PRDI,

        SERV,

        VTAB,

        VTVA,
    }
}
