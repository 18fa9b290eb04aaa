using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using Ralbenex.GALRONEX.Services.DataContracts.Common;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces;

namespace Ralbenex.GALRONEX.Services.DataContracts.OSF
{
    /// <summary>
    /// Réponse du service d'interruption de la séance de signatures à distance.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.OSF")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(ISuspendreSeanceADistanceContractReponse))]
    [Guid("BB54AEED-1D22-4908-9C6E-E84837FB52D1")]
    [ComVisible(true)]
    [Serializable]
    public class SuspendreSeanceADistanceContractReponse : ContractReponseBase, ISuspendreSeanceADistanceContractReponse
    {
        /// <summary>
        /// Private so that no response is built without its friendly messages; serializers can
        /// still reach it.
        /// </summary>
        private SuspendreSeanceADistanceContractReponse() : base() { } //CTOR privé car ne doit pas être utilisé

        /// <summary>
        /// Crée une nouvelle réponse de service valide.
        /// </summary>
        public SuspendreSeanceADistanceContractReponse(string chronoOffice, string seanceId)
            : base()
        {
            // Assigned first because the three messages below embed ChronoOffice; swapping the
            // order would put an empty value in the text.
            ChronoOffice = chronoOffice;
            SeanceId = seanceId;

            // Wording differs from the deletion response ("suspension"), so the user can tell
            // which action failed for chrono X.
            SetDefaultFriendlyErreur("La suspension de la séance de signatures à distance de l'acte " + ChronoOffice + " a échoué.");
            SetDefaultFriendlyException("La suspension de la séance de signatures à distance de l'acte " + ChronoOffice + " a provoqué une erreur.");
            SetDefaultFriendlyErreurConnecteur("La suspension de la séance de signatures à distance de l'acte " + ChronoOffice + " a déclenché une erreur de communication.");
        }

        /// <summary>
        /// Identifiant de séance du service SFD (par exemple VF131201-ad33ce8d-6ecf-4f17-8718-3283f493baf5).
        /// </summary>
        [DataMember]
        public string SeanceId { get; private set; }

        /// <summary>
        /// Numéro de chrono office du dossier de l'acte
        /// </summary>
        [DataMember]
        public string ChronoOffice { get; private set; }
    }
}
