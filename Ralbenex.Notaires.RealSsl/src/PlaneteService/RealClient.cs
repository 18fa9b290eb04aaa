namespace Ralbenex.Notaires.RealSsl.PlaneteService {
    using System.Diagnostics;
    using System.ServiceModel;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using Ralbenex.Notaires.RealSsl.OidService;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class MessagePortTypeClient : System.ServiceModel.ClientBase<Ralbenex.Notaires.RealSsl.PlaneteService.MessagePortType>, Ralbenex.Notaires.RealSsl.PlaneteService.MessagePortType {
        
        public MessagePortTypeClient() {
        }
        
        public MessagePortTypeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public MessagePortTypeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public MessagePortTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public MessagePortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Ralbenex.Notaires.RealSsl.PlaneteService.sendResponse Ralbenex.Notaires.RealSsl.PlaneteService.MessagePortType.send(Ralbenex.Notaires.RealSsl.PlaneteService.sendRequest request) {
            return base.Channel.send(request);
        }
        
        public string send(Ralbenex.Notaires.RealSsl.PlaneteService.SendMessageType sendReq) {
            Ralbenex.Notaires.RealSsl.PlaneteService.sendRequest inValue = new Ralbenex.Notaires.RealSsl.PlaneteService.sendRequest();
            inValue.sendReq = sendReq;
            Ralbenex.Notaires.RealSsl.PlaneteService.sendResponse retVal = ((Ralbenex.Notaires.RealSsl.PlaneteService.MessagePortType)(this)).send(inValue);
            return retVal.sendResp;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Ralbenex.Notaires.RealSsl.PlaneteService.getResponse Ralbenex.Notaires.RealSsl.PlaneteService.MessagePortType.get(Ralbenex.Notaires.RealSsl.PlaneteService.getRequest request) {
            return base.Channel.get(request);
        }
        
        public Ralbenex.Notaires.RealSsl.PlaneteService.GetMessageType get(Ralbenex.Notaires.RealSsl.PlaneteService.GetReqType getReq) {
            Ralbenex.Notaires.RealSsl.PlaneteService.getRequest inValue = new Ralbenex.Notaires.RealSsl.PlaneteService.getRequest();
            inValue.getReq = getReq;
            Ralbenex.Notaires.RealSsl.PlaneteService.getResponse retVal = ((Ralbenex.Notaires.RealSsl.PlaneteService.MessagePortType)(this)).get(inValue);
            return retVal.getResp;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Ralbenex.Notaires.RealSsl.PlaneteService.commitResponse Ralbenex.Notaires.RealSsl.PlaneteService.MessagePortType.commit(Ralbenex.Notaires.RealSsl.PlaneteService.commitRequest request) {
            return base.Channel.commit(request);
        }
        
        public Ralbenex.Notaires.RealSsl.PlaneteService.CommitRespType commit(Ralbenex.Notaires.RealSsl.PlaneteService.CommitReqType commitReq) {
            Ralbenex.Notaires.RealSsl.PlaneteService.commitRequest inValue = new Ralbenex.Notaires.RealSsl.PlaneteService.commitRequest();
            inValue.commitReq = commitReq;
            Ralbenex.Notaires.RealSsl.PlaneteService.commitResponse retVal = ((Ralbenex.Notaires.RealSsl.PlaneteService.MessagePortType)(this)).commit(inValue);
            return retVal.commitResp;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Ralbenex.Notaires.RealSsl.PlaneteService.getNewConversationIdResponse Ralbenex.Notaires.RealSsl.PlaneteService.MessagePortType.getNewConversationId(Ralbenex.Notaires.RealSsl.PlaneteService.getNewConversationIdRequest request) {
            return base.Channel.getNewConversationId(request);
        }
        
        public Ralbenex.Notaires.RealSsl.PlaneteService.GetNewConversationIdRespType getNewConversationId(Ralbenex.Notaires.RealSsl.PlaneteService.GetNewConversationIdReqType getNewConversationIdReq) {
            Ralbenex.Notaires.RealSsl.PlaneteService.getNewConversationIdRequest inValue = new Ralbenex.Notaires.RealSsl.PlaneteService.getNewConversationIdRequest();
            inValue.getNewConversationIdReq = getNewConversationIdReq;
            Ralbenex.Notaires.RealSsl.PlaneteService.getNewConversationIdResponse retVal = ((Ralbenex.Notaires.RealSsl.PlaneteService.MessagePortType)(this)).getNewConversationId(inValue);
            return retVal.getNewConversationIdResp;
        }
    }
}

namespace Ralbenex.Notaires.RealSsl.OidService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CheckSignatureCertificate", WrapperNamespace="http://wsoid.real.fr/", IsWrapped=true)]
    public class CheckSignatureCertificateRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://wsoid.real.fr/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="base64Binary", IsNullable=true)]
        public byte[] DerCertificate;
        
        public CheckSignatureCertificateRequest() {
        }
        
        public CheckSignatureCertificateRequest(byte[] DerCertificate) {
            this.DerCertificate = DerCertificate;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class OidWSClient : System.ServiceModel.ClientBase<OidWS>, OidWS {
        public OidWSClient() {
        }
        
        public OidWSClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public OidWSClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public OidWSClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public OidWSClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public bool IsOk() {
            return base.Channel.IsOk();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Ralbenex.Notaires.RealSsl.OidService.CheckSignatureCertificateResponse Ralbenex.Notaires.RealSsl.OidService.OidWS.CheckSignatureCertificate(Ralbenex.Notaires.RealSsl.OidService.CheckSignatureCertificateRequest request) {
            return base.Channel.CheckSignatureCertificate(request);
        }
        
        public Ralbenex.Notaires.RealSsl.OidService.checkSignatureCertificateResult CheckSignatureCertificate(byte[] DerCertificate) {
            Ralbenex.Notaires.RealSsl.OidService.CheckSignatureCertificateRequest inValue = new Ralbenex.Notaires.RealSsl.OidService.CheckSignatureCertificateRequest();
            inValue.DerCertificate = DerCertificate;
            Ralbenex.Notaires.RealSsl.OidService.CheckSignatureCertificateResponse retVal = ((Ralbenex.Notaires.RealSsl.OidService.OidWS)(this)).CheckSignatureCertificate(inValue);
            return retVal.CheckSignatureCertificateResult;
        }
    }
}
