/*
 * Handler receives the parameter for a mention or note that was sent, and fills its response.
 */
namespace Ralbenex.GALRONEX.Services.DataContracts.LRA.Delegates
{
    public delegate void OnMentionOrNoteSentToMicenDelegate(PostMentionOrNoteSentToMicenContractParameter parameter, PostMentionOrNoteSentToMicenContractReponse retour);
}
