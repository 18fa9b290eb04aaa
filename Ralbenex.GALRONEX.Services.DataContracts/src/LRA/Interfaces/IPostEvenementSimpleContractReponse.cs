/*
 * Defines the response contract for the PostEvenementSimple call. Like the other LRA responses, it
 * adds the Windows session user name, the network machine name and the workstation IP address as
 * settable strings on top of IContractReponseBase.
 */
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Validation;
using Ralbenex.GALRONEX.Services.DataContracts.Common;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;
using System.ServiceModel;

namespace Ralbenex.GALRONEX.Services.DataContracts.LRA.Interfaces
{
    /// <summary>
    /// The GUID and DispIds 3 to 5 fix the COM identity of these members, and the parameter
    /// contract numbers the same values 6, 7 and 9.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("D7046E00-050C-469B-AE2B-846C6C062E36")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    [ServiceContract]
    public interface IPostEvenementSimpleContractReponse : IContractReponseBase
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
