using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using Ralbenex.GALRONEX.Services.DataContracts.Common;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.Types;

namespace Ralbenex.GALRONEX.Services.DataContracts.OSF
{
    /// <summary>
    /// Réponse du service de suppression de la séance de signatures à distance.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.OSF")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(ISupprimerSeanceADistanceContractReponse))]
    [Guid("047242AC-9E31-418F-B4AC-4DB9CA24F2A8")]
    [ComVisible(true)]
    [Serializable]
    public class SupprimerSeanceADistanceContractReponse : ContractReponseBase, ISupprimerSeanceADistanceContractReponse
    {
        /// <summary>
        /// The private parameterless constructor stays for serializers and COM; callers must use
        /// the constructor below so that the friendly messages are always set.
        /// </summary>
        private SupprimerSeanceADistanceContractReponse() : base() { } //CTOR privé car ne doit pas être utilisé

        /// <summary>
        /// Crée une nouvelle réponse de service valide.
        /// </summary>
        public SupprimerSeanceADistanceContractReponse(string chronoOffice, string seanceId)
            : base()
        {
            // ChronoOffice must be assigned before the messages below are built, since they
            // concatenate it; assigned after, every message would show an empty chrono.
            ChronoOffice = chronoOffice;
            SeanceId = seanceId;

            // These defaults are only used when the response ends in error, exception or connector
            // failure. A null chrono concatenates as an empty string, so the message still builds.
            SetDefaultFriendlyErreur("La suppression de la séance de signatures à distance de l'acte " + ChronoOffice + " a échoué.");
            SetDefaultFriendlyException("La suppression de la séance de signatures à distance de l'acte " + ChronoOffice + " a provoqué une erreur.");
            SetDefaultFriendlyErreurConnecteur("La suppression de la séance de signatures à distance de l'acte " + ChronoOffice + " a déclenché une erreur de communication.");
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
