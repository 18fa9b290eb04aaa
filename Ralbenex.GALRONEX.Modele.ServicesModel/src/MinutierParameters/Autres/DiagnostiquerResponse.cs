/*
 * Wraps a diagnostic answer and caches its outcome for each environment and DiagnosticEtendue.
 * AnalyseData sets DiagnostiqueOK from the HTTP status and then calls SaveCache without checking
 * for errors. SaveCache writes the response, with fresh Cache metadata, to the controller's file.
 * LoadFromCache returns a stored response only while it is valid. GetCacheDiagnosticOK turns that
 * response into a boolean, and on a miss its default depends on the extent.
 */
namespace Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Autres
{
    using System.Net;
    using Ralbenex.GALRONEX.Common.Extensions;
    using Ralbenex.GALRONEX.Modele.Enumerations;
    using Ralbenex.GALRONEX.Modele.ServicesModel.Extensions;
    using Ralbenex.GALRONEX.Services.APIRest.References.Diagnostiquer;
    using Ralbenex.GALRONEX.Services.DTO.APIRestDTO.AutresDTO;
    using Ralbenex.GALRONEX.Services.DTO.CacheControllers;
    using ReponseService = Ralbenex.GALRONEX.Services.APIRest.References.Diagnostiquer.ReponseService;

    public class DiagnostiquerResponse : ParameterResponseWithDTO<RapportDiagnosticDTO>
    {
        /// <summary>
        /// True only for HTTP 200 OK; any other status, including other 2xx codes such as 204,
        /// gives false.
        /// </summary>
        public bool DiagnostiqueOK { get; set; }

        #region Cache
        public DiagnostiqueCacheController Cache { get; set; }
        #endregion

        #region Constructeurs
        public DiagnostiquerResponse()
        {
        }

        /// <summary>
        /// Load the response from cache.
        /// </summary>
        /// <param name="environnement">The environnement.</param>
        /// <param name="etendue">The etendue.</param>
        /// <returns>La réponse du Cache.</returns>
        public static DiagnostiquerResponse LoadFromCache(Environnement environnement, DiagnosticEtendue etendue)
        {
            var cacheController = new DiagnostiqueCacheController(environnement, etendue);
            if (cacheController != null && cacheController.Exist())
            {
                try
                {
                    // The catch below has no exception type, so every exception while reading ends
                    // as a null result, the same as a missing or invalid entry.
                    var response = cacheController.FilePath.DeserialiserFile<DiagnostiquerResponse>();
                    if (response != null && response.Cache != null && response.Cache.IsValide)
                    {
                        return response;
                    }
                }
                catch
                {
                }
            }
            return null;
        }

        public DiagnostiquerResponse(ReponseService reponse)
            : base(reponse)
        {
        }
        #endregion

        #region Methodes
        protected override void AnalyseData()
        {
            base.AnalyseData();
            // Read from the service answer's StatusCode rather than from the DTO, so the result
            // does not depend on the report's content.
            this.DiagnostiqueOK = this.ReponseService.StatusCode == HttpStatusCode.OK;

            // Saved even for a non-OK status, so a failed diagnostic is served from cache as false
            // while its entry stays valid.
            this.SaveCache();
        }

        private void SaveCache()
        {
            if (this.ReponseService is ReponseService reponse)
            {
                // The key comes from the environment and extent held by the service answer, not
                // from the request object.
                this.Cache = DiagnostiqueCacheController.SetNewCache(reponse.Environnement, reponse.DiagnosticEtendue);
                this.SerialiserToFile(this.Cache.FilePath);
            }
        }

        /// <summary>
        /// Get validité du Cache.
        /// </summary>
        /// <param name="environnement">The environnement.</param>
        /// <param name="etendue">The etendue.</param>
        /// <returns>True si ok.</returns>
        public static bool GetCacheDiagnosticOK(Environnement environnement, DiagnosticEtendue etendue)
        {
            var response = LoadFromCache(environnement, etendue);
            if (response == null)
            {
                // On a cache miss, Rapide defaults to true and any other extent to false. For
                // example, no file for Rapide gives true even though no diagnostic was read.
                return etendue == DiagnosticEtendue.Rapide ? true : false;
            }
            else
            {
                return response.DiagnostiqueOK;
            }
        }

        public override void Trace()
        {
            this.ReponseService.TraceController.Trace("Synthese.xml", this.ToGeneralTrace());
        }
        #endregion
    }
}
