using Ralbenex.GALRONEX.Modele.Evenements;

namespace Ralbenex.GALRONEX.Business.ResultTasks
{
    public class CreateFromOSFModelTaskResult : TaskResultBase
    {
        public OSFModel OSFModel { get; private set; } = null;
        public OSFErreurArgs Erreur { get; private set; } = null;

        internal void SetReponse(OSFModel osfModel)
        {
            // SetSuccess runs first, so any earlier error message and warning flag are cleared.
            SetSuccess();
            OSFModel = osfModel;
        }

        internal void SetReponse(OSFErreurArgs erreur)
        {
            Erreur = erreur;
            ErreurMessage = erreur.FriendlyMessage;
        }
    }

    public class TaskResultBase
    {
        public bool Success { get; set; }
        public string ErreurMessage { get; set; }
        public bool IsWarning { get; set; }

        public void SetError(string erreurMessage, bool isWarning)
        {
            Success = false;
            ErreurMessage = erreurMessage;
            IsWarning = isWarning;
        }

        public void SetSuccess()
        {
            Success = true;
            ErreurMessage = null;
            IsWarning = false;
        }

        /// <summary>
        /// An exception is always recorded as an error, never as a warning, and only its message is
        /// kept.
        /// </summary>
        internal void SetError(System.Exception ex)
        {
            SetError(ex.Message, false);
        }
    }
}
