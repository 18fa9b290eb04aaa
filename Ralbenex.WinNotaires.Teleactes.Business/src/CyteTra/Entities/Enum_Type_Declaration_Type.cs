using System;
using System.Xml.Serialization;
using System.CodeDom.Compiler;

namespace CyteTra.Entities
{
    [GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://teleactes.real.not/v2009")]
    [XmlRootAttribute(Namespace="http://teleactes.real.not/v2009", IsNullable=false)]
    public enum Enum_Type_Declaration_Type {
        [XmlEnum("")]
        _,

        PVI,

        TFCTC,

        TCTNRC,

        [XmlEnum("PVI-TFCTC")]
        PVITFCTC,

        [XmlEnum("PVI-TCTNRC")]
        PVITCTNRC,

        [XmlEnum("TFCTC-TCTNRC")]
        TFCTCTCTNRC,

        [XmlEnum("PVI-TFCTC-TCTNRC")]
        PVITFCTCTCTNRC,
    }
}
