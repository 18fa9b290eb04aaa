/*
 * Carries a connector object, the ping reply and a base address string alongside the shared
 * success, error and warning fields.
 */
using Ralbenex.GALRONEX.Services.DataContracts.OSF;
using Ralbenex.GALRONEX.WCFContract;

namespace Ralbenex.WinNotaires.AAE.Services.ResultTasks
{
    public class WCFConnecteurTaskResult : TaskResultBase
    {
        public WCFConnecteur WCFConnecteur { get; set; }
        public PingContractReponse PingReponse { get; set; }
        public string OSFBaseAddress { get; set; }
    }
}
