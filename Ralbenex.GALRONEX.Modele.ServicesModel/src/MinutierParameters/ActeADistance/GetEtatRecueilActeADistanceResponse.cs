using Ralbenex.GALRONEX.Common.Extensions;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.ServicesModel.Extensions;
using Ralbenex.GALRONEX.Services.APIRest.References.GetEtatRecueilActeADistance;
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO.ActeADistanceDTO;
using Ralbenex.GALRONEX.Services.DTO.Extensions;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.ActeADistance
{
    /// <summary>
    /// Réponse de l'opération GetEtatRecueilActeADistance
    /// </summary>
    public class GetEtatRecueilActeADistanceResponse : ParameterResponseWithDTO<RecueilEtatDTO>
    {
        /// <summary>
        /// Etat du recueil
        /// </summary>
        public EtatRecueil EtatRecueil { get; private set; }

        /// <summary>
        /// Constructeur de la classe
        /// </summary>
        /// <param name="reponse">Réponse associée à l'opération</param>
        public GetEtatRecueilActeADistanceResponse(ReponseService reponse) : base(reponse)
        {
        }

        /// <summary>
        /// Analyse de la chaine de données (conversion + tests de cohérence sur les données)
        /// </summary>
        protected override void AnalyseData()
        {
            // The base analysis runs first so that HasErreur and ReponseDTO are set before the
            // state is derived from them.
            base.AnalyseData();
            // Inexistant is the starting value, so a state from an earlier analysis never survives
            // a new one.
            EtatRecueil = EtatRecueil.Inexistant;
            // On error ReponseDTO is not read, and the state is Erreur instead of a value
            // converted from the payload.
            if (HasErreur)
                EtatRecueil = EtatRecueil.Erreur;
            else
                EtatRecueil = ReponseDTO.Etat.ToEtatRecueil();
        }

        public override void Trace()
        {
            ReponseService.TraceController.Trace("Synthese.xml", this.ToGeneralTrace());
        }
    }
}
