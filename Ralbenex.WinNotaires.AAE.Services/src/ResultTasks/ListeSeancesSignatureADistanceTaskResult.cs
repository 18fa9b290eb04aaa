/*
 * Adds the reply object for the session listing to the shared success, error and warning fields.
 */
using Ralbenex.GALRONEX.Services.DataContracts.OSF;

namespace Ralbenex.WinNotaires.AAE.Services.ResultTasks
{
    public class ListeSeancesSignatureADistanceTaskResult : TaskResultBase
    {
        public ListeSeancesSignatureADistanceContractReponse Reponse { get; set; }
    }
}
