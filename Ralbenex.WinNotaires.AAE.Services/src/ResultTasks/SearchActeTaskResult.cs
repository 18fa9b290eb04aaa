/*
 * Adds the search reply object to the shared success and error fields.
 */
using Ralbenex.GALRONEX.Services.DataContracts.OSF;

namespace Ralbenex.WinNotaires.AAE.Services.ResultTasks
{
    public class SearchActeTaskResult : TaskResultBase
    {
        public SearchActeContractReponse Reponse { get; set; }
    }
}
