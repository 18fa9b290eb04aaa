/*
 * Request parameter carrying one crpcen, set by the public constructor; the private parameterless
 * constructor leaves it null, and the property stays settable.
 */
namespace Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.AnnuaireOffices
{
    public class LireMetadonneesOfficeRequest : ParameterRequest
    {
        private LireMetadonneesOfficeRequest()
        {
        }

        public LireMetadonneesOfficeRequest(string crpcen)
        {
            this.Crpcen = crpcen;
        }

        public string Crpcen { get; set; }
    }
}
