using System;
using System.CodeDom.Compiler;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Services.DataContracts.Common;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace Ralbenex.GALRONEX.Services.DataContracts.OSF
{
    [Serializable]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "AnticiperTelechargementMinuteContractParameter", Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.OSF")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IAnticiperTelechargementMinuteContractParameter))]
    [ComVisible(true)]
    [Guid("8E1D3AC9-DD3E-43FD-A549-03EAF3417387")]
    public class AnticiperTelechargementMinuteContractParameter : ContractParameterBase, IAnticiperTelechargementMinuteContractParameter
    {
        public AnticiperTelechargementMinuteContractParameter()
        {
        }

        public AnticiperTelechargementMinuteContractParameter(UserParametres userParametres, string chronoMicen, Environnement environnement, string chronoOffice, LieuStockage lieuStockageMinute)
        {
            ChronoMicen = chronoMicen;
            UserParametres = userParametres;
            Environnement = environnement;
            ChronoOffice = chronoOffice;
            LieuStockageMinute = lieuStockageMinute;
        }

        /// <summary>
        /// Chrono Micen du dossier
        /// </summary>
        [DataMember]
        public string ChronoMicen { get; set; }

        /// <summary>
        /// Chrono Office du dossier
        /// </summary>
        [DataMember]
        public string ChronoOffice { get; set; }

        /// <summary>
        /// Paramètres utilisateurs
        /// </summary>
        [DataMember]
        public UserParametres UserParametres { get; set; }
        /// <summary>
        /// Environnement du dossier
        /// </summary>
        [DataMember]
        public Environnement Environnement { get; set; }
        /// <summary>
        /// Lieu de stockage de la minute (archive / coffre)
        /// </summary>
        [DataMember]
        public LieuStockage LieuStockageMinute { get; set; }
    }
}
