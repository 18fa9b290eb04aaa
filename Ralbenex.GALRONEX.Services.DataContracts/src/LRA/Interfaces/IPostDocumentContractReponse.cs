using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Validation;
using Ralbenex.GALRONEX.Services.DataContracts.Common;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using Ralbenex.GALRONEX.Services.DataContracts.Types;
using System.ServiceModel;

namespace Ralbenex.GALRONEX.Services.DataContracts.LRA.Interfaces
{
    /// <summary>
    /// Réponse de la méthode PostDocument
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("5BF645B0-E356-4E21-B2D5-E86DA819D542")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    [ServiceContract]
    public interface IPostDocumentContractReponse : IContractReponseBase
    {
        /// <summary>
        /// Natures du document
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        NatureDocument NatureDocument { get; }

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
