using System;
using System.CodeDom.Compiler;
using System.Xml;
using System.Xml.Serialization;

namespace CyteTra.Entities
{
    [GeneratedCode("System.Xml", "4.7.2102.0"), Serializable, XmlType(AnonymousType=true, Namespace="http://requisition.flux.teleactes.copernic.finances.gouv.fr/v2009")]
    public enum Demandeur_TypeTitre
    {
        [XmlEnum("")]
        _,
        NOT,
        SCP,
        AUT,
        SEL,
        SELARL
    }
}
