/*
 * Serializable, COM-visible response that says whether a reading session on a Micen act may be
 * ended, with a rejection cause. The constructor taking chronoOffice stores it and registers three
 * default user messages built from it, for failure, exception and communication error. The
 * parameterless constructor registers none. SetSuccess marks the base response as succeeded, then
 * fills the flag and the cause.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Services.DataContracts.Common;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.LRA.Interfaces;

namespace Ralbenex.GALRONEX.Services.DataContracts.LRA
{
    /// <summary>
    /// Réponse du service LRA pour l'action CanTerminerSeanceLecture
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.LRA")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(ICanTerminerSeanceLectureContractResponse))]
    [Guid("51DE75DB-F934-404C-9012-5BD4671A1CA9")]
    [ComVisible(true)]
    [Serializable]
    public class CanTerminerSeanceLectureContractReponse : ContractReponseBase, ICanTerminerSeanceLectureContractResponse
    {
        /// <summary>
        /// Stays null until SetSuccess runs, and SetSuccess may itself pass null.
        /// </summary>
        [DataMember]
        public string CauseRejet { get; private set; } = null;
        public CanTerminerSeanceLectureContractReponse() : base() { }
        /// <summary>
        /// ChronoOffice is assigned first because the three messages read it. A null chrono
        /// concatenates as empty, giving "...l'acte Micen  a échoué.".
        /// </summary>
        public CanTerminerSeanceLectureContractReponse(string chronoOffice) : base()
        {
            ChronoOffice = chronoOffice;
            SetDefaultFriendlyErreur("La demande d'autorisation de fin de séance de lecture sur l'acte Micen " + ChronoOffice + " a échoué.");
            SetDefaultFriendlyException("La demande d'autorisation de fin de séance de lecture sur l'acte Micen " + ChronoOffice + " a provoqué une erreur.");
            SetDefaultFriendlyErreurConnecteur("La demande d'autorisation de fin de séance de lecture sur l'acte Micen " + ChronoOffice + " a déclenché une erreur de communication.");
        }

        [DataMember]
        public string ChronoOffice { get; private set; }
        /// <summary>
        /// True pour autorisation, null si inconnue et false sinon
        /// </summary>
        [DataMember]
        public bool? CanTerminerSeanceLecture { get; private set; }

        /// <summary>
        /// Always sets the flag to true or false, so null afterwards can only mean SetSuccess was
        /// never called.
        /// </summary>
        public void SetSuccess(bool canTerminerSeanceLecture, string causeRejet)
        {
            base.SetSuccess();
            CanTerminerSeanceLecture = canTerminerSeanceLecture;
            CauseRejet = causeRejet;
        }
    }
}
