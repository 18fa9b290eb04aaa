/*
 * Handler receives a posted document parameter and a response to fill.
 */
namespace Ralbenex.GALRONEX.Services.DataContracts.LRA.Delegates
{
    public delegate void OnDocumentReceivedDelegate(PostDocumentContractParameter parameter, PostDocumentContractReponse retour);
}
