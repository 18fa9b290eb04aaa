/*
 * Wraps the reply to an act state query and exposes the reported state, read from the
 * RapportEtatDTO, through EtatMicen.
 */
using Ralbenex.GALRONEX.Modele.ServicesModel.Extensions;
using Ralbenex.GALRONEX.Services.APIRest.References.GetEtatActe;
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO.AutresDTO;
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO.Enumerations;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Acte
{
    public class GetEtatActeResponse : ParameterResponseWithDTO<RapportEtatDTO>
    {
        public GetEtatActeResponse(ReponseService reponse)
            : base(reponse)
        { }

        /// <summary>
        /// Reads straight from ReponseDTO with no null check, so use it only once the reply carries
        /// a DTO.
        /// </summary>
        public RapportEtat EtatMicen => this.ReponseDTO.Etat;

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
