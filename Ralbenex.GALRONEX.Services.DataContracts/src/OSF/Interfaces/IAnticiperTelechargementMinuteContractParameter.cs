using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Validation;
using Ralbenex.GALRONEX.Services.DataContracts.Common;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using System.ServiceModel;

namespace Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces
{
    /// <summary>
    ///   Définition du paramètres du contrat d'anticipation du téléchargement de la minute
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("A5F1567A-9E4A-4C01-B4B9-E224716F4C1D")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    [ServiceContract]
    public interface IAnticiperTelechargementMinuteContractParameter : IContractParameterBase
    {
        /// <summary>
        /// Chrono Micen
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        string ChronoMicen { get; set; }

        /// <summary>
        /// Paramètres utilisateur
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        UserParametres UserParametres { get; set; }

        /// <summary>
        /// Nom de l'environnement
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        Environnement Environnement { get; set; }

        /// <summary>
        /// Chrono Office
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        string ChronoOffice { get; set; }

        /// <summary>
        /// Lieu de stockage de la minute
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        LieuStockage LieuStockageMinute { get; set; }
    }
}
