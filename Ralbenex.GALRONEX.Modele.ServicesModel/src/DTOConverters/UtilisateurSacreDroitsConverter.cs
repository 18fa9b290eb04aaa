/*
 * Converts a user's rights from the model to the REST UtilisateurSacreDroitsDTO. Crpcen, the
 * collaborator id and the names are copied unchanged. Droits goes through DroitsConverter, and
 * TypeUtilisateur becomes a lowercase string.
 */
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO.AutresDTO;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.DTOConverters
{
    public static class UtilisateurSacreDroitsConverter
    {
        public static UtilisateurSacreDroitsDTO ToAPIRestValue(this Modele.ServicesModel.DTO.UtilisateurSacreDroitsDTO utilisateurDroits)
        {
            // A null user gives null. A null Droits list is sent as null, and an empty list as an
            // empty array.
            if (utilisateurDroits == null)
            {
                return null;
            }

            return new UtilisateurSacreDroitsDTO
                   {
                       Crpcen = utilisateurDroits.Crpcen,
                       Droits = DroitsConverter.ToAPIRestValue(utilisateurDroits.Droits),
                       IdCollaborateur = utilisateurDroits.IdCollaborateur,
                       Nom = utilisateurDroits.Nom,
                       Prenom = utilisateurDroits.Prenom,
                       Type = DroitMicenTypeUtilisateurConverter.ToAPIRestValue(utilisateurDroits.TypeUtilisateur)
                   };
        }
    }
}
