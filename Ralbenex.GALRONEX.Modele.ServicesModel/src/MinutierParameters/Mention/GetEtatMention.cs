/*
 * Defines the request and response for reading a mention's state. The request carries the chrono
 * and index strings. The base constructor of the response deserialises a RapportEtatDTO, runs the
 * base status check and traces to Synthese.xml.
 */
using System;
using Ralbenex.GALRONEX.Services.APIRest.References.GetEtatMention;
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO;
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO.AutresDTO;
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO.Enumerations;
using Ralbenex.GALRONEX.Modele.ServicesModel.Extensions;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Mention
{
    public class GetEtatMentionRequest : ParameterRequest
    {
        private GetEtatMentionRequest()
        {
        }

        public GetEtatMentionRequest(string chronoMicen, string index)
        {
            ChronoMicen = chronoMicen;
            Index = index;
        }

        public string ChronoMicen { get; set; }
        public string Index { get; set; }


    }

    public class GetEtatMentionResponse : ParameterResponseWithDTO<RapportEtatDTO>
    {
        public GetEtatMentionResponse(ReponseService reponse) : base(reponse)
        {
        }

        /// <summary>
        /// Check HasErreur first: when no RapportEtatDTO was deserialised, ReponseDTO is null and
        /// reading this property throws.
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
