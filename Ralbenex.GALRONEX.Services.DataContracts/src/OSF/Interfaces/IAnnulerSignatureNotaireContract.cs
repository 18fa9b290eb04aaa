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
    /// < Paramètres de la méthode contract d'annulation de la signature d'un acte
    /// </summary>
    [ServiceContract]
    public interface IAnnulerSignatureNotaireContractParameter : IContractParameterBase
    {
        /// <summary>
        /// Chrono Office
        /// </summary>
        string ChronoOffice { get; set; }
      
        /// <summary>
        /// Chrono Micen
        /// </summary>
        string ChronoMicen { get; set; }

        /// <summary>
        /// Titre de l'acte
        /// </summary>
        string TitreActe { get; set; }

        /// <summary>
        /// Données LRA calculées
        /// </summary>
        CustomDataLRACollection CustomDataLRA { get; set; }

        /// <summary>
        /// Paramètres utilisateur
        /// </summary>
        UserParametres UserParametres { get; set; }

        /// <summary>
        /// Nom de l'environnement
        /// </summary>
        Environnement Environnement { get; set; }
    }

    /// <summary>
    /// Réponse de la méthode contract d'annulation de la signature d'un acte
    /// </summary>
    [ServiceContract]
    public interface IAnnulerSignatureNotaireContractReponse : IContractReponseBase
    {
        /// <summary>
        /// Chrono office
        /// </summary>
        string ChronoOffice { get; }

        /// <summary>
        /// Chrono Micen
        /// </summary>
        string ChronoMicen { get; }

        /// <summary>
        /// Données LRA calculées
        /// </summary>
        CustomDataLRACollection CustomDataLRA { get; }

        /// <summary>
        /// Dossier annulé
        /// </summary>
        string DossierMicenAvantSignatureNotaireBase64 { get; }
    }
}
