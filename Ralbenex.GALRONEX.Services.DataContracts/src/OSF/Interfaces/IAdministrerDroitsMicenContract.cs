using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.CommonModel.Annuaire;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Validation;
using Ralbenex.GALRONEX.Services.DataContracts.Common;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using Ralbenex.GALRONEX.Services.DataContracts.Types;
using System.ServiceModel;

namespace Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces
{
    /// <summary>
    ///   Définition du paramètres du contrat d'administration des droits Micen
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("BDDC7584-41A2-47A0-BFC2-56E58441A726")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    [ServiceContract]
    public interface IAdministrerDroitsMicenContractParameter : IContractParameterBase
    {
        /// <summary>
        /// Cartes de l'étude
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        CartesLRA CartesLRA { get; set; }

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
    }

    /// <summary>
    ///   Définition du contrat de réponse pour l'administration des droits Micen
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("87C861B4-DB11-4E87-BB4B-84F9CE8443E5")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    [ServiceContract]
    public interface IAdministrerDroitsMicenContractReponse : IContractReponseBase
    {
        /// <summary>
        /// Date à laquelle les droits Micen ont été récupérés
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        WCFDateTime DateDerniereMAJDroitsMicen { get; }
    }

}
