using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Validation;
using Ralbenex.GALRONEX.Services.DataContracts.Common;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;
using System.ServiceModel;

namespace Ralbenex.GALRONEX.Services.DataContracts.LRA.Interfaces
{
    /// <summary>
    /// Parameter contract for posting a single event raised by signing an electronic deed. It has
    /// the same fields as the error post, without the error code and message, and its DispIds are
    /// numbered on their own. ToString stays at DispId 100 for COM callers.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("444210B3-763B-4E80-8BDB-B071FEB87A96")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    [ServiceContract]
    public interface IPostEvenementSimpleContractParameter : IContractParameterBase
    {
        /// <summary>
        /// Chrono office
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        string ChronoOffice { get; set; }

        /// <summary>
        /// Evenement déclenché par la signature d'un acte électronique
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        Evenements Evenement { get; set; }

        /// <summary>
        /// Cle Real du connecté
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        string CleRealConnectee { get; set; }

        /// <summary>
        /// Nom d'utilisateur de la session windows.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        string NomUserWindow { get; set; }

        /// <summary>
        /// Nom du poste sur le réseau.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        string MachineName { get; set; }

        /// <summary>
        /// Chrono Micen.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        string ChronoMicen { get; set; }

        /// <summary>
        /// Adresse IP du poste émetteur.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        string AdresseIP { get; set; }

        /// <summary>
        /// Retourne une chaine de caractères avec la ileprésentation de l'instance de l'objet
        /// </summary>
        /// <returns>chaine de caractères sur l'instance</returns>
        [System.Runtime.InteropServices.DispIdAttribute(100)]
        string ToString();
    }
}
