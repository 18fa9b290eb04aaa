using System;
using System.CodeDom.Compiler;
using System.Xml;
using System.Xml.Serialization;

namespace CyteTra.Entities
{
    [GeneratedCode("System.Xml", "4.7.2102.0"), Serializable, XmlType(Namespace="http://requisition_acceptation.flux.teleactes.copernic.finances.gouv.fr/v2009"), XmlRoot(Namespace="http://requisition_acceptation.flux.teleactes.copernic.finances.gouv.fr/v2009", IsNullable=false)]
    public enum Enum_Action_CH_Demande_Type
    {
        [XmlEnum("")]
        _,
        D
    }
}
