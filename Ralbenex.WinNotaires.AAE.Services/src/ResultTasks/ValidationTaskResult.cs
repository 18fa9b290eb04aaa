/*
 * SetError always clears Success and stores both the message and the warning flag, so a warning
 * still counts as a failure.
 */
namespace Ralbenex.WinNotaires.AAE.Services.ResultTasks
{
    public class ValidationTaskResult : TaskResultBase
    {
        public void SetError(string erreurMessage, bool isWarning)
        {
            Success = false;
            Erreur = erreurMessage;
            IsWarning = isWarning;
        }
    }
}
