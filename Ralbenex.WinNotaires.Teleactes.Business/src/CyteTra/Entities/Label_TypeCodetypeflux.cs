using System;
using System.Xml.Serialization;
using System.CodeDom.Compiler;

namespace CyteTra.Entities
{
    [GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://label.flux.teleactes.copernic.finances.gouv.fr/v2009")]
    [XmlRootAttribute("Code_Type_Flux_Type", Namespace="http://label.flux.teleactes.copernic.finances.gouv.fr/v2009", IsNullable=false)]
    public enum Label_TypeCodetypeflux {
        [XmlEnum("")]
        _,

        DO,

        AR,

        RI,

        SI,

        DP,

        DF,

        RH,

        PU,

        FT,
    }
}
