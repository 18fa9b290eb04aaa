namespace Ralbenex.Notaires.RealSsl.MetierService {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ecaase.real.not/services/2007/06")]
    [System.SerializableAttribute()]
    public enum NatureActeType : int {
        
        [System.Xml.Serialization.XmlEnumAttribute("Droit de la famille")]
        Droitdelafamille = 0,
        
        [System.Xml.Serialization.XmlEnumAttribute("Droit des entreprises")]
        Droitdesentreprises = 1,
        
        [System.Xml.Serialization.XmlEnumAttribute("Droit immobilier")]
        Droitimmobilier = 2,
        
        [System.Xml.Serialization.XmlEnumAttribute("Droit rural")]
        Droitrural = 3,
        
        [System.Xml.Serialization.XmlEnumAttribute("Droit des collectivités locales")]
        Droitdescollectivitslocales = 4,
        
        Autre = 5,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ecaase.real.not/services/2007/06")]
    [System.SerializableAttribute()]
    public enum NatureMentionType : int {
        
        ANNULATION = 0,
        
        EXECUTOIRE = 1,
        
        PUBLICATION = 2,
        
        RECTIFICATION = 3,
        
        AUTRE = 4,
        
        LEGALE_COPIE_EXECUTOIRE = 5,
        
        LEGALE_ENDOSSEMENT_COPIE_EXECUTOIRE = 6,
        
        LEGALE_JUGEMENT_HOMOLOGATION = 7,
        
        LEGALE_JUGEMENT_SEPARATION_BIENS = 8,
        
        LEGALE_QUITTANCE_ENREGISTREMENT = 9,
        
        LEGALE_AUTRE = 10,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ecaase.real.not/2007/06")]
    [System.SerializableAttribute()]
    public enum NiveauType : int {
        
        CAVE = 0,
        
        COFFRE = 1,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ecaase.real.not/services/2007/06")]
    [System.SerializableAttribute()]
    public enum ServeurType : int {
        
        TEST = 0,
        
        PRODUCTION = 1,
        
        EVALUATION = 2,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://ecaase.real.not/services/2007/06", ConfigurationName="MetierService.MicenClientPortType")]
    public interface MicenClientPortType {

        [System.ServiceModel.OperationContractAttribute(Action="http://ecaase.real.not/services/IsOk", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(EcaaseSvcException), Action="http://ecaase.real.not/services/IsOk", Name="EcaaseSvcExceptionMsg")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ParametreSecuriseType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        IsOkResponse IsOk(IsOkRequest1 request);

        [System.ServiceModel.OperationContractAttribute(Action="http://ecaase.real.not/services/PutActe", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(EcaaseSvcException), Action="http://ecaase.real.not/services/PutActe", Name="EcaaseSvcExceptionMsg")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ParametreSecuriseType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PutActeResponse PutActe(PutActeRequest1 request);

        [System.ServiceModel.OperationContractAttribute(Action="http://ecaase.real.not/services/PutMention", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(EcaaseSvcException), Action="http://ecaase.real.not/services/PutMention", Name="EcaaseSvcExceptionMsg")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ParametreSecuriseType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PutMentionResponse PutMention(PutMentionRequest1 request);

        [System.ServiceModel.OperationContractAttribute(Action="http://ecaase.real.not/services/GetMinuteInfo", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(EcaaseSvcException), Action="http://ecaase.real.not/services/GetMinuteInfo", Name="EcaaseSvcExceptionMsg")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ParametreSecuriseType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetMinuteInfoResponse1 GetMinuteInfo(GetMinuteInfoRequest1 request);

        [System.ServiceModel.OperationContractAttribute(Action="http://ecaase.real.not/services/IsChronoOfficeUtilise", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(EcaaseSvcException), Action="http://ecaase.real.not/services/IsChronoOfficeUtilise", Name="EcaaseSvcExceptionMsg")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ParametreSecuriseType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        IsChronoOfficeUtiliseResponse IsChronoOfficeUtilise(IsChronoOfficeUtiliseRequest1 request);

        [System.ServiceModel.OperationContractAttribute(Action="http://ecaase.real.not/services/CheckPutMention", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(EcaaseSvcException), Action="http://ecaase.real.not/services/CheckPutMention", Name="EcaaseSvcExceptionMsg")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ParametreSecuriseType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CheckPutMentionResponse1 CheckPutMention(CheckPutMentionRequest1 request);

        [System.ServiceModel.OperationContractAttribute(Action="http://ecaase.real.not/services/GetLimitationsMinutier", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(EcaaseSvcException), Action="http://ecaase.real.not/services/GetLimitationsMinutier", Name="EcaaseSvcExceptionMsg")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ParametreSecuriseType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetLimitationsMinutierResponse GetLimitationsMinutier(GetLimitationsMinutierRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://ecaase.real.not/services/GetLimitationsMinutier36", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(EcaaseSvcException), Action="http://ecaase.real.not/services/GetLimitationsMinutier36", Name="EcaaseSvcExceptionMsg")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ParametreSecuriseType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetLimitationsMinutier36Response GetLimitationsMinutier36(GetLimitationsMinutier36Request request);

        [System.ServiceModel.OperationContractAttribute(Action="http://ecaase.real.not/services/GetEtatBlocage", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(EcaaseSvcException), Action="http://ecaase.real.not/services/GetEtatBlocage", Name="EcaaseSvcExceptionMsg")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ParametreSecuriseType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetEtatBlocageResponse GetEtatBlocage(GetEtatBlocageRequest1 request);

        [System.ServiceModel.OperationContractAttribute(Action="http://ecaase.real.not/services/GetAllActIds", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(EcaaseSvcException), Action="http://ecaase.real.not/services/GetAllActIds", Name="EcaaseSvcExceptionMsg")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ParametreSecuriseType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetAllActIdsResponse1 GetAllActIds(GetAllActIdsRequest1 request);

        [System.ServiceModel.OperationContractAttribute(Action="http://ecaase.real.not/services/GetEtat", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(EcaaseSvcException), Action="http://ecaase.real.not/services/GetEtat", Name="EcaaseSvcExceptionMsg")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ParametreSecuriseType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetEtatResponse GetEtat(GetEtatRequest1 request);

        [System.ServiceModel.OperationContractAttribute(Action="http://ecaase.real.not/services/NotifierNouvelActe", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(EcaaseSvcException), Action="http://ecaase.real.not/services/NotifierNouvelActe", Name="EcaaseSvcExceptionMsg")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ParametreSecuriseType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        NotifierNouvelActeResponse NotifierNouvelActe(NotifierNouvelActeRequest1 request);

        [System.ServiceModel.OperationContractAttribute(Action="http://ecaase.real.not/services/NotifierNouvelleMention", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(EcaaseSvcException), Action="http://ecaase.real.not/services/NotifierNouvelleMention", Name="EcaaseSvcExceptionMsg")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ParametreSecuriseType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        NotifierNouvelleMentionResponse NotifierNouvelleMention(NotifierNouvelleMentionRequest1 request);

        [System.ServiceModel.OperationContractAttribute(Action="http://ecaase.real.not/services/UpdateEtat", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(EcaaseSvcException), Action="http://ecaase.real.not/services/UpdateEtat", Name="EcaaseSvcExceptionMsg")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ParametreSecuriseType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        UpdateEtatResponse UpdateEtat(UpdateEtatRequest1 request);

        [System.ServiceModel.OperationContractAttribute(Action="http://ecaase.real.not/services/GetOfficeInfo", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(EcaaseSvcException), Action="http://ecaase.real.not/services/GetOfficeInfo", Name="EcaaseSvcExceptionMsg")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ParametreSecuriseType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetOfficeInfoResponse GetOfficeInfo(GetOfficeInfoRequest1 request);

        [System.ServiceModel.OperationContractAttribute(Action="http://ecaase.real.not/services/GetClientConfiguration", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(EcaaseSvcException), Action="http://ecaase.real.not/services/GetClientConfiguration", Name="EcaaseSvcExceptionMsg")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ParametreSecuriseType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetClientConfigurationResponse1 GetClientConfiguration(GetClientConfigurationRequest1 request);

        [System.ServiceModel.OperationContractAttribute(Action="http://ecaase.real.not/services/IsMigrationAutorisee", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(EcaaseSvcException), Action="http://ecaase.real.not/services/IsMigrationAutorisee", Name="EcaaseSvcExceptionMsg")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ParametreSecuriseType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        IsMigrationAutoriseeResponse IsMigrationAutorisee(IsMigrationAutoriseeRequest1 request);

        [System.ServiceModel.OperationContractAttribute(Action="http://ecaase.real.not/services/NotifierMigrationEffectuee", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(EcaaseSvcException), Action="http://ecaase.real.not/services/NotifierMigrationEffectuee", Name="EcaaseSvcExceptionMsg")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ParametreSecuriseType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        NotifierMigrationEffectueeResponse NotifierMigrationEffectuee(NotifierMigrationEffectueeRequest1 request);

        [System.ServiceModel.OperationContractAttribute(Action="http://ecaase.real.not/services/GetActe", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(EcaaseSvcException), Action="http://ecaase.real.not/services/GetActe", Name="EcaaseSvcExceptionMsg")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ParametreSecuriseType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetActeResponse2 GetActe(GetActeRequest2 request);

        [System.ServiceModel.OperationContractAttribute(Action="http://ecaase.real.not/services/CheckCertificate", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(EcaaseSvcException), Action="http://ecaase.real.not/services/CheckCertificate", Name="EcaaseSvcExceptionMsg")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ParametreSecuriseType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CheckCertificateResponse CheckCertificate(CheckCertificateRequest1 request);
    }
}

namespace Ralbenex.Notaires.RealSsl.OidService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://wsoid.real.fr/", ConfigurationName="OidService.OidWS")]
    public interface OidWS {

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Ok")]
        bool IsOk();

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CheckSignatureCertificateResponse CheckSignatureCertificate(CheckSignatureCertificateRequest request);
    }
}

namespace Ralbenex.Notaires.RealSsl.PlaneteService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://services.planete.notaires.fr", ConfigurationName="PlaneteService.MessagePortType")]
    public interface MessagePortType {

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(ErrorMessageType), Action="", Name="errorMessage", Namespace="http://planete.notaires.fr")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        sendResponse send(sendRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(ErrorMessageType), Action="", Name="errorMessage", Namespace="http://planete.notaires.fr")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getResponse get(getRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(ErrorMessageType), Action="", Name="errorMessage", Namespace="http://planete.notaires.fr")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        commitResponse commit(commitRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(ErrorMessageType), Action="", Name="errorMessage", Namespace="http://planete.notaires.fr")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getNewConversationIdResponse getNewConversationId(getNewConversationIdRequest request);
    }
}

namespace Ralbenex.Notaires.RealSsl.PlaneteUserService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://user.services.planete.notaires.fr", ConfigurationName="PlaneteUserService.userPortType")]
    public interface userPortType {

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(ErrorMessageType), Action="", Name="errorMessage", Namespace="http://document.user.services.planete.notaires.fr")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getIdResponse getId(getIdRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(ErrorMessageType), Action="", Name="errorMessage", Namespace="http://document.user.services.planete.notaires.fr")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getRoleResponse getRole(getRoleRequest request);
    }
}

namespace Ralbenex.Notaires.RealSsl.MicenRmnService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.services-adsn.fr/rmn-micen/v1.0", ConfigurationName="MicenRmnService.MicenRmnPortType")]
    public interface MicenRmnPortType {

        [System.ServiceModel.OperationContractAttribute(Action="http://rmn.real.not/services/getNotaires", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(ErrorMessageType), Action="http://rmn.real.not/services/getNotaires", Name="RmnExceptionMessage", Namespace="http://www.adsn.fr/rmn-micen/v1.0")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AddressType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getNotairesResponse getNotaires(getNotairesRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://rmn.real.not/services/getCollaborateurs", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(ErrorMessageType), Action="http://rmn.real.not/services/getCollaborateurs", Name="RmnExceptionMessage", Namespace="http://www.adsn.fr/rmn-micen/v1.0")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AddressType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getCollaborateursResponse getCollaborateurs(getCollaborateursRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://rmn.real.not/services/getUsersById", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(ErrorMessageType), Action="http://rmn.real.not/services/getUsersById", Name="RmnExceptionMessage", Namespace="http://www.adsn.fr/rmn-micen/v1.0")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AddressType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getUsersByIdResponse getUsersById(getUsersByIdRequest request);
    }
}
