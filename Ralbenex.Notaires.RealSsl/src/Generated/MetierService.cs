// Types of the generated service references that the first commit lacks, written from their users
// (the generated clients and contracts of this part).
namespace Ralbenex.Notaires.RealSsl.MetierService {
    [System.SerializableAttribute()]
    public partial class CheckActeRequest {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CheckActeRequest1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecaase.real.not/services/2007/06", Order=0)]
        public Ralbenex.Notaires.RealSsl.MetierService.CheckActeRequest CheckActeRequest;
        public CheckActeRequest1() {
        }

        public CheckActeRequest1(Ralbenex.Notaires.RealSsl.MetierService.CheckActeRequest CheckActeRequest) {
            this.CheckActeRequest = CheckActeRequest;
        }
    }

    [System.SerializableAttribute()]
    public partial class CheckActeResponse {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CheckActeResponse1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecaase.real.not/services/2007/06", Order=0)]
        public Ralbenex.Notaires.RealSsl.MetierService.CheckActeResponse CheckActeResponse;
        public CheckActeResponse1() {
        }

        public CheckActeResponse1(Ralbenex.Notaires.RealSsl.MetierService.CheckActeResponse CheckActeResponse) {
            this.CheckActeResponse = CheckActeResponse;
        }
    }

    [System.SerializableAttribute()]
    public partial class CheckCertificateRequest {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CheckCertificateRequest1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecaase.real.not/services/2007/06", Order=0)]
        public Ralbenex.Notaires.RealSsl.MetierService.CheckCertificateRequest CheckCertificateRequest;
        public CheckCertificateRequest1() {
        }

        public CheckCertificateRequest1(Ralbenex.Notaires.RealSsl.MetierService.CheckCertificateRequest CheckCertificateRequest) {
            this.CheckCertificateRequest = CheckCertificateRequest;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CheckCertificateResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecaase.real.not/services/2007/06", Order=0)]
        public bool CheckCertificateResponse1;
        public CheckCertificateResponse() {
        }

        public CheckCertificateResponse(bool CheckCertificateResponse1) {
            this.CheckCertificateResponse1 = CheckCertificateResponse1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CheckPutMentionRequest1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecaase.real.not/services/2007/06", Order=0)]
        public Ralbenex.Notaires.RealSsl.MetierService.CheckPutMentionRequest CheckPutMentionRequest;
        public CheckPutMentionRequest1() {
        }

        public CheckPutMentionRequest1(Ralbenex.Notaires.RealSsl.MetierService.CheckPutMentionRequest CheckPutMentionRequest) {
            this.CheckPutMentionRequest = CheckPutMentionRequest;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CheckPutMentionResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecaase.real.not/services/2007/06", Order=0)]
        public CheckPutMentionResponseType CheckPutMentionResponse1;
        public CheckPutMentionResponse() {
        }

        public CheckPutMentionResponse(CheckPutMentionResponseType CheckPutMentionResponse1) {
            this.CheckPutMentionResponse1 = CheckPutMentionResponse1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CheckPutMentionResponse1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecaase.real.not/services/2007/06", Order=0)]
        public Ralbenex.Notaires.RealSsl.MetierService.CheckPutMentionSigResponse CheckPutMentionSigResponse;
        public CheckPutMentionResponse1() {
        }

        public CheckPutMentionResponse1(Ralbenex.Notaires.RealSsl.MetierService.CheckPutMentionSigResponse CheckPutMentionSigResponse) {
            this.CheckPutMentionSigResponse = CheckPutMentionSigResponse;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CheckPutMentionResponseType : object, System.ComponentModel.INotifyPropertyChanged {

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.SerializableAttribute()]
    public partial class DerniereOperationType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DroitsCollaborateurType : object, System.ComponentModel.INotifyPropertyChanged {

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.SerializableAttribute()]
    public partial class EcaaseSvcException {
    }

    [System.SerializableAttribute()]
    public partial class EtatType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetAbonnementRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecaase.real.not/services/2007/06", Order=0)]
        public string GetAbonnementRequest1;
        public GetAbonnementRequest() {
        }

        public GetAbonnementRequest(string GetAbonnementRequest1) {
            this.GetAbonnementRequest1 = GetAbonnementRequest1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetAbonnementResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecaase.real.not/services/2007/06", Order=0)]
        public EtatAbonnementType GetAbonnementResponse1;
        public GetAbonnementResponse() {
        }

        public GetAbonnementResponse(EtatAbonnementType GetAbonnementResponse1) {
            this.GetAbonnementResponse1 = GetAbonnementResponse1;
        }
    }

    [System.SerializableAttribute()]
    public partial class GetActeAdminResponse {
    }

    [System.SerializableAttribute()]
    public partial class GetActeRequest {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetActeRequest1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecaase.real.not/services/2007/06", Order=0)]
        public GetActeRequest GetActeRequest;
        public GetActeRequest1() {
        }

        public GetActeRequest1(GetActeRequest GetActeRequest) {
            this.GetActeRequest = GetActeRequest;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetActeRequest2 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecaase.real.not/services/2007/06", Order=0)]
        public Ralbenex.Notaires.RealSsl.MetierService.GetActeWithDigestRequest GetActeWithDigestRequest;
        public GetActeRequest2() {
        }

        public GetActeRequest2(Ralbenex.Notaires.RealSsl.MetierService.GetActeWithDigestRequest GetActeWithDigestRequest) {
            this.GetActeWithDigestRequest = GetActeWithDigestRequest;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetActeRequest3 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecaase.real.not/services/2007/06", Order=0)]
        public Ralbenex.Notaires.RealSsl.MetierService.GetActeAdminRequest GetActeAdminRequest;
        public GetActeRequest3() {
        }

        public GetActeRequest3(Ralbenex.Notaires.RealSsl.MetierService.GetActeAdminRequest GetActeAdminRequest) {
            this.GetActeAdminRequest = GetActeAdminRequest;
        }
    }

    [System.SerializableAttribute()]
    public partial class GetActeResponse {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetActeResponse1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecaase.real.not/services/2007/06", Order=0)]
        public GetActeResponse GetActeResponse;
        public GetActeResponse1() {
        }

        public GetActeResponse1(GetActeResponse GetActeResponse) {
            this.GetActeResponse = GetActeResponse;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetActeResponse2 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecaase.real.not/services/2007/06", Order=0)]
        public Ralbenex.Notaires.RealSsl.MetierService.GetActeWithDigestResponse GetActeWithDigestResponse;
        public GetActeResponse2() {
        }

        public GetActeResponse2(Ralbenex.Notaires.RealSsl.MetierService.GetActeWithDigestResponse GetActeWithDigestResponse) {
            this.GetActeWithDigestResponse = GetActeWithDigestResponse;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetActeResponse3 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecaase.real.not/services/2007/06", Order=0)]
        public Ralbenex.Notaires.RealSsl.MetierService.GetActeAdminResponse GetActeAdminResponse;
        public GetActeResponse3() {
        }

        public GetActeResponse3(Ralbenex.Notaires.RealSsl.MetierService.GetActeAdminResponse GetActeAdminResponse) {
            this.GetActeAdminResponse = GetActeAdminResponse;
        }
    }

    [System.SerializableAttribute()]
    public partial class GetActeWithDigestRequest {
    }

    [System.SerializableAttribute()]
    public partial class GetActeWithDigestResponse {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetAllActIdsRequest1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecaase.real.not/services/2007/06", Order=0)]
        public Ralbenex.Notaires.RealSsl.MetierService.GetAllActIdsRequest GetAllActIdsRequest;
        public GetAllActIdsRequest1() {
        }

        public GetAllActIdsRequest1(Ralbenex.Notaires.RealSsl.MetierService.GetAllActIdsRequest GetAllActIdsRequest) {
            this.GetAllActIdsRequest = GetAllActIdsRequest;
        }
    }

    [System.SerializableAttribute()]
    public partial class GetAllActIdsResponse {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetAllActIdsResponse1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecaase.real.not/services/2007/06", Order=0)]
        public Ralbenex.Notaires.RealSsl.MetierService.GetAllActIdsResponse GetAllActIdsResponse;
        public GetAllActIdsResponse1() {
        }

        public GetAllActIdsResponse1(Ralbenex.Notaires.RealSsl.MetierService.GetAllActIdsResponse GetAllActIdsResponse) {
            this.GetAllActIdsResponse = GetAllActIdsResponse;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetAllDroitsOfficeRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecaase.real.not/services/2007/06", Order=0)]
        public string GetAllDroitsOfficeRequest1;
        public GetAllDroitsOfficeRequest() {
        }

        public GetAllDroitsOfficeRequest(string GetAllDroitsOfficeRequest1) {
            this.GetAllDroitsOfficeRequest1 = GetAllDroitsOfficeRequest1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetAllDroitsOfficeResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecaase.real.not/services/2007/06", Order=0)]
        public Ralbenex.Notaires.RealSsl.MetierService.DroitsCollaborateurType[] GetAllDroitsOfficeResponse1;
        public GetAllDroitsOfficeResponse() {
        }

        public GetAllDroitsOfficeResponse(Ralbenex.Notaires.RealSsl.MetierService.DroitsCollaborateurType[] GetAllDroitsOfficeResponse1) {
            this.GetAllDroitsOfficeResponse1 = GetAllDroitsOfficeResponse1;
        }
    }

    [System.SerializableAttribute()]
    public partial class GetAllNatureActeRequest {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetAllNatureActeResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecaase.real.not/services/2007/06", Order=0)]
        public Ralbenex.Notaires.RealSsl.MetierService.NatureActeType[] GetNatureActeResponse;
        public GetAllNatureActeResponse() {
        }

        public GetAllNatureActeResponse(Ralbenex.Notaires.RealSsl.MetierService.NatureActeType[] GetNatureActeResponse) {
            this.GetNatureActeResponse = GetNatureActeResponse;
        }
    }

    [System.SerializableAttribute()]
    public partial class GetClientConfigurationRequest {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetClientConfigurationRequest1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecaase.real.not/services/2007/06", Order=0)]
        public Ralbenex.Notaires.RealSsl.MetierService.GetClientConfigurationRequest GetClientConfigurationRequest;
        public GetClientConfigurationRequest1() {
        }

        public GetClientConfigurationRequest1(Ralbenex.Notaires.RealSsl.MetierService.GetClientConfigurationRequest GetClientConfigurationRequest) {
            this.GetClientConfigurationRequest = GetClientConfigurationRequest;
        }
    }

    [System.SerializableAttribute()]
    public partial class GetClientConfigurationResponse {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetClientConfigurationResponse1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecaase.real.not/services/2007/06", Order=0)]
        public Ralbenex.Notaires.RealSsl.MetierService.GetClientConfigurationResponse GetClientConfigurationResponse;
        public GetClientConfigurationResponse1() {
        }

        public GetClientConfigurationResponse1(Ralbenex.Notaires.RealSsl.MetierService.GetClientConfigurationResponse GetClientConfigurationResponse) {
            this.GetClientConfigurationResponse = GetClientConfigurationResponse;
        }
    }

    [System.SerializableAttribute()]
    public partial class GetDateFiabiliteRequest {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetDateFiabiliteResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecaase.real.not/services/2007/06", Order=0)]
        public System.DateTime GetDateFiabiliteResponse1;
        public GetDateFiabiliteResponse() {
        }

        public GetDateFiabiliteResponse(System.DateTime GetDateFiabiliteResponse1) {
            this.GetDateFiabiliteResponse1 = GetDateFiabiliteResponse1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetDateRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecaase.real.not/services/2007/06", Order=0)]
        public ParametreSecuriseType GetDateRequest1;
        public GetDateRequest() {
        }

        public GetDateRequest(ParametreSecuriseType GetDateRequest1) {
            this.GetDateRequest1 = GetDateRequest1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetDateResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecaase.real.not/services/2007/06", Order=0)]
        public System.DateTime GetDateResponse1;
        public GetDateResponse() {
        }

        public GetDateResponse(System.DateTime GetDateResponse1) {
            this.GetDateResponse1 = GetDateResponse1;
        }
    }

    [System.SerializableAttribute()]
    public partial class GetDroitsFonctionRequest {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetDroitsFonctionRequest1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecaase.real.not/services/2007/06", Order=0)]
        public Ralbenex.Notaires.RealSsl.MetierService.GetDroitsFonctionRequest GetDroitsFonctionRequest;
        public GetDroitsFonctionRequest1() {
        }

        public GetDroitsFonctionRequest1(Ralbenex.Notaires.RealSsl.MetierService.GetDroitsFonctionRequest GetDroitsFonctionRequest) {
            this.GetDroitsFonctionRequest = GetDroitsFonctionRequest;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetDroitsFonctionResponse1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecaase.real.not/services/2007/06", Order=0)]
        public Ralbenex.Notaires.RealSsl.MetierService.GetDroitsFonctionResponse GetDroitsFonctionResponse;
        public GetDroitsFonctionResponse1() {
        }

        public GetDroitsFonctionResponse1(Ralbenex.Notaires.RealSsl.MetierService.GetDroitsFonctionResponse GetDroitsFonctionResponse) {
            this.GetDroitsFonctionResponse = GetDroitsFonctionResponse;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetDroitsRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecaase.real.not/services/2007/06", Order=0)]
        public string GetDroitsRequest1;
        public GetDroitsRequest() {
        }

        public GetDroitsRequest(string GetDroitsRequest1) {
            this.GetDroitsRequest1 = GetDroitsRequest1;
        }
    }

    [System.SerializableAttribute()]
    public partial class GetDroitsResponse {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetDroitsResponse1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecaase.real.not/services/2007/06", Order=0)]
        public GetDroitsResponse GetDroitsResponse;
        public GetDroitsResponse1() {
        }

        public GetDroitsResponse1(GetDroitsResponse GetDroitsResponse) {
            this.GetDroitsResponse = GetDroitsResponse;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetEtatBlocageRequest1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecaase.real.not/services/2007/06", Order=0)]
        public Ralbenex.Notaires.RealSsl.MetierService.GetEtatBlocageRequest GetEtatBlocageRequest;
        public GetEtatBlocageRequest1() {
        }

        public GetEtatBlocageRequest1(Ralbenex.Notaires.RealSsl.MetierService.GetEtatBlocageRequest GetEtatBlocageRequest) {
            this.GetEtatBlocageRequest = GetEtatBlocageRequest;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetEtatBlocageResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecaase.real.not/services/2007/06", Order=0)]
        public Ralbenex.Notaires.RealSsl.MetierService.EtatBlocageType GetEtatBlocageResponse1;
        public GetEtatBlocageResponse() {
        }

        public GetEtatBlocageResponse(Ralbenex.Notaires.RealSsl.MetierService.EtatBlocageType GetEtatBlocageResponse1) {
            this.GetEtatBlocageResponse1 = GetEtatBlocageResponse1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetEtatRequest1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecaase.real.not/services/2007/06", Order=0)]
        public Ralbenex.Notaires.RealSsl.MetierService.GetEtatRequest GetEtatRequest;
        public GetEtatRequest1() {
        }

        public GetEtatRequest1(Ralbenex.Notaires.RealSsl.MetierService.GetEtatRequest GetEtatRequest) {
            this.GetEtatRequest = GetEtatRequest;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetEtatResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecaase.real.not/services/2007/06", Order=0)]
        public Ralbenex.Notaires.RealSsl.MetierService.EtatType GetEtatResponse1;
        public GetEtatResponse() {
        }

        public GetEtatResponse(Ralbenex.Notaires.RealSsl.MetierService.EtatType GetEtatResponse1) {
            this.GetEtatResponse1 = GetEtatResponse1;
        }
    }

    [System.SerializableAttribute()]
    public partial class GetLimitationsMinutier36Request {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetLimitationsMinutier36Response {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecaase.real.not/services/2007/06", Order=0)]
        public Ralbenex.Notaires.RealSsl.MetierService.LimitationsMinutierType36 GetLimitationsMinutierResponse36;
        public GetLimitationsMinutier36Response() {
        }

        public GetLimitationsMinutier36Response(Ralbenex.Notaires.RealSsl.MetierService.LimitationsMinutierType36 GetLimitationsMinutierResponse36) {
            this.GetLimitationsMinutierResponse36 = GetLimitationsMinutierResponse36;
        }
    }

    [System.SerializableAttribute()]
    public partial class GetLimitationsMinutierRequest {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetLimitationsMinutierResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecaase.real.not/services/2007/06", Order=0)]
        public Ralbenex.Notaires.RealSsl.MetierService.LimitationsMinutierType GetLimitationsMinutierResponse1;
        public GetLimitationsMinutierResponse() {
        }

        public GetLimitationsMinutierResponse(Ralbenex.Notaires.RealSsl.MetierService.LimitationsMinutierType GetLimitationsMinutierResponse1) {
            this.GetLimitationsMinutierResponse1 = GetLimitationsMinutierResponse1;
        }
    }

    [System.SerializableAttribute()]
    public partial class GetMinuteInfoRequest {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetMinuteInfoRequest1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecaase.real.not/services/2007/06", Order=0)]
        public Ralbenex.Notaires.RealSsl.MetierService.GetMinuteInfoRequest GetMinuteInfoRequest;
        public GetMinuteInfoRequest1() {
        }

        public GetMinuteInfoRequest1(Ralbenex.Notaires.RealSsl.MetierService.GetMinuteInfoRequest GetMinuteInfoRequest) {
            this.GetMinuteInfoRequest = GetMinuteInfoRequest;
        }
    }

    [System.SerializableAttribute()]
    public partial class GetMinuteInfoResponse {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetMinuteInfoResponse1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecaase.real.not/services/2007/06", Order=0)]
        public Ralbenex.Notaires.RealSsl.MetierService.GetMinuteInfoResponse GetMinuteInfoResponse;
        public GetMinuteInfoResponse1() {
        }

        public GetMinuteInfoResponse1(Ralbenex.Notaires.RealSsl.MetierService.GetMinuteInfoResponse GetMinuteInfoResponse) {
            this.GetMinuteInfoResponse = GetMinuteInfoResponse;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetOfficeInfoRequest1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecaase.real.not/services/2007/06", Order=0)]
        public Ralbenex.Notaires.RealSsl.MetierService.GetOfficeInfoRequest GetOfficeInfoRequest;
        public GetOfficeInfoRequest1() {
        }

        public GetOfficeInfoRequest1(Ralbenex.Notaires.RealSsl.MetierService.GetOfficeInfoRequest GetOfficeInfoRequest) {
            this.GetOfficeInfoRequest = GetOfficeInfoRequest;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetOfficeInfoResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecaase.real.not/services/2007/06", Order=0)]
        public Ralbenex.Notaires.RealSsl.MetierService.OfficeInfoType GetOfficeInfoResponse1;
        public GetOfficeInfoResponse() {
        }

        public GetOfficeInfoResponse(Ralbenex.Notaires.RealSsl.MetierService.OfficeInfoType GetOfficeInfoResponse1) {
            this.GetOfficeInfoResponse1 = GetOfficeInfoResponse1;
        }
    }

    [System.SerializableAttribute()]
    public partial class GetPoidsMaxActeMentionMoRequest {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetPoidsMaxActeMentionMoResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecaase.real.not/services/2007/06", Order=0)]
        public int GetPoidsMaxActeMentionMoResponse1;
        public GetPoidsMaxActeMentionMoResponse() {
        }

        public GetPoidsMaxActeMentionMoResponse(int GetPoidsMaxActeMentionMoResponse1) {
            this.GetPoidsMaxActeMentionMoResponse1 = GetPoidsMaxActeMentionMoResponse1;
        }
    }

    [System.SerializableAttribute()]
    public partial class GetPreuveDepotRequest {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetPreuveDepotRequest1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecaase.real.not/services/2007/06", Order=0)]
        public Ralbenex.Notaires.RealSsl.MetierService.GetPreuveDepotRequest GetPreuveDepotRequest;
        public GetPreuveDepotRequest1() {
        }

        public GetPreuveDepotRequest1(Ralbenex.Notaires.RealSsl.MetierService.GetPreuveDepotRequest GetPreuveDepotRequest) {
            this.GetPreuveDepotRequest = GetPreuveDepotRequest;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetPreuveDepotResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecaase.real.not/services/2007/06", Order=0)]
        public string GetPreuveDepotResponse1;
        public GetPreuveDepotResponse() {
        }

        public GetPreuveDepotResponse(string GetPreuveDepotResponse1) {
            this.GetPreuveDepotResponse1 = GetPreuveDepotResponse1;
        }
    }

    [System.SerializableAttribute()]
    public partial class GetPreuveSignatureRequest {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetPreuveSignatureRequest1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecaase.real.not/services/2007/06", Order=0)]
        public Ralbenex.Notaires.RealSsl.MetierService.GetPreuveSignatureRequest GetPreuveSignatureRequest;
        public GetPreuveSignatureRequest1() {
        }

        public GetPreuveSignatureRequest1(Ralbenex.Notaires.RealSsl.MetierService.GetPreuveSignatureRequest GetPreuveSignatureRequest) {
            this.GetPreuveSignatureRequest = GetPreuveSignatureRequest;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetPreuveSignatureResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecaase.real.not/services/2007/06", Order=0)]
        public string GetPreuveSignatureResponse1;
        public GetPreuveSignatureResponse() {
        }

        public GetPreuveSignatureResponse(string GetPreuveSignatureResponse1) {
            this.GetPreuveSignatureResponse1 = GetPreuveSignatureResponse1;
        }
    }

    [System.SerializableAttribute()]
    public partial class HeaderWSType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class IsChronoOfficeUtiliseRequest1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecaase.real.not/services/2007/06", Order=0)]
        public Ralbenex.Notaires.RealSsl.MetierService.IsChronoOfficeUtiliseRequest IsChronoOfficeUtiliseRequest;
        public IsChronoOfficeUtiliseRequest1() {
        }

        public IsChronoOfficeUtiliseRequest1(Ralbenex.Notaires.RealSsl.MetierService.IsChronoOfficeUtiliseRequest IsChronoOfficeUtiliseRequest) {
            this.IsChronoOfficeUtiliseRequest = IsChronoOfficeUtiliseRequest;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class IsChronoOfficeUtiliseResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecaase.real.not/services/2007/06", Order=0)]
        public bool IsChronoOfficeUtiliseResponse1;
        public IsChronoOfficeUtiliseResponse() {
        }

        public IsChronoOfficeUtiliseResponse(bool IsChronoOfficeUtiliseResponse1) {
            this.IsChronoOfficeUtiliseResponse1 = IsChronoOfficeUtiliseResponse1;
        }
    }

    [System.SerializableAttribute()]
    public partial class IsMigrationAutoriseeRequest {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class IsMigrationAutoriseeRequest1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecaase.real.not/services/2007/06", Order=0)]
        public Ralbenex.Notaires.RealSsl.MetierService.IsMigrationAutoriseeRequest IsMigrationAutoriseeRequest;
        public IsMigrationAutoriseeRequest1() {
        }

        public IsMigrationAutoriseeRequest1(Ralbenex.Notaires.RealSsl.MetierService.IsMigrationAutoriseeRequest IsMigrationAutoriseeRequest) {
            this.IsMigrationAutoriseeRequest = IsMigrationAutoriseeRequest;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class IsMigrationAutoriseeResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecaase.real.not/services/2007/06", Order=0)]
        public bool IsMigrationAutoriseeResponse1;
        public IsMigrationAutoriseeResponse() {
        }

        public IsMigrationAutoriseeResponse(bool IsMigrationAutoriseeResponse1) {
            this.IsMigrationAutoriseeResponse1 = IsMigrationAutoriseeResponse1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class IsOkRequest1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecaase.real.not/services/2007/06", Order=0)]
        public IsOkRequest IsOkRequest;
        public IsOkRequest1() {
        }

        public IsOkRequest1(IsOkRequest IsOkRequest) {
            this.IsOkRequest = IsOkRequest;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class IsOkResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecaase.real.not/services/2007/06", Order=0)]
        public bool IsOkResponse1;
        public IsOkResponse() {
        }

        public IsOkResponse(bool IsOkResponse1) {
            this.IsOkResponse1 = IsOkResponse1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class LimitationsMinutierType : object, System.ComponentModel.INotifyPropertyChanged {

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.SerializableAttribute()]
    public partial class MoveActeRequest {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class MoveActeRequest1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecaase.real.not/services/2007/06", Order=0)]
        public MoveActeRequest MoveActeRequest;
        public MoveActeRequest1() {
        }

        public MoveActeRequest1(MoveActeRequest MoveActeRequest) {
            this.MoveActeRequest = MoveActeRequest;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class MoveActeResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecaase.real.not/services/2007/06", Order=0)]
        public bool MoveActeResponse1;
        public MoveActeResponse() {
        }

        public MoveActeResponse(bool MoveActeResponse1) {
            this.MoveActeResponse1 = MoveActeResponse1;
        }
    }

    [System.SerializableAttribute()]
    public partial class NotifierMigrationEffectueeRequest {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class NotifierMigrationEffectueeRequest1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecaase.real.not/services/2007/06", Order=0)]
        public Ralbenex.Notaires.RealSsl.MetierService.NotifierMigrationEffectueeRequest NotifierMigrationEffectueeRequest;
        public NotifierMigrationEffectueeRequest1() {
        }

        public NotifierMigrationEffectueeRequest1(Ralbenex.Notaires.RealSsl.MetierService.NotifierMigrationEffectueeRequest NotifierMigrationEffectueeRequest) {
            this.NotifierMigrationEffectueeRequest = NotifierMigrationEffectueeRequest;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class NotifierMigrationEffectueeResponse {
        public NotifierMigrationEffectueeResponse() {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class NotifierNouvelActeRequest1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecaase.real.not/services/2007/06", Order=0)]
        public Ralbenex.Notaires.RealSsl.MetierService.NotifierNouvelActeRequest NotifierNouvelActeRequest;
        public NotifierNouvelActeRequest1() {
        }

        public NotifierNouvelActeRequest1(Ralbenex.Notaires.RealSsl.MetierService.NotifierNouvelActeRequest NotifierNouvelActeRequest) {
            this.NotifierNouvelActeRequest = NotifierNouvelActeRequest;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class NotifierNouvelActeResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecaase.real.not/services/2007/06", Order=0)]
        public Ralbenex.Notaires.RealSsl.MetierService.EtatType NotifierNouvelActeResponse1;
        public NotifierNouvelActeResponse() {
        }

        public NotifierNouvelActeResponse(Ralbenex.Notaires.RealSsl.MetierService.EtatType NotifierNouvelActeResponse1) {
            this.NotifierNouvelActeResponse1 = NotifierNouvelActeResponse1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class NotifierNouvelleMentionRequest1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecaase.real.not/services/2007/06", Order=0)]
        public Ralbenex.Notaires.RealSsl.MetierService.NotifierNouvelleMentionRequest NotifierNouvelleMentionRequest;
        public NotifierNouvelleMentionRequest1() {
        }

        public NotifierNouvelleMentionRequest1(Ralbenex.Notaires.RealSsl.MetierService.NotifierNouvelleMentionRequest NotifierNouvelleMentionRequest) {
            this.NotifierNouvelleMentionRequest = NotifierNouvelleMentionRequest;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class NotifierNouvelleMentionResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecaase.real.not/services/2007/06", Order=0)]
        public Ralbenex.Notaires.RealSsl.MetierService.EtatType NotifierNouvelleMentionResponse1;
        public NotifierNouvelleMentionResponse() {
        }

        public NotifierNouvelleMentionResponse(Ralbenex.Notaires.RealSsl.MetierService.EtatType NotifierNouvelleMentionResponse1) {
            this.NotifierNouvelleMentionResponse1 = NotifierNouvelleMentionResponse1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class OfficeInfoType : object, System.ComponentModel.INotifyPropertyChanged {

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ParametreSecuriseAdminType : object, System.ComponentModel.INotifyPropertyChanged {

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ParametreSecuriseType : object, System.ComponentModel.INotifyPropertyChanged {

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class PutActeRequest1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecaase.real.not/services/2007/06", Order=0)]
        public Ralbenex.Notaires.RealSsl.MetierService.PutActeRequest PutActeRequest;
        public PutActeRequest1() {
        }

        public PutActeRequest1(Ralbenex.Notaires.RealSsl.MetierService.PutActeRequest PutActeRequest) {
            this.PutActeRequest = PutActeRequest;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class PutActeResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecaase.real.not/services/2007/06", Order=0)]
        public string PutActeResponse1;
        public PutActeResponse() {
        }

        public PutActeResponse(string PutActeResponse1) {
            this.PutActeResponse1 = PutActeResponse1;
        }
    }

    [System.SerializableAttribute()]
    public partial class PutAllDroitsRequest {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class PutAllDroitsRequest1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecaase.real.not/services/2007/06", Order=0)]
        public Ralbenex.Notaires.RealSsl.MetierService.PutAllDroitsRequest PutAllDroitsRequest;
        public PutAllDroitsRequest1() {
        }

        public PutAllDroitsRequest1(Ralbenex.Notaires.RealSsl.MetierService.PutAllDroitsRequest PutAllDroitsRequest) {
            this.PutAllDroitsRequest = PutAllDroitsRequest;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class PutAllDroitsResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecaase.real.not/services/2007/06", Order=0)]
        public bool PutAllDroitsResponse1;
        public PutAllDroitsResponse() {
        }

        public PutAllDroitsResponse(bool PutAllDroitsResponse1) {
            this.PutAllDroitsResponse1 = PutAllDroitsResponse1;
        }
    }

    [System.SerializableAttribute()]
    public partial class PutDroitsRequest {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class PutDroitsRequest1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecaase.real.not/services/2007/06", Order=0)]
        public PutDroitsRequest PutDroitsRequest;
        public PutDroitsRequest1() {
        }

        public PutDroitsRequest1(PutDroitsRequest PutDroitsRequest) {
            this.PutDroitsRequest = PutDroitsRequest;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class PutDroitsResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecaase.real.not/services/2007/06", Order=0)]
        public bool PutDroitsResponse1;
        public PutDroitsResponse() {
        }

        public PutDroitsResponse(bool PutDroitsResponse1) {
            this.PutDroitsResponse1 = PutDroitsResponse1;
        }
    }

    [System.SerializableAttribute()]
    public partial class PutMentionRequest {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class PutMentionRequest1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecaase.real.not/services/2007/06", Order=0)]
        public Ralbenex.Notaires.RealSsl.MetierService.PutMentionRequest PutMentionRequest;
        public PutMentionRequest1() {
        }

        public PutMentionRequest1(Ralbenex.Notaires.RealSsl.MetierService.PutMentionRequest PutMentionRequest) {
            this.PutMentionRequest = PutMentionRequest;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class PutMentionResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecaase.real.not/services/2007/06", Order=0)]
        public string PutMentionResponse1;
        public PutMentionResponse() {
        }

        public PutMentionResponse(string PutMentionResponse1) {
            this.PutMentionResponse1 = PutMentionResponse1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaveEtatTypeRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecaase.real.not/services/2007/06", Order=0)]
        public SaveEtatRequest SaveEtatRequest;
        public SaveEtatTypeRequest() {
        }

        public SaveEtatTypeRequest(SaveEtatRequest SaveEtatRequest) {
            this.SaveEtatRequest = SaveEtatRequest;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaveEtatTypeResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecaase.real.not/services/2007/06", Order=0)]
        public EtatType SaveEtatResponse;
        public SaveEtatTypeResponse() {
        }

        public SaveEtatTypeResponse(EtatType SaveEtatResponse) {
            this.SaveEtatResponse = SaveEtatResponse;
        }
    }

    [System.SerializableAttribute()]
    public partial class SearchActeListRequest {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SearchActeListRequest1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecaase.real.not/services/2007/06", Order=0)]
        public Ralbenex.Notaires.RealSsl.MetierService.SearchActeListRequest SearchActeListRequest;
        public SearchActeListRequest1() {
        }

        public SearchActeListRequest1(Ralbenex.Notaires.RealSsl.MetierService.SearchActeListRequest SearchActeListRequest) {
            this.SearchActeListRequest = SearchActeListRequest;
        }
    }

    [System.SerializableAttribute()]
    public partial class SearchActeListResponse {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SearchActeListResponse1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecaase.real.not/services/2007/06", Order=0)]
        public Ralbenex.Notaires.RealSsl.MetierService.SearchActeListResponse SearchActeListResponse;
        public SearchActeListResponse1() {
        }

        public SearchActeListResponse1(Ralbenex.Notaires.RealSsl.MetierService.SearchActeListResponse SearchActeListResponse) {
            this.SearchActeListResponse = SearchActeListResponse;
        }
    }

    [System.SerializableAttribute()]
    public partial class SearchActeRequest {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SearchActeRequest1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecaase.real.not/services/2007/06", Order=0)]
        public SearchActeRequest SearchActeRequest;
        public SearchActeRequest1() {
        }

        public SearchActeRequest1(SearchActeRequest SearchActeRequest) {
            this.SearchActeRequest = SearchActeRequest;
        }
    }

    [System.SerializableAttribute()]
    public partial class SearchActeResponse {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SearchActeResponse1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecaase.real.not/services/2007/06", Order=0)]
        public SearchActeResponse SearchActeResponse;
        public SearchActeResponse1() {
        }

        public SearchActeResponse1(SearchActeResponse SearchActeResponse) {
            this.SearchActeResponse = SearchActeResponse;
        }
    }

    [System.SerializableAttribute()]
    public partial class TransfertAnnexe {
    }

    [System.SerializableAttribute()]
    public partial class UpdateActeStatutRequest {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdateActeStatutRequest1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecaase.real.not/services/2007/06", Order=0)]
        public Ralbenex.Notaires.RealSsl.MetierService.UpdateActeStatutRequest UpdateActeStatutRequest;
        public UpdateActeStatutRequest1() {
        }

        public UpdateActeStatutRequest1(Ralbenex.Notaires.RealSsl.MetierService.UpdateActeStatutRequest UpdateActeStatutRequest) {
            this.UpdateActeStatutRequest = UpdateActeStatutRequest;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdateActeStatutResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecaase.real.not/services/2007/06", Order=0)]
        public bool UpdateActeStatutResponse1;
        public UpdateActeStatutResponse() {
        }

        public UpdateActeStatutResponse(bool UpdateActeStatutResponse1) {
            this.UpdateActeStatutResponse1 = UpdateActeStatutResponse1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdateEtatRequest1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecaase.real.not/services/2007/06", Order=0)]
        public Ralbenex.Notaires.RealSsl.MetierService.UpdateEtatRequest UpdateEtatRequest;
        public UpdateEtatRequest1() {
        }

        public UpdateEtatRequest1(Ralbenex.Notaires.RealSsl.MetierService.UpdateEtatRequest UpdateEtatRequest) {
            this.UpdateEtatRequest = UpdateEtatRequest;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdateEtatResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ecaase.real.not/services/2007/06", Order=0)]
        public Ralbenex.Notaires.RealSsl.MetierService.EtatType UpdateEtatResponse1;
        public UpdateEtatResponse() {
        }

        public UpdateEtatResponse(Ralbenex.Notaires.RealSsl.MetierService.EtatType UpdateEtatResponse1) {
            this.UpdateEtatResponse1 = UpdateEtatResponse1;
        }
    }
}
