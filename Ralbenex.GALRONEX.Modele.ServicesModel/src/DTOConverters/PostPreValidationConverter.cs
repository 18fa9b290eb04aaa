/*
 * Wraps the content to pre-validate in a PostPreValidationClientDTO, renaming FluxAPrevalider to
 * Flux. It takes no context, so no environment or software codes are sent.
 */
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO.AutresDTO;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.DTOConverters
{
    public static class PostPreValidationConverter
    {
        public static PostPreValidationClientDTO ToAPIRestValue(this Modele.ServicesModel.DTO.PostPreValidationClientDTO postPrevalidation)
        {
            // A null input gives null.
            if (postPrevalidation == null)
            {
                return null;
            }

            var retour = new PostPreValidationClientDTO
            {
                Flux = postPrevalidation.FluxAPrevalider,
            };

            return retour;
        }
    }
}
