namespace Ralbenex.Notaires.RealSsl.MetierService {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ecaase.real.not/services/2007/06")]
    public partial class GetActeAdminRequest : ParametreSecuriseAdminType {
        
        private string noChronoField;
        
        private TransfertAnnexe transfertAnnexeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string NoChrono {
            get {
                return this.noChronoField;
            }
            set {
                this.noChronoField = value;
                this.RaisePropertyChanged("NoChrono");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public TransfertAnnexe TransfertAnnexe {
            get {
                return this.transfertAnnexeField;
            }
            set {
                this.transfertAnnexeField = value;
                this.RaisePropertyChanged("TransfertAnnexe");
            }
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class MicenAdminPortTypeClient : System.ServiceModel.ClientBase<MicenAdminPortType>, MicenAdminPortType {
        public MicenAdminPortTypeClient() {
        }
        
        public MicenAdminPortTypeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public MicenAdminPortTypeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public MicenAdminPortTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public MicenAdminPortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Ralbenex.Notaires.RealSsl.MetierService.IsOkResponse Ralbenex.Notaires.RealSsl.MetierService.MicenAdminPortType.isOk(Ralbenex.Notaires.RealSsl.MetierService.IsOkRequest1 request) {
            return base.Channel.isOk(request);
        }
        
        public bool isOk(Ralbenex.Notaires.RealSsl.MetierService.IsOkRequest IsOkRequest) {
            Ralbenex.Notaires.RealSsl.MetierService.IsOkRequest1 inValue = new Ralbenex.Notaires.RealSsl.MetierService.IsOkRequest1();
            inValue.IsOkRequest = IsOkRequest;
            Ralbenex.Notaires.RealSsl.MetierService.IsOkResponse retVal = ((Ralbenex.Notaires.RealSsl.MetierService.MicenAdminPortType)(this)).isOk(inValue);
            return retVal.IsOkResponse1;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Ralbenex.Notaires.RealSsl.MetierService.GetAllDroitsOfficeResponse Ralbenex.Notaires.RealSsl.MetierService.MicenAdminPortType.GetAllDroitsOffice(Ralbenex.Notaires.RealSsl.MetierService.GetAllDroitsOfficeRequest request) {
            return base.Channel.GetAllDroitsOffice(request);
        }
        
        public Ralbenex.Notaires.RealSsl.MetierService.DroitsCollaborateurType[] GetAllDroitsOffice(string GetAllDroitsOfficeRequest1) {
            Ralbenex.Notaires.RealSsl.MetierService.GetAllDroitsOfficeRequest inValue = new Ralbenex.Notaires.RealSsl.MetierService.GetAllDroitsOfficeRequest();
            inValue.GetAllDroitsOfficeRequest1 = GetAllDroitsOfficeRequest1;
            Ralbenex.Notaires.RealSsl.MetierService.GetAllDroitsOfficeResponse retVal = ((Ralbenex.Notaires.RealSsl.MetierService.MicenAdminPortType)(this)).GetAllDroitsOffice(inValue);
            return retVal.GetAllDroitsOfficeResponse1;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Ralbenex.Notaires.RealSsl.MetierService.PutAllDroitsResponse Ralbenex.Notaires.RealSsl.MetierService.MicenAdminPortType.PutAllDroits(Ralbenex.Notaires.RealSsl.MetierService.PutAllDroitsRequest1 request) {
            return base.Channel.PutAllDroits(request);
        }
        
        public bool PutAllDroits(Ralbenex.Notaires.RealSsl.MetierService.PutAllDroitsRequest PutAllDroitsRequest) {
            Ralbenex.Notaires.RealSsl.MetierService.PutAllDroitsRequest1 inValue = new Ralbenex.Notaires.RealSsl.MetierService.PutAllDroitsRequest1();
            inValue.PutAllDroitsRequest = PutAllDroitsRequest;
            Ralbenex.Notaires.RealSsl.MetierService.PutAllDroitsResponse retVal = ((Ralbenex.Notaires.RealSsl.MetierService.MicenAdminPortType)(this)).PutAllDroits(inValue);
            return retVal.PutAllDroitsResponse1;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Ralbenex.Notaires.RealSsl.MetierService.CheckActeResponse1 Ralbenex.Notaires.RealSsl.MetierService.MicenAdminPortType.CheckActe(Ralbenex.Notaires.RealSsl.MetierService.CheckActeRequest1 request) {
            return base.Channel.CheckActe(request);
        }
        
        public Ralbenex.Notaires.RealSsl.MetierService.CheckActeResponse CheckActe(Ralbenex.Notaires.RealSsl.MetierService.CheckActeRequest CheckActeRequest) {
            Ralbenex.Notaires.RealSsl.MetierService.CheckActeRequest1 inValue = new Ralbenex.Notaires.RealSsl.MetierService.CheckActeRequest1();
            inValue.CheckActeRequest = CheckActeRequest;
            Ralbenex.Notaires.RealSsl.MetierService.CheckActeResponse1 retVal = ((Ralbenex.Notaires.RealSsl.MetierService.MicenAdminPortType)(this)).CheckActe(inValue);
            return retVal.CheckActeResponse;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Ralbenex.Notaires.RealSsl.MetierService.GetDroitsFonctionResponse1 Ralbenex.Notaires.RealSsl.MetierService.MicenAdminPortType.GetDroitsFonction(Ralbenex.Notaires.RealSsl.MetierService.GetDroitsFonctionRequest1 request) {
            return base.Channel.GetDroitsFonction(request);
        }
        
        public Ralbenex.Notaires.RealSsl.MetierService.GetDroitsFonctionResponse GetDroitsFonction(Ralbenex.Notaires.RealSsl.MetierService.GetDroitsFonctionRequest GetDroitsFonctionRequest) {
            Ralbenex.Notaires.RealSsl.MetierService.GetDroitsFonctionRequest1 inValue = new Ralbenex.Notaires.RealSsl.MetierService.GetDroitsFonctionRequest1();
            inValue.GetDroitsFonctionRequest = GetDroitsFonctionRequest;
            Ralbenex.Notaires.RealSsl.MetierService.GetDroitsFonctionResponse1 retVal = ((Ralbenex.Notaires.RealSsl.MetierService.MicenAdminPortType)(this)).GetDroitsFonction(inValue);
            return retVal.GetDroitsFonctionResponse;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Ralbenex.Notaires.RealSsl.MetierService.GetAllNatureActeResponse Ralbenex.Notaires.RealSsl.MetierService.MicenAdminPortType.GetAllNatureActe(Ralbenex.Notaires.RealSsl.MetierService.GetAllNatureActeRequest request) {
            return base.Channel.GetAllNatureActe(request);
        }
        
        public Ralbenex.Notaires.RealSsl.MetierService.NatureActeType[] GetAllNatureActe() {
            Ralbenex.Notaires.RealSsl.MetierService.GetAllNatureActeRequest inValue = new Ralbenex.Notaires.RealSsl.MetierService.GetAllNatureActeRequest();
            Ralbenex.Notaires.RealSsl.MetierService.GetAllNatureActeResponse retVal = ((Ralbenex.Notaires.RealSsl.MetierService.MicenAdminPortType)(this)).GetAllNatureActe(inValue);
            return retVal.GetNatureActeResponse;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Ralbenex.Notaires.RealSsl.MetierService.SearchActeListResponse1 Ralbenex.Notaires.RealSsl.MetierService.MicenAdminPortType.SearchActeList(Ralbenex.Notaires.RealSsl.MetierService.SearchActeListRequest1 request) {
            return base.Channel.SearchActeList(request);
        }
        
        public Ralbenex.Notaires.RealSsl.MetierService.SearchActeListResponse SearchActeList(Ralbenex.Notaires.RealSsl.MetierService.SearchActeListRequest SearchActeListRequest) {
            Ralbenex.Notaires.RealSsl.MetierService.SearchActeListRequest1 inValue = new Ralbenex.Notaires.RealSsl.MetierService.SearchActeListRequest1();
            inValue.SearchActeListRequest = SearchActeListRequest;
            Ralbenex.Notaires.RealSsl.MetierService.SearchActeListResponse1 retVal = ((Ralbenex.Notaires.RealSsl.MetierService.MicenAdminPortType)(this)).SearchActeList(inValue);
            return retVal.SearchActeListResponse;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Ralbenex.Notaires.RealSsl.MetierService.GetActeResponse3 Ralbenex.Notaires.RealSsl.MetierService.MicenAdminPortType.GetActe(Ralbenex.Notaires.RealSsl.MetierService.GetActeRequest3 request) {
            return base.Channel.GetActe(request);
        }
        
        public Ralbenex.Notaires.RealSsl.MetierService.GetActeAdminResponse GetActe(Ralbenex.Notaires.RealSsl.MetierService.GetActeAdminRequest GetActeAdminRequest) {
            Ralbenex.Notaires.RealSsl.MetierService.GetActeRequest3 inValue = new Ralbenex.Notaires.RealSsl.MetierService.GetActeRequest3();
            inValue.GetActeAdminRequest = GetActeAdminRequest;
            Ralbenex.Notaires.RealSsl.MetierService.GetActeResponse3 retVal = ((Ralbenex.Notaires.RealSsl.MetierService.MicenAdminPortType)(this)).GetActe(inValue);
            return retVal.GetActeAdminResponse;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Ralbenex.Notaires.RealSsl.MetierService.GetPreuveDepotResponse Ralbenex.Notaires.RealSsl.MetierService.MicenAdminPortType.GetPreuveDepot(Ralbenex.Notaires.RealSsl.MetierService.GetPreuveDepotRequest1 request) {
            return base.Channel.GetPreuveDepot(request);
        }
        
        public string GetPreuveDepot(Ralbenex.Notaires.RealSsl.MetierService.GetPreuveDepotRequest GetPreuveDepotRequest) {
            Ralbenex.Notaires.RealSsl.MetierService.GetPreuveDepotRequest1 inValue = new Ralbenex.Notaires.RealSsl.MetierService.GetPreuveDepotRequest1();
            inValue.GetPreuveDepotRequest = GetPreuveDepotRequest;
            Ralbenex.Notaires.RealSsl.MetierService.GetPreuveDepotResponse retVal = ((Ralbenex.Notaires.RealSsl.MetierService.MicenAdminPortType)(this)).GetPreuveDepot(inValue);
            return retVal.GetPreuveDepotResponse1;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Ralbenex.Notaires.RealSsl.MetierService.GetPreuveSignatureResponse Ralbenex.Notaires.RealSsl.MetierService.MicenAdminPortType.GetPreuveSignature(Ralbenex.Notaires.RealSsl.MetierService.GetPreuveSignatureRequest1 request) {
            return base.Channel.GetPreuveSignature(request);
        }
        
        public string GetPreuveSignature(Ralbenex.Notaires.RealSsl.MetierService.GetPreuveSignatureRequest GetPreuveSignatureRequest) {
            Ralbenex.Notaires.RealSsl.MetierService.GetPreuveSignatureRequest1 inValue = new Ralbenex.Notaires.RealSsl.MetierService.GetPreuveSignatureRequest1();
            inValue.GetPreuveSignatureRequest = GetPreuveSignatureRequest;
            Ralbenex.Notaires.RealSsl.MetierService.GetPreuveSignatureResponse retVal = ((Ralbenex.Notaires.RealSsl.MetierService.MicenAdminPortType)(this)).GetPreuveSignature(inValue);
            return retVal.GetPreuveSignatureResponse1;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Ralbenex.Notaires.RealSsl.MetierService.UpdateActeStatutResponse Ralbenex.Notaires.RealSsl.MetierService.MicenAdminPortType.UpdateActeStatut(Ralbenex.Notaires.RealSsl.MetierService.UpdateActeStatutRequest1 request) {
            return base.Channel.UpdateActeStatut(request);
        }
        
        public bool UpdateActeStatut(Ralbenex.Notaires.RealSsl.MetierService.UpdateActeStatutRequest UpdateActeStatutRequest) {
            Ralbenex.Notaires.RealSsl.MetierService.UpdateActeStatutRequest1 inValue = new Ralbenex.Notaires.RealSsl.MetierService.UpdateActeStatutRequest1();
            inValue.UpdateActeStatutRequest = UpdateActeStatutRequest;
            Ralbenex.Notaires.RealSsl.MetierService.UpdateActeStatutResponse retVal = ((Ralbenex.Notaires.RealSsl.MetierService.MicenAdminPortType)(this)).UpdateActeStatut(inValue);
            return retVal.UpdateActeStatutResponse1;
        }
    }
}
