/*
 * Adds the reply object from session initialisation to the shared success, error and warning
 * fields.
 */
using Ralbenex.GALRONEX.Services.DataContracts.OSF;

namespace Ralbenex.WinNotaires.AAE.Services.ResultTasks
{
    public class InitialiserSeanceSignatureADistanceTaskResult : TaskResultBase
    {
        public InitialiserSeanceADistanceContractReponse Reponse { get; set; }
    }
}
