/*
 * Adds the service reply object to the shared success and error fields.
 */
using Ralbenex.GALRONEX.Services.DataContracts.OSF;

namespace Ralbenex.WinNotaires.AAE.Services.ResultTasks
{
    public class AnnulerSignatureNotaireTaskResult : TaskResultBase
    {
        public AnnulerSignatureNotaireContractReponse Reponse { get; set; }
    }
}
