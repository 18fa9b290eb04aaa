/*
 * Handler takes the can-terminate-reading parameter and fills the response passed in.
 */
namespace Ralbenex.GALRONEX.Services.DataContracts.LRA.Delegates
{
    public delegate void OnCanTerminerSeanceLectureDelegate(CanTerminerSeanceLectureContractParameter parameter, CanTerminerSeanceLectureContractReponse retour);
}
