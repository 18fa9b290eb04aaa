using System.ServiceModel;
using Ralbenex.GALRONEX.Modele.Validation;
using Ralbenex.GALRONEX.Services.DataContracts.Common;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces
{
    /// <summary>
    ///   Définition du paramètres du contrat de fermeture du dossier
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("95A418EC-CF51-4906-863B-B9637A9760D3")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    [ServiceContract]
    public interface IFermerDossierContractParameter : IContractParameterBase
    {
        /// <summary>
        /// Paramètres utilisateur
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        UserParametres UserParametres { get; set; }

        /// <summary>
        /// ChronoOffice à fermer
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        string ChronoOffice { get; set; }
    }

    /// <summary>
    ///   Définition du contrat de réponse pour la fermeture d'un dossier
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("F80F2B67-EAF0-42D1-9176-DD561C1261EA")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    [ServiceContract]
    public interface IFermerDossierContractReponse : IContractReponseBase
    {
        /// <summary>
        /// ChronoOffice fermé
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        string ChronoOffice { get; }
    }

}
