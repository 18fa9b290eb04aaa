using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.ActeADistance
{
    /// <summary>
    /// Requête de l'opération ListeSeanceSignatureADistance
    /// </summary>
    public class ListeSeancesSignatureADistanceRequest : ParameterRequest
    {
        /// <summary>
        /// A null state is accepted and kept as is; the filter is fixed at construction because
        /// Etat has no setter.
        /// </summary>
        public ListeSeancesSignatureADistanceRequest(EtatSeanceSignatureADistance? etat) {
            Etat = etat;
        }

        /// <summary>
        /// Etat de la séance de signature à distance recherhé 
        /// </summary>
        public EtatSeanceSignatureADistance? Etat { get; }
    }
}
