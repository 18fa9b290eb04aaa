/*
 * Wraps the deployment server's SOAP operations for the update client. Each public method packs
 * its arguments into an object array in parameter order, and SoapHttpClientProtocol.Invoke
 * serializes them as a wrapped document/literal request, posts it to Url with the SOAPAction named
 * in the method's attribute, and deserializes the reply. Methods with a result read it from the
 * first slot of the returned array, while void methods ignore the reply body. The endpoint is
 * copied from the configuration when the instance is built, and ServiceHelper sets the Proxy
 * afterwards.
 */
namespace Ralbenex.Update.Client.Metier.DeploiementService {
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    /// <summary>
    /// Client SOAP du service de déploiement (document/literal). Son adresse est le paramètre d'application
    /// Ralbenex_Update_Client_Metier_DeploiementService_DeploiementService (Constantes.Configuration.ServiceUrl).
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="BasicHttpBinding_IDeploiementService", Namespace="http://tempuri.org/")]
    public partial class DeploiementService : SoapHttpClientProtocol {
        
        /// <summary>
        /// Used as both RequestNamespace and ResponseNamespace of every operation, so the wrapper
        /// element of each request and reply is written and read in this namespace.
        /// </summary>
        private const string Ns = "http://tempuri.org/";
        
        /// <summary>
        /// Array items of business types (RalbenexSoftware, ProgressionEnvoi, EvenementInfo,
        /// EnvoiInfo) are serialized in this namespace rather than in Ns, through
        /// XmlArrayItemAttribute.
        /// </summary>
        private const string NsMetier = "http://schemas.datacontract.org/2004/07/Ralbenex.Update.Server.Metier";
        
        public DeploiementService() {
            // The string is copied here, so changing ServiceUrl later does not move an existing
            // instance; Url must be reassigned for that.
            this.Url = Constantes.Configuration.ServiceUrl;
        }
        
        /// <summary>
        /// IsNullable lets a null id or a null application list go out as an xsi:nil element
        /// instead of being left out, and a nil reply comes back as null.
        /// </summary>
        [SoapDocumentMethodAttribute("http://tempuri.org/IDeploiementService/Check", RequestNamespace=Ns, ResponseNamespace=Ns, Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElementAttribute(IsNullable=true)]
        public UpdateInfo Check([XmlElementAttribute(IsNullable=true)] string idServeur, [XmlArrayAttribute(IsNullable=true)] [XmlArrayItemAttribute(Namespace=NsMetier)] RalbenexSoftware[] applicationsInstallees) {
            // Invoke maps the array to the method's parameters by position, so this order must
            // match the signature: idServeur first, then the installed applications.
            object[] results = this.Invoke("Check", new object[] {idServeur, applicationsInstallees});
            // The wrapped reply carries a single return part, which sits at index 0.
            return ((UpdateInfo)(results[0]));
        }
        
        [SoapDocumentMethodAttribute("http://tempuri.org/IDeploiementService/UpdateDeploiementInfo", RequestNamespace=Ns, ResponseNamespace=Ns, Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void UpdateDeploiementInfo([XmlElementAttribute(IsNullable=true)] string idServeur, [XmlElementAttribute(IsNullable=true)] DeploiementInfo deploiementInfo) {
            // Nothing is read from the reply; a SOAP fault from the server still surfaces as a
            // SoapException thrown by Invoke.
            this.Invoke("UpdateDeploiementInfo", new object[] {idServeur, deploiementInfo});
        }
        
        [SoapDocumentMethodAttribute("http://tempuri.org/IDeploiementService/MettreAJourProgressionEnvoi", RequestNamespace=Ns, ResponseNamespace=Ns, Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlArrayAttribute(IsNullable=true)]
        [return: XmlArrayItemAttribute(Namespace=NsMetier)]
        public EnvoiInfo[] MettreAJourProgressionEnvoi([XmlArrayAttribute(IsNullable=true)] [XmlArrayItemAttribute(Namespace=NsMetier)] ProgressionEnvoi[] progressionEnvois) {
            // Sends the whole batch of progress records in one call and gets back the server's
            // list of sends, which may be null.
            object[] results = this.Invoke("MettreAJourProgressionEnvoi", new object[] {progressionEnvois});
            return ((EnvoiInfo[])(results[0]));
        }
        
        [SoapDocumentMethodAttribute("http://tempuri.org/IDeploiementService/ObtenirServeurParMatricule", RequestNamespace=Ns, ResponseNamespace=Ns, Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElementAttribute(IsNullable=true)]
        public ServeurInfo ObtenirServeurParMatricule([XmlElementAttribute(IsNullable=true)] string matricule, [XmlElementAttribute(IsNullable=true)] string nomMachine) {
            // Both the serial number and the machine name are sent; a nil reply, when the server
            // has no matching entry, becomes null here.
            object[] results = this.Invoke("ObtenirServeurParMatricule", new object[] {matricule, nomMachine});
            return ((ServeurInfo)(results[0]));
        }
        
        [SoapDocumentMethodAttribute("http://tempuri.org/IDeploiementService/MettreAJourMatriculeServeur", RequestNamespace=Ns, ResponseNamespace=Ns, Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void MettreAJourMatriculeServeur([XmlElementAttribute(IsNullable=true)] string idServeur, [XmlElementAttribute(IsNullable=true)] string matricule) {
            // This method and the two below each send one string value for the server identified
            // by idServeur and return nothing.
            this.Invoke("MettreAJourMatriculeServeur", new object[] {idServeur, matricule});
        }
        
        [SoapDocumentMethodAttribute("http://tempuri.org/IDeploiementService/MettreAJourNumeroDeSerie", RequestNamespace=Ns, ResponseNamespace=Ns, Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void MettreAJourNumeroDeSerie([XmlElementAttribute(IsNullable=true)] string idServeur, [XmlElementAttribute(IsNullable=true)] string numeroDeSerie) {
            this.Invoke("MettreAJourNumeroDeSerie", new object[] {idServeur, numeroDeSerie});
        }
        
        [SoapDocumentMethodAttribute("http://tempuri.org/IDeploiementService/MettreAJourLibelleServeur", RequestNamespace=Ns, ResponseNamespace=Ns, Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void MettreAJourLibelleServeur([XmlElementAttribute(IsNullable=true)] string idServeur, [XmlElementAttribute(IsNullable=true)] string libelle) {
            this.Invoke("MettreAJourLibelleServeur", new object[] {idServeur, libelle});
        }
        
        [SoapDocumentMethodAttribute("http://tempuri.org/IDeploiementService/AddEvenements", RequestNamespace=Ns, ResponseNamespace=Ns, Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void AddEvenements([XmlElementAttribute(IsNullable=true)] string idServeur, [XmlArrayAttribute(IsNullable=true)] [XmlArrayItemAttribute(Namespace=NsMetier)] EvenementInfo[] evenements) {
            // The events go as one array in a single call, so an empty or null array still makes a
            // round trip.
            this.Invoke("AddEvenements", new object[] {idServeur, evenements});
        }
    }
}
