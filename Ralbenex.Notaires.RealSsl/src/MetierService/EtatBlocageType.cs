using System;
using System.CodeDom.Compiler;
using Newtonsoft.Json;
using System.Xml.Serialization;
namespace Ralbenex.Notaires.RealSsl.MetierService {
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ecaase.real.not/services/2007/06")]
    public enum EtatBlocageType {
        
        NON_BLOQUE,
        
        BLOQUE,
        
        NON_FIABLE,
    }
}
