/*
 * Defines the input for requesting the signature attestation of an act, identified by its Micen
 * chrono and its office chrono. It also carries the user parameters and the target environment.
 * All four properties have setters, so a COM or WCF client fills them in before the call.
 */
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Validation;
using Ralbenex.GALRONEX.Services.DataContracts.Common;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using System.ServiceModel;

namespace Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces
{
    /// <summary>
    /// Because this interface is dual and COM-visible with a fixed GUID, DispIds 1 to 4 are the
    /// order and identity that late-bound clients use to reach ChronoMicen, UserParametres,
    /// Environnement and ChronoOffice.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("8CC8C343-C0FA-4F2C-A9E9-2901DF95DDB9")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    [ServiceContract]
    public interface IGetAttestationSignatureActeContractParameter : IContractParameterBase
    {
        /// <summary>
        /// Numéro Micen de l'acte
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        string ChronoMicen { get; set; }

        /// <summary>
        /// Paramètres utilisateur
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        UserParametres UserParametres { get; set; }

        /// <summary>
        /// Nom de l'environnement.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        Environnement Environnement { get; set; }

        /// <summary>
        /// Chrono Office
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        string ChronoOffice { get; set; }
    }
}
