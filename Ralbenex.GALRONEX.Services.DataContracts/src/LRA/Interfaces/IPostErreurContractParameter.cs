using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Validation;
using Ralbenex.GALRONEX.Services.DataContracts.Common;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.Types;
using System.ServiceModel;

namespace Ralbenex.GALRONEX.Services.DataContracts.LRA.Interfaces
{
    /// <summary>
    /// Parameter contract for reporting an error tied to an event. DispIds 1 and 6 are skipped here
    /// and may belong to IContractParameterBase. ToString is pinned at DispId 100, the same as in
    /// the other parameter contracts, so COM clients reach it by that fixed id; new members should
    /// use ids below it.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("02E75CAD-710B-442C-9579-C8194F76825F")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    [ServiceContract]
    public interface IPostErreurContractParameter : IContractParameterBase
    {
        /// <summary>
        /// Chrono office
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        string ChronoOffice { get; set; }

        /// <summary>
        /// Evenement associé à l'erreur
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        Evenements Evenement { get; set; }

        /// <summary>
        /// Code Erreur
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        Erreurs CodeErreur { get; set; }

        /// <summary>
        /// Message personnalisé d'erreur
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        string MessageErreur { get; set; }

        /// <summary>
        /// Cle Real du connecté
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        string CleRealConnectee { get; set; }

        /// <summary>
        /// Nom d'utilisateur de la session windows
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        string NomUserWindow { get; set; }

        /// <summary>
        /// Nom du poste sur le réseau
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        string MachineName { get; set; }

        /// <summary>
        /// Chrono Micen
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        string ChronoMicen { get; set; }

        /// <summary>
        /// Adresse IP du poste
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        string AdresseIP { get; set; }

        /// <summary>
        /// Retourne une chaine de caractères avec la ileprésentation de l'instance de l'objet
        /// </summary>
        /// <returns>chaine de caractères sur l'instance</returns>
        [System.Runtime.InteropServices.DispIdAttribute(100)]
        string ToString();
    }
}
