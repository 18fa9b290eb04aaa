/*
 * Handler receives an annex request and fills the annex response.
 */
namespace Ralbenex.GALRONEX.Services.DataContracts.LRA.Delegates
{
    public delegate void OnGetAnnexeDelegate(GetAnnexeContractParameter parameter, GetAnnexeContractReponse retour);
}
