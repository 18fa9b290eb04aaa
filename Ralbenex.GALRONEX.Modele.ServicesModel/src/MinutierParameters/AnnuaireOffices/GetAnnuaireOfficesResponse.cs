/*
 * Same cache-backed pattern as the office-infos response, but for the Annuaire list of one postal
 * code or department. AnalyseData runs the base analysis and, when HasErreur is false, stores
 * fresh Cache metadata and serialises the response to the controller's file. LoadFromCache returns
 * the deserialised response only while that metadata is valid, except for "99". For "99" the file
 * is first replaced with embedded resource text and is returned without any check. Annuaire is
 * converted from the DTO on each access.
 */
namespace Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.AnnuaireOffices
{
    using System;
    using Ralbenex.GALRONEX.Common.Extensions;
    using Ralbenex.GALRONEX.Modele.CommonModel.Annuaire;
    using Ralbenex.GALRONEX.Modele.ServicesModel.DTOConverters;
    using Ralbenex.GALRONEX.Modele.ServicesModel.Extensions;
    using Ralbenex.GALRONEX.Modele.ServicesModel.Properties;
    using Ralbenex.GALRONEX.Services.APIRest.References.GetAnnuaireOffices;
    using Ralbenex.GALRONEX.Services.DTO.APIRestDTO.RmnNG;
    using Ralbenex.GALRONEX.Services.DTO.CacheControllers;
    using ReponseService = Ralbenex.GALRONEX.Services.APIRest.References.GetAnnuaireOffices.ReponseService;
    using Annuaire = Ralbenex.GALRONEX.Modele.CommonModel.Annuaire.Annuaire;

    public class GetAnnuaireOfficesResponse : ParameterResponseWithDTO<AnnuaireOfficesDTO>
    {
        #region Cache
        public AnnuaireOfficesCacheController Cache { get; set; }
        #endregion

        #region Proprietes
        /// <summary>
        /// Converted again on every read and never stored in the object; null when ReponseDTO is
        /// absent.
        /// </summary>
        public Annuaire Annuaire => this.ReponseDTO == null ? null : AnnuaireOfficesConverter.ToAnnuaireOffices(this.ReponseDTO.Annuaire);
        #endregion

        #region Constructeurs
        public GetAnnuaireOfficesResponse()
        {
        }

        /// <summary>
        /// Load the response from cache.
        /// </summary>
        /// <param name="codePostalouDepartement">The code postal ou departement.</param>
        /// <returns>La réponse du Cache.</returns>
        public static GetAnnuaireOfficesResponse LoadFromCache(string codePostalouDepartement)
        {
            var cacheController = new AnnuaireOfficesCacheController(codePostalouDepartement);

            if (codePostalouDepartement == "99")
            {
                // The embedded resource replaces whatever a previous call stored for "99", so the
                // file read just below always comes from the resource.
                System.IO.File.WriteAllText(cacheController.FilePath, Resources.AnnuaireOffices99);
            }

            if (cacheController != null && cacheController.Exist())
            {
                try
                {
                    var response = cacheController.FilePath.DeserialiserFile<GetAnnuaireOfficesResponse>();
                    // For "99" the validity test is bypassed and the deserialised value is
                    // returned as is, even when it is null.
                    if ((response != null && response.Cache != null && response.Cache.IsValide) || codePostalouDepartement == "99")
                    {
                        return response;
                    }
                }
                catch (Exception)
                {
                }
            }
            // Missing files, entries without Cache metadata, invalid entries and any exception
            // caught while reading all end here as a miss.
            return null;
        }

        public GetAnnuaireOfficesResponse(ReponseService reponse)
            : base(reponse)
        {
        }
        #endregion

        #region Methodes
        protected override void AnalyseData()
        {
            base.AnalyseData();
            // Only error-free answers are cached, so a failed call is retried next time.
            if (!this.HasErreur)
                this.SaveCache();
        }

        private void SaveCache()
        {
            if (this.ReponseService is ReponseService reponse)
            {
                // Only answers of this endpoint's ReponseService type are cached, keyed by their
                // CodePostalOuDepartement. Cache is set first so that the serialised file holds
                // the metadata LoadFromCache needs.
                this.Cache = AnnuaireOfficesCacheController.SetNewCache(reponse.CodePostalOuDepartement);
                this.SerialiserToFile(this.Cache.FilePath);
            }
        }

        public override void Trace()
        {
            // Traces the ToTrace output as Synthese.xml through the service answer's trace
            // controller.
            this.ReponseService.TraceController.Trace("Synthese.xml", this.ToTrace());
        }
        #endregion
    }
}
