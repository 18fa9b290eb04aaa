using System;
using System.Xml.Serialization;
using System.CodeDom.Compiler;

namespace CyteTra.Entities
{
    [GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(TypeName="Enum_Qualite-D-B", Namespace="http://teleactes.real.not/v2009")]
    [XmlRootAttribute("Enum_Qualite-D-B", Namespace = "http://teleactes.real.not/v2009", IsNullable=false)]
    public enum Enum_QualiteDB {
        [XmlEnum("")]
        _,

        D,

        B,
    }
}
