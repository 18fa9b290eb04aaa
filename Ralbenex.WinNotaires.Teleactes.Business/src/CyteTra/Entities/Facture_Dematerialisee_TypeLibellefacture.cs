using System;
using System.Xml.Serialization;
using System.CodeDom.Compiler;

namespace CyteTra.Entities
{
    [GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://facture_dematerialisee.flux.teleactes.copernic.finances.gouv.fr/v2009")]
    public enum Facture_Dematerialisee_TypeLibellefacture {
        [XmlEnum("")]
        _,

        Facture,

        [XmlEnum("Facture rectificative")]
        Facturerectificative,
    }
}
