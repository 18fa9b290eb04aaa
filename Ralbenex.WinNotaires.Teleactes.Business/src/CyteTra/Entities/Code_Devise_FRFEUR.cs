using System;
using System.CodeDom.Compiler;
using System.Xml;
using System.Xml.Serialization;

namespace CyteTra.Entities
{
    [GeneratedCode("System.Xml", "4.7.2102.0"), Serializable, XmlType(TypeName="Code_Devise_FRF-EUR", Namespace="http://teleactes.real.not/v2009"), XmlRoot("Code_Devise_FRF-EUR", Namespace="http://teleactes.real.not/v2009", IsNullable=false)]
    public enum Code_Devise_FRFEUR
    {
        [XmlEnum("")]
        _,
        EUR,
        FRF
    }
}
