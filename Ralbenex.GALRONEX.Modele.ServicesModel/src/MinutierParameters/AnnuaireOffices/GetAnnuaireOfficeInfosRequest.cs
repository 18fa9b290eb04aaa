/*
 * Request parameter carrying a list of crpcen codes, fixed at construction and read-only
 * afterwards; the list reference is stored as given.
 */
namespace Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.AnnuaireOffices
{
    using System.Collections.Generic;

    public class GetAnnuaireOfficeInfosRequest : ParameterRequest
    {
        public GetAnnuaireOfficeInfosRequest(List<string> crpcenList)
        {
            this.CrpcenList = crpcenList;
        }

        public List<string> CrpcenList { get; }
    }
}
