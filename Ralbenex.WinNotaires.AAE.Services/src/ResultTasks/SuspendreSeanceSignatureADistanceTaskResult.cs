/*
 * Adds the reply object from session suspension to the shared success, error and warning fields.
 */
using Ralbenex.GALRONEX.Services.DataContracts.OSF;

namespace Ralbenex.WinNotaires.AAE.Services.ResultTasks
{
    public class SuspendreSeanceSignatureADistanceTaskResult : TaskResultBase
    {
        public SuspendreSeanceADistanceContractReponse Reponse { get; set; }
    }
}
