/*
 * Carries the sealing payload for an act sealed by a clerk. The constructor stores the given
 * PostActeScellementClient unchanged, and the property can be replaced later.
 */
using Ralbenex.GALRONEX.Modele.ServicesModel.DTO;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Acte
{
    public class ScellerActeParClercRequest : ParameterRequest
    {
        public ScellerActeParClercRequest(PostActeScellementClient postActeScellementClient)
        {
            this.PostActeScellementClient = postActeScellementClient;
        }

        public PostActeScellementClient PostActeScellementClient { get; set; }
    }
}
