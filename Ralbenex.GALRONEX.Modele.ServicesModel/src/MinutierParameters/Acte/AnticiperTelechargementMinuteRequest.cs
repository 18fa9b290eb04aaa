/*
 * Request parameter whose only payload is a PostTelechargementDTO, assigned through a settable
 * property after construction.
 */
namespace Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Acte
{
    using Ralbenex.GALRONEX.Modele.ServicesModel.DTO;

    public class AnticiperTelechargementMinuteRequest : ParameterRequest
    {
        public PostTelechargementDTO PostTelechargement { get; set; }
    }
}
