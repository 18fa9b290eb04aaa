using System;
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Xml.Serialization;
namespace Ralbenex.Notaires.RealSsl.MetierService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://ecaase.real.not/services/2007/06", ConfigurationName="MetierService.EcaaseToolsPortType")]
    public interface EcaaseToolsPortType {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ecaase.real.not/services/GetDate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ParametreSecuriseType))]
        [System.ServiceModel.FaultContractAttribute(typeof(EcaaseSvcException), Action="http://ecaase.real.not/services/GetDate", Name="EcaaseSvcExceptionMsg")]
        GetDateResponse GetDate(GetDateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ecaase.real.not/services/SaveEtatType", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ParametreSecuriseType))]
        [System.ServiceModel.FaultContractAttribute(typeof(EcaaseSvcException), Action="http://ecaase.real.not/services/SaveEtatType", Name="EcaaseSvcExceptionMsg")]
        SaveEtatTypeResponse SaveEtatType(SaveEtatTypeRequest request);
    }
}
