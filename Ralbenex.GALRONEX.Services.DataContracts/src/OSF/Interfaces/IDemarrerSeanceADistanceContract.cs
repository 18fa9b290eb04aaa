using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Validation;
using Ralbenex.GALRONEX.Services.DataContracts.Common;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using System.ServiceModel;

namespace Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces
{
    /// <summary>
    ///   Définition du paramètres du contrat de demarrage d'une séance a distance
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("17998C1B-A91A-4BDA-8F8D-03102F4E0E37")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    [ServiceContract]
    public interface IDemarrerSeanceADistanceContractParameter : IContractParameterBase
    {
        /// <summary>
        /// Identifiant de la séance (clef primaire de la table Seance de Micen)
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        string SeanceId { get; set; }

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
        /// Code CRPCEN du notaire instrumentaire
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        string CrpcenNotaireInstrumentaire { get; set; }
    }

    /// <summary>
    ///   Définition du contrat de réponse pour le demarrage d'une séance
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("228C05C0-96BF-4876-B8E5-31D62647FD23")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    [ServiceContract]
    public interface IDemarrerSeanceADistanceContractReponse : IContractReponseBase
    {
        /// <summary>
        /// Identifiant de la séance (clef primaire de la table Seance de Micen)
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        string SeanceId { get; }

        /// <summary>
        /// ChronoOffice
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        string ChronoOffice { get; }
    }

}
