namespace Ralbenex.GALRONEX.Flux.DTO
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://finances.gouv.fr/dgfip/xml/cpt/mspv/4.0")]
    public enum RegimeMatrimonialType {
        
        [System.Xml.Serialization.XmlEnumAttribute("Cté réduite aux acquêts")]
        Ctéréduiteauxacquêts,
        
        [System.Xml.Serialization.XmlEnumAttribute("Cté de meubles et acquêts")]
        Ctédemeublesetacquêts,
        
        [System.Xml.Serialization.XmlEnumAttribute("Cté universelle")]
        Ctéuniverselle,
        
        [System.Xml.Serialization.XmlEnumAttribute("Rég de séparation de biens")]
        Régdeséparationdebiens,
        
        [System.Xml.Serialization.XmlEnumAttribute("Rég de participation aux acquêts")]
        Régdeparticipationauxacquêts,
        
        [System.Xml.Serialization.XmlEnumAttribute("Cté légale")]
        Ctélégale,
        
        [System.Xml.Serialization.XmlEnumAttribute("Cté conventionnelle")]
        Ctéconventionnelle,
        
        [System.Xml.Serialization.XmlEnumAttribute("Pacte civil de solidarité")]
        Pactecivildesolidarité,
        
        Autre,
    }
}
