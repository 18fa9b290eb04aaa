using System;
using System.CodeDom.Compiler;
using System.Xml;
using System.Xml.Serialization;

namespace CyteTra.Entities
{
    [GeneratedCode("System.Xml", "4.7.2102.0"), Serializable, XmlType(Namespace="http://teleactes.real.not/v2009"), XmlRoot(Namespace="http://teleactes.real.not/v2009", IsNullable=false)]
    public enum Enum_Action_CH
    {
        [XmlEnum("")]
        _,
        P,
        H,
        C,
        F,
        V,
        W,
        A,
        M,
        R,
        N,
        T,
        G,
        S,
        D
    }
}
