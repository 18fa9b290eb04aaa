/*
 * Requests the metadata of a remote signing session by id, with TypeRetour choosing the form of
 * the returned data.
 */
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO.Enumerations;
namespace Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.ActeADistance
{
    public class LireMetadonneesSeanceSignatureRequest : ParameterRequest
    {
        public TypeRetourSouhaite TypeRetour { get; set; }

        public string IdSeance { get; set; }
    }
}
