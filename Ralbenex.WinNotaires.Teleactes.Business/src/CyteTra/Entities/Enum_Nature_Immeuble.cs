using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace CyteTra.Entities
{
    [GeneratedCode("System.Xml", "4.7.2102.0")]
    [Serializable]
    [XmlType(Namespace = "http://teleactes.real.not/v2009")]
    [XmlRoot(Namespace = "http://teleactes.real.not/v2009", IsNullable = false)]
    public enum Enum_Nature_Immeuble
    {
        [XmlEnum("")]
        _,

        [XmlEnum("parcelle avec EDD")]
        parcelleavecEDD,

        [XmlEnum("parcelle sans EDD")]
        parcellesansEDD,
    }
}
