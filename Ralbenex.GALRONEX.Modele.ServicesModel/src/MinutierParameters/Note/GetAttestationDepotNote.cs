/*
 * Defines the request and response for fetching a note's deposit attestation. The request is built
 * from a chrono and an index. The response expects a FluxPreuveDTO body, which the base
 * constructor deserialises before the status check and a trace to Synthese.xml. Unlike the
 * note-copy response, nothing is cached.
 */
using System;
using Ralbenex.GALRONEX.Common.Convert;
using Ralbenex.GALRONEX.Common.Zip;
using Ralbenex.GALRONEX.Services.APIRest.References.GetAttestationDepotNote;
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO;
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO.AutresDTO;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.ServicesModel.Extensions;
using Ralbenex.GALRONEX.Services.DTO.CacheControllers;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Note
{
    public class GetAttestationDepotNoteRequest : ParameterRequest
    {
        private GetAttestationDepotNoteRequest()
        {
        }

        public GetAttestationDepotNoteRequest(string chronoMicen, string index)
        {
            ChronoMicen = chronoMicen;
            Index = index;
        }
        
        public string ChronoMicen { get; set; }
        public string Index { get; set; }
    }

    public class GetAttestationDepotNoteResponse : ParameterResponseWithDTO<FluxPreuveDTO>
    {
        public GetAttestationDepotNoteResponse(ReponseService reponse) : base(reponse)
        {

        }

        protected override void AnalyseData()
        {
            // A non-success status sets ErreurMetier; ReponseDTO keeps whatever the base
            // deserialisation produced.
            base.AnalyseData();
        }

        public override void Trace()
        {
            ReponseService.TraceController.Trace("Synthese.xml", this.ToGeneralTrace());
        }
    }
}
