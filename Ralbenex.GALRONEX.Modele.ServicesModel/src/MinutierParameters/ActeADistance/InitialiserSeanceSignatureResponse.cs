using Ralbenex.GALRONEX.Modele.ServicesModel.Extensions;
using Ralbenex.GALRONEX.Services.APIRest.References.InitialiserSeanceSignatureActeADistance;
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO.ActeADistanceDTO;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.ActeADistance
{
    /// <summary>
    /// Returns the session id created by the registry.
    /// </summary>
    public class InitialiserSeanceSignatureResponse : ParameterResponseWithDTO<SeanceIdResponseLraDTO>
    {
        public InitialiserSeanceSignatureResponse(ReponseService reponse)
            : base(reponse)
        { }

        /// <summary>
        /// The structured message is read again only when no id came back and an error exists. A
        /// returned id keeps the analysis as it is.
        /// </summary>
        protected override void AnalyseData()
        {
            base.AnalyseData();
            //cas particulier : même si la réponse métier est KO, le flux peut revenir un IdSeance valide mais avec des réquirements KO
            if (string.IsNullOrWhiteSpace(this.ReponseDTO?.IdSeance) && !string.IsNullOrWhiteSpace(this.ErreurMetier))
                base.AnalyseMessageStructure();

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
