using System;
using System.CodeDom.Compiler;
using Newtonsoft.Json;
using System.Xml.Serialization;
namespace Ralbenex.Notaires.RealSsl.MetierService {
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ecaase.real.not/services/2007/06")]
    public enum EtatEnumType {
        
        INIT,
        
        VERSION_PAPIER_NP,
        
        VERSION_PAPIER_PURGE,
        
        A_SUP_NP,
        
        A_SUP_PURGE,
        
        DEPOSE,
        
        PURGE,
        
        ERREUR_SIGNATURE,
        
        ERREUR_CONFORMITE,
        
        ERREUR_DEPOT,
        
        ERREUR_MICEN,
        
        INCOHERENT,
        
        SIGNE,
        
        SECURISE,
        
        EN_ATTENTE_DEPOT,
        
        EN_COURS_DEPOT,
    }
}
