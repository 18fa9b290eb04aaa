using System;
using System.CodeDom.Compiler;
using System.Xml;
using System.Xml.Serialization;

namespace CyteTra.Entities
{
    [GeneratedCode("System.Xml", "4.7.2102.0"), Serializable, XmlType(AnonymousType=true, Namespace="http://facture_dematerialisee.flux.teleactes.copernic.finances.gouv.fr/v2009")]
    public enum Coordonnees_Usager_TypeTypeusager
    {
        [XmlEnum("")]
        _,
        Maître,
        SCP,
        AUT
    }
}
