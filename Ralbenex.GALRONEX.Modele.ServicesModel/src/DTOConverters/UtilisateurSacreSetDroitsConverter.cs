/*
 * Converts a user's rights to set into the REST UtilisateurSacreSetDroitsDTO. Droits goes through
 * SetDroitsConverter, and the type becomes "notaire" or "collaborateur". Unlike the read variant,
 * no Crpcen is sent.
 */
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO.AutresDTO;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.DTOConverters
{
    public static class UtilisateurSacreSetDroitsConverter
    {
        public static UtilisateurSacreSetDroitsDTO ToAPIRestValue(this Modele.ServicesModel.DTO.UtilisateurSacreSetDroitsDTO utilisateurDroits)
        {
            // A null user gives null. Unmapped rights or an unmapped type throw.
            if (utilisateurDroits == null)
            {
                return null;
            }

            return new UtilisateurSacreSetDroitsDTO
                   {
                       Droits = SetDroitsConverter.ToAPIRestValue(utilisateurDroits.Droits),
                       IdCollaborateur = utilisateurDroits.IdCollaborateur,
                       Nom = utilisateurDroits.Nom,
                       Prenom = utilisateurDroits.Prenom,
                       Type = DroitMicenTypeUtilisateurConverter.ToAPIRestValue(utilisateurDroits.TypeUtilisateur)
                   };

        }
    }
}
