/*
 * Builds the REST PostMentionClientDTO. The target is identified by ChronoMicen and Index, and the
 * content is sent along with the environment and the software identity from the MinutierContext.
 */
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Divers;
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO.AutresDTO;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.DTOConverters
{
    public static class PostMentionClientConverter
    {
        public static PostMentionClientDTO ToAPIRestValue(this Modele.ServicesModel.DTO.PostMentionClientDTO postMention, MinutierContext contexte)
        {
            // A null mention gives null. contexte and its Logiciel must be non-null, because they
            // are read without checks.
            if (postMention == null)
            {
                return null;
            }

            var retour = new PostMentionClientDTO
            {
                ChronoMicen = postMention.ChronoMicen,
                Environnement = EnvironnementConverter.ToAPIRestValue(contexte.Environnement),
                Flux = postMention.Flux,
                Index = postMention.Index,
                LRA = contexte.Logiciel.CodeLRA, 
                SSII = contexte.Logiciel.CodeSSII,
                VersionLRA = contexte.Logiciel.VersionLRA
            };

            return retour;
        }
    }
}
