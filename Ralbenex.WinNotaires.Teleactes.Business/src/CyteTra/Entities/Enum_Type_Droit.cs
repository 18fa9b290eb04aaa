using System;
using System.Xml.Serialization;
using System.CodeDom.Compiler;

namespace CyteTra.Entities
{
    [GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://teleactes.real.not/v2009")]
    [XmlRootAttribute(Namespace="http://teleactes.real.not/v2009", IsNullable=false)]
    public enum Enum_Type_Droit {
        [XmlEnum("")]
        _,

        NI,

        NP,

        PI,

        TP,

        UH,

        UI,

        US,
    }
}
