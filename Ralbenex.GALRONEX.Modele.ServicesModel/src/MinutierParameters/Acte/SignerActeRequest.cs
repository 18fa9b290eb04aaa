/*
 * Carries the client act DTO to submit for signing; the constructor stores it as given.
 */
using Ralbenex.GALRONEX.Modele.ServicesModel.DTO;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Acte
{
    public class SignerActeRequest : ParameterRequest
    {
        public SignerActeRequest(PostActeClientDTO postActeClient)
        {
            this.PostActeClient = postActeClient;
        }

        public PostActeClientDTO PostActeClient { get; set; }
    }
}
