namespace Ralbenex.Common.SecuNav.fr.ralbenex_informatique.licences {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ServiceSoap", Namespace="http://licences.ralbenex-informatique.fr")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MarshalByRefObject))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StoredObjectBase))]
    public class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback ObtenirLicenceOperationCompleted;
        
        private System.Threading.SendOrPostCallback ObtenirMiseAJourLicencesOperationCompleted;
        
        private System.Threading.SendOrPostCallback ObtenirMiseAJourLicencesMultiCodesClientOperationCompleted;
        
        private System.Threading.SendOrPostCallback ObtenirMiseAJourLicencesByModuleOperationCompleted;
        
        private System.Threading.SendOrPostCallback ObtenirMiseAJourLicencesMultiCodesClientByModuleOperationCompleted;
        
        private System.Threading.SendOrPostCallback VerifierLicenceOperationCompleted;
        
        private System.Threading.SendOrPostCallback VerifierModuleOperationCompleted;
        
        private System.Threading.SendOrPostCallback VerifierSousModuleOperationCompleted;
        
        private System.Threading.SendOrPostCallback ObtenirLicencesBySiteOperationCompleted;
        
        private System.Threading.SendOrPostCallback SynchroniserLicencesOperationCompleted;
        
        private System.Threading.SendOrPostCallback ChangerCodeClientAvecAuthentificationOperationCompleted;
        
        private System.Threading.SendOrPostCallback EnregistrerUtilisationModulesOperationCompleted;
        
        private System.Threading.SendOrPostCallback EnregistrerUtilisationModulesBySiteOperationCompleted;
        
        private System.Threading.SendOrPostCallback EnregistrerNbrePostesMaxOperationCompleted;
        
        private System.Threading.SendOrPostCallback EnregistrerNbrePostesMaxBySiteOperationCompleted;
        
        private System.Threading.SendOrPostCallback EnregistrerConsommationCreditOperationCompleted;
        
        private System.Threading.SendOrPostCallback EnregistrerConsommationCreditPostPayeOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsLicenceParSiteOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSitesClientOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateSiteClientOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;

        public Service() {
            this.Url = Ralbenex.Common.SecuNav.Properties.Settings.Default.Ralbenex_Common_SecuNav_fr_ralbenex_informatique_licences_Service;

            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }

        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public event ObtenirLicenceCompletedEventHandler ObtenirLicenceCompleted;
        
        public event ObtenirMiseAJourLicencesCompletedEventHandler ObtenirMiseAJourLicencesCompleted;
        
        public event ObtenirMiseAJourLicencesMultiCodesClientCompletedEventHandler ObtenirMiseAJourLicencesMultiCodesClientCompleted;
        
        public event ObtenirMiseAJourLicencesByModuleCompletedEventHandler ObtenirMiseAJourLicencesByModuleCompleted;
        
        public event ObtenirMiseAJourLicencesMultiCodesClientByModuleCompletedEventHandler ObtenirMiseAJourLicencesMultiCodesClientByModuleCompleted;
        
        public event VerifierLicenceCompletedEventHandler VerifierLicenceCompleted;
        
        public event VerifierModuleCompletedEventHandler VerifierModuleCompleted;
        
        public event VerifierSousModuleCompletedEventHandler VerifierSousModuleCompleted;
        
        public event ObtenirLicencesBySiteCompletedEventHandler ObtenirLicencesBySiteCompleted;
        
        public event SynchroniserLicencesCompletedEventHandler SynchroniserLicencesCompleted;
        
        public event ChangerCodeClientAvecAuthentificationCompletedEventHandler ChangerCodeClientAvecAuthentificationCompleted;
        
        public event EnregistrerUtilisationModulesCompletedEventHandler EnregistrerUtilisationModulesCompleted;
        
        public event EnregistrerUtilisationModulesBySiteCompletedEventHandler EnregistrerUtilisationModulesBySiteCompleted;
        
        public event EnregistrerNbrePostesMaxCompletedEventHandler EnregistrerNbrePostesMaxCompleted;
        
        public event EnregistrerNbrePostesMaxBySiteCompletedEventHandler EnregistrerNbrePostesMaxBySiteCompleted;
        
        public event EnregistrerConsommationCreditCompletedEventHandler EnregistrerConsommationCreditCompleted;
        
        public event EnregistrerConsommationCreditPostPayeCompletedEventHandler EnregistrerConsommationCreditPostPayeCompleted;
        
        public event IsLicenceParSiteCompletedEventHandler IsLicenceParSiteCompleted;
        
        public event GetSitesClientCompletedEventHandler GetSitesClientCompleted;
        
        public event CreateSiteClientCompletedEventHandler CreateSiteClientCompleted;

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licences.ralbenex-informatique.fr/ObtenirLicence", RequestNamespace="http://licences.ralbenex-informatique.fr", ResponseNamespace="http://licences.ralbenex-informatique.fr", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ObtenirLicence(string codeClient, string codePersonnel, string codeModule, System.Guid[] idLicencesConnues) {
            object[] results = this.Invoke("ObtenirLicence", new object[] {
                        codeClient,
                        codePersonnel,
                        codeModule,
                        idLicencesConnues});
            return ((string)(results[0]));
        }
        
        public void ObtenirLicenceAsync(string codeClient, string codePersonnel, string codeModule, System.Guid[] idLicencesConnues) {
            this.ObtenirLicenceAsync(codeClient, codePersonnel, codeModule, idLicencesConnues, null);
        }
        
        public void ObtenirLicenceAsync(string codeClient, string codePersonnel, string codeModule, System.Guid[] idLicencesConnues, object userState) {
            if ((this.ObtenirLicenceOperationCompleted == null)) {
                this.ObtenirLicenceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnObtenirLicenceOperationCompleted);
            }
            this.InvokeAsync("ObtenirLicence", new object[] {
                        codeClient,
                        codePersonnel,
                        codeModule,
                        idLicencesConnues}, this.ObtenirLicenceOperationCompleted, userState);
        }
        
        private void OnObtenirLicenceOperationCompleted(object arg) {
            if ((this.ObtenirLicenceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ObtenirLicenceCompleted(this, new ObtenirLicenceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licences.ralbenex-informatique.fr/ObtenirMiseAJourLicences", RequestNamespace="http://licences.ralbenex-informatique.fr", ResponseNamespace="http://licences.ralbenex-informatique.fr", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MiseAJourLicences ObtenirMiseAJourLicences(System.Guid[] idLicencesExistantes, string[] chainesLicencesSigneesExistantes, string codeClient, string codePersonnel) {
            object[] results = this.Invoke("ObtenirMiseAJourLicences", new object[] {
                        idLicencesExistantes,
                        chainesLicencesSigneesExistantes,
                        codeClient,
                        codePersonnel});
            return ((MiseAJourLicences)(results[0]));
        }
        
        public void ObtenirMiseAJourLicencesAsync(System.Guid[] idLicencesExistantes, string[] chainesLicencesSigneesExistantes, string codeClient, string codePersonnel) {
            this.ObtenirMiseAJourLicencesAsync(idLicencesExistantes, chainesLicencesSigneesExistantes, codeClient, codePersonnel, null);
        }
        
        public void ObtenirMiseAJourLicencesAsync(System.Guid[] idLicencesExistantes, string[] chainesLicencesSigneesExistantes, string codeClient, string codePersonnel, object userState) {
            if ((this.ObtenirMiseAJourLicencesOperationCompleted == null)) {
                this.ObtenirMiseAJourLicencesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnObtenirMiseAJourLicencesOperationCompleted);
            }
            this.InvokeAsync("ObtenirMiseAJourLicences", new object[] {
                        idLicencesExistantes,
                        chainesLicencesSigneesExistantes,
                        codeClient,
                        codePersonnel}, this.ObtenirMiseAJourLicencesOperationCompleted, userState);
        }
        
        private void OnObtenirMiseAJourLicencesOperationCompleted(object arg) {
            if ((this.ObtenirMiseAJourLicencesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ObtenirMiseAJourLicencesCompleted(this, new ObtenirMiseAJourLicencesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licences.ralbenex-informatique.fr/ObtenirMiseAJourLicencesMultiCodesClient", RequestNamespace="http://licences.ralbenex-informatique.fr", ResponseNamespace="http://licences.ralbenex-informatique.fr", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MiseAJourLicences ObtenirMiseAJourLicencesMultiCodesClient(System.Guid[] idLicencesExistantes, string[] chainesLicencesSigneesExistantes, string[] codesClient, string codePersonnel) {
            object[] results = this.Invoke("ObtenirMiseAJourLicencesMultiCodesClient", new object[] {
                        idLicencesExistantes,
                        chainesLicencesSigneesExistantes,
                        codesClient,
                        codePersonnel});
            return ((MiseAJourLicences)(results[0]));
        }
        
        public void ObtenirMiseAJourLicencesMultiCodesClientAsync(System.Guid[] idLicencesExistantes, string[] chainesLicencesSigneesExistantes, string[] codesClient, string codePersonnel) {
            this.ObtenirMiseAJourLicencesMultiCodesClientAsync(idLicencesExistantes, chainesLicencesSigneesExistantes, codesClient, codePersonnel, null);
        }
        
        public void ObtenirMiseAJourLicencesMultiCodesClientAsync(System.Guid[] idLicencesExistantes, string[] chainesLicencesSigneesExistantes, string[] codesClient, string codePersonnel, object userState) {
            if ((this.ObtenirMiseAJourLicencesMultiCodesClientOperationCompleted == null)) {
                this.ObtenirMiseAJourLicencesMultiCodesClientOperationCompleted = new System.Threading.SendOrPostCallback(this.OnObtenirMiseAJourLicencesMultiCodesClientOperationCompleted);
            }
            this.InvokeAsync("ObtenirMiseAJourLicencesMultiCodesClient", new object[] {
                        idLicencesExistantes,
                        chainesLicencesSigneesExistantes,
                        codesClient,
                        codePersonnel}, this.ObtenirMiseAJourLicencesMultiCodesClientOperationCompleted, userState);
        }
        
        private void OnObtenirMiseAJourLicencesMultiCodesClientOperationCompleted(object arg) {
            if ((this.ObtenirMiseAJourLicencesMultiCodesClientCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ObtenirMiseAJourLicencesMultiCodesClientCompleted(this, new ObtenirMiseAJourLicencesMultiCodesClientCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licences.ralbenex-informatique.fr/ObtenirMiseAJourLicencesByModule", RequestNamespace="http://licences.ralbenex-informatique.fr", ResponseNamespace="http://licences.ralbenex-informatique.fr", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MiseAJourLicences ObtenirMiseAJourLicencesByModule(string codeModule, System.Guid[] idLicencesExistantes, string[] chainesLicencesSigneesExistantes, string codeClient, string codePersonnel) {
            object[] results = this.Invoke("ObtenirMiseAJourLicencesByModule", new object[] {
                        codeModule,
                        idLicencesExistantes,
                        chainesLicencesSigneesExistantes,
                        codeClient,
                        codePersonnel});
            return ((MiseAJourLicences)(results[0]));
        }
        
        public void ObtenirMiseAJourLicencesByModuleAsync(string codeModule, System.Guid[] idLicencesExistantes, string[] chainesLicencesSigneesExistantes, string codeClient, string codePersonnel) {
            this.ObtenirMiseAJourLicencesByModuleAsync(codeModule, idLicencesExistantes, chainesLicencesSigneesExistantes, codeClient, codePersonnel, null);
        }
        
        public void ObtenirMiseAJourLicencesByModuleAsync(string codeModule, System.Guid[] idLicencesExistantes, string[] chainesLicencesSigneesExistantes, string codeClient, string codePersonnel, object userState) {
            if ((this.ObtenirMiseAJourLicencesByModuleOperationCompleted == null)) {
                this.ObtenirMiseAJourLicencesByModuleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnObtenirMiseAJourLicencesByModuleOperationCompleted);
            }
            this.InvokeAsync("ObtenirMiseAJourLicencesByModule", new object[] {
                        codeModule,
                        idLicencesExistantes,
                        chainesLicencesSigneesExistantes,
                        codeClient,
                        codePersonnel}, this.ObtenirMiseAJourLicencesByModuleOperationCompleted, userState);
        }
        
        private void OnObtenirMiseAJourLicencesByModuleOperationCompleted(object arg) {
            if ((this.ObtenirMiseAJourLicencesByModuleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ObtenirMiseAJourLicencesByModuleCompleted(this, new ObtenirMiseAJourLicencesByModuleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licences.ralbenex-informatique.fr/ObtenirMiseAJourLicencesMultiCodesC" +
            "lientByModule", RequestNamespace="http://licences.ralbenex-informatique.fr", ResponseNamespace="http://licences.ralbenex-informatique.fr", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MiseAJourLicences ObtenirMiseAJourLicencesMultiCodesClientByModule(string codeModule, System.Guid[] idLicencesExistantes, string[] chainesLicencesSigneesExistantes, string[] codesClient, string codePersonnel) {
            object[] results = this.Invoke("ObtenirMiseAJourLicencesMultiCodesClientByModule", new object[] {
                        codeModule,
                        idLicencesExistantes,
                        chainesLicencesSigneesExistantes,
                        codesClient,
                        codePersonnel});
            return ((MiseAJourLicences)(results[0]));
        }
        
        public void ObtenirMiseAJourLicencesMultiCodesClientByModuleAsync(string codeModule, System.Guid[] idLicencesExistantes, string[] chainesLicencesSigneesExistantes, string[] codesClient, string codePersonnel) {
            this.ObtenirMiseAJourLicencesMultiCodesClientByModuleAsync(codeModule, idLicencesExistantes, chainesLicencesSigneesExistantes, codesClient, codePersonnel, null);
        }
        
        public void ObtenirMiseAJourLicencesMultiCodesClientByModuleAsync(string codeModule, System.Guid[] idLicencesExistantes, string[] chainesLicencesSigneesExistantes, string[] codesClient, string codePersonnel, object userState) {
            if ((this.ObtenirMiseAJourLicencesMultiCodesClientByModuleOperationCompleted == null)) {
                this.ObtenirMiseAJourLicencesMultiCodesClientByModuleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnObtenirMiseAJourLicencesMultiCodesClientByModuleOperationCompleted);
            }
            this.InvokeAsync("ObtenirMiseAJourLicencesMultiCodesClientByModule", new object[] {
                        codeModule,
                        idLicencesExistantes,
                        chainesLicencesSigneesExistantes,
                        codesClient,
                        codePersonnel}, this.ObtenirMiseAJourLicencesMultiCodesClientByModuleOperationCompleted, userState);
        }
        
        private void OnObtenirMiseAJourLicencesMultiCodesClientByModuleOperationCompleted(object arg) {
            if ((this.ObtenirMiseAJourLicencesMultiCodesClientByModuleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ObtenirMiseAJourLicencesMultiCodesClientByModuleCompleted(this, new ObtenirMiseAJourLicencesMultiCodesClientByModuleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licences.ralbenex-informatique.fr/VerifierLicence", RequestNamespace="http://licences.ralbenex-informatique.fr", ResponseNamespace="http://licences.ralbenex-informatique.fr", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public VerificationLicence VerifierLicence(string codeClient, string codePersonnel, string codeModule) {
            object[] results = this.Invoke("VerifierLicence", new object[] {
                        codeClient,
                        codePersonnel,
                        codeModule});
            return ((VerificationLicence)(results[0]));
        }
        
        public void VerifierLicenceAsync(string codeClient, string codePersonnel, string codeModule) {
            this.VerifierLicenceAsync(codeClient, codePersonnel, codeModule, null);
        }
        
        public void VerifierLicenceAsync(string codeClient, string codePersonnel, string codeModule, object userState) {
            if ((this.VerifierLicenceOperationCompleted == null)) {
                this.VerifierLicenceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnVerifierLicenceOperationCompleted);
            }
            this.InvokeAsync("VerifierLicence", new object[] {
                        codeClient,
                        codePersonnel,
                        codeModule}, this.VerifierLicenceOperationCompleted, userState);
        }
        
        private void OnVerifierLicenceOperationCompleted(object arg) {
            if ((this.VerifierLicenceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.VerifierLicenceCompleted(this, new VerifierLicenceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licences.ralbenex-informatique.fr/VerifierModule", RequestNamespace="http://licences.ralbenex-informatique.fr", ResponseNamespace="http://licences.ralbenex-informatique.fr", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool VerifierModule(string codeClient, string codeModule) {
            object[] results = this.Invoke("VerifierModule", new object[] {
                        codeClient,
                        codeModule});
            return ((bool)(results[0]));
        }
        
        public void VerifierModuleAsync(string codeClient, string codeModule) {
            this.VerifierModuleAsync(codeClient, codeModule, null);
        }
        
        public void VerifierModuleAsync(string codeClient, string codeModule, object userState) {
            if ((this.VerifierModuleOperationCompleted == null)) {
                this.VerifierModuleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnVerifierModuleOperationCompleted);
            }
            this.InvokeAsync("VerifierModule", new object[] {
                        codeClient,
                        codeModule}, this.VerifierModuleOperationCompleted, userState);
        }
        
        private void OnVerifierModuleOperationCompleted(object arg) {
            if ((this.VerifierModuleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.VerifierModuleCompleted(this, new VerifierModuleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licences.ralbenex-informatique.fr/VerifierSousModule", RequestNamespace="http://licences.ralbenex-informatique.fr", ResponseNamespace="http://licences.ralbenex-informatique.fr", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool VerifierSousModule(string codeClient, string codePersonnel, string codeSousModule) {
            object[] results = this.Invoke("VerifierSousModule", new object[] {
                        codeClient,
                        codePersonnel,
                        codeSousModule});
            return ((bool)(results[0]));
        }
        
        public void VerifierSousModuleAsync(string codeClient, string codePersonnel, string codeSousModule) {
            this.VerifierSousModuleAsync(codeClient, codePersonnel, codeSousModule, null);
        }
        
        public void VerifierSousModuleAsync(string codeClient, string codePersonnel, string codeSousModule, object userState) {
            if ((this.VerifierSousModuleOperationCompleted == null)) {
                this.VerifierSousModuleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnVerifierSousModuleOperationCompleted);
            }
            this.InvokeAsync("VerifierSousModule", new object[] {
                        codeClient,
                        codePersonnel,
                        codeSousModule}, this.VerifierSousModuleOperationCompleted, userState);
        }
        
        private void OnVerifierSousModuleOperationCompleted(object arg) {
            if ((this.VerifierSousModuleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.VerifierSousModuleCompleted(this, new VerifierSousModuleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licences.ralbenex-informatique.fr/ObtenirLicencesBySite", RequestNamespace="http://licences.ralbenex-informatique.fr", ResponseNamespace="http://licences.ralbenex-informatique.fr", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MiseAJourLicences ObtenirLicencesBySite(string codeModule, System.Guid[] idLicencesExistantes, string[] chainesLicencesSigneesExistantes, string idSiteCrypte, string codeClientCrypte, string codePersonnel, ClientInfo info) {
            object[] results = this.Invoke("ObtenirLicencesBySite", new object[] {
                        codeModule,
                        idLicencesExistantes,
                        chainesLicencesSigneesExistantes,
                        idSiteCrypte,
                        codeClientCrypte,
                        codePersonnel,
                        info});
            return ((MiseAJourLicences)(results[0]));
        }
        
        public void ObtenirLicencesBySiteAsync(string codeModule, System.Guid[] idLicencesExistantes, string[] chainesLicencesSigneesExistantes, string idSiteCrypte, string codeClientCrypte, string codePersonnel, ClientInfo info) {
            this.ObtenirLicencesBySiteAsync(codeModule, idLicencesExistantes, chainesLicencesSigneesExistantes, idSiteCrypte, codeClientCrypte, codePersonnel, info, null);
        }
        
        public void ObtenirLicencesBySiteAsync(string codeModule, System.Guid[] idLicencesExistantes, string[] chainesLicencesSigneesExistantes, string idSiteCrypte, string codeClientCrypte, string codePersonnel, ClientInfo info, object userState) {
            if ((this.ObtenirLicencesBySiteOperationCompleted == null)) {
                this.ObtenirLicencesBySiteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnObtenirLicencesBySiteOperationCompleted);
            }
            this.InvokeAsync("ObtenirLicencesBySite", new object[] {
                        codeModule,
                        idLicencesExistantes,
                        chainesLicencesSigneesExistantes,
                        idSiteCrypte,
                        codeClientCrypte,
                        codePersonnel,
                        info}, this.ObtenirLicencesBySiteOperationCompleted, userState);
        }
        
        private void OnObtenirLicencesBySiteOperationCompleted(object arg) {
            if ((this.ObtenirLicencesBySiteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ObtenirLicencesBySiteCompleted(this, new ObtenirLicencesBySiteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licences.ralbenex-informatique.fr/SynchroniserLicences", RequestNamespace="http://licences.ralbenex-informatique.fr", ResponseNamespace="http://licences.ralbenex-informatique.fr", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MiseAJourLicences SynchroniserLicences(System.Guid idBaseSecunav, string codeModule, System.Guid[] idLicencesExistantes, string[] chainesLicencesSigneesExistantes, string idSiteCrypte, string codeClientCrypte, string codePersonnel, ClientInfo info) {
            object[] results = this.Invoke("SynchroniserLicences", new object[] {
                        idBaseSecunav,
                        codeModule,
                        idLicencesExistantes,
                        chainesLicencesSigneesExistantes,
                        idSiteCrypte,
                        codeClientCrypte,
                        codePersonnel,
                        info});
            return ((MiseAJourLicences)(results[0]));
        }
        
        public void SynchroniserLicencesAsync(System.Guid idBaseSecunav, string codeModule, System.Guid[] idLicencesExistantes, string[] chainesLicencesSigneesExistantes, string idSiteCrypte, string codeClientCrypte, string codePersonnel, ClientInfo info) {
            this.SynchroniserLicencesAsync(idBaseSecunav, codeModule, idLicencesExistantes, chainesLicencesSigneesExistantes, idSiteCrypte, codeClientCrypte, codePersonnel, info, null);
        }
        
        public void SynchroniserLicencesAsync(System.Guid idBaseSecunav, string codeModule, System.Guid[] idLicencesExistantes, string[] chainesLicencesSigneesExistantes, string idSiteCrypte, string codeClientCrypte, string codePersonnel, ClientInfo info, object userState) {
            if ((this.SynchroniserLicencesOperationCompleted == null)) {
                this.SynchroniserLicencesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSynchroniserLicencesOperationCompleted);
            }
            this.InvokeAsync("SynchroniserLicences", new object[] {
                        idBaseSecunav,
                        codeModule,
                        idLicencesExistantes,
                        chainesLicencesSigneesExistantes,
                        idSiteCrypte,
                        codeClientCrypte,
                        codePersonnel,
                        info}, this.SynchroniserLicencesOperationCompleted, userState);
        }
        
        private void OnSynchroniserLicencesOperationCompleted(object arg) {
            if ((this.SynchroniserLicencesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SynchroniserLicencesCompleted(this, new SynchroniserLicencesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licences.ralbenex-informatique.fr/ChangerCodeClientAvecAuthentificat" +
            "ion", RequestNamespace="http://licences.ralbenex-informatique.fr", ResponseNamespace="http://licences.ralbenex-informatique.fr", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ResultatChangement ChangerCodeClientAvecAuthentification(string login, string password, string ancienCodeClient, string nouveauCodeClient, RaisonChangement raison) {
            object[] results = this.Invoke("ChangerCodeClientAvecAuthentification", new object[] {
                        login,
                        password,
                        ancienCodeClient,
                        nouveauCodeClient,
                        raison});
            return ((ResultatChangement)(results[0]));
        }
        
        public void ChangerCodeClientAvecAuthentificationAsync(string login, string password, string ancienCodeClient, string nouveauCodeClient, RaisonChangement raison) {
            this.ChangerCodeClientAvecAuthentificationAsync(login, password, ancienCodeClient, nouveauCodeClient, raison, null);
        }
        
        public void ChangerCodeClientAvecAuthentificationAsync(string login, string password, string ancienCodeClient, string nouveauCodeClient, RaisonChangement raison, object userState) {
            if ((this.ChangerCodeClientAvecAuthentificationOperationCompleted == null)) {
                this.ChangerCodeClientAvecAuthentificationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnChangerCodeClientAvecAuthentificationOperationCompleted);
            }
            this.InvokeAsync("ChangerCodeClientAvecAuthentification", new object[] {
                        login,
                        password,
                        ancienCodeClient,
                        nouveauCodeClient,
                        raison}, this.ChangerCodeClientAvecAuthentificationOperationCompleted, userState);
        }
        
        private void OnChangerCodeClientAvecAuthentificationOperationCompleted(object arg) {
            if ((this.ChangerCodeClientAvecAuthentificationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ChangerCodeClientAvecAuthentificationCompleted(this, new ChangerCodeClientAvecAuthentificationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licences.ralbenex-informatique.fr/EnregistrerUtilisationModules", RequestNamespace="http://licences.ralbenex-informatique.fr", ResponseNamespace="http://licences.ralbenex-informatique.fr", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void EnregistrerUtilisationModules(string codeClient, string[] modules) {
            this.Invoke("EnregistrerUtilisationModules", new object[] {
                        codeClient,
                        modules});
        }
        
        public void EnregistrerUtilisationModulesAsync(string codeClient, string[] modules) {
            this.EnregistrerUtilisationModulesAsync(codeClient, modules, null);
        }
        
        public void EnregistrerUtilisationModulesAsync(string codeClient, string[] modules, object userState) {
            if ((this.EnregistrerUtilisationModulesOperationCompleted == null)) {
                this.EnregistrerUtilisationModulesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEnregistrerUtilisationModulesOperationCompleted);
            }
            this.InvokeAsync("EnregistrerUtilisationModules", new object[] {
                        codeClient,
                        modules}, this.EnregistrerUtilisationModulesOperationCompleted, userState);
        }
        
        private void OnEnregistrerUtilisationModulesOperationCompleted(object arg) {
            if ((this.EnregistrerUtilisationModulesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EnregistrerUtilisationModulesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licences.ralbenex-informatique.fr/EnregistrerUtilisationModulesBySite" +
            "", RequestNamespace="http://licences.ralbenex-informatique.fr", ResponseNamespace="http://licences.ralbenex-informatique.fr", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void EnregistrerUtilisationModulesBySite(string codeClient, string idSite, string[] modules) {
            this.Invoke("EnregistrerUtilisationModulesBySite", new object[] {
                        codeClient,
                        idSite,
                        modules});
        }
        
        public void EnregistrerUtilisationModulesBySiteAsync(string codeClient, string idSite, string[] modules) {
            this.EnregistrerUtilisationModulesBySiteAsync(codeClient, idSite, modules, null);
        }
        
        public void EnregistrerUtilisationModulesBySiteAsync(string codeClient, string idSite, string[] modules, object userState) {
            if ((this.EnregistrerUtilisationModulesBySiteOperationCompleted == null)) {
                this.EnregistrerUtilisationModulesBySiteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEnregistrerUtilisationModulesBySiteOperationCompleted);
            }
            this.InvokeAsync("EnregistrerUtilisationModulesBySite", new object[] {
                        codeClient,
                        idSite,
                        modules}, this.EnregistrerUtilisationModulesBySiteOperationCompleted, userState);
        }
        
        private void OnEnregistrerUtilisationModulesBySiteOperationCompleted(object arg) {
            if ((this.EnregistrerUtilisationModulesBySiteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EnregistrerUtilisationModulesBySiteCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licences.ralbenex-informatique.fr/EnregistrerNbrePostesMax", RequestNamespace="http://licences.ralbenex-informatique.fr", ResponseNamespace="http://licences.ralbenex-informatique.fr", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void EnregistrerNbrePostesMax(string codeClient, string codeModule, int postesMax) {
            this.Invoke("EnregistrerNbrePostesMax", new object[] {
                        codeClient,
                        codeModule,
                        postesMax});
        }
        
        public void EnregistrerNbrePostesMaxAsync(string codeClient, string codeModule, int postesMax) {
            this.EnregistrerNbrePostesMaxAsync(codeClient, codeModule, postesMax, null);
        }
        
        public void EnregistrerNbrePostesMaxAsync(string codeClient, string codeModule, int postesMax, object userState) {
            if ((this.EnregistrerNbrePostesMaxOperationCompleted == null)) {
                this.EnregistrerNbrePostesMaxOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEnregistrerNbrePostesMaxOperationCompleted);
            }
            this.InvokeAsync("EnregistrerNbrePostesMax", new object[] {
                        codeClient,
                        codeModule,
                        postesMax}, this.EnregistrerNbrePostesMaxOperationCompleted, userState);
        }
        
        private void OnEnregistrerNbrePostesMaxOperationCompleted(object arg) {
            if ((this.EnregistrerNbrePostesMaxCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EnregistrerNbrePostesMaxCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licences.ralbenex-informatique.fr/EnregistrerNbrePostesMaxBySite", RequestNamespace="http://licences.ralbenex-informatique.fr", ResponseNamespace="http://licences.ralbenex-informatique.fr", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void EnregistrerNbrePostesMaxBySite(string codeClient, string idSite, string codeModule, int postesMax) {
            this.Invoke("EnregistrerNbrePostesMaxBySite", new object[] {
                        codeClient,
                        idSite,
                        codeModule,
                        postesMax});
        }
        
        public void EnregistrerNbrePostesMaxBySiteAsync(string codeClient, string idSite, string codeModule, int postesMax) {
            this.EnregistrerNbrePostesMaxBySiteAsync(codeClient, idSite, codeModule, postesMax, null);
        }
        
        public void EnregistrerNbrePostesMaxBySiteAsync(string codeClient, string idSite, string codeModule, int postesMax, object userState) {
            if ((this.EnregistrerNbrePostesMaxBySiteOperationCompleted == null)) {
                this.EnregistrerNbrePostesMaxBySiteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEnregistrerNbrePostesMaxBySiteOperationCompleted);
            }
            this.InvokeAsync("EnregistrerNbrePostesMaxBySite", new object[] {
                        codeClient,
                        idSite,
                        codeModule,
                        postesMax}, this.EnregistrerNbrePostesMaxBySiteOperationCompleted, userState);
        }
        
        private void OnEnregistrerNbrePostesMaxBySiteOperationCompleted(object arg) {
            if ((this.EnregistrerNbrePostesMaxBySiteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EnregistrerNbrePostesMaxBySiteCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licences.ralbenex-informatique.fr/EnregistrerConsommationCredit", RequestNamespace="http://licences.ralbenex-informatique.fr", ResponseNamespace="http://licences.ralbenex-informatique.fr", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Guid EnregistrerConsommationCredit(ConsoInfo[] consommations) {
            object[] results = this.Invoke("EnregistrerConsommationCredit", new object[] {
                        consommations});
            return ((System.Guid)(results[0]));
        }
        
        public void EnregistrerConsommationCreditAsync(ConsoInfo[] consommations) {
            this.EnregistrerConsommationCreditAsync(consommations, null);
        }
        
        public void EnregistrerConsommationCreditAsync(ConsoInfo[] consommations, object userState) {
            if ((this.EnregistrerConsommationCreditOperationCompleted == null)) {
                this.EnregistrerConsommationCreditOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEnregistrerConsommationCreditOperationCompleted);
            }
            this.InvokeAsync("EnregistrerConsommationCredit", new object[] {
                        consommations}, this.EnregistrerConsommationCreditOperationCompleted, userState);
        }
        
        private void OnEnregistrerConsommationCreditOperationCompleted(object arg) {
            if ((this.EnregistrerConsommationCreditCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EnregistrerConsommationCreditCompleted(this, new EnregistrerConsommationCreditCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licences.ralbenex-informatique.fr/EnregistrerConsommationCreditPostPay" +
            "e", RequestNamespace="http://licences.ralbenex-informatique.fr", ResponseNamespace="http://licences.ralbenex-informatique.fr", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Guid EnregistrerConsommationCreditPostPaye(string codeClient, string idModule, ConsoInfo[] consommations) {
            object[] results = this.Invoke("EnregistrerConsommationCreditPostPaye", new object[] {
                        codeClient,
                        idModule,
                        consommations});
            return ((System.Guid)(results[0]));
        }
        
        public void EnregistrerConsommationCreditPostPayeAsync(string codeClient, string idModule, ConsoInfo[] consommations) {
            this.EnregistrerConsommationCreditPostPayeAsync(codeClient, idModule, consommations, null);
        }
        
        public void EnregistrerConsommationCreditPostPayeAsync(string codeClient, string idModule, ConsoInfo[] consommations, object userState) {
            if ((this.EnregistrerConsommationCreditPostPayeOperationCompleted == null)) {
                this.EnregistrerConsommationCreditPostPayeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEnregistrerConsommationCreditPostPayeOperationCompleted);
            }
            this.InvokeAsync("EnregistrerConsommationCreditPostPaye", new object[] {
                        codeClient,
                        idModule,
                        consommations}, this.EnregistrerConsommationCreditPostPayeOperationCompleted, userState);
        }
        
        private void OnEnregistrerConsommationCreditPostPayeOperationCompleted(object arg) {
            if ((this.EnregistrerConsommationCreditPostPayeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EnregistrerConsommationCreditPostPayeCompleted(this, new EnregistrerConsommationCreditPostPayeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licences.ralbenex-informatique.fr/IsLicenceParSite", RequestNamespace="http://licences.ralbenex-informatique.fr", ResponseNamespace="http://licences.ralbenex-informatique.fr", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsLicenceParSite(string codeModule) {
            object[] results = this.Invoke("IsLicenceParSite", new object[] {
                        codeModule});
            return ((bool)(results[0]));
        }
        
        public void IsLicenceParSiteAsync(string codeModule) {
            this.IsLicenceParSiteAsync(codeModule, null);
        }
        
        public void IsLicenceParSiteAsync(string codeModule, object userState) {
            if ((this.IsLicenceParSiteOperationCompleted == null)) {
                this.IsLicenceParSiteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsLicenceParSiteOperationCompleted);
            }
            this.InvokeAsync("IsLicenceParSite", new object[] {
                        codeModule}, this.IsLicenceParSiteOperationCompleted, userState);
        }
        
        private void OnIsLicenceParSiteOperationCompleted(object arg) {
            if ((this.IsLicenceParSiteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsLicenceParSiteCompleted(this, new IsLicenceParSiteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licences.ralbenex-informatique.fr/GetSitesClient", RequestNamespace="http://licences.ralbenex-informatique.fr", ResponseNamespace="http://licences.ralbenex-informatique.fr", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SiteLicence[] GetSitesClient(string codeClientCrypte, ClientInfo info) {
            object[] results = this.Invoke("GetSitesClient", new object[] {
                        codeClientCrypte,
                        info});
            return ((SiteLicence[])(results[0]));
        }
        
        public void GetSitesClientAsync(string codeClientCrypte, ClientInfo info) {
            this.GetSitesClientAsync(codeClientCrypte, info, null);
        }
        
        public void GetSitesClientAsync(string codeClientCrypte, ClientInfo info, object userState) {
            if ((this.GetSitesClientOperationCompleted == null)) {
                this.GetSitesClientOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSitesClientOperationCompleted);
            }
            this.InvokeAsync("GetSitesClient", new object[] {
                        codeClientCrypte,
                        info}, this.GetSitesClientOperationCompleted, userState);
        }
        
        private void OnGetSitesClientOperationCompleted(object arg) {
            if ((this.GetSitesClientCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSitesClientCompleted(this, new GetSitesClientCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licences.ralbenex-informatique.fr/CreateSiteClient", RequestNamespace="http://licences.ralbenex-informatique.fr", ResponseNamespace="http://licences.ralbenex-informatique.fr", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CreateSiteClient(SiteLicence nouveauSite) {
            object[] results = this.Invoke("CreateSiteClient", new object[] {
                        nouveauSite});
            return ((string)(results[0]));
        }
        
        public void CreateSiteClientAsync(SiteLicence nouveauSite) {
            this.CreateSiteClientAsync(nouveauSite, null);
        }
        
        public void CreateSiteClientAsync(SiteLicence nouveauSite, object userState) {
            if ((this.CreateSiteClientOperationCompleted == null)) {
                this.CreateSiteClientOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateSiteClientOperationCompleted);
            }
            this.InvokeAsync("CreateSiteClient", new object[] {
                        nouveauSite}, this.CreateSiteClientOperationCompleted, userState);
        }
        
        private void OnCreateSiteClientOperationCompleted(object arg) {
            if ((this.CreateSiteClientCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateSiteClientCompleted(this, new CreateSiteClientCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }

        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}
