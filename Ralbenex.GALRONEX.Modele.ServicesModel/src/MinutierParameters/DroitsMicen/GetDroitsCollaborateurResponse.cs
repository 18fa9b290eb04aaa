/*
 * Wraps the answer listing a collaborator's rights and turns it into six booleans, one for each
 * pairing of storage level (Archive or Coffre) with one of three functions. On an error-free
 * answer, AnalyseData fills these flags and then serialises the whole response, flags and Cache
 * metadata included, to a file keyed by environment and holder number. LoadFromCache serves that
 * file while it is valid and not reported as older than a given last-update date. ClearCache
 * deletes the file under that same age test. GetCacheAutorisation picks one flag from the cached
 * response.
 */
namespace Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.DroitsMicen
{
    using System.Linq;
    using Ralbenex.GALRONEX.Common.Extensions;
    using Ralbenex.GALRONEX.Common.IO;
    using Ralbenex.GALRONEX.Modele.Enumerations;
    using Ralbenex.GALRONEX.Modele.ServicesModel.Extensions;
    using Ralbenex.GALRONEX.Services.APIRest.References.GetDroitsCollaborateur;
    using Ralbenex.GALRONEX.Services.DataContracts.Types;
    using Ralbenex.GALRONEX.Services.DTO.APIRestDTO.AutresDTO;
    using Ralbenex.GALRONEX.Services.DTO.CacheControllers;
    using DTO = Ralbenex.GALRONEX.Services.DTO.APIRestDTO;

    public class GetDroitsCollaborateurResponse : ParameterResponseWithDTO<UtilisateurSacreDroitsDTO>
    {
        private GetDroitsCollaborateurResponse() { }

        /// <summary>
        /// Load the response from cache.
        /// </summary>
        /// <param name="environnement">The environnement.</param>
        /// <param name="numeroDetenteur">The numero detenteur.</param>
        /// <param name="dateDerniereMaj">Date de dernière mise à jour</param>
        /// <returns>La réponse du Cache.</returns>
        public static GetDroitsCollaborateurResponse LoadFromCache(Environnement environnement, string numeroDetenteur, WCFDateTime dateDerniereMaj)
        {
            var cacheController = new DroitsMicenCacheController(environnement, numeroDetenteur);
            if (cacheController != null && cacheController.Exist())
            {
                try
                {
                    var response = cacheController.FilePath.DeserialiserFile<GetDroitsCollaborateurResponse>();
                    if (response != null && response.Cache != null && response.Cache.IsValide)
                    {
                        // Without a last-update date, either null or without a value, the age test
                        // is skipped and a valid entry is returned.
                        if (dateDerniereMaj is not null && dateDerniereMaj.Date.HasValue)
                        {
                            if (response.Cache.IsAnterieure(dateDerniereMaj.Date.Value))
                            {
                                // When the entry's Cache reports IsAnterieure for that date, the
                                // entry counts as stale even though IsValide is true, and null
                                // makes the caller go to the service.
                                return null;
                            }
                        }

                        return response;
                    }
                }
                catch
                {
                }
            }

            // Also reached on a missing file, on missing or invalid Cache metadata, or after any
            // exception while reading.
            return null;
        }

        public GetDroitsCollaborateurResponse(ReponseService reponse)
            : base(reponse)
        {
        }

        protected override void AnalyseData()
        {
            base.AnalyseData();

            if (!this.HasErreur)
            {
                // Flags are computed before SaveCache so they end up in the cache file that
                // GetCacheAutorisation later reads; on error neither step runs and any older file
                // is left in place.
                this.AffecterProperties();
                this.SaveCache();
            }
        }

        private void SaveCache()
        {
            if (this.ReponseService is ReponseService reponse)
            {
                // Cache is assigned first so the written file holds its own metadata for the
                // IsValide and IsAnterieure checks.
                this.Cache = DroitsMicenCacheController.SetNewCache(reponse.Environnement, reponse.NumeroDetenteur);
                this.SerialiserToFile(this.Cache.FilePath);
            }
        }

        private void AffecterProperties()
        {
            // With no DTO or a null Droits list, all six flags keep their default false.
            if (this.ReponseDTO?.Droits != null)
            {
                // Droit archive:
                this.DroitRecueilSignaturesArchive = this.ReponseDTO.Droits.Any(d => d.Niveau == DTO.Enumerations.LieuStockage.Archive && d.Fonction == DTO.Enumerations.Fonction.RecueilsignatureActe);
                // Each flag is true when at least one right matches both level and function. For
                // example, Droits holding only {Archive, RecupererMinute} sets
                // DroitRecuperationsArchive alone and leaves the other five false.
                this.DroitRecuperationsArchive = this.ReponseDTO.Droits.Any(d => d.Niveau == DTO.Enumerations.LieuStockage.Archive && d.Fonction == DTO.Enumerations.Fonction.RecupererMinute);
                this.DroitSignatureNoteInformationArchive = this.ReponseDTO.Droits.Any(d => d.Niveau == DTO.Enumerations.LieuStockage.Archive && d.Fonction == DTO.Enumerations.Fonction.SignatureNoteInformation);

                // Droit coffre:
                this.DroitRecueilSignaturesCoffre = this.ReponseDTO.Droits.Any(d => d.Niveau == DTO.Enumerations.LieuStockage.Coffre && d.Fonction == DTO.Enumerations.Fonction.RecueilsignatureActe);
                this.DroitRecuperationsCoffre = this.ReponseDTO.Droits.Any(d => d.Niveau == DTO.Enumerations.LieuStockage.Coffre && d.Fonction == DTO.Enumerations.Fonction.RecupererMinute);
                this.DroitSignatureNoteInformationCoffre = this.ReponseDTO.Droits.Any(d => d.Niveau == DTO.Enumerations.LieuStockage.Coffre && d.Fonction == DTO.Enumerations.Fonction.SignatureNoteInformation);
            }
        }

        #region Cache
        /// <summary>
        /// Deletes the cached file only when a last-update date is given, the controller built for
        /// this key has Data, and that controller reports IsAnterieure for the date; in every other
        /// case it returns without change. The age test runs on the controller itself, not on a
        /// deserialised response as in LoadFromCache.
        /// </summary>
        public static void ClearCache(Environnement environnement, string numeroDetenteur, WCFDateTime dateLastMaj)
        {
            if (dateLastMaj is null || !dateLastMaj.Date.HasValue)
            {
                return;
            }

            var cacheController = new DroitsMicenCacheController(environnement, numeroDetenteur);
            if (cacheController?.Data == null)
            {
                return;
            }

            if (!cacheController.IsAnterieure(dateLastMaj.Date.Value))
            {
                return;
            }

            // Once the file is gone, LoadFromCache finds nothing and returns null, so the next
            // rights check has no cached answer.
            cacheController.FilePath.TryToDelete();
        }

        public static bool GetCacheAutorisation(Environnement environnement, string numeroDetenteur, LieuStockage lieuStockage, DroitMicenFonction fonction, WCFDateTime dateDerniereMAJ)
        {
            // A miss, a stale entry or an unreadable file all give false, so a missing right and a
            // missing cache look the same to the caller.
            var serCache = LoadFromCache(environnement, numeroDetenteur, dateDerniereMAJ);
            if (serCache == null)
            {
                return false;
            }

            // Uses the model enums, not the DTO enums that AffecterProperties matches. Any
            // lieuStockage other than Archive selects the Coffre flag, so RecuperationMinute with
            // Coffre returns DroitRecuperationsCoffre, and a fonction outside the three cases
            // returns false.
            switch (fonction)
            {
                case DroitMicenFonction.SignatureNoteInformation:
                    return lieuStockage == LieuStockage.Archive ? serCache.DroitSignatureNoteInformationArchive : serCache.DroitSignatureNoteInformationCoffre;
                case DroitMicenFonction.RecuperationMinute:
                    return lieuStockage == LieuStockage.Archive ? serCache.DroitRecuperationsArchive : serCache.DroitRecuperationsCoffre;
                case DroitMicenFonction.RecueilSignature:
                    return lieuStockage == LieuStockage.Archive ? serCache.DroitRecueilSignaturesArchive : serCache.DroitRecueilSignaturesCoffre;
                default:
                    return false;
            }
        }

        // Droits:
        public bool DroitRecueilSignaturesArchive { get; set; }

        public bool DroitRecuperationsArchive { get; set; }

        public bool DroitSignatureNoteInformationArchive { get; set; }

        public bool DroitRecueilSignaturesCoffre { get; set; }

        public bool DroitRecuperationsCoffre { get; set; }

        public bool DroitSignatureNoteInformationCoffre { get; set; }

        /// <summary>
        /// Serialised with the response so a reloaded entry can be checked for validity and age.
        /// </summary>
        public DroitsMicenCacheController Cache { get; set; }
        #endregion

        public override void Trace()
        {
            this.ReponseService.TraceController.Trace("Synthese.xml", this.ToGeneralTrace());
        }
    }
}
