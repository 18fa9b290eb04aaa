using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Services.DataContracts.Common;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using Ralbenex.GALRONEX.Services.DataContracts.LRA;
using Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.Types;

namespace Ralbenex.GALRONEX.Services.DataContracts.OSF
{
    /// <summary>
    /// Le but de ce paramètre est d'interrompre une séance de signatures à distance en cours sur un acte donnée.
    /// (Suppression de la séance de signatures à distance, l'acte est alors restitué au Notaire, cf. SDF défaillance).
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.OSF")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(ISupprimerSeanceADistanceContractParameter))]
    [Guid("04263F45-85F0-4671-A5BE-646C652349F7")]
    [ComVisible(true)]
    [Serializable]
    public class SupprimerSeanceADistanceContractParameter : ContractParameterBase, ISupprimerSeanceADistanceContractParameter
    {
        /// <summary>
        /// Parameterless public constructor so that COM clients can create the object and fill the
        /// properties one by one; WCF's DataContractSerializer does not call it when deserializing.
        /// </summary>
        public SupprimerSeanceADistanceContractParameter() : base() { }

        /// <summary>
        /// Constructeur de paramètre pour l'action de suppression de la séance de signatures à distance.
        /// </summary>
        /// <param name="crpcenNotaireInstrumentaire">CRPCEN du notaire instrumentaire de l'acte.</param>
        /// <param name="seanceId">Identifiant de séance du service SFD (par exemple VF131201-ad33ce8d-6ecf-4f17-8718-3283f493baf5).</param>
        /// <param name="chronoOffice">Numéro de chrono du dossier de formalité qui référence l'acte dont l'intégralité des signatures a été récupérée</param>
        /// <param name="userParametres">Infos de l'utilisateur connecté à l'origine de la demande.</param>
        /// <param name="environnement">Environnement dans lequel le SI Notaire est utilisé.</param>
        public SupprimerSeanceADistanceContractParameter(string crpcenNotaireInstrumentaire,
                                                         string seanceId,
                                                         string chronoOffice,
                                                         UserParametres userParametres,
                                                         Environnement environnement)
        {
            // The order of these assignments is free: every property is a plain auto-property with
            // no side effect or check. Null or empty values are stored as given and reach the
            // service unchanged.
            SeanceId = seanceId;
            UserParametres = userParametres;
            Environnement = environnement;
            ChronoOffice = chronoOffice;
            // Nothing here checks that the CRPCEN, session id or chrono are present; a missing
            // value only shows up when the deleting service processes the request.
            CrpcenNotaireInstrumentaire = crpcenNotaireInstrumentaire;
        }

        /// <summary>
        /// CRPCEN du notaire instrumentaire de l'acte.
        /// </summary>
        [DataMember]
        public string CrpcenNotaireInstrumentaire { get; set; }

        /// <summary>
        /// Numéro de chrono du dossier de formalité qui référence l'acte dont l'intégralité des signatures a été récupérées.
        /// </summary>
        [DataMember]
        public string ChronoOffice { get; set; }

        /// <summary>
        /// Identifiant de la séance depuis le service Signatures à distance.
        /// </summary>
        [DataMember]
        public string SeanceId { get; set; }

        /// <summary>
        /// Environnement dans lequel le SI Notaire est utilisé.
        /// </summary>
        [DataMember]
        public Environnement Environnement { get; set; }

        /// <summary>
        /// Infos de l'utilisateur connecté à l'origine de la demande.
        /// </summary>
        [DataMember]
        public UserParametres UserParametres { get; set; }
    }
}
