using Ralbenex.GALRONEX.Common.Extensions;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.ServicesModel.Extensions;
using Ralbenex.GALRONEX.Services.APIRest.References.GetEtatSeanceADistance;
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO.ActeADistanceDTO;
using Ralbenex.GALRONEX.Services.DTO.Extensions;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.ActeADistance
{
    /// <summary>
    /// Réponse de l'opération GetEtatSeanceSignaturADistance
    /// </summary>
    public class GetEtatSeanceSignatureResponse : ParameterResponseWithDTO<SeanceEtatDTO>
    {
        /// <summary>
        /// Etat de la séance
        /// </summary>
        public EtatSeanceSignatureADistance EtatSeance = EtatSeanceSignatureADistance.Inexistante;

        /// <summary>
        /// Constructeur de la classe
        /// </summary>
        /// <param name="reponse">Réponse associée à l'opération</param>
        public GetEtatSeanceSignatureResponse(ReponseService reponse) : base(reponse)
        {
        }

        /// <summary>
        /// Analyse de la chaine de données (conversion + tests de cohérence sur les données)
        /// </summary>
        protected override void AnalyseData()
        {
            // The base analysis runs first so that ReponseDTO is populated before the state is
            // read from it.
            base.AnalyseData();
            // Reset to Inexistante before each analysis, so a response without payload reports
            // Inexistante rather than a stale state.
            EtatSeance = EtatSeanceSignatureADistance.Inexistante;
            // Unlike the recueil state, an error is not mapped to its own value here; only a
            // missing payload keeps Inexistante.
            if (ReponseDTO != null)
                EtatSeance = ReponseDTO.Etat.ToEtatSeance();
        }

        public override void Trace()
        {
            ReponseService.TraceController.Trace("Synthese.xml", this.ToGeneralTrace());
        }
    }
}
