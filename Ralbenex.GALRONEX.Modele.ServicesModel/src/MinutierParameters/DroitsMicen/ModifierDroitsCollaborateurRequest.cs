/*
 * Request parameter carrying the UtilisateurSacreSetDroitsDTO to submit; the public constructor
 * sets it, while the private parameterless constructor leaves it null.
 */
namespace Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.DroitsMicen
{
    using Ralbenex.GALRONEX.Modele.ServicesModel.DTO;

    public class ModifierDroitsCollaborateurRequest : ParameterRequest
    {
        private ModifierDroitsCollaborateurRequest() { }

        public ModifierDroitsCollaborateurRequest(UtilisateurSacreSetDroitsDTO utilisateurDroits)
        {
            this.UtilisateurDroits = utilisateurDroits;
        }

        public UtilisateurSacreSetDroitsDTO UtilisateurDroits { get; set; }
    }
}
