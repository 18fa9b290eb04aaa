/*
 * Adds the reply object from session deletion to the shared success, error and warning fields.
 */
using Ralbenex.GALRONEX.Services.DataContracts.OSF;

namespace Ralbenex.WinNotaires.AAE.Services.ResultTasks
{
    public class SupprimerSeanceSignatureADistanceTaskResult : TaskResultBase
    {
        public SupprimerSeanceADistanceContractReponse Reponse { get; set; }
    }
}
