namespace Ralbenex.GALRONEX.Flux.DTO
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://finances.gouv.fr/dgfip/xml/cpt/mspv/4.0")]
    public enum CiviliteType {
        
        madame,
        
        monsieur,
        
        mademoiselle,
    }
}
