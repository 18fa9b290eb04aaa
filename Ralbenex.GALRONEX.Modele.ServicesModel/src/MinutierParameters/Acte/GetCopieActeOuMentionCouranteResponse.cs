using Ralbenex.GALRONEX.Common.Convert;
using Ralbenex.GALRONEX.Common.Extensions;
using Ralbenex.GALRONEX.Modele.ServicesModel.Extensions;
using Ralbenex.GALRONEX.Services.APIRest.Model;
using Ralbenex.GALRONEX.Services.APIRest.References.GetCopieActeOuMentionCourante;
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO.AutresDTO;
using Ralbenex.GALRONEX.Services.DTO.CacheControllers;
using Ralbenex.GALRONEX.Flux.Modele;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Acte
{
    /// <summary>
    /// Carries the deed copy and saves it to the workstation cache on success. The same type is
    /// serialized as the cache file, so its public members shape that file.
    /// </summary>
    public class GetCopieActeOuMentionCouranteResponse : ParameterResponseWithDTO<FluxDTO>
    {
        /// <summary>
        /// Renvoi la minute encodé en Base64
        /// </summary>
        /// <remarks>NB: l'opérateur cast explicite (string) pour renvoyer la valeur du DTO de manière "transparente" pose trop de problèmes (sérialisation par reflection et remplacement null => string.Empty </remarks>
        /// <returns></returns>
        public string MinuteBase64() => this.ReponseDTO.Flux;

        /// <summary>
        /// Length of the filed flux as reported by the service. It is kept in the cache so it can
        /// be restored with the copy.
        /// </summary>
        public long? MinuteDeposeeLength { get; set; }

        /// <summary>
        /// Version tag of the cache file format. It stays null on instances not built by SaveCache,
        /// so those caches are rejected on load.
        /// </summary>
        [DefaultValue(null)]
        public int? CacheControllerVersion { get => this.cacheControllerVersion; set => this.cacheControllerVersion = value; }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? cacheControllerVersion = null;

        /// <summary>
        /// Parameterless constructor needed by the cache deserializer.
        /// </summary>
        private GetCopieActeOuMentionCouranteResponse()
        { }

        public GetCopieActeOuMentionCouranteResponse(ReponseService reponse)
            : base(reponse)
        { }

        /// <summary>
        /// The cache is written only after the base analysis and only when no error was found, so a
        /// failed answer never replaces a good cache.
        /// </summary>
        protected override void AnalyseData()
        {
            base.AnalyseData();
            if (!this.HasErreur)
                this.SaveCache();
        }

        /// <summary>
        /// Silently does nothing if ReponseService is not a ReponseService, because the environment
        /// and chrono come from it.
        /// </summary>
        private void SaveCache()
        {
            if (this.ReponseService is ReponseService reponseService)
            {
                this.MinuteDeposeeLength = reponseService.FluxOriginalLength;

                // Must match the value checked in LoadFromCache. Changing one without the other
                // makes every cached copy be ignored.
                CacheControllerVersion = 3;
                // A new cache entry is created for this environment and chrono before serializing,
                // so FilePath points to the new file.
                this.Cache = MinuteCacheController.SetNewCache(reponseService.Environnement, reponseService.ChronoMicen);
                this.SerialiserToFile(this.Cache.FilePath);
            }
        }

        public MinuteCacheController Cache { get; set; }

        /// <summary>
        /// Charge la minute depuis le cache.
        /// </summary>
        /// <param name="environnement"></param>
        /// <param name="chronoMicen"></param>
        /// <param name="nbMentionsDeposeesAttendu">Si renseigné, permet de forcer l'utilisation du WS si la minute en cache comporte moins de mentions déposées.</param>
        /// <returns></returns>
        public static FluxMinuteFacade LoadFromCache(Environnement environnement, string chronoMicen, int nbMentionsDeposeesAttendu, SchemaEcaase schema)
        {
            // Loading is skipped when no cache file exists.
            MinuteCacheController cacheController = new MinuteCacheController(environnement, chronoMicen);
            if (cacheController is null || !cacheController.Exist())
                return null;

            // désérialisation du cache
            try
            {
                // The copy is rejected if the cache is invalid or the version tag is missing or
                // not 3. The web service is then used.
                GetCopieActeOuMentionCouranteResponse cachedResult = SerialisationExtensions.DeserialiserFile<GetCopieActeOuMentionCouranteResponse>(cacheController.FilePath);
                if (cachedResult is null || !cachedResult.Cache.IsValide || !cachedResult.CacheControllerVersion.HasValue || cachedResult.CacheControllerVersion.Value != 3)
                    return null;

                // Recompose la requête pour permettre la sérialisation
                FluxMinuteFacade flux = new FluxMinuteFacade(schema);
                // Rebuilds a facade for the given schema from the stored Base64 copy.
                flux.FillFromBase64Value(cachedResult.MinuteBase64());
                flux.MinuteDeposeeLength = cachedResult.MinuteDeposeeLength;

                // A cache holding fewer later mentions than expected is stale. For example, 2
                // cached mentions with 3 expected returns null.
                return flux.CompterMentionsPosterieures() < nbMentionsDeposeesAttendu ? null : flux;
            }
            catch (Exception)
            {
                //NB: si l'on échoue, on ne jette pas l'exception (on utilise juste le webservice)
                return null;
            }
        }

        /// <summary>
        /// Renvoi la liste de répertoires de cache sur le poste, identifés comme "à purger" 
        /// </summary>
        /// <returns>Liste de chemins vers des répertoires</returns>
        public static List<string> GetCacheDirectoriesToPurge()
        {
            // Scans each subfolder of the default cache directory. Returns null when that
            // directory does not exist.
            string cacheDir = CacheControllerBase.DefaultCacheDirectory;
            if (!Directory.Exists(cacheDir))
                return null;

            List<string> result = new List<string>();
            foreach (string localDirectory in Directory.GetDirectories(cacheDir))
            {
                foreach (string file in Directory.GetFiles(localDirectory))
                {
                    // Only files whose name starts with "minute", in any case, are read as deed
                    // caches.
                    if (Path.GetFileName(file).ToLower().StartsWith("minute"))
                    {
                        // Any deserialization failure stops the whole scan and returns null, not a
                        // partial list.
                        try
                        {
                            // désérialisation du cache
                            GetCopieActeOuMentionCouranteResponse cachedResult = SerialisationExtensions.DeserialiserFile<GetCopieActeOuMentionCouranteResponse>(file);
                            // A folder is listed once per invalid minute file it holds, so it can
                            // appear more than once.
                            if (cachedResult != null && !cachedResult.Cache.IsValide)
                                result.Add(localDirectory);
                        }
                        catch (Exception)
                        {
                            //NB: si l'on échoue, on ne jette pas l'exception
                            return null;
                        }
                    }
                }

            }
            // An empty list means no stale cache was found.
            return result;
        }

        /// <summary>
        /// Writes the general trace to Synthese.xml.
        /// </summary>
        public override void Trace()
        {
            ReponseService.TraceController.Trace("Synthese.xml", this.ToGeneralTrace());

        }
    }
}
