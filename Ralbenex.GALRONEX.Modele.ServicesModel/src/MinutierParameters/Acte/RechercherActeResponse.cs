/*
 * Turns the content array of the search reply into the Actes list once the base analysis has run.
 */
using Ralbenex.GALRONEX.Modele.ServicesModel.Extensions;
using Ralbenex.GALRONEX.Services.APIRest.References.RechercherActe;
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO.AutresDTO;
using System.Collections.Generic;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Acte
{
    public class RechercherActeResponse : ParameterResponseWithDTO<RechercheActeResultTypeDTO>
    {
        /// <summary>
        /// Stays null when there is no DTO, no content or an empty array, so callers must test for
        /// null rather than for an empty list.
        /// </summary>
        public List<ActeResultTypeDTO> Actes { get; set; } = null;

        public RechercherActeResponse(ReponseService reponse)
            : base(reponse)
        { }

        protected override void AnalyseData()
        {
            base.AnalyseData();
            if (this.ReponseDTO != null &&
                this.ReponseDTO.Content != null &&
                this.ReponseDTO.Content.Length > 0)
            {
                // Copies the array into a new list; a reply with three results gives a list of
                // three.
                this.Actes = new List<ActeResultTypeDTO>(this.ReponseDTO.Content);
            }
        }

        public override void Trace()
        {
            ReponseService.TraceController.Trace("Synthese.xml", this.ToGeneralTrace());

        }
    }
}
