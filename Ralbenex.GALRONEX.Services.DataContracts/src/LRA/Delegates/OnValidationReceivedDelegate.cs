/*
 * Handler receives a validation parameter and a response to fill.
 */
namespace Ralbenex.GALRONEX.Services.DataContracts.LRA.Delegates
{
    public delegate void OnValidationReceivedDelegate(PostValidationContractParameter parameter, PostValidationContractReponse retour);
}
