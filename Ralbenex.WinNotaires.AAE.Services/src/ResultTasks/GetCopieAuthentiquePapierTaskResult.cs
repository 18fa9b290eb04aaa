/*
 * Adds no payload; SetError and SetSuccess only set Success, so SetSuccess leaves any earlier
 * Erreur text in place.
 */
namespace Ralbenex.WinNotaires.AAE.Services.ResultTasks
{
    public class GetCopieAuthentiquePapierTaskResult : TaskResultBase
    {
        public void SetError(string erreurMessage)
        {
            Success = false;
            Erreur = erreurMessage;
        }

        public void SetSuccess()
        {
            Success = true;
        }
    }
}
