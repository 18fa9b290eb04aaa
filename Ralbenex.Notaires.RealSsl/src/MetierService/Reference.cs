namespace Ralbenex.Notaires.RealSsl.MetierService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class EcaasePortTypeClient : System.ServiceModel.ClientBase<EcaasePortType>, EcaasePortType {
        
        public EcaasePortTypeClient() {
        }
        
        public EcaasePortTypeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public EcaasePortTypeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public EcaasePortTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public EcaasePortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IsOkResponse EcaasePortType.IsOk(IsOkRequest1 request) {
            return base.Channel.IsOk(request);
        }
        
        public bool IsOk(IsOkRequest IsOkRequest) {
            IsOkRequest1 inValue = new IsOkRequest1();
            inValue.IsOkRequest = IsOkRequest;
            IsOkResponse retVal = ((EcaasePortType)(this)).IsOk(inValue);
            return retVal.IsOkResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDroitsResponse1 EcaasePortType.GetDroits(GetDroitsRequest request) {
            return base.Channel.GetDroits(request);
        }
        
        public GetDroitsResponse GetDroits(string GetDroitsRequest1) {
            GetDroitsRequest inValue = new GetDroitsRequest();
            inValue.GetDroitsRequest1 = GetDroitsRequest1;
            GetDroitsResponse1 retVal = ((EcaasePortType)(this)).GetDroits(inValue);
            return retVal.GetDroitsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PutDroitsResponse EcaasePortType.PutDroits(PutDroitsRequest1 request) {
            return base.Channel.PutDroits(request);
        }
        
        public bool PutDroits(PutDroitsRequest PutDroitsRequest) {
            PutDroitsRequest1 inValue = new PutDroitsRequest1();
            inValue.PutDroitsRequest = PutDroitsRequest;
            PutDroitsResponse retVal = ((EcaasePortType)(this)).PutDroits(inValue);
            return retVal.PutDroitsResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAbonnementResponse EcaasePortType.GetAbonnement(GetAbonnementRequest request) {
            return base.Channel.GetAbonnement(request);
        }
        
        public EtatAbonnementType GetAbonnement(string GetAbonnementRequest1) {
            GetAbonnementRequest inValue = new GetAbonnementRequest();
            inValue.GetAbonnementRequest1 = GetAbonnementRequest1;
            GetAbonnementResponse retVal = ((EcaasePortType)(this)).GetAbonnement(inValue);
            return retVal.GetAbonnementResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDateFiabiliteResponse EcaasePortType.GetDateFiabilite(GetDateFiabiliteRequest request) {
            return base.Channel.GetDateFiabilite(request);
        }
        
        public System.DateTime GetDateFiabilite() {
            GetDateFiabiliteRequest inValue = new GetDateFiabiliteRequest();
            GetDateFiabiliteResponse retVal = ((EcaasePortType)(this)).GetDateFiabilite(inValue);
            return retVal.GetDateFiabiliteResponse1;
        }
    }
}

namespace Ralbenex.Notaires.RealSsl.MetierService {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ecaase.real.not/services/2007/06")]
    public class PutActeRequest : ParametreSecuriseType {
        
        private byte[] acteField;
        
        private HeaderWSType headerField;
        
        private string noChronoMicenField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0, DataType="base64Binary")]
        public byte[] Acte {
            get {
                return this.acteField;
            }
            set {
                this.acteField = value;
                this.RaisePropertyChanged("Acte");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public HeaderWSType Header {
            get {
                return this.headerField;
            }
            set {
                this.headerField = value;
                this.RaisePropertyChanged("Header");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string NoChronoMicen {
            get {
                return this.noChronoMicenField;
            }
            set {
                this.noChronoMicenField = value;
                this.RaisePropertyChanged("NoChronoMicen");
            }
        }
    }
}
