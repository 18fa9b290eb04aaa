using Ralbenex.GALRONEX.Services.DataContracts.Common;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using Ralbenex.GALRONEX.Modele.Validation;
using Ralbenex.GALRONEX.Modele.Enumerations;
using System.ServiceModel;

namespace Ralbenex.GALRONEX.Services.DataContracts.LRA.Interfaces
{
    /// <summary>
    /// Réponse de la méthode GetDossierMicenASigner
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("FBFB7BDA-D91C-46BF-8B91-8D9A5E5B2052")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    [ServiceContract]
    public interface IGetDossierMicenASignerContractResponse : IContractReponseBase
    {
        /// <summary>
        /// Chrono office
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        string ChronoOffice { get; }

        /// <summary>
        /// Dossier Micen à signer
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        DossierMicenParametres DossierMicenASigner { get; }

        /// <summary>
        /// Indique si la version locale du poste est à jour par rapport à la version du serveur
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        bool VersionLocaleAJour { get; }
    }
}
