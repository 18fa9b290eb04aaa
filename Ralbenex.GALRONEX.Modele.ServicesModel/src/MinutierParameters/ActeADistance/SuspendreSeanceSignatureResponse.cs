using Ralbenex.GALRONEX.Common.Extensions;
using Ralbenex.GALRONEX.Modele.ServicesModel.Extensions;
using Ralbenex.GALRONEX.Services.APIRest.References.SuspendreSeanceSignatureActeADistance;
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.ActeADistance
{
    /// <summary>
    /// Réponse de l'opération SuspendreSeanceSignatureActeADistance
    /// </summary> 
    public class SuspendreSeanceSignatureResponse : ParameterResponseWithDTO<NoneObject>
    {
        /// <summary>
        /// Constructeur de la classe
        /// </summary>
        /// <param name="reponse">Réponse associée à l'opération</param>
        public SuspendreSeanceSignatureResponse(ReponseService reponse) : base(reponse)
        {
        }

        /// <summary>
        /// Analyse de la chaine de données (conversion + tests de cohérence sur les données)
        /// </summary>
        protected override void AnalyseData()
        {
            // Suspension returns no payload (NoneObject), so only the base analysis of errors and
            // messages applies.
            base.AnalyseData();
        }

        /// <summary>
        /// Writes only the general section of the response to Synthese.xml.
        /// </summary>
        public override void Trace()
        {
            ReponseService.TraceController.Trace("Synthese.xml", this.ToGeneralTrace());
        }
    }
}
