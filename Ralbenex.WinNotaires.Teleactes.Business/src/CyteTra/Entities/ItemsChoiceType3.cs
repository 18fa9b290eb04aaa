using System;
using System.Xml.Serialization;
using System.CodeDom.Compiler;

namespace CyteTra.Entities
{
    [GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://teleactes.real.not/v2009", IncludeInSchema=false)]
    public enum ItemsChoiceType3 {
        [XmlEnum("")]
        _,

        [XmlEnum("constitution-servitude")]
        constitutionservitude,

        [XmlEnum("convention-indivision")]
        conventionindivision,

        [XmlEnum("droit-usage-habitation")]
        droitusagehabitation,

        intervention,

        [XmlEnum("pacte-preference")]
        pactepreference,

        [XmlEnum("pacte-tontinier")]
        pactetontinier,

        par,

        [XmlEnum("renonciation-extinction-charges")]
        renonciationextinctioncharges,
    }
}
