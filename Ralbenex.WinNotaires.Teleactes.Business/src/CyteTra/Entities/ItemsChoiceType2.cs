using System;
using System.Xml.Serialization;
using System.CodeDom.Compiler;

namespace CyteTra.Entities
{
    [GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.w3.org/2000/09/xmldsig#", IncludeInSchema=false)]
    public enum ItemsChoiceType2 {
        
        [XmlEnum("##any:")]
        Item,
        
        KeyName,
        
        KeyValue,
        
        MgmtData,
        
        PGPData,
        
        RetrievalMethod,
        
        SPKIData,
        
        X509Data,
    }
}
