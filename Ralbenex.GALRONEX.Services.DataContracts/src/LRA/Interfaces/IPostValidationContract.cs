using Ralbenex.GALRONEX.Services.DataContracts.Common;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.Internal.DossierMicen;
using Ralbenex.GALRONEX.Services.DataContracts.Types;
using System.ServiceModel;

namespace Ralbenex.GALRONEX.Services.DataContracts.LRA.Interfaces
{
    /// <summary>
    /// Paramètres de la méthode PostValidation
    /// </summary>
    [ServiceContract]
    public interface IPostValidationContractParameter : IContractParameterBase
    {
        /// <summary>
        /// DossierMicenKey
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        DossierMicenKeyParametres DossierMicenKey { get; }

        /// <summary>
        /// Données LRA calculées
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        CustomDataLRACollection CustomDataLRA { get; }

        /// <summary>
        /// Chrono office
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        string ChronoOffice { get; }

        /// <summary>
        /// Indique si l'acte a signer est valide
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        bool ActeASignerValide { get; }

        /// <summary>
        /// Contrôle de la minute électronique
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        byte[] DigestControl { get; }

        /// <summary>
        /// Dossier Micen prévalidé sans la pièce annexe B. Dans le cas d'un erreur trouvé dans les pièces à valider;
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        string DossierMicenPrevalideSansAnnexeB64 { get; }

        /// <summary>
        /// Description de l'erreur.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        string ErreurMessage { get; }

        /// <summary>
        /// Details de l'erreur.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        string ErreurDetails { get; }

        /// <summary>
        /// Taille de la minute simulée signée
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        long SimulationMinuteSigneeLength { get; }
    }

    /// <summary>
    /// Réponse de la méthode PostValidation
    /// </summary>
    [ServiceContract]
    public interface IPostValidationContractReponse : IContractReponseBase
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
