namespace Ralbenex.Update.Client.Metier.DeploiementService {
    
    /// <summary>
    /// Etat d'un envoi de fichier vers le serveur
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Ralbenex.Update.Server.Metier")]
    public enum EtatEnvoi {
        
        Nouveau,
        
        EnCours,
        
        Termine,
        
        Supprime,
    }
}
