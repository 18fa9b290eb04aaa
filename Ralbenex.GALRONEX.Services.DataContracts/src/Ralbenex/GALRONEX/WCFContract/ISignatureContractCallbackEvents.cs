using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.ServiceModel;
using System.ServiceModel.Web;
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Evenements;
using Ralbenex.GALRONEX.Modele.Validation;
using Ralbenex.GALRONEX.Services.DataContracts.LRA;

namespace Ralbenex.GALRONEX.WCFContract
{
    /// <summary>
    /// Evenement du contrat de service
    /// </summary>
    [ServiceContract(ConfigurationName = "Ralbenex.GALRONEX.WCFContract.ISignatureContractCallbackEvents")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("7FC85450-61F1-4FE8-AFCC-B0B797F79ADE")]
    [ComVisible(true)]
    public interface ISignatureContractCallbackEvents
    {

        #region "*** Evenement du Lrar ***"

        #region "*** Services valorisant la table REGL_MAIL_VIDE ***"

        /// <summary>
        /// Service ajoutant un événement dans la table REGL_MAIL_VIDE 
        /// Evenements :
        ///  Mail envoye :
        ///   -Creation d'un mail
        ///  Mail reçu :
        ///   -Click sur un lien dans le mail (un autre evenement sera envoye
        ///    si le micen clique sur le lien expire)
        /// </summary>
        [DispId(1)]
        void OnEvenementSimple(PostEvenementSimpleContractParameter parameter);

        #endregion

        #region "*** Services valorisant la table LRA_SIGNATURE ***"

        /// <summary>
        /// Service ajoutant un événement en cas d'erreur dans la table LRA_SIGNATURE 
        /// </summary>
        [DispId(2)]
        void OnErreur(PostErreurContractParameter parameter);

        #endregion

        #endregion


        #region "*** Evenement émit vers le Micen ***"

        /// <summary>
        /// Service d'envoi d'une mention ou acception notifiée à AspHelper suite
        /// à un evenement MENTION_SIGNEE_SORTANTE, NOTE_SIGNEE_SORTANTE provenant du Lrar 
        /// </summary>
        [DispId(20)]
        void OnMentionOrNoteSentToMicen(PostMentionOrNoteSentToMicenContractParameter parameter);

        /// <summary>
        /// Service d'envoi d'un aase notifiée à AspHelper suite
        /// à un evenement AASE_SIGNE_SORTANT provenant du Lrar 
        /// </summary>
        [DispId(30)]
        void OnAaseSentToMicen(PostAaseSentToMicenContractParameter parameter);

        #endregion

        #region "*** Evenement reçu du contrat de service Idm ***"

        /// <summary>
        /// Service d'envoi d'un document notifiée à AspHelper suite
        /// </summary>
        [DispId(40)]
        void OnDocumentReceived(PostDocumentContractParameter parameter);

        #endregion

        #region "*** Services reçus du Lrar ***"

        /// <summary>
        /// Service repostant une validation 
        /// </summary>
        [DispId(50)]
        void OnValidationReceived(PostValidationContractParameter parameter);

        #endregion

        #region "*** Services reçus du contrat de service Droits ***"

        /// <summary>
        /// Service d'envoi de droits aux micens 
        /// </summary>
        [DispId(60)]
        void OnDroitsChanged(PostDroitsChangedContractParameter parameter);

        #endregion
    }
}
