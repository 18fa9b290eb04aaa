/*
 * Defines the response contract for the PostAaseSentToMicen call. It adds three read-write strings
 * to IContractReponseBase: the Windows session user name, the network machine name and the
 * workstation IP address. The matching parameter contract carries the same three values under
 * DispIds 6, 7 and 9.
 */
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Validation;
using Ralbenex.GALRONEX.Services.DataContracts.Common;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using System.ServiceModel;

namespace Ralbenex.GALRONEX.Services.DataContracts.LRA.Interfaces
{
    /// <summary>
    /// The fixed GUID and dual interface type let COM clients bind early or late, so changing the
    /// GUID or DispIds 3 to 5 breaks existing callers.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("B0459E26-3F47-49FE-A865-59A21DE024CB")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    [ServiceContract]
    public interface IPostAaseSentToMicenContractReponse : IContractReponseBase
    {
        /// <summary>
        /// Nom d'utilisateur de la session windows
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        string NomUserWindow { get; set; }

        /// <summary>
        /// Nom du poste sur le réseau
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        string MachineName { get; set; }

        /// <summary>
        /// Adresse IP du poste
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        string AdresseIP { get; set; }
    }
}
