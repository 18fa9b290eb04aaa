#pragma warning disable 1591

namespace Ralbenex.WinNotaires.Teleactes.Business.CommuneComedecDirectService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Web.Services;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="communesSoapBinding", Namespace="http://communes.ws.pfr.comedec.atos.net/")]
    public class communes : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback liste_communesOperationCompleted;
        
        private System.Threading.SendOrPostCallback communeOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public communes() {
            this.Url = global::Ralbenex.WinNotaires.Teleactes.Business.Properties.Settings.Default.Ralbenex_WinNotaires_Teleactes_Business_CommuneComedecDirectService_communes;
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
        
        /// <remarks/>
        public event liste_communesCompletedEventHandler liste_communesCompleted;
        
        /// <remarks/>
        public event communeCompletedEventHandler communeCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="requete_liste_communes_abonnees", RequestNamespace="http://communes.ws.pfr.comedec.atos.net/", ResponseElementName="reponse_liste_communes_abonnees", ResponseNamespace="http://communes.ws.pfr.comedec.atos.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("code_retour", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string liste_communes([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string demandeur, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string identifiant_systeme, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out string date_heure, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out string taille_liste, [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlArrayItemAttribute("commune", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)] out type_commune[] communes) {
            object[] results = this.Invoke("liste_communes", new object[] {
                        demandeur,
                        identifiant_systeme});
            date_heure = ((string)(results[1]));
            taille_liste = ((string)(results[2]));
            communes = ((type_commune[])(results[3]));
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void liste_communesAsync(string demandeur, string identifiant_systeme) {
            this.liste_communesAsync(demandeur, identifiant_systeme, null);
        }
        
        /// <remarks/>
        public void liste_communesAsync(string demandeur, string identifiant_systeme, object userState) {
            if ((this.liste_communesOperationCompleted == null)) {
                this.liste_communesOperationCompleted = new System.Threading.SendOrPostCallback(this.Onliste_communesOperationCompleted);
            }
            this.InvokeAsync("liste_communes", new object[] {
                        demandeur,
                        identifiant_systeme}, this.liste_communesOperationCompleted, userState);
        }
        
        private void Onliste_communesOperationCompleted(object arg) {
            if ((this.liste_communesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.liste_communesCompleted(this, new liste_communesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="requete_commune_abonnee", RequestNamespace="http://communes.ws.pfr.comedec.atos.net/", ResponseElementName="reponse_commune_abonnee", ResponseNamespace="http://communes.ws.pfr.comedec.atos.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("code_retour", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string commune([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string demandeur, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string identifiant_systeme, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string departement, [System.Xml.Serialization.XmlElementAttribute("commune", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string commune1, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out string libelle_code_retour, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out string taille_liste, [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlArrayItemAttribute("commune", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)] out type_commune[] communes) {
            object[] results = this.Invoke("commune", new object[] {
                        demandeur,
                        identifiant_systeme,
                        departement,
                        commune1});
            libelle_code_retour = ((string)(results[1]));
            taille_liste = ((string)(results[2]));
            communes = ((type_commune[])(results[3]));
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void communeAsync(string demandeur, string identifiant_systeme, string departement, string commune1) {
            this.communeAsync(demandeur, identifiant_systeme, departement, commune1, null);
        }
        
        /// <remarks/>
        public void communeAsync(string demandeur, string identifiant_systeme, string departement, string commune1, object userState) {
            if ((this.communeOperationCompleted == null)) {
                this.communeOperationCompleted = new System.Threading.SendOrPostCallback(this.OncommuneOperationCompleted);
            }
            this.InvokeAsync("commune", new object[] {
                        demandeur,
                        identifiant_systeme,
                        departement,
                        commune1}, this.communeOperationCompleted, userState);
        }
        
        private void OncommuneOperationCompleted(object arg) {
            if ((this.communeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.communeCompleted(this, new communeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}

#pragma warning restore 1591
