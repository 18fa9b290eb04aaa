using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Threading.Tasks;
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Evenements;
using Ralbenex.GALRONEX.Modele.Validation;
using Ralbenex.GALRONEX.Services.DataContracts.LRA;
using Ralbenex.GALRONEX.Services.DataContracts.OSF;

namespace Ralbenex.GALRONEX.WCFContract
{
    /// <summary>
    /// Interface de contrat des services provenant du Lrar
    /// </summary>
    [ServiceContract(ConfigurationName = "Ralbenex.GALRONEX.WCFContract.ISignatureContractCallback")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("1B5A6848-EF80-4E4E-A42E-ACF338FEEF83")]
    [ComVisible(true)]
    public interface ISignatureContractCallback
    {

        #region "***  Méthodes d'initialisation ***"

        /// <summary>
        /// Initialise l'objet de callback
        /// </summary>
        [DispId(1280)]
        void InitializeServiceHostManager();

        #endregion


        #region "***  Méthodes d'implémentation du contrat de service envoyé en JSON ***"

        /// <summary>
        /// Implémente le service d'envoi d'un événement simple pour un dossier dans l'aad
        /// </summary>
        [OperationContract(AsyncPattern = false, Name = "PostEvenementSimpleAsync",
            Action = "http://tempuri.org/ISignatureContract/PostEvenementSimpleAsync",
            ReplyAction = "http://tempuri.org/ISignatureContract/PostEvenementSimpleResponse")]
        [WebInvoke(Method = "POST", UriTemplate = "/PostEvenementSimpleAsync",
            RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        [DispId(257)]
        Task<PostEvenementSimpleContractReponse> PostEvenementSimpleAsync(PostEvenementSimpleContractParameter parameter);

        /// <summary>
        /// Implémente le service d'envoi d'une erreur pour un dossier dans l'aad
        /// </summary>
        [OperationContract(AsyncPattern = false, Name = "PostErreurAsync",
            Action = "http://tempuri.org/ISignatureContract/PostErreurAsync",
            ReplyAction = "http://tempuri.org/ISignatureContract/PostErreurResponse")]
        [WebInvoke(Method = "POST", UriTemplate = "/PostErreurAsync",
            RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        [DispId(258)]
        Task<PostErreurContractReponse> PostErreurAsync(PostErreurContractParameter parameter);

        /// <summary>
        /// Implémente le service d'envoi d'envoi un ping à l'Aae
        /// </summary>
        [OperationContract(AsyncPattern = false, Name = "PingAsync", Action = "http://tempuri.org/ISignatureContract/PingAsync",
            ReplyAction = "http://tempuri.org/ISignatureContract/PingLRAResponse")]
        [WebInvoke(Method = "POST", UriTemplate = "/PingAsync",
            RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        [DispId(272)]
        Task<PingContractReponse> PingAsync(PingContractParameter parameter);

        /// <summary>
        /// Implémente le service d'envoi d'une mention ou  une note complémentaire d'une signature d'un accusé de reception à un micen suite
        /// à un evenement MENTION_SIGNEE_SORTANTE, NOTE_SIGNEE_SORTANTE provenant du Lrar 
        /// </summary>
        [OperationContract(AsyncPattern = false, Name = "PostMentionOrNoteSentToMicenAsync",
            Action = "http://tempuri.org/ISignatureContract/PostMentionOrNoteSentToMicenAsync",
            ReplyAction = "http://tempuri.org/ISignatureContract/PostMentionOrNoteSentToMicenResponse")]
        [WebInvoke(Method = "POST", UriTemplate = "/PostMentionOrNoteSentToMicenAsync",
            RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        [DispId(304)]
        Task<PostMentionOrNoteSentToMicenContractReponse> PostMentionOrNoteSentToMicenAsync(
            PostMentionOrNoteSentToMicenContractParameter parameter);

        /// <summary>
        /// Implémente le service d'envoi d'un aase signé à un micen suite
        /// à un evenement AASE_SIGNE_SORTANT provenant du Lrar 
        /// </summary>
        [OperationContract(AsyncPattern = false, Name = "PostAaseSentToMicenAsync",
            Action = "http://tempuri.org/ISignatureContract/PostAaseSentToMicenAsync",
            ReplyAction = "http://tempuri.org/ISignatureContract/PostAaseSentToMicenResponse")]
        [WebInvoke(Method = "POST", UriTemplate = "/PostAaseSentToMicenAsync",
            RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        [DispId(320)]
        Task<PostAaseSentToMicenContractReponse> PostAaseSentToMicenAsync(
            PostAaseSentToMicenContractParameter parameter);

        #endregion

        #region "***  Méthodes d'implémentation du contrat de service IDM ***"

        /// <summary>
        /// Implémente le service GetAnnexeAsync du contrat de service Idm pour le lire
        /// </summary>
        [OperationContract(AsyncPattern = false, Name = "GetAnnexeAsync",
            Action = "http://tempuri.org/ISignatureContract/GetAnnexeAsync",
            ReplyAction = "http://tempuri.org/ISignatureContract/GetAnnexeResponse")]
        [WebInvoke(Method = "POST", UriTemplate = "/GetAnnexeAsync",
            RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        [DispId(336)]
        Task<GetAnnexeContractReponse> GetAnnexeAsync(GetAnnexeContractParameter parameter);

        /// <summary>
        /// Implémente le service PostDocumentAsync du contrat de service Idm pour écrire un nouveau document en base
        /// </summary>
        [OperationContract(AsyncPattern = false, Name = "PostDocumentAsync",
            Action = "http://tempuri.org/ISignatureContract/PostDocumentAsync",
            ReplyAction = "http://tempuri.org/ISignatureContract/PostDocumentResponse")]
        [WebInvoke(Method = "POST", UriTemplate = "/PostDocumentAsync",
            RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        [DispId(352)]
        Task<PostDocumentContractReponse> PostDocumentAsync(PostDocumentContractParameter parameter);

        /// <summary>
        /// Implémente le service GetDossierMicenASignerAsync du contrat de service Idm pour le lire
        /// </summary>
        [OperationContract(AsyncPattern = false, Name = "GetDossierMicenASignerAsync",
            Action = "http://tempuri.org/ISignatureContract/GetDossierMicenASignerAsync",
            ReplyAction = "http://tempuri.org/ISignatureContract/GetDossierMicenASignerResponse")]
        [WebInvoke(Method = "POST", UriTemplate = "/GetDossierMicenASignerAsync",
            RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        [DispId(368)]
        Task<GetDossierMicenASignerContractReponse> GetDossierMicenASignerAsync(
            GetDossierMicenASignerContractParameter parameter);


        /// <summary>
        /// Implémente le service PostCanTerminerSeanceLectureAsync du contrat de service Idm pour savoir
        /// si l'on peut terminer la séance de lecture électronique
        /// </summary>
        [OperationContract(AsyncPattern = false, Name = "CanTerminerSeanceLectureAsync",
            Action = "http://tempuri.org/ISignatureContract/CanTerminerSeanceLectureAsync",
            ReplyAction = "http://tempuri.org/ISignatureContract/CanTerminerSeanceLectureResponse")]
        [WebInvoke(Method = "POST", UriTemplate = "/CanTerminerSeanceLectureAsync",
            RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        [DispId(400)]
        Task<CanTerminerSeanceLectureContractReponse> CanTerminerSeanceLectureAsync(
            CanTerminerSeanceLectureContractParameter parameter);

        #endregion

        #region "*** Méthodes d'implémentation du contrat de service validation provenant du Lrar ***"

        /// <summary>
        /// Implémente le service d'envoi d'une validation postDocumentAsync 
        /// </summary>
        [OperationContract(AsyncPattern = false, Name = "PostValidationAsync",
            Action = "http://tempuri.org/ISignatureContract/PostValidationAsync",
            ReplyAction = "http://tempuri.org/ISignatureContract/PostValidationResponse")]
        [WebInvoke(Method = "POST", UriTemplate = "/PostValidationAsync",
            RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        [DispId(512)]
        Task<PostValidationContractReponse> PostValidationAsync(PostValidationContractParameter parameter);

        #endregion

        #region "*** Méthodes d'implémentation du contrat de service Droits ***"

        /// <summary>
        /// Implémente le service d'envoi de droits aux micens PostDroitsChanged
        /// </summary>
        [OperationContract(AsyncPattern = false, Name = "PostDroitsChangedAsync",
            Action = "http://tempuri.org/ISignatureContract/PostDroitsChangedAsync",
            ReplyAction = "http://tempuri.org/ISignatureContract/PostDroitsChangedResponse")]
        [WebInvoke(Method = "POST", UriTemplate = "/PostDroitsChangedAsync",
            RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        [DispId(528)]
        Task<PostDroitsChangedContractReponse> PostDroitsChangedAsync(PostDroitsChangedContractParameter parameter);

        #endregion
    }
}
