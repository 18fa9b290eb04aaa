using System;
using System.Xml.Serialization;
using System.CodeDom.Compiler;

namespace CyteTra.Entities
{
    [GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://teleactes.real.not/v2009")]
    [XmlRootAttribute(Namespace="http://teleactes.real.not/v2009", IsNullable=false)]
    public enum Enum_Type_Disposition {
        [XmlEnum("")]
        _,

        Servitude,

        [XmlEnum("Attestation immobilière après décès")]
        Attestationimmobilièreaprèsdécès,

        Vente,
        [XmlEnum("Donation partage")]
        Donationpartage,
    }
}
