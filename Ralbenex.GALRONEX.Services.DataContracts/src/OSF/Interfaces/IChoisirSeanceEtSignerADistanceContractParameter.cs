using Ralbenex.GALRONEX.Modele.CommonModel.CadreSignature;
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
    ///   Définition du paramètres du contrat de choix de séance et de signature à distance
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("CCF3709D-6912-48AF-8F65-0769643592AA")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    [ServiceContract]
    public interface IChoisirSeanceEtSignerADistanceContractParameter : IContractParameterBase
    {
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

        /// <summary>
        /// Préférences de gestion de la DataBag CadreSignature
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        CadreSignaturePreferences CadreSignaturePreferences { get; set; }
    }
}
