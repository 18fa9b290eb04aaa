/*
 * Adds the move reply object to the shared success and error fields.
 */
using Ralbenex.GALRONEX.Services.DataContracts.OSF;

namespace Ralbenex.WinNotaires.AAE.Services.ResultTasks
{
    public class MoveActeTaskResult : TaskResultBase
    {
        public MoveActeContractReponse Reponse { get; set; }
    }
}
