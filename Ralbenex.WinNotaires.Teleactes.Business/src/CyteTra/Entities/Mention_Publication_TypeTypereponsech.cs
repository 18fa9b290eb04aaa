using System;
using System.Xml.Serialization;
using System.CodeDom.Compiler;

namespace CyteTra.Entities
{
    [GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://mention_publication.flux.teleactes.copernic.finances.gouv.fr/v2009")]
    public enum Mention_Publication_TypeTypereponsech {
        [XmlEnum("")]
        _,

        PB,

        RG,

        RJ,

        RP,
    }
}
