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
    /// Suspension et conservation de la séance de signatures à distance : l'acte reste en zone de signatures à distance du Notaire, cf. SDF Suspension.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.OSF")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(ISuspendreSeanceADistanceContractParameter))]
    [Guid("2C7B68A9-D0FC-4893-8788-3C05965A04E1")]
    [ComVisible(true)]
    [Serializable]
    public class SuspendreSeanceADistanceContractParameter : ContractParameterBase, ISuspendreSeanceADistanceContractParameter
    {
        /// <summary>
        /// Public parameterless constructor for COM creation followed by property filling;
        /// deserialization does not go through it.
        /// </summary>
        public SuspendreSeanceADistanceContractParameter() : base() { }

        /// <summary>
        /// Constructeur de paramètre pour l'action de suspension de la séance de signatures à distance.
        /// </summary>
        /// <param name="crpcenNotaireInstrumentaire">CRPCEN du notaire instrumentaire de l'acte.</param>
        /// <param name="seanceId">Identifiant de séance du service SFD (par exemple VF131201-ad33ce8d-6ecf-4f17-8718-3283f493baf5).</param>
        /// <param name="chronoOffice">Numéro de chrono du dossier de formalité qui référence l'acte dont l'intégralité des signatures a été récupérées</param>
        /// <param name="userParametres">Infos de l'utilisateur connecté à l'origine de la demande.</param>
        /// <param name="environnement">Environnement dans lequel le SI Notaire est utilisé.</param>
        public SuspendreSeanceADistanceContractParameter(string crpcenNotaireInstrumentaire,
                                                         string seanceId,
                                                         string chronoOffice,
                                                         UserParametres userParametres,
                                                         Environnement environnement)
        {
            // Same fields as the deletion parameter, but this request suspends the session and
            // keeps it, so the deed stays in the notary's remote-signing area. The order of
            // assignments does not matter: these are plain auto-properties.
            SeanceId = seanceId;
            UserParametres = userParametres;
            Environnement = environnement;
            ChronoOffice = chronoOffice;
            // No validation here: null or empty values are sent as they are, and rejection, if
            // any, comes from the service.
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
