/*
 * Defines the request for reading a collaborator's rights, holding only the identifier passed to
 * the constructor, which the public setter lets callers replace.
 */
using Ralbenex.GALRONEX.Modele.ServicesModel.Extensions;
using Ralbenex.GALRONEX.Services.APIRest.References.GetDroitsCollaborateur;
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.DroitsMicen
{
    public class GetDroitsCollaborateurRequest : ParameterRequest
    {
        public GetDroitsCollaborateurRequest(string idSacre)
        {
            IdSacre = idSacre;
        }

        public string IdSacre { get; set; }

    }
}
