using System;
using System.CodeDom.Compiler;
using System.Xml;
using System.Xml.Serialization;

namespace CyteTra.Entities
{
    [GeneratedCode("System.Xml", "4.7.2102.0"), Serializable, XmlType(Namespace="http://label.flux.teleactes.copernic.finances.gouv.fr/v2009"), XmlRoot(Namespace="http://label.flux.teleactes.copernic.finances.gouv.fr/v2009", IsNullable=false)]
    public enum Code_Type_Action_Type
    {
        [XmlEnum("")]
        _,
        P,
        H,
        F,
        V,
        W,
        C,
        A,
        R,
        N,
        M,
        G,
        T,
        S,
        D
    }
}
