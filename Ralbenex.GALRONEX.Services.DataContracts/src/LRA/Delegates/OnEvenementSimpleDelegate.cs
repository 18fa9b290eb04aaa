/*
 * Handler receives a simple-event parameter and the response to populate.
 */
namespace Ralbenex.GALRONEX.Services.DataContracts.LRA.Delegates
{
    public delegate void OnEvenementSimpleDelegate(PostEvenementSimpleContractParameter parameter, PostEvenementSimpleContractReponse retour);
}
