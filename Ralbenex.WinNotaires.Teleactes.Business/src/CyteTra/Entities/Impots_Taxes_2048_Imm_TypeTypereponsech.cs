using System;
using System.Xml.Serialization;
using System.CodeDom.Compiler;

namespace CyteTra.Entities
{
    [GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://impots_taxes_2048_imm.flux.teleactes.copernic.finances.gouv.fr/v2009")]
    public enum Impots_Taxes_2048_Imm_TypeTypereponsech {
        [XmlEnum("")]
        _,

        MI,
    }
}
