using Ralbenex.GALRONEX.Common.Extensions;
using Ralbenex.GALRONEX.Modele.ServicesModel.Extensions;
using Ralbenex.GALRONEX.Services.APIRest.References.SignerDeposerRecueilSignatureCompletActeADistance;
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO.AutresDTO;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.ActeADistance
{
    /// <summary>
    /// Réponse associée à l'opération SignerDeposerRecueilActeADistance
    /// </summary>
    public class SignerDeposerRecueilSignatureCompletResponse :
        ParameterResponseWithDTO<RapportReglesConformiteDTO>
    {
        /// <summary>
        /// Constructeur de la classe
        /// </summary>
        /// <param name="reponse">Réponse associée à l'opération</param>
        public SignerDeposerRecueilSignatureCompletResponse(ReponseService reponse) : base(reponse)
        {
        }

        /// <summary>
        /// Analyse de la chaine de données (conversion + tests de cohérence sur les données)
        /// </summary>
        protected override void AnalyseData()
        {
            // The conformity report is kept as the payload; its non-compliant rules can be
            // formatted with GetErreursConformiteDescription.
            base.AnalyseData();

        }

        /// <summary>
        /// Réalise une trace des données
        /// </summary>
        public override void Trace()
        {
            // The trace holds only the general section, not the details of the conformity rules.
            ReponseService.TraceController.Trace(
                "Synthese.xml", this.ToGeneralTrace()
            );
        }
    }
}
