/*
 * Handler receives an error parameter and the response to populate.
 */
namespace Ralbenex.GALRONEX.Services.DataContracts.LRA.Delegates
{
    public delegate void OnErreurDelegate(PostErreurContractParameter parameter, PostErreurContractReponse retour);
}
