using Ralbenex.GALRONEX.Business.Extensions;
using Ralbenex.GALRONEX.Business.ResultTasks;
using Ralbenex.GALRONEX.Common.Models;
using Ralbenex.GALRONEX.PDF;
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.CommonModel.Dossiers;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Evenements;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using System;
using System.Threading.Tasks;

namespace Ralbenex.GALRONEX.Business
{
    /// <summary>
    /// Classe static qui permet de faire la gestion des modeles OSFModel
    /// </summary>
    public static class OSFModelFactory
    {
        #region CreateFrom
        /// <summary>
        /// Méthode de création d'un OSFModel depuis un dossier à destination du Micen
        /// </summary>
        /// <param name="dossierParametres">Paramètres du dossier Micen</param>
        /// <param name="userParametres">Préférences utilisateur</param>
        /// <param name="userPathes">Modèle contenant les chemins vers les répertoires blob basés sur l'utilisateur</param>
        /// <param name="progression">Modèle qui permet de suivre la progression</param>
        public static async Task<CreateFromOSFModelTaskResult> CreateFrom(DossierMicenParametres dossierParametres,
                                                                                           UserParametres userParametres,
                                                                                           UserPathes userPathes,
                                                                                           ProgressionViewModel progression)
        {
            // Created before the try so that both the success and error paths fill the same
            // result.
            CreateFromOSFModelTaskResult result = new CreateFromOSFModelTaskResult();

            // Any exception from filling the model is caught here, so callers never see a throw
            // and must inspect the result for either a model or an error.
            try
            {
                OSFModel model = new OSFModel();
                await model.FillFrom(dossierParametres, userParametres, userPathes, progression);
                // Set only after FillFrom completes, so a partly filled model is never returned.
                result.SetReponse(model);
            }
            catch (Exception ex)
            {
                // The null-conditional reads keep the error path from throwing again when
                // dossierParametres is null, so the error then carries null case numbers.
                OSFErreurArgs erreur = OSFErreurArgs.OSFError(dossierParametres?.ChronoOffice,
                                                              dossierParametres?.ChronoMicen,
                                                              Evenements.GenerationOSF,
                                                              Erreurs.ErreurCreationOSF,
                                                              string.Empty,
                                                              true,
                                                              ex);
                result.SetReponse(erreur);
            }

            return result;
        }
        #endregion
    }
}
