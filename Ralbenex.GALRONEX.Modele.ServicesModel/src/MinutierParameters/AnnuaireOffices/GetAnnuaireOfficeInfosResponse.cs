/*
 * Wraps a service answer that carries an Annuaire DTO and keeps a file cache of it for each postal
 * code or department. A live answer goes through AnalyseData, which, when no error is flagged,
 * creates fresh cache metadata in Cache and serialises the whole response to that controller's
 * file. LoadFromCache reads such a file back and returns it only while its Cache reports IsValide.
 * The code "99" is the exception: its file is first rewritten from an embedded resource and is
 * returned without the validity check. Annuaire converts the DTO to the common model on demand.
 */
namespace Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.AnnuaireOffices
{
    using System;
    using Ralbenex.GALRONEX.Common.Extensions;
    using Ralbenex.GALRONEX.Modele.CommonModel.Annuaire;
    using Ralbenex.GALRONEX.Modele.ServicesModel.DTOConverters;
    using Ralbenex.GALRONEX.Modele.ServicesModel.Extensions;
    using Ralbenex.GALRONEX.Modele.ServicesModel.Properties;
    using Ralbenex.GALRONEX.Services.APIRest.References.GetAnnuaireOfficeInfos;
    using Ralbenex.GALRONEX.Services.DTO.APIRestDTO.RmnNG;
    using Ralbenex.GALRONEX.Services.DTO.CacheControllers;
    using ReponseService = Ralbenex.GALRONEX.Services.APIRest.References.GetAnnuaireOfficeInfos.ReponseService;
    using Annuaire = Ralbenex.GALRONEX.Modele.CommonModel.Annuaire.Annuaire;

    public class GetAnnuaireOfficeInfosResponse : ParameterResponseWithDTO<AnnuaireOfficeInfosDTO>
    {
        #region Cache
        public AnnuaireOfficeInfosCacheController Cache { get; set; }
        #endregion

        /// <summary>
        /// Recomputed on each read from ReponseDTO.Annuaire through the converter and never stored
        /// in the object; null when there is no DTO.
        /// </summary>
        public Annuaire Annuaire => this.ReponseDTO == null ? null : AnnuaireOfficesConverter.ToAnnuaireOffices(this.ReponseDTO.Annuaire);

        #region Constructeurs
        public GetAnnuaireOfficeInfosResponse()
        {
        }

        public GetAnnuaireOfficeInfosResponse(ReponseService reponse)
            : base(reponse)
        {
        }

        public static GetAnnuaireOfficeInfosResponse LoadFromCache(string codePostalouDepartement)
        {
            var cacheController = new AnnuaireOfficeInfosCacheController(codePostalouDepartement);

            // For "99" the cache file is overwritten with the resource text before any read, so
            // the file then exists and its content comes from the resource rather than from an
            // earlier service call.
            if (codePostalouDepartement == "99")
            {
                System.IO.File.WriteAllText(cacheController.FilePath, Resources.AnnuaireOfficeInfos99);
            }

            if (cacheController != null && cacheController.Exist())
            {
                try
                {
                    var response = cacheController.FilePath.DeserialiserFile<GetAnnuaireOfficeInfosResponse>();
                    // A normal entry must carry Cache metadata that is valid; for "99" whatever
                    // deserialisation produced is returned as is, even null.
                    if ((response != null && response.Cache != null && response.Cache.IsValide) || codePostalouDepartement == "99")
                    {
                        return response;
                    }
                }
                catch (Exception)
                {
                }
            }
            // Reached on a missing file, on an entry without valid metadata, or after any
            // exception while reading, all of which count as a cache miss.
            return null;
        }
        #endregion

        #region Methodes
        protected override void AnalyseData()
        {
            base.AnalyseData();
            // Only error-free answers are cached, so a failed call is retried next time.
            if (!this.HasErreur)
            {
                this.SaveCache();
            }
        }

        private void SaveCache()
        {
            if (this.ReponseService is ReponseService reponse)
            {
                // Keyed by the CodePostalOuDepartement held by the service answer. Cache is
                // assigned before serialising so the stored file carries its own validity data,
                // since LoadFromCache rejects entries whose Cache is null.
                this.Cache = AnnuaireOfficeInfosCacheController.SetNewCache(reponse.CodePostalOuDepartement);
                this.SerialiserToFile(this.Cache.FilePath);
            }
        }

        public override void Trace()
        {
            // Writes the ToTrace output under the name Synthese.xml through the service answer's
            // trace controller.
            this.ReponseService.TraceController.Trace("Synthese.xml", this.ToTrace());
        }
        #endregion
    }
}
