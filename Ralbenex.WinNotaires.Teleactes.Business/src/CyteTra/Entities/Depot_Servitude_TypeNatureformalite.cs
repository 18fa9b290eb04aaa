using System;
using System.CodeDom.Compiler;
using System.Xml;
using System.Xml.Serialization;

namespace CyteTra.Entities
{
    [GeneratedCode("System.Xml", "4.7.2102.0"), Serializable, XmlType(AnonymousType=true, Namespace="http://teleactes.real.not/v2009")]
    public enum Depot_Servitude_TypeNatureformalite
    {
        [XmlEnum("")]
        _,
        PRDI
    }
}
