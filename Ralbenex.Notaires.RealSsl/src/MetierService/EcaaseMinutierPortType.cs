using System;
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Xml.Serialization;
namespace Ralbenex.Notaires.RealSsl.MetierService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://ecaase.real.not/services/2007/06", ConfigurationName="MetierService.EcaaseMinutierPortType")]
    public interface EcaaseMinutierPortType {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ecaase.real.not/services/PutActe", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ParametreSecuriseType))]
        [System.ServiceModel.FaultContractAttribute(typeof(EcaaseSvcException), Action="http://ecaase.real.not/services/PutActe", Name="EcaaseSvcExceptionMsg")]
        PutActeResponse PutActe(PutActeRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ecaase.real.not/services/GetActe", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ParametreSecuriseType))]
        [System.ServiceModel.FaultContractAttribute(typeof(EcaaseSvcException), Action="http://ecaase.real.not/services/GetActe", Name="EcaaseSvcExceptionMsg")]
        GetActeResponse1 GetActe(GetActeRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ecaase.real.not/services/MoveActe", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ParametreSecuriseType))]
        [System.ServiceModel.FaultContractAttribute(typeof(EcaaseSvcException), Action="http://ecaase.real.not/services/MoveActe", Name="EcaaseSvcExceptionMsg")]
        MoveActeResponse MoveActe(MoveActeRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ecaase.real.not/services/SearchActe", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ParametreSecuriseType))]
        [System.ServiceModel.FaultContractAttribute(typeof(EcaaseSvcException), Action="http://ecaase.real.not/services/SearchActe", Name="EcaaseSvcExceptionMsg")]
        SearchActeResponse1 SearchActe(SearchActeRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ecaase.real.not/services/PutMention", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ParametreSecuriseType))]
        [System.ServiceModel.FaultContractAttribute(typeof(EcaaseSvcException), Action="http://ecaase.real.not/services/PutMention", Name="EcaaseSvcExceptionMsg")]
        PutMentionResponse PutMention(PutMentionRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ecaase.real.not/services/GetPreuveDepot", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ParametreSecuriseType))]
        [System.ServiceModel.FaultContractAttribute(typeof(EcaaseSvcException), Action="http://ecaase.real.not/services/GetPreuveDepot", Name="EcaaseSvcExceptionMsg")]
        GetPreuveDepotResponse GetPreuveDepot(GetPreuveDepotRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ecaase.real.not/services/GetPreuveSignature", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ParametreSecuriseType))]
        [System.ServiceModel.FaultContractAttribute(typeof(EcaaseSvcException), Action="http://ecaase.real.not/services/GetPreuveSignature", Name="EcaaseSvcExceptionMsg")]
        GetPreuveSignatureResponse GetPreuveSignature(GetPreuveSignatureRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ecaase.real.not/services/IsChronoOfficeUtilise", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ParametreSecuriseType))]
        [System.ServiceModel.FaultContractAttribute(typeof(EcaaseSvcException), Action="http://ecaase.real.not/services/IsChronoOfficeUtilise", Name="EcaaseSvcExceptionMsg")]
        IsChronoOfficeUtiliseResponse IsChronoOfficeUtilise(IsChronoOfficeUtiliseRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ecaase.real.not/services/CheckPutMention", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ParametreSecuriseType))]
        [System.ServiceModel.FaultContractAttribute(typeof(EcaaseSvcException), Action="http://ecaase.real.not/services/CheckPutMention", Name="EcaaseSvcExceptionMsg")]
        CheckPutMentionResponse CheckPutMention(CheckPutMentionRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ecaase.real.not/services/GetPoidsMaxActeMentionMo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ParametreSecuriseType))]
        [System.ServiceModel.FaultContractAttribute(typeof(EcaaseSvcException), Action="http://ecaase.real.not/services/GetPoidsMaxActeMentionMo", Name="EcaaseSvcExceptionMsg")]
        GetPoidsMaxActeMentionMoResponse GetPoidsMaxActeMentionMo(GetPoidsMaxActeMentionMoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ecaase.real.not/services/GetEtatBlocage", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ParametreSecuriseType))]
        [System.ServiceModel.FaultContractAttribute(typeof(EcaaseSvcException), Action="http://ecaase.real.not/services/GetEtatBlocage", Name="EcaaseSvcExceptionMsg")]
        GetEtatBlocageResponse GetEtatBlocage(GetEtatBlocageRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ecaase.real.not/services/GetAllActIds", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ParametreSecuriseType))]
        [System.ServiceModel.FaultContractAttribute(typeof(EcaaseSvcException), Action="http://ecaase.real.not/services/GetAllActIds", Name="EcaaseSvcExceptionMsg")]
        GetAllActIdsResponse1 GetAllActIds(GetAllActIdsRequest1 request);
    }
}
