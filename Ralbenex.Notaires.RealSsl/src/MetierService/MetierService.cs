namespace Ralbenex.Notaires.RealSsl.MetierService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ecaase.real.not/services/2007/06")]
    public class GetDroitsFonctionResponse : DroitsCollaborateurType {
        private string[] crpcenField;

        [System.Xml.Serialization.XmlElementAttribute("Crpcen", Order=0)]
        public string[] Crpcen {
            get {
                return this.crpcenField;
            }
            set {
                this.crpcenField = value;
                this.RaisePropertyChanged("Crpcen");
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class MicenClientPortTypeClient : System.ServiceModel.ClientBase<MicenClientPortType>, MicenClientPortType {

        public MicenClientPortTypeClient() {
        }

        public MicenClientPortTypeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }

        public MicenClientPortTypeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        public MicenClientPortTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        public MicenClientPortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Ralbenex.Notaires.RealSsl.MetierService.IsOkResponse Ralbenex.Notaires.RealSsl.MetierService.MicenClientPortType.IsOk(Ralbenex.Notaires.RealSsl.MetierService.IsOkRequest1 request) {
            return base.Channel.IsOk(request);
        }

        public bool IsOk(Ralbenex.Notaires.RealSsl.MetierService.IsOkRequest IsOkRequest) {
            Ralbenex.Notaires.RealSsl.MetierService.IsOkRequest1 inValue = new Ralbenex.Notaires.RealSsl.MetierService.IsOkRequest1();
            inValue.IsOkRequest = IsOkRequest;
            Ralbenex.Notaires.RealSsl.MetierService.IsOkResponse retVal = ((Ralbenex.Notaires.RealSsl.MetierService.MicenClientPortType)(this)).IsOk(inValue);
            return retVal.IsOkResponse1;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Ralbenex.Notaires.RealSsl.MetierService.PutActeResponse Ralbenex.Notaires.RealSsl.MetierService.MicenClientPortType.PutActe(Ralbenex.Notaires.RealSsl.MetierService.PutActeRequest1 request) {
            return base.Channel.PutActe(request);
        }

        public string PutActe(Ralbenex.Notaires.RealSsl.MetierService.PutActeRequest PutActeRequest) {
            Ralbenex.Notaires.RealSsl.MetierService.PutActeRequest1 inValue = new Ralbenex.Notaires.RealSsl.MetierService.PutActeRequest1();
            inValue.PutActeRequest = PutActeRequest;
            Ralbenex.Notaires.RealSsl.MetierService.PutActeResponse retVal = ((Ralbenex.Notaires.RealSsl.MetierService.MicenClientPortType)(this)).PutActe(inValue);
            return retVal.PutActeResponse1;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Ralbenex.Notaires.RealSsl.MetierService.PutMentionResponse Ralbenex.Notaires.RealSsl.MetierService.MicenClientPortType.PutMention(Ralbenex.Notaires.RealSsl.MetierService.PutMentionRequest1 request) {
            return base.Channel.PutMention(request);
        }

        public string PutMention(Ralbenex.Notaires.RealSsl.MetierService.PutMentionRequest PutMentionRequest) {
            Ralbenex.Notaires.RealSsl.MetierService.PutMentionRequest1 inValue = new Ralbenex.Notaires.RealSsl.MetierService.PutMentionRequest1();
            inValue.PutMentionRequest = PutMentionRequest;
            Ralbenex.Notaires.RealSsl.MetierService.PutMentionResponse retVal = ((Ralbenex.Notaires.RealSsl.MetierService.MicenClientPortType)(this)).PutMention(inValue);
            return retVal.PutMentionResponse1;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Ralbenex.Notaires.RealSsl.MetierService.GetMinuteInfoResponse1 Ralbenex.Notaires.RealSsl.MetierService.MicenClientPortType.GetMinuteInfo(Ralbenex.Notaires.RealSsl.MetierService.GetMinuteInfoRequest1 request) {
            return base.Channel.GetMinuteInfo(request);
        }

        public Ralbenex.Notaires.RealSsl.MetierService.GetMinuteInfoResponse GetMinuteInfo(Ralbenex.Notaires.RealSsl.MetierService.GetMinuteInfoRequest GetMinuteInfoRequest) {
            Ralbenex.Notaires.RealSsl.MetierService.GetMinuteInfoRequest1 inValue = new Ralbenex.Notaires.RealSsl.MetierService.GetMinuteInfoRequest1();
            inValue.GetMinuteInfoRequest = GetMinuteInfoRequest;
            Ralbenex.Notaires.RealSsl.MetierService.GetMinuteInfoResponse1 retVal = ((Ralbenex.Notaires.RealSsl.MetierService.MicenClientPortType)(this)).GetMinuteInfo(inValue);
            return retVal.GetMinuteInfoResponse;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Ralbenex.Notaires.RealSsl.MetierService.IsChronoOfficeUtiliseResponse Ralbenex.Notaires.RealSsl.MetierService.MicenClientPortType.IsChronoOfficeUtilise(Ralbenex.Notaires.RealSsl.MetierService.IsChronoOfficeUtiliseRequest1 request) {
            return base.Channel.IsChronoOfficeUtilise(request);
        }

        public bool IsChronoOfficeUtilise(Ralbenex.Notaires.RealSsl.MetierService.IsChronoOfficeUtiliseRequest IsChronoOfficeUtiliseRequest) {
            Ralbenex.Notaires.RealSsl.MetierService.IsChronoOfficeUtiliseRequest1 inValue = new Ralbenex.Notaires.RealSsl.MetierService.IsChronoOfficeUtiliseRequest1();
            inValue.IsChronoOfficeUtiliseRequest = IsChronoOfficeUtiliseRequest;
            Ralbenex.Notaires.RealSsl.MetierService.IsChronoOfficeUtiliseResponse retVal = ((Ralbenex.Notaires.RealSsl.MetierService.MicenClientPortType)(this)).IsChronoOfficeUtilise(inValue);
            return retVal.IsChronoOfficeUtiliseResponse1;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Ralbenex.Notaires.RealSsl.MetierService.CheckPutMentionResponse1 Ralbenex.Notaires.RealSsl.MetierService.MicenClientPortType.CheckPutMention(Ralbenex.Notaires.RealSsl.MetierService.CheckPutMentionRequest1 request) {
            return base.Channel.CheckPutMention(request);
        }

        public Ralbenex.Notaires.RealSsl.MetierService.CheckPutMentionSigResponse CheckPutMention(Ralbenex.Notaires.RealSsl.MetierService.CheckPutMentionRequest CheckPutMentionRequest) {
            Ralbenex.Notaires.RealSsl.MetierService.CheckPutMentionRequest1 inValue = new Ralbenex.Notaires.RealSsl.MetierService.CheckPutMentionRequest1();
            inValue.CheckPutMentionRequest = CheckPutMentionRequest;
            Ralbenex.Notaires.RealSsl.MetierService.CheckPutMentionResponse1 retVal = ((Ralbenex.Notaires.RealSsl.MetierService.MicenClientPortType)(this)).CheckPutMention(inValue);
            return retVal.CheckPutMentionSigResponse;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Ralbenex.Notaires.RealSsl.MetierService.GetLimitationsMinutierResponse Ralbenex.Notaires.RealSsl.MetierService.MicenClientPortType.GetLimitationsMinutier(Ralbenex.Notaires.RealSsl.MetierService.GetLimitationsMinutierRequest request) {
            return base.Channel.GetLimitationsMinutier(request);
        }

        public Ralbenex.Notaires.RealSsl.MetierService.LimitationsMinutierType GetLimitationsMinutier() {
            Ralbenex.Notaires.RealSsl.MetierService.GetLimitationsMinutierRequest inValue = new Ralbenex.Notaires.RealSsl.MetierService.GetLimitationsMinutierRequest();
            Ralbenex.Notaires.RealSsl.MetierService.GetLimitationsMinutierResponse retVal = ((Ralbenex.Notaires.RealSsl.MetierService.MicenClientPortType)(this)).GetLimitationsMinutier(inValue);
            return retVal.GetLimitationsMinutierResponse1;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Ralbenex.Notaires.RealSsl.MetierService.GetLimitationsMinutier36Response Ralbenex.Notaires.RealSsl.MetierService.MicenClientPortType.GetLimitationsMinutier36(Ralbenex.Notaires.RealSsl.MetierService.GetLimitationsMinutier36Request request) {
            return base.Channel.GetLimitationsMinutier36(request);
        }

        public Ralbenex.Notaires.RealSsl.MetierService.LimitationsMinutierType36 GetLimitationsMinutier36() {
            Ralbenex.Notaires.RealSsl.MetierService.GetLimitationsMinutier36Request inValue = new Ralbenex.Notaires.RealSsl.MetierService.GetLimitationsMinutier36Request();
            Ralbenex.Notaires.RealSsl.MetierService.GetLimitationsMinutier36Response retVal = ((Ralbenex.Notaires.RealSsl.MetierService.MicenClientPortType)(this)).GetLimitationsMinutier36(inValue);
            return retVal.GetLimitationsMinutierResponse36;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Ralbenex.Notaires.RealSsl.MetierService.GetEtatBlocageResponse Ralbenex.Notaires.RealSsl.MetierService.MicenClientPortType.GetEtatBlocage(Ralbenex.Notaires.RealSsl.MetierService.GetEtatBlocageRequest1 request) {
            return base.Channel.GetEtatBlocage(request);
        }

        public Ralbenex.Notaires.RealSsl.MetierService.EtatBlocageType GetEtatBlocage(Ralbenex.Notaires.RealSsl.MetierService.GetEtatBlocageRequest GetEtatBlocageRequest) {
            Ralbenex.Notaires.RealSsl.MetierService.GetEtatBlocageRequest1 inValue = new Ralbenex.Notaires.RealSsl.MetierService.GetEtatBlocageRequest1();
            inValue.GetEtatBlocageRequest = GetEtatBlocageRequest;
            Ralbenex.Notaires.RealSsl.MetierService.GetEtatBlocageResponse retVal = ((Ralbenex.Notaires.RealSsl.MetierService.MicenClientPortType)(this)).GetEtatBlocage(inValue);
            return retVal.GetEtatBlocageResponse1;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Ralbenex.Notaires.RealSsl.MetierService.GetAllActIdsResponse1 Ralbenex.Notaires.RealSsl.MetierService.MicenClientPortType.GetAllActIds(Ralbenex.Notaires.RealSsl.MetierService.GetAllActIdsRequest1 request) {
            return base.Channel.GetAllActIds(request);
        }

        public Ralbenex.Notaires.RealSsl.MetierService.GetAllActIdsResponse GetAllActIds(Ralbenex.Notaires.RealSsl.MetierService.GetAllActIdsRequest GetAllActIdsRequest) {
            Ralbenex.Notaires.RealSsl.MetierService.GetAllActIdsRequest1 inValue = new Ralbenex.Notaires.RealSsl.MetierService.GetAllActIdsRequest1();
            inValue.GetAllActIdsRequest = GetAllActIdsRequest;
            Ralbenex.Notaires.RealSsl.MetierService.GetAllActIdsResponse1 retVal = ((Ralbenex.Notaires.RealSsl.MetierService.MicenClientPortType)(this)).GetAllActIds(inValue);
            return retVal.GetAllActIdsResponse;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Ralbenex.Notaires.RealSsl.MetierService.GetEtatResponse Ralbenex.Notaires.RealSsl.MetierService.MicenClientPortType.GetEtat(Ralbenex.Notaires.RealSsl.MetierService.GetEtatRequest1 request) {
            return base.Channel.GetEtat(request);
        }

        public Ralbenex.Notaires.RealSsl.MetierService.EtatType GetEtat(Ralbenex.Notaires.RealSsl.MetierService.GetEtatRequest GetEtatRequest) {
            Ralbenex.Notaires.RealSsl.MetierService.GetEtatRequest1 inValue = new Ralbenex.Notaires.RealSsl.MetierService.GetEtatRequest1();
            inValue.GetEtatRequest = GetEtatRequest;
            Ralbenex.Notaires.RealSsl.MetierService.GetEtatResponse retVal = ((Ralbenex.Notaires.RealSsl.MetierService.MicenClientPortType)(this)).GetEtat(inValue);
            return retVal.GetEtatResponse1;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Ralbenex.Notaires.RealSsl.MetierService.NotifierNouvelActeResponse Ralbenex.Notaires.RealSsl.MetierService.MicenClientPortType.NotifierNouvelActe(Ralbenex.Notaires.RealSsl.MetierService.NotifierNouvelActeRequest1 request) {
            return base.Channel.NotifierNouvelActe(request);
        }

        public Ralbenex.Notaires.RealSsl.MetierService.EtatType NotifierNouvelActe(Ralbenex.Notaires.RealSsl.MetierService.NotifierNouvelActeRequest NotifierNouvelActeRequest) {
            Ralbenex.Notaires.RealSsl.MetierService.NotifierNouvelActeRequest1 inValue = new Ralbenex.Notaires.RealSsl.MetierService.NotifierNouvelActeRequest1();
            inValue.NotifierNouvelActeRequest = NotifierNouvelActeRequest;
            Ralbenex.Notaires.RealSsl.MetierService.NotifierNouvelActeResponse retVal = ((Ralbenex.Notaires.RealSsl.MetierService.MicenClientPortType)(this)).NotifierNouvelActe(inValue);
            return retVal.NotifierNouvelActeResponse1;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Ralbenex.Notaires.RealSsl.MetierService.NotifierNouvelleMentionResponse Ralbenex.Notaires.RealSsl.MetierService.MicenClientPortType.NotifierNouvelleMention(Ralbenex.Notaires.RealSsl.MetierService.NotifierNouvelleMentionRequest1 request) {
            return base.Channel.NotifierNouvelleMention(request);
        }

        public Ralbenex.Notaires.RealSsl.MetierService.EtatType NotifierNouvelleMention(Ralbenex.Notaires.RealSsl.MetierService.NotifierNouvelleMentionRequest NotifierNouvelleMentionRequest) {
            Ralbenex.Notaires.RealSsl.MetierService.NotifierNouvelleMentionRequest1 inValue = new Ralbenex.Notaires.RealSsl.MetierService.NotifierNouvelleMentionRequest1();
            inValue.NotifierNouvelleMentionRequest = NotifierNouvelleMentionRequest;
            Ralbenex.Notaires.RealSsl.MetierService.NotifierNouvelleMentionResponse retVal = ((Ralbenex.Notaires.RealSsl.MetierService.MicenClientPortType)(this)).NotifierNouvelleMention(inValue);
            return retVal.NotifierNouvelleMentionResponse1;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Ralbenex.Notaires.RealSsl.MetierService.UpdateEtatResponse Ralbenex.Notaires.RealSsl.MetierService.MicenClientPortType.UpdateEtat(Ralbenex.Notaires.RealSsl.MetierService.UpdateEtatRequest1 request) {
            return base.Channel.UpdateEtat(request);
        }

        public Ralbenex.Notaires.RealSsl.MetierService.EtatType UpdateEtat(Ralbenex.Notaires.RealSsl.MetierService.UpdateEtatRequest UpdateEtatRequest) {
            Ralbenex.Notaires.RealSsl.MetierService.UpdateEtatRequest1 inValue = new Ralbenex.Notaires.RealSsl.MetierService.UpdateEtatRequest1();
            inValue.UpdateEtatRequest = UpdateEtatRequest;
            Ralbenex.Notaires.RealSsl.MetierService.UpdateEtatResponse retVal = ((Ralbenex.Notaires.RealSsl.MetierService.MicenClientPortType)(this)).UpdateEtat(inValue);
            return retVal.UpdateEtatResponse1;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Ralbenex.Notaires.RealSsl.MetierService.GetOfficeInfoResponse Ralbenex.Notaires.RealSsl.MetierService.MicenClientPortType.GetOfficeInfo(Ralbenex.Notaires.RealSsl.MetierService.GetOfficeInfoRequest1 request) {
            return base.Channel.GetOfficeInfo(request);
        }

        public Ralbenex.Notaires.RealSsl.MetierService.OfficeInfoType GetOfficeInfo(Ralbenex.Notaires.RealSsl.MetierService.GetOfficeInfoRequest GetOfficeInfoRequest) {
            Ralbenex.Notaires.RealSsl.MetierService.GetOfficeInfoRequest1 inValue = new Ralbenex.Notaires.RealSsl.MetierService.GetOfficeInfoRequest1();
            inValue.GetOfficeInfoRequest = GetOfficeInfoRequest;
            Ralbenex.Notaires.RealSsl.MetierService.GetOfficeInfoResponse retVal = ((Ralbenex.Notaires.RealSsl.MetierService.MicenClientPortType)(this)).GetOfficeInfo(inValue);
            return retVal.GetOfficeInfoResponse1;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Ralbenex.Notaires.RealSsl.MetierService.GetClientConfigurationResponse1 Ralbenex.Notaires.RealSsl.MetierService.MicenClientPortType.GetClientConfiguration(Ralbenex.Notaires.RealSsl.MetierService.GetClientConfigurationRequest1 request) {
            return base.Channel.GetClientConfiguration(request);
        }

        public Ralbenex.Notaires.RealSsl.MetierService.GetClientConfigurationResponse GetClientConfiguration(Ralbenex.Notaires.RealSsl.MetierService.GetClientConfigurationRequest GetClientConfigurationRequest) {
            Ralbenex.Notaires.RealSsl.MetierService.GetClientConfigurationRequest1 inValue = new Ralbenex.Notaires.RealSsl.MetierService.GetClientConfigurationRequest1();
            inValue.GetClientConfigurationRequest = GetClientConfigurationRequest;
            Ralbenex.Notaires.RealSsl.MetierService.GetClientConfigurationResponse1 retVal = ((Ralbenex.Notaires.RealSsl.MetierService.MicenClientPortType)(this)).GetClientConfiguration(inValue);
            return retVal.GetClientConfigurationResponse;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Ralbenex.Notaires.RealSsl.MetierService.IsMigrationAutoriseeResponse Ralbenex.Notaires.RealSsl.MetierService.MicenClientPortType.IsMigrationAutorisee(Ralbenex.Notaires.RealSsl.MetierService.IsMigrationAutoriseeRequest1 request) {
            return base.Channel.IsMigrationAutorisee(request);
        }

        public bool IsMigrationAutorisee(Ralbenex.Notaires.RealSsl.MetierService.IsMigrationAutoriseeRequest IsMigrationAutoriseeRequest) {
            Ralbenex.Notaires.RealSsl.MetierService.IsMigrationAutoriseeRequest1 inValue = new Ralbenex.Notaires.RealSsl.MetierService.IsMigrationAutoriseeRequest1();
            inValue.IsMigrationAutoriseeRequest = IsMigrationAutoriseeRequest;
            Ralbenex.Notaires.RealSsl.MetierService.IsMigrationAutoriseeResponse retVal = ((Ralbenex.Notaires.RealSsl.MetierService.MicenClientPortType)(this)).IsMigrationAutorisee(inValue);
            return retVal.IsMigrationAutoriseeResponse1;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Ralbenex.Notaires.RealSsl.MetierService.NotifierMigrationEffectueeResponse Ralbenex.Notaires.RealSsl.MetierService.MicenClientPortType.NotifierMigrationEffectuee(Ralbenex.Notaires.RealSsl.MetierService.NotifierMigrationEffectueeRequest1 request) {
            return base.Channel.NotifierMigrationEffectuee(request);
        }

        public void NotifierMigrationEffectuee(Ralbenex.Notaires.RealSsl.MetierService.NotifierMigrationEffectueeRequest NotifierMigrationEffectueeRequest) {
            Ralbenex.Notaires.RealSsl.MetierService.NotifierMigrationEffectueeRequest1 inValue = new Ralbenex.Notaires.RealSsl.MetierService.NotifierMigrationEffectueeRequest1();
            inValue.NotifierMigrationEffectueeRequest = NotifierMigrationEffectueeRequest;
            Ralbenex.Notaires.RealSsl.MetierService.NotifierMigrationEffectueeResponse retVal = ((Ralbenex.Notaires.RealSsl.MetierService.MicenClientPortType)(this)).NotifierMigrationEffectuee(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Ralbenex.Notaires.RealSsl.MetierService.GetActeResponse2 Ralbenex.Notaires.RealSsl.MetierService.MicenClientPortType.GetActe(Ralbenex.Notaires.RealSsl.MetierService.GetActeRequest2 request) {
            return base.Channel.GetActe(request);
        }

        public Ralbenex.Notaires.RealSsl.MetierService.GetActeWithDigestResponse GetActe(Ralbenex.Notaires.RealSsl.MetierService.GetActeWithDigestRequest GetActeWithDigestRequest) {
            Ralbenex.Notaires.RealSsl.MetierService.GetActeRequest2 inValue = new Ralbenex.Notaires.RealSsl.MetierService.GetActeRequest2();
            inValue.GetActeWithDigestRequest = GetActeWithDigestRequest;
            Ralbenex.Notaires.RealSsl.MetierService.GetActeResponse2 retVal = ((Ralbenex.Notaires.RealSsl.MetierService.MicenClientPortType)(this)).GetActe(inValue);
            return retVal.GetActeWithDigestResponse;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Ralbenex.Notaires.RealSsl.MetierService.CheckCertificateResponse Ralbenex.Notaires.RealSsl.MetierService.MicenClientPortType.CheckCertificate(Ralbenex.Notaires.RealSsl.MetierService.CheckCertificateRequest1 request) {
            return base.Channel.CheckCertificate(request);
        }

        public bool CheckCertificate(Ralbenex.Notaires.RealSsl.MetierService.CheckCertificateRequest CheckCertificateRequest) {
            Ralbenex.Notaires.RealSsl.MetierService.CheckCertificateRequest1 inValue = new Ralbenex.Notaires.RealSsl.MetierService.CheckCertificateRequest1();
            inValue.CheckCertificateRequest = CheckCertificateRequest;
            Ralbenex.Notaires.RealSsl.MetierService.CheckCertificateResponse retVal = ((Ralbenex.Notaires.RealSsl.MetierService.MicenClientPortType)(this)).CheckCertificate(inValue);
            return retVal.CheckCertificateResponse1;
        }
    }
}
