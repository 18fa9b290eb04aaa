using System;
using System.Xml.Serialization;

namespace CyteTra.Entities
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://teleactes.real.not/v2009")]
    public enum ParagrapheGraisse {
        
        [System.Xml.Serialization.XmlEnumAttribute("")]
        _,
        
        normal,
        
        gras,
    }
}
