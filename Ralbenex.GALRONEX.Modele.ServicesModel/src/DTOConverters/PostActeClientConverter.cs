/*
 * Builds the REST PostActeClientDTO for posting an act. It combines the act's office chrono,
 * session id, content and storage place with the environment and software identity taken from the
 * MinutierContext.
 */
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Divers;
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO.AutresDTO;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.DTOConverters
{
    public static class PostActeClientConverter
    {
        public static PostActeClientDTO ToAPIRestValue(this Modele.ServicesModel.DTO.PostActeClientDTO postActe, MinutierContext contexte)
        {
            // Only postActe is checked for null. A null contexte or Logiciel throws
            // NullReferenceException while the object is built.
            if (postActe == null)
            {
                return null;
            }

            var retour = new PostActeClientDTO
            {
                ChronoOffice = postActe.ChronoOffice,
                IdSeance = postActe.IdSeance,
                Environnement = EnvironnementConverter.ToAPIRestValue(contexte.Environnement),
                Flux = postActe.Flux, 
                LRA = contexte.Logiciel.CodeLRA, 
                SSII = contexte.Logiciel.CodeSSII,
                VersionLRA = contexte.Logiciel.VersionLRA,
                LieuStockage = LieuStockageConverter.ToAPIRestValue(postActe.LieuStockage),
            };

            return retour;
        }
    }
}
