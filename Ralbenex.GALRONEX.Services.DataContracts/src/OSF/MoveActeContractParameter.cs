using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Services.DataContracts.Common;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.Internal.DossierMicen;
using Ralbenex.GALRONEX.Services.DataContracts.Internal.SeanceSignature;
using System;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace Ralbenex.GALRONEX.Services.DataContracts.OSF
{
    /// <summary>
    /// Représente les paramètres du contrat de la méthode MoveActe.
    /// </summary>
    [Serializable]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "MoveActeContractParameter", Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.OSF")]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("35CA9896-8844-4086-9096-39DAC3E8BB11")]
    [ComVisible(true)]
    [ComDefaultInterface(typeof(IMoveActeContractParameter))]
    public class MoveActeContractParameter : ContractParameterBase, IMoveActeContractParameter
    {
        public MoveActeContractParameter()
        {
        }

        public MoveActeContractParameter(UserParametres userParametres, string chronoMicen, LieuStockage lieuStockage, string crpcen, Environnement environnement, string chronoOffice)
        {
            ChronoOffice = chronoOffice;
            ChronoMicen = chronoMicen;
            LieuStockage = lieuStockage;
            UserParametres = userParametres;
            Crpcen = crpcen;
            Environnement = environnement;
            UserParametres = userParametres;
        }

        /// <summary>
        /// Obtient ou définit le chrono office de l'acte à déplacer.
        /// </summary>
        [DataMember]
        public string ChronoOffice { get; set; }

        /// <summary>
        /// Obtient ou définit les paramètres de l'utilisateur.
        /// </summary>
        [DataMember]
        public UserParametres UserParametres { get; set; }

        /// <summary>
        /// Obtient ou définit l'OPSN de l'acte à déplacer.
        /// </summary>
        [DataMember]
        public string ChronoMicen { get; set; }

        /// <summary>
        /// Obtient ou définit le lieu de stockage de l'acte.
        /// </summary>
        [DataMember]
        public LieuStockage LieuStockage { get; set; }

        /// <summary>
        /// Obtient ou définit le CRPCEN du notaire.
        /// </summary>
        [DataMember]
        public string Crpcen { get; set; }

        /// <summary>
        /// Obtient ou définit l'environnement auquel on souhaite se connecter.
        /// </summary>
        [DataMember]
        public Environnement Environnement { get; set; }
    }
}
