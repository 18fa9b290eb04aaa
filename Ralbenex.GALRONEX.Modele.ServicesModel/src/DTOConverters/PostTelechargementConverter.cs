/*
 * Builds the REST PostTelechargementDTO that designates a document by ChronoMicen and Index in a
 * given environment. It sends no software identity.
 */
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Divers;
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO.AutresDTO;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.DTOConverters
{
    public static class PostTelechargementConverter
    {
        public static PostTelechargementDTO ToAPIRestValue(this Modele.ServicesModel.DTO.PostTelechargementDTO postTelechargement, MinutierContext contexte)
        {
            // A null input gives null. contexte is read without a null check.
            if (postTelechargement == null)
            {
                return null;
            }

            var retour = new PostTelechargementDTO
            {
                ChronoMicen = postTelechargement.ChronoMicen,
                Environnement = EnvironnementConverter.ToAPIRestValue(contexte.Environnement), 
                Index = postTelechargement.Index
            };

            return retour;
        }
    }
}
