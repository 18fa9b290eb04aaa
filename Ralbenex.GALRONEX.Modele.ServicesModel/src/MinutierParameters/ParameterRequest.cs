/*
 * Empty base type from which each request class here derives.
 */
namespace Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters
{
    public class ParameterRequest
    {
        public ParameterRequest()
        {
        }
    }
}
