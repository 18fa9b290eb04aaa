using System;
using System.CodeDom.Compiler;
using System.Xml;
using System.Xml.Serialization;

namespace CyteTra.Entities
{
    [GeneratedCode("System.Xml", "4.7.2102.0"), Serializable, XmlType(Namespace="http://teleactes.real.not/v2009"), XmlRoot(Namespace="http://teleactes.real.not/v2009", IsNullable=false)]
    public enum Car_Majuscule_Type
    {
        [XmlEnum("")]
        _,
        [XmlEnum("[A-Z]")]
        AZ
    }
}
