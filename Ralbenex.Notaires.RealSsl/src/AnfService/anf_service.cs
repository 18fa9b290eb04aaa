namespace Ralbenex.Notaires.RealSsl.AnfService {
    using System.Diagnostics;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://ws.anfi.real.not", ConfigurationName="AnfService.AnfiResource")]
    public interface AnfiResource {
        
        // CODEGEN: Le contrat de génération du message requiert des attributs ; System.Xml.Serialization.XmlElementAttribute.
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.anfi.real.not/AnfiResource.getEligibleANF", ReplyAction="http://ws.anfi.real.not/AnfiResource.getEligibleANFResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="eligibleResponse")]
        EligibleResponse1 getEligibleANF(EligibleRequest1 request);
        
        // CODEGEN: Le contrat de génération du message requiert des attributs ; System.Xml.Serialization.XmlElementAttribute.
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.anfi.real.not/AnfiResource.getEligibleANFWithType", ReplyAction="http://ws.anfi.real.not/AnfiResource.getEligibleANFWithTypeResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="eligibleResponse")]
        EligibleResponse1 getEligibleANFWithType(EligibleRequestWithTypeFlux1 request);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class EligibleResponse1 {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.anfi.real.not", Order=0)]
        public eligibleResponse eligibleResponse;

        public EligibleResponse1() {
        }

        public EligibleResponse1(eligibleResponse eligibleResponse) {
            this.eligibleResponse = eligibleResponse;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class EligibleRequestWithTypeFlux1 {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.anfi.real.not", Order=0)]
        public eligibleRequestWithTypeFlux eligibleRequestWithTypeFlux;

        public EligibleRequestWithTypeFlux1() {
        }

        public EligibleRequestWithTypeFlux1(eligibleRequestWithTypeFlux eligibleRequestWithTypeFlux) {
            this.eligibleRequestWithTypeFlux = eligibleRequestWithTypeFlux;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface AnfiResourceChannel : AnfiResource, System.ServiceModel.IClientChannel {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class AnfiResourceClient : System.ServiceModel.ClientBase<AnfiResource>, AnfiResource {
        
        public AnfiResourceClient() {
        }
        
        public AnfiResourceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AnfiResourceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AnfiResourceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AnfiResourceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EligibleResponse1 AnfiResource.getEligibleANF(EligibleRequest1 request) {
            return base.Channel.getEligibleANF(request);
        }
        
        public eligibleResponse getEligibleANF(eligibleRequest eligibleRequest) {
            EligibleRequest1 inValue = new EligibleRequest1();
            inValue.eligibleRequest = eligibleRequest;
            EligibleResponse1 retVal = ((AnfiResource)(this)).getEligibleANF(inValue);
            return retVal.eligibleResponse;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EligibleResponse1 AnfiResource.getEligibleANFWithType(EligibleRequestWithTypeFlux1 request) {
            return base.Channel.getEligibleANFWithType(request);
        }
        
        public eligibleResponse getEligibleANFWithType(eligibleRequestWithTypeFlux eligibleRequestWithTypeFlux) {
            EligibleRequestWithTypeFlux1 inValue = new EligibleRequestWithTypeFlux1();
            inValue.eligibleRequestWithTypeFlux = eligibleRequestWithTypeFlux;
            EligibleResponse1 retVal = ((AnfiResource)(this)).getEligibleANFWithType(inValue);
            return retVal.eligibleResponse;
        }
    }
}
