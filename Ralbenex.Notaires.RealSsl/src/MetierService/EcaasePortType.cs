using System;
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Xml.Serialization;
namespace Ralbenex.Notaires.RealSsl.MetierService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://ecaase.real.not/services/2007/06", ConfigurationName="MetierService.EcaasePortType")]
    public interface EcaasePortType {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ecaase.real.not/services/IsOk", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ParametreSecuriseType))]
        [System.ServiceModel.FaultContractAttribute(typeof(EcaaseSvcException), Action="http://ecaase.real.not/services/IsOk", Name="EcaaseSvcExceptionMsg")]
        IsOkResponse IsOk(IsOkRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ecaase.real.not/services/GetDroits", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ParametreSecuriseType))]
        [System.ServiceModel.FaultContractAttribute(typeof(EcaaseSvcException), Action="http://ecaase.real.not/services/GetDroits", Name="EcaaseSvcExceptionMsg")]
        GetDroitsResponse1 GetDroits(GetDroitsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ecaase.real.not/services/PutDroits", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ParametreSecuriseType))]
        [System.ServiceModel.FaultContractAttribute(typeof(EcaaseSvcException), Action="http://ecaase.real.not/services/PutDroits", Name="EcaaseSvcExceptionMsg")]
        PutDroitsResponse PutDroits(PutDroitsRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ecaase.real.not/services/GetAbonnement", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ParametreSecuriseType))]
        [System.ServiceModel.FaultContractAttribute(typeof(EcaaseSvcException), Action="http://ecaase.real.not/services/GetAbonnement", Name="EcaaseSvcExceptionMsg")]
        GetAbonnementResponse GetAbonnement(GetAbonnementRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ecaase.real.not/services/GetDateFiabilite", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ParametreSecuriseType))]
        [System.ServiceModel.FaultContractAttribute(typeof(EcaaseSvcException), Action="http://ecaase.real.not/services/GetDateFiabilite", Name="EcaaseSvcExceptionMsg")]
        GetDateFiabiliteResponse GetDateFiabilite(GetDateFiabiliteRequest request);
    }
}
