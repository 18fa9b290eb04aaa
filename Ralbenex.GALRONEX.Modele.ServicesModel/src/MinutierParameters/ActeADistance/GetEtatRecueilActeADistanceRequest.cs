/*
 * Asks for the state of a remote act's signature collection, identified by session id only.
 */
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO.Enumerations;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.ActeADistance
{
    public class GetEtatRecueilActeADistanceRequest : ParameterRequest
    {
        public string IdSeance { get; set; }
    }
}
