using Ralbenex.GALRONEX.Common.Extensions;
using Ralbenex.GALRONEX.Modele.ServicesModel.Extensions;
using Ralbenex.GALRONEX.Services.APIRest.References.GetRecueilSignatureIncompletActeADistance;
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO.ActeADistanceDTO;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.ActeADistance
{
    /// <summary>
    /// Réponse de l'opération GetRecueilSignatureIncompletActeADistance 
    /// </summary>
    public class GetRecueilSignatureIncompletResponse : ParameterResponseWithDTO<GetFluxRecueilDTO>
    {
        /// <summary>
        /// Constructeur de la classe
        /// </summary> 
        /// <param name="reponse">Réponse associée à l'opération</param>
        public GetRecueilSignatureIncompletResponse(ReponseService reponse) : base(reponse)
        {
        }

        /// <summary>
        /// Analyse de la chaine de données (conversion + tests de cohérence sur les données)
        /// </summary>
        protected override void AnalyseData()
        {
            // No derived data is computed here; the GetFluxRecueilDTO payload is exposed as the
            // base class parses it.
            base.AnalyseData();
        }

        /// <summary>
        /// Only the general trace is written to Synthese.xml; the flux content itself does not
        /// appear in it.
        /// </summary>
        public override void Trace()
        {
            ReponseService.TraceController.Trace("Synthese.xml", this.ToGeneralTrace());
        }
    }
}
