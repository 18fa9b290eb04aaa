using Ralbenex.GALRONEX.Common.Extensions;
using Ralbenex.GALRONEX.Modele.ServicesModel.Extensions;
using Ralbenex.GALRONEX.Services.APIRest.References.SupprimerSeanceSignatureActeADistance;
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.ActeADistance
{
    /// <summary>
    /// Réponse de l'opération SupprimerSeanceSignatureActeADistance
    /// </summary> 
    public class SupprimerSeanceSignatureResponse : ParameterResponseWithDTO<NoneObject>
    {
        /// <summary>
        /// Constructeur de la classe
        /// </summary>
        /// <param name="reponse">Réponse associée à l'opération</param>
        public SupprimerSeanceSignatureResponse(ReponseService reponse) : base(reponse)
        {
        }

        /// <summary>
        /// Analyse de la chaine de données (conversion + tests de cohérence sur les données)
        /// </summary>
        protected override void AnalyseData()
        {
            // Deletion returns no payload (NoneObject), so only the base analysis of errors and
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
