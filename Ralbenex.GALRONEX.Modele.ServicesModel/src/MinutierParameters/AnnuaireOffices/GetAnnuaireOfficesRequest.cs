/*
 * Request parameter carrying a postal code or department code as a string, fixed at construction
 * and read-only afterwards.
 */
namespace Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.AnnuaireOffices
{
    public class GetAnnuaireOfficesRequest : ParameterRequest
    {
        public GetAnnuaireOfficesRequest(string codePostalOuDepartement)
        {
            this.CodePostalOuDepartement = codePostalOuDepartement;
        }

        public string CodePostalOuDepartement { get; }
    }
}
