/*
 * Defines the request and response for reading a note's state. The request's chrono and index can
 * only be set through its constructor. The response gets a RapportEtatDTO from the base
 * constructor, then applies the status check and traces to Synthese.xml.
 */
using System;
using Ralbenex.GALRONEX.Services.APIRest.References.GetEtatNote;
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO;
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO.AutresDTO;
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO.Enumerations;
using Ralbenex.GALRONEX.Modele.ServicesModel.Extensions;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Note
{
    public class GetEtatNoteRequest : ParameterRequest
    {
        public string ChronoMicen { get; private set; }
        public string Index { get; private set; }

        private GetEtatNoteRequest()
        {
        }

        public GetEtatNoteRequest(string chronoMicen, string index)
        {
            ChronoMicen = chronoMicen;
            Index = index;
        }
    }

    public class GetEtatNoteResponse : ParameterResponseWithDTO<RapportEtatDTO>
    {
        public GetEtatNoteResponse(ReponseService reponse) : base(reponse)
        {
        }

        /// <summary>
        /// Throws when no RapportEtatDTO was deserialised, for example on an unparsable body, so
        /// test HasErreur before reading it.
        /// </summary>
        public RapportEtat EtatMicen { get { return ReponseDTO.Etat; } }

        protected override void AnalyseData()
        {
            base.AnalyseData();
        }

        public override void Trace()
        {
            ReponseService.TraceController.Trace("Synthese.xml", this.ToGeneralTrace());
        }
    }
}
