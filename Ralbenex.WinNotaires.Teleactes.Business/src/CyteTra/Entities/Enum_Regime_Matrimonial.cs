using System;
using System.Xml.Serialization;
using System.CodeDom.Compiler;

namespace CyteTra.Entities
{
    [GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://teleactes.real.not/v2009")]
    [XmlRootAttribute(Namespace="http://teleactes.real.not/v2009", IsNullable=false)]
    public enum Enum_Regime_Matrimonial {
        [XmlEnum("")]
        _,

        [XmlEnum("11")]
        Item11,

        [XmlEnum("12")]
        Item12,

        [XmlEnum("13")]
        Item13,

        [XmlEnum("14")]
        Item14,

        [XmlEnum("15")]
        Item15,

        [XmlEnum("16")]
        Item16,

        [XmlEnum("17")]
        Item17,

        [XmlEnum("18")]
        Item18,

        [XmlEnum("19")]
        Item19,

        [XmlEnum("20")]
        Item20,

        [XmlEnum("21")]
        Item21,
    }
}
