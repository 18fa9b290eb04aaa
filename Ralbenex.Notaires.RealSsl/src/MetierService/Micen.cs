namespace Ralbenex.Notaires.RealSsl.MetierService
{
    using System;
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://ecaase.real.not/services/2007/06")]
    public enum ClientMicenType
    {

        SIGN_ACTE,

        DEPOS_ACTE,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://ecaase.real.not/services/2007/06")]
    public enum CiviliteType
    {

        madame,

        mademoiselle,

        monsieur,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://ecaase.real.not/services/2007/06")]
    public enum DocumentType
    {

        ACTE,

        MENTION,

        NOTE,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://ecaase.real.not/2007/06")]
    public enum DroitFonctionType
    {

        GetActe,

        GetCopieAuthentique,

        GetPreuveDepot,

        GetPreuveSignature,

        RecueilSignatures,

        SearchActe,

        SignNote,
    }
}
