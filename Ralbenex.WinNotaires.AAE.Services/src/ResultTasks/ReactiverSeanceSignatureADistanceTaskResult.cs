/*
 * Adds the reply object from session reactivation to the shared success, error and warning fields.
 */
using Ralbenex.GALRONEX.Services.DataContracts.OSF;

namespace Ralbenex.WinNotaires.AAE.Services.ResultTasks
{
    public class ReactiverSeanceSignatureADistanceTaskResult : TaskResultBase
    {
        public ReactiverSeanceADistanceContractReponse Reponse { get; set; }
    }
}
