using System.ServiceModel;
using Ralbenex.GALRONEX.Modele.CommonModel.Annuaire;
using Ralbenex.GALRONEX.Services.DataContracts.Common;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using Ralbenex.GALRONEX.Modele.Evenements;
using Ralbenex.GALRONEX.Modele.Validation;

namespace Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces
{
    /// <summary>
    /// Définition de la structure des paramètres du contrat
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("94D4854A-62DB-49A2-A53A-D4CE640B4B77")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    [ServiceContract]
    public interface IGetAnnuaireOfficesContractParameter : IContractParameterBase
    {
        /// <summary>
        /// Departement des offices notariaux à rechercher (champ optionnel)
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        string Departement { get; set; }

        /// <summary>
        /// Parametres utilisateur
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        UserParametres UserParametres { get; set; }
    }

    /// <summary>
    /// Définition de la structure du contrat de reponse du contrat
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("5D698392-109D-45C3-90C6-7170BB8F7356")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    [ServiceContract]
    public interface IGetAnnuaireOfficesContractReponse : IContractReponseBase
    {
        /// <summary>
        /// Retourne l'annuaire d'offices récupéré en base
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        Annuaire AnnuaireOffices { get; }
    }
}
