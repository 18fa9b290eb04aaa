/*
 * Converts a nullable remote-signing session state from the model to the REST EtatSeance. Null
 * stays null, and unknown values fall back to a default instead of throwing.
 */
using APIRest =  Ralbenex.GALRONEX.Services.DTO.APIRestDTO.Enumerations;
using AAE3 = Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.DTOConverters
{
    public static class EtatSeanceSignatureADistanceConverter
    {
        public static APIRest.EtatSeance? ToAPIRestValue(this AAE3.EtatSeanceSignatureADistance? etat)
        {
            // Null returns before the switch, so the default branch only ever sees a real value.
            if (!etat.HasValue) { return null; }

            // Several names differ: ACloture gives ACloturer, Annulee gives Annule, Cloturee gives
            // Cloture, SignatureEnCours gives EnCoursSignature and Terminee gives
            // ClotureAutomatique.
            switch (etat)
            {
                case AAE3.EtatSeanceSignatureADistance.ACloture:
                    return APIRest.EtatSeance.ACloturer;

                case AAE3.EtatSeanceSignatureADistance.Annulee:
                    return APIRest.EtatSeance.Annule;

                case AAE3.EtatSeanceSignatureADistance.Cloturee:
                    return APIRest.EtatSeance.Cloture;

                case AAE3.EtatSeanceSignatureADistance.EnPreparation:
                    return APIRest.EtatSeance.EnPreparation;

                case AAE3.EtatSeanceSignatureADistance.EnSignature:
                    return APIRest.EtatSeance.EnSignature;

                case AAE3.EtatSeanceSignatureADistance.SignatureEnCours:
                    return APIRest.EtatSeance.EnCoursSignature;

                case AAE3.EtatSeanceSignatureADistance.Terminee:
                    return APIRest.EtatSeance.ClotureAutomatique;

                // Unlike the non-nullable enum converters here, an unlisted state does not throw.
                // It is sent as EnPreparation.
                default:
                    return APIRest.EtatSeance.EnPreparation;
            }
        }
    }
}
