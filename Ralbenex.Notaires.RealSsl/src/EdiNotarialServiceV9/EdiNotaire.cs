namespace Ralbenex.Notaires.RealSsl.EdiNotarialServiceV9 {
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="types.schema.notaire.edi.icdc.fr")]
    public enum tDEMCLEDEMTYPECLEDEM {
        Date,
        Compte,
        Devise,
        RefVirement,
        RefCloture,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="types.schema.notaire.edi.icdc.fr")]
    public enum tDEMINFODEMIDDEM {
        
        [System.Xml.Serialization.XmlEnumAttribute("10")]
        Item10,
        
        [System.Xml.Serialization.XmlEnumAttribute("30")]
        Item30,
        
        [System.Xml.Serialization.XmlEnumAttribute("50")]
        Item50,
        
        [System.Xml.Serialization.XmlEnumAttribute("60")]
        Item60,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="types.schema.notaire.edi.icdc.fr")]
    public enum tDEMINFODEMTYPEDEM {
        HAB,
        AO,
        ECP,
        EC,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="types.schema.notaire.edi.icdc.fr")]
    public enum tETAT {
        OK,
        KO,
        BA,
        AT,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="types.schema.notaire.edi.icdc.fr")]
    public enum tEXTRAITLIGNESENS {
        D,
        C,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="types.schema.notaire.edi.icdc.fr")]
    public enum tMSGCLEMSGTYPECLEMSG {
        Integer,
        Alphanumerique,
        Complexe,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="types.schema.notaire.edi.icdc.fr")]
    public enum tMSGINFOMSGTYPEMSG {
        ERR,
        ARV,
        HAB,
        AO,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="types.schema.notaire.edi.icdc.fr")]
    public enum tREFVIRTTYPE {
        
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
        
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
        
        [System.Xml.Serialization.XmlEnumAttribute("4")]
        Item4,
        
        [System.Xml.Serialization.XmlEnumAttribute("5")]
        Item5,
        
        [System.Xml.Serialization.XmlEnumAttribute("6")]
        Item6,
        
        [System.Xml.Serialization.XmlEnumAttribute("7")]
        Item7,
        
        [System.Xml.Serialization.XmlEnumAttribute("8")]
        Item8,
        
        [System.Xml.Serialization.XmlEnumAttribute("9")]
        Item9,
        
        [System.Xml.Serialization.XmlEnumAttribute("10")]
        Item10,
        
        [System.Xml.Serialization.XmlEnumAttribute("11")]
        Item11,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="webservices.notaire.edi.icdc.fr", ConfigurationName="EdiNotarialServiceV9.pAvisOpere")]
    public interface pAvisOpere {
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#AvisOpere", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.FaultContractAttribute(typeof(Ralbenex.Notaires.RealSsl.EdiNotarialServiceV9.tMSG), Action="urn:#AvisOpere", Name="MSG", Namespace="elements.schema.notaire.edi.icdc.fr")]
        Ralbenex.Notaires.RealSsl.EdiNotarialServiceV9.oAvisOpereResponse oAvisOpere(Ralbenex.Notaires.RealSsl.EdiNotarialServiceV9.oAvisOpereRequest request);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="webservices.notaire.edi.icdc.fr", ConfigurationName="EdiNotarialServiceV9.pAvisReception")]
    public interface pAvisReception {
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="urn:#AvisReception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void oAvisReception(Ralbenex.Notaires.RealSsl.EdiNotarialServiceV9.oAvisReception request);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="webservices.notaire.edi.icdc.fr", ConfigurationName="EdiNotarialServiceV9.pClotureAffaire")]
    public interface pClotureAffaire {
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#ClotureAffaire", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.FaultContractAttribute(typeof(Ralbenex.Notaires.RealSsl.EdiNotarialServiceV9.tMSG), Action="urn:#ClotureAffaire", Name="MSG", Namespace="elements.schema.notaire.edi.icdc.fr")]
        Ralbenex.Notaires.RealSsl.EdiNotarialServiceV9.oClotureAffaireResponse oClotureAffaire(Ralbenex.Notaires.RealSsl.EdiNotarialServiceV9.oClotureAffaireRequest request);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="webservices.notaire.edi.icdc.fr", ConfigurationName="EdiNotarialServiceV9.pEtatClotAffaire")]
    public interface pEtatClotAffaire {
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#EtatClotAffaire", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.FaultContractAttribute(typeof(Ralbenex.Notaires.RealSsl.EdiNotarialServiceV9.tMSG), Action="urn:#EtatClotAffaire", Name="MSG", Namespace="elements.schema.notaire.edi.icdc.fr")]
        Ralbenex.Notaires.RealSsl.EdiNotarialServiceV9.oEtatClotAffaireResponse oEtatClotAffaire(Ralbenex.Notaires.RealSsl.EdiNotarialServiceV9.oEtatClotAffaireRequest request);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="webservices.notaire.edi.icdc.fr", ConfigurationName="EdiNotarialServiceV9.pExtraitCompte")]
    public interface pExtraitCompte {
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#ExtraitCompte", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.FaultContractAttribute(typeof(Ralbenex.Notaires.RealSsl.EdiNotarialServiceV9.tMSG), Action="urn:#ExtraitCompte", Name="MSG", Namespace="elements.schema.notaire.edi.icdc.fr")]
        Ralbenex.Notaires.RealSsl.EdiNotarialServiceV9.oExtraitCompteResponse oExtraitCompte(Ralbenex.Notaires.RealSsl.EdiNotarialServiceV9.oExtraitCompteRequest request);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="webservices.notaire.edi.icdc.fr", ConfigurationName="EdiNotarialServiceV9.pHabilitation")]
    public interface pHabilitation {
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#Habilitation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.FaultContractAttribute(typeof(Ralbenex.Notaires.RealSsl.EdiNotarialServiceV9.tMSG), Action="urn:#Habilitation", Name="MSG", Namespace="elements.schema.notaire.edi.icdc.fr")]
        Ralbenex.Notaires.RealSsl.EdiNotarialServiceV9.oHabilitationResponse oHabilitation(Ralbenex.Notaires.RealSsl.EdiNotarialServiceV9.oHabilitationRequest request);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="webservices.notaire.edi.icdc.fr", ConfigurationName="EdiNotarialServiceV9.pValidationVirement")]
    public interface pValidationVirement {
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#ValidationVirement", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.FaultContractAttribute(typeof(Ralbenex.Notaires.RealSsl.EdiNotarialServiceV9.tMSG), Action="urn:#ValidationVirement", Name="MSG", Namespace="elements.schema.notaire.edi.icdc.fr")]
        Ralbenex.Notaires.RealSsl.EdiNotarialServiceV9.oValidationVirementResponse oValidationVirement(Ralbenex.Notaires.RealSsl.EdiNotarialServiceV9.oValidationVirementRequest request);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="webservices.notaire.edi.icdc.fr", ConfigurationName="EdiNotarialServiceV9.pValidationVirementMulti")]
    public interface pValidationVirementMulti {
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#ValidationVirementMulti", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.FaultContractAttribute(typeof(Ralbenex.Notaires.RealSsl.EdiNotarialServiceV9.tMSG), Action="urn:#ValidationVirementMulti", Name="MSG", Namespace="elements.schema.notaire.edi.icdc.fr")]
        Ralbenex.Notaires.RealSsl.EdiNotarialServiceV9.oValidationVirementMultiResponse oValidationVirementMulti(Ralbenex.Notaires.RealSsl.EdiNotarialServiceV9.oValidationVirementMultiRequest request);
    }
}
