using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Services.DataContracts.Common;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.Internal.SeanceSignature;
using System;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace Ralbenex.GALRONEX.Services.DataContracts.OSF
{
    /// <summary>
    /// Représente les paramètres du contrat de la méthode InitialiserSeanceADistance.
    /// </summary>
    [Serializable]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "InitialiserSeanceADistanceContractParameter", Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.OSF")]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("4F56F93A-D918-4EFD-9CD0-033C6B45934F")]
    [ComVisible(true)]
    [ComDefaultInterface(typeof(IInitialiserSeanceADistanceContractParameter))]
    public class InitialiserSeanceADistanceContractParameter : ContractParameterBase, IInitialiserSeanceADistanceContractParameter
    {
        public InitialiserSeanceADistanceContractParameter()
        {
        }

        public InitialiserSeanceADistanceContractParameter(string crpcenNotaireInstrumentaire, string chronoOffice, UserParametres userParametres, Environnement environnement, InitialisationSeance initialisationSeance)
        {
            InitialisationSeance = initialisationSeance;
            UserParametres = userParametres;
            Environnement = environnement;
            ChronoOffice = chronoOffice;
            CrpcenNotaireInstrumentaire = crpcenNotaireInstrumentaire;
        }

        /// <summary>
        /// Obtient ou définit le CRPCEN du notaire instrumentaire de l'acte dont il faut initialiser la séance.
        /// </summary>
        [DataMember]
        public string CrpcenNotaireInstrumentaire { get; set; }

        /// <summary>
        /// Obtient ou définit le Chrono Office de l'acte dont il faut initialiser la séance.
        /// </summary>
        [DataMember]
        public string ChronoOffice { get; set; }

        /// <summary>
        /// Obtient ou définit les informations de la séance de signature à distance.
        /// </summary>
        [DataMember]
        public InitialisationSeance InitialisationSeance { get; set; }

        /// <summary>
        /// Obtient ou définit l'environnement auquel on souhaite se connecter.
        /// </summary>
        [DataMember]
        public Environnement Environnement { get; set; }

        /// <summary>
        /// Obtient ou définit les paramètres de l'utilisateur.
        /// </summary>
        [DataMember]
        public UserParametres UserParametres { get; set; }
    }
}
