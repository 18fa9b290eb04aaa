using Ralbenex.GALRONEX.Services.DataContracts.Common;
using System.ServiceModel;
using Ralbenex.GALRONEX.Services.DataContracts.Types;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;
using Ralbenex.GALRONEX.Modele.CommonModel.Annuaire;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using Ralbenex.GALRONEX.Modele.Validation;

namespace Ralbenex.GALRONEX.Services.DataContracts.LRA.Interfaces
{
    /// <summary>
    /// Paramètres de la méthode PostDroitsChanged
    /// </summary>
    [ServiceContract]
    public interface IPostDroitsChangedContractParameter : IContractParameterBase
    {
        /// <summary>
        /// Date de modification
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        WCFDateTime DateModification { get; }

        /// <summary>
        /// Droits Micen du collaborateur
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        DroitsMicenCollaborateur DroitsMicenCollaborateur { get; }
    }

    /// <summary>
    /// Réponse de la méthode PostDroitsChanged
    /// </summary>
    [ServiceContract]
    public interface IPostDroitsChangedContractReponse : IContractReponseBase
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
