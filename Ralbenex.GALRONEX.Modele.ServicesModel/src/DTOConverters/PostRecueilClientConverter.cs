/*
 * Builds the REST PostRecueilClientDTO for a remote-signing session. It sends IdSeance and the
 * content, together with the environment and the software identity from the MinutierContext.
 */
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Divers;
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO.ActeADistanceDTO;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.DTOConverters
{
    public static class PostRecueilClientConverter
    {
        public static PostRecueilClientDTO ToAPIRestValue(this Modele.ServicesModel.DTO.PostRecueilClientDTO postRecueil, MinutierContext contexte)
        {
            // A null input gives null. contexte and its Logiciel are dereferenced without checks.
            if (postRecueil == null)
            {
                return null;
            }

            var retour = new PostRecueilClientDTO
            {
                IdSeance = postRecueil.IdSeance,
                Environnement = EnvironnementConverter.ToAPIRestValue(contexte.Environnement), 
                Flux = postRecueil.Flux, 
                LRA = contexte.Logiciel.CodeLRA, 
                SSII = contexte.Logiciel.CodeSSII,
                VersionLRA = contexte.Logiciel.VersionLRA
            };

            return retour;
        }
    }
}
