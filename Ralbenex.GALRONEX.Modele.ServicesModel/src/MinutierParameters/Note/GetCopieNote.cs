/*
 * Fetches a copy of a note and keeps each successful response on disk for reuse. The base
 * constructor parses the reply. AnalyseData then saves the response to a file located by
 * CopieNoteCacheController when there is no error. LoadFromCache is the read side: it rebuilds a
 * response from that file and returns it only while its cache reports itself valid, and otherwise
 * returns null so the caller must query the service.
 */
using System;
using Ralbenex.GALRONEX.Common.Convert;
using Ralbenex.GALRONEX.Common.Extensions;
using Ralbenex.GALRONEX.Common.Zip;
using Ralbenex.GALRONEX.Services.APIRest.References.GetCopieNote;
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO;
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO.AutresDTO;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.ServicesModel.Extensions;
using Ralbenex.GALRONEX.Services.DTO.CacheControllers;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Note
{
    public class GetCopieNoteRequest : ParameterRequest
    {
        public string ChronoMicen { get; }
        public string Index { get; }

        private GetCopieNoteRequest()
        {

        }

        public GetCopieNoteRequest(string chronoMicen, string index)
        {
            ChronoMicen = chronoMicen;
            Index = index;
        }
    }

    public class GetCopieNoteResponse : ParameterResponseWithDTO<FluxDTO>
    {
        public string NoteBase64()
        {
            // Throws if ReponseDTO is null, so call this only on a response without error; the
            // compressed Base64 flux is decompressed, then passed through EncodeString.
            var unzip = ReponseDTO.Flux.DecompressBase64String();
            return unzip.EncodeString();
        }

        private GetCopieNoteResponse()
        {

        }

        public GetCopieNoteResponse(ReponseService reponse) : base(reponse)
        {

        }

        protected override void AnalyseData()
        {
            base.AnalyseData();
            // Error responses are never written to disk, so LoadFromCache cannot return a failed
            // reply.
            if (!HasErreur)
                SaveCache();
        }

        private void SaveCache()
        {
            // Only a reply of the concrete ReponseService type carries the environment, chrono and
            // index that name the cache file; otherwise nothing is saved and Cache stays null.
            var r = ReponseService as ReponseService;
            if (r !=null)
            {
                Cache = CopieNoteCacheController.SetNewCache(r.Environnement, r.ChronoMicen, r.Index);
                // Cache is assigned before serialising so the written copy includes it, and
                // LoadFromCache reads it back to check IsValide.
                this.SerialiserToFile(Cache.FilePath);
            }
        }

        public CopieNoteCacheController Cache { get; set; }

        public static GetCopieNoteResponse LoadFromCache(Environnement environnement, string chronoMicen, string index)
        {
            var cacheController = new CopieNoteCacheController(environnement, chronoMicen, index);
            if (cacheController != null && cacheController.Exist())
            {
                // Any read or parse failure is swallowed and treated as a cache miss.
                try
                {
                    var copieNoteResponse = cacheController.FilePath.DeserialiserFile<GetCopieNoteResponse>();
                    if (copieNoteResponse != null && copieNoteResponse.Cache.IsValide)
                        return copieNoteResponse;
                }
                catch (Exception)
                {
                    // ignored
                }
            }
            return null;
        }

        public override void Trace()
        {
            ReponseService.TraceController.Trace("Synthese.xml", this.ToGeneralTrace());
        }
    }
}
