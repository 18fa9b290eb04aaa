/*
 * Wraps the office-information answer for one crpcen, derives a subscription flag from it, and
 * caches the result on disk for each environment and crpcen. AnalyseData sets AbonnementOK and
 * then calls SaveCache whether or not an error occurred. SaveCache writes the response, with fresh
 * Cache metadata, to the controller's file. LoadFromCache returns that file's response only while
 * its Cache is valid. GetCacheOfficeAbonne reduces the cached response to a boolean and treats any
 * miss as false.
 */
namespace Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.AnnuaireOffices
{
    using System;
    using Ralbenex.GALRONEX.Common.Extensions;
    using Ralbenex.GALRONEX.Modele.Enumerations;
    using Ralbenex.GALRONEX.Modele.ServicesModel.Extensions;
    using Ralbenex.GALRONEX.Services.APIRest.References.GetOfficeInformation;
    using Ralbenex.GALRONEX.Services.DTO.APIRestDTO.AutresDTO;
    using Ralbenex.GALRONEX.Services.DTO.CacheControllers;
    using ReponseService = Ralbenex.GALRONEX.Services.APIRest.References.GetOfficeInformation.ReponseService;

    public class LireMetadonneesOfficeResponse : ParameterResponseWithDTO<OfficeDTO>
    {
        #region Constructeurs et methodes
        /// <summary>
        /// Subscription state texts; AnalyseData compares the DTO's EtatAbonnement with IS_ABONNE,
        /// and only an exact match sets AbonnementOK.
        /// </summary>
        private const string IS_ABONNE = "ABONNE";
        private const string IS_NON_ABONNE = "NON_ABONNES";
        private const string IS_DESABONNE = "DESABONNE";

        /// <summary>
        /// Serialised into the cache file, so GetCacheOfficeAbonne can answer from disk without a
        /// new call.
        /// </summary>
        public bool AbonnementOK { get; set; }

        #region Cache
        public MetadonneesOfficeCacheController Cache { get; set; }
        #endregion

        public LireMetadonneesOfficeResponse()
        {
        }

        /// <summary>
        /// Load the response from cache.
        /// </summary>
        /// <param name="environnement">The environnement.</param>
        /// <param name="crpcen">The code crpcen.</param>
        /// <returns>La réponse du Cache.</returns>
        public static LireMetadonneesOfficeResponse LoadFromCache(Environnement environnement, string crpcen)
        {
            var cacheController = new MetadonneesOfficeCacheController(environnement, crpcen);
            if (cacheController != null && cacheController.Exist())
            {
                try
                {
                    var response = cacheController.FilePath.DeserialiserFile<LireMetadonneesOfficeResponse>();
                    // An entry without Cache metadata, or one that is no longer valid, is refused;
                    // any exception while reading is swallowed and also ends as null.
                    if (response != null && response.Cache != null && response.Cache.IsValide)
                    {
                        return response;
                    }
                }
                catch (Exception)
                {
                }
            }
            return null;
        }

        public LireMetadonneesOfficeResponse(ReponseService reponse)
            : base(reponse)
        {
        }

        protected override void AnalyseData()
        {
            base.AnalyseData();
            // On error ReponseDTO is not read and the flag is forced to false.
            if (this.HasErreur){
                this.AbonnementOK = false;
            }
            else{
                // True only when EtatAbonnement equals IS_ABONNE; any other state value gives
                // false.
                this.AbonnementOK = this.ReponseDTO.EtatAbonnement.Equals(IS_ABONNE);
            }

            // Runs even when HasErreur is true, so a failed call also replaces the cached entry,
            // with AbonnementOK false, for as long as that entry stays valid.
            this.SaveCache();
        }

        private void SaveCache()
        {
            if (this.ReponseService is ReponseService reponse)
            {
                // Keyed by the environment and crpcen held by the service answer. Cache is
                // assigned before serialising so the file carries its validity data.
                this.Cache = MetadonneesOfficeCacheController.SetNewCache(reponse.Environnement, reponse.Crpcen);
                this.SerialiserToFile(this.Cache.FilePath);
            }
        }

        /// <summary>
        /// Get validité du Cache.
        /// </summary>
        /// <param name="environnement">The environnement.</param>
        /// <param name="crpcen">The code crpcen.</param>
        /// <returns>True si ok.</returns>
        public static bool GetCacheOfficeAbonne(Environnement environnement, string crpcen)
        {
            var response = LoadFromCache(environnement, crpcen);
            if (response == null)
            {
                // No valid cached entry gives false, the same answer as an office whose state is
                // not IS_ABONNE.
                return false;
            }
            else
            {
                return response.AbonnementOK;
            }
        }

        public override void Trace()
        {
            // Traces the general summary from ToGeneralTrace, not ToTrace as the Annuaire
            // responses do.
            this.ReponseService.TraceController.Trace("Synthese.xml", this.ToGeneralTrace());
        }
        #endregion
    }
}
