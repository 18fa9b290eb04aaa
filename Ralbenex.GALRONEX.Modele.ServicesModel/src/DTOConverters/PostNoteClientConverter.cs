/*
 * Builds the REST PostNoteClientDTO from the note's label, ChronoMicen and content, plus the
 * environment and software identity from the MinutierContext. Unlike the mention request, it
 * carries no Index.
 */
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Divers;
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO.AutresDTO;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.DTOConverters
{
    public static class PostNoteClientConverter
    {
        public static PostNoteClientDTO ToAPIRestValue(this Modele.ServicesModel.DTO.PostNoteClientDTO postNote, MinutierContext contexte)
        {
            // A null note gives null. contexte is read without a null check.
            if (postNote == null)
            {
                return null;
            }

            var retour = new PostNoteClientDTO
            {
                Libelle = postNote.Libelle,
                ChronoMicen = postNote.ChronoMicen,
                Environnement = EnvironnementConverter.ToAPIRestValue(contexte.Environnement),
                Flux = postNote.Flux, 
                LRA = contexte.Logiciel.CodeLRA, 
                SSII = contexte.Logiciel.CodeSSII,
                VersionLRA = contexte.Logiciel.VersionLRA
            };

            return retour;
        }
    }
}
