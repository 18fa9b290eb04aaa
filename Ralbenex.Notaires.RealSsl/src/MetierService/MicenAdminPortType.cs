using System;
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Xml.Serialization;
namespace Ralbenex.Notaires.RealSsl.MetierService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://ecaase.real.not/services/2007/06", ConfigurationName="MetierService.MicenAdminPortType")]
    public interface MicenAdminPortType {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ecaase.real.not/services/IsOk", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ParametreSecuriseType))]
        [System.ServiceModel.FaultContractAttribute(typeof(EcaaseSvcException), Action="http://ecaase.real.not/services/IsOk", Name="EcaaseSvcExceptionMsg")]
        IsOkResponse isOk(IsOkRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ecaase.real.not/services/GetAllDroitsOffice", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ParametreSecuriseType))]
        [System.ServiceModel.FaultContractAttribute(typeof(EcaaseSvcException), Action="http://ecaase.real.not/services/GetAllDroitsOffice", Name="EcaaseSvcExceptionMsg")]
        GetAllDroitsOfficeResponse GetAllDroitsOffice(GetAllDroitsOfficeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ecaase.real.not/services/PutAllDroits", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ParametreSecuriseType))]
        [System.ServiceModel.FaultContractAttribute(typeof(EcaaseSvcException), Action="http://ecaase.real.not/services/PutAllDroits", Name="EcaaseSvcExceptionMsg")]
        PutAllDroitsResponse PutAllDroits(PutAllDroitsRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ecaase.real.not/services/CheckActe", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ParametreSecuriseType))]
        [System.ServiceModel.FaultContractAttribute(typeof(EcaaseSvcException), Action="http://ecaase.real.not/services/CheckActe", Name="EcaaseSvcExceptionMsg")]
        CheckActeResponse1 CheckActe(CheckActeRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ecaase.real.not/services/GetDroitsFonction", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ParametreSecuriseType))]
        [System.ServiceModel.FaultContractAttribute(typeof(EcaaseSvcException), Action="http://ecaase.real.not/services/GetDroitsFonction", Name="EcaaseSvcExceptionMsg")]
        GetDroitsFonctionResponse1 GetDroitsFonction(GetDroitsFonctionRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ecaase.real.not/services/GetAllNatureActe", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ParametreSecuriseType))]
        [System.ServiceModel.FaultContractAttribute(typeof(EcaaseSvcException), Action="http://ecaase.real.not/services/GetAllNatureActe", Name="EcaaseSvcExceptionMsg")]
        GetAllNatureActeResponse GetAllNatureActe(GetAllNatureActeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ecaase.real.not/services/SearchActeList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ParametreSecuriseType))]
        [System.ServiceModel.FaultContractAttribute(typeof(EcaaseSvcException), Action="http://ecaase.real.not/services/SearchActeList", Name="EcaaseSvcExceptionMsg")]
        SearchActeListResponse1 SearchActeList(SearchActeListRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ecaase.real.not/services/GetActe", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ParametreSecuriseType))]
        [System.ServiceModel.FaultContractAttribute(typeof(EcaaseSvcException), Action="http://ecaase.real.not/services/GetActe", Name="EcaaseSvcExceptionMsg")]
        GetActeResponse3 GetActe(GetActeRequest3 request);
        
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
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ecaase.real.not/services/UpdateActeStatut", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ParametreSecuriseType))]
        [System.ServiceModel.FaultContractAttribute(typeof(EcaaseSvcException), Action="http://ecaase.real.not/services/UpdateActeStatut", Name="EcaaseSvcExceptionMsg")]
        UpdateActeStatutResponse UpdateActeStatut(UpdateActeStatutRequest1 request);
    }
}
