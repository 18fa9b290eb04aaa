using Ralbenex.GALRONEX.Common.Extensions;
using Ralbenex.GALRONEX.Modele.ServicesModel.Extensions;
using Ralbenex.GALRONEX.Services.APIRest.References.ReactiverSeanceSignatureActeADistance;
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.ActeADistance
{
    /// <summary>
    /// Réponse de l'opération ReactiverSeanceSignatureActeADistance
    /// </summary> 
    public class ReactiverSeanceSignatureResponse : ParameterResponseWithDTO<NoneObject>
    {
        /// <summary>
        /// Constructeur de la classe
        /// </summary>
        /// <param name="reponse">Réponse associée à l'opération</param>
        public ReactiverSeanceSignatureResponse(ReponseService reponse) : base(reponse)
        {
        }

        /// <summary>
        /// Analyse de la chaine de données (conversion + tests de cohérence sur les données)
        /// </summary>
        protected override void AnalyseData()
        {
            // This response has no payload of its own (NoneObject), so only the base analysis of
            // errors and messages applies.
            base.AnalyseData();
        }

        /// <summary>
        /// Writes only the general section (errors, message, JSON exception, payload presence) to
        /// Synthese.xml.
        /// </summary>
        public override void Trace()
        {
            ReponseService.TraceController.Trace("Synthese.xml", this.ToGeneralTrace());
        }
    }
}
