using Ralbenex.GALRONEX.Common.Extensions;
using Ralbenex.GALRONEX.Modele.ServicesModel.Extensions;
using Ralbenex.GALRONEX.Services.APIRest.References.RecupererSeanceSignatureActeADistance;
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO.ActeADistanceDTO;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.ActeADistance
{
    /// <summary>
    /// Réponse de l'opération RecupererSeanceSignatureActeADistance
    /// </summary> 
    public class RecupererSeanceSignatureResponse : ParameterResponseWithDTO<GetFluxSeanceDTO>
    {
        /// <summary>
        /// Constructeur de la classe
        /// </summary>
        /// <param name="reponse">Réponse associée à l'opération</param>
        public RecupererSeanceSignatureResponse(ReponseService reponse) : base(reponse)
        {
        }

        /// <summary>
        /// Analyse de la chaine de données (conversion + tests de cohérence sur les données)
        /// </summary>
        protected override void AnalyseData()
        {
            // No derived data is computed here; the GetFluxSeanceDTO payload is exposed as the
            // base class parses it.
            base.AnalyseData();
        }

        /// <summary>
        /// Only the general trace is written to Synthese.xml; the séance flux does not appear in
        /// it.
        /// </summary>
        public override void Trace()
        {
            ReponseService.TraceController.Trace("Synthese.xml", this.ToGeneralTrace());
        }
    }
}
