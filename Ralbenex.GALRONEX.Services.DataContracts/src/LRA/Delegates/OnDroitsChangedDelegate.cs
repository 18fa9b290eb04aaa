/*
 * Handler receives a changed-rights parameter and a response to fill.
 */
namespace Ralbenex.GALRONEX.Services.DataContracts.LRA.Delegates
{
    public delegate void OnDroitsChangedDelegate(PostDroitsChangedContractParameter parameter, PostDroitsChangedContractReponse retour);
}
