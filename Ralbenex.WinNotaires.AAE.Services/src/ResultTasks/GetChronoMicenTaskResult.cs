/*
 * Adds the chrono service reply object to the shared success and error fields.
 */
using Ralbenex.GALRONEX.Services.DataContracts.OSF;

namespace Ralbenex.WinNotaires.AAE.Services.ResultTasks
{
    public class GetChronoMicenTaskResult : TaskResultBase
    {
        public GetChronoMicenContractReponse Reponse { get; set; }
    }
}
