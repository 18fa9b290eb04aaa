/*
 * Builds the REST request for sealing an act. It carries only the environment, the content and the
 * storage place; unlike the act posting, it sends no software codes and no chrono.
 */
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Divers;
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO.AutresDTO;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.DTOConverters
{
    public static class PostActeScellementClientConverter
    {
        public static PostActeScellementClient ToAPIRestValue(this Modele.ServicesModel.DTO.PostActeScellementClient postActeScellementClient, MinutierContext contexte)
        {
            // A null request gives null. contexte is used without a null check.
            if (postActeScellementClient == null)
            {
                return null;
            }

            var retour = new PostActeScellementClient
            {
                Environnement = EnvironnementConverter.ToAPIRestValue(contexte.Environnement),
                Flux = postActeScellementClient.Flux,
                LieuStockage = LieuStockageConverter.ToAPIRestValue(postActeScellementClient.LieuStockage)
            };

            return retour;
        }
    }
}
