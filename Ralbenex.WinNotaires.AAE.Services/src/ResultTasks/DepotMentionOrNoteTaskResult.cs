/*
 * Adds no payload; SetError clears Success and stores the message, leaving IsWarning unchanged.
 */
namespace Ralbenex.WinNotaires.AAE.Services.ResultTasks
{
    public class DepotMentionOrNoteTaskResult : TaskResultBase
    {
        public void SetError(string erreurMessage)
        {
            Success = false;
            Erreur = erreurMessage;
        }
    }
}
