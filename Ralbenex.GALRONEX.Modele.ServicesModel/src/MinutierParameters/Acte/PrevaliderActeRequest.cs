/*
 * Carries the client pre-validation DTO to send for an act. The constructor stores it as given,
 * and the property can still be set afterwards.
 */
using Ralbenex.GALRONEX.Modele.ServicesModel.DTO;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Acte
{
    public class PrevaliderActeRequest : ParameterRequest
    {
        public PrevaliderActeRequest(PostPreValidationClientDTO postPreValidationClientDTO)
        {
            this.PostPreValidationClientDTO = postPreValidationClientDTO;
        }

        public PostPreValidationClientDTO PostPreValidationClientDTO { get; set; }
    }
}
