/*
 * Carries the result of building an OSF model: either the model or the error arguments with their
 * friendly message. ResponseBase holds the success flag and message, TaskResultBase adds a warning
 * flag and ways to set all three together, and the OSF result fills them through its two
 * SetReponse overloads.
 */
using Ralbenex.GALRONEX.Modele.Evenements;

namespace Ralbenex.GALRONEX.Business.ResultTasks
{
    public class CreateFromOSFModelTaskResult : TaskResultBase
    {
        public OSFModel OSFModel { get; private set; } = null;
        public OSFErreurArgs Erreur { get; private set; } = null;

        /// <summary>
        /// SetSuccess runs first, so any earlier message and warning are cleared before the model
        /// is stored.
        /// </summary>
        internal void SetReponse(OSFModel osfModel)
        {
            SetSuccess();
            OSFModel = osfModel;
        }

        internal void SetReponse(OSFErreurArgs erreur)
        {
            // Success is not changed here; on a new instance it keeps its default false, so the
            // caller sees a failure carrying the friendly message.
            Erreur = erreur;
            ErreurMessage = erreur.FriendlyMessage;
        }
    }

    /// <summary>The outcome of a step of the remote signing session (ProjetSignature.SeancesEtNotes.cs): success or the error's message.</summary>
    public class ResponseBase
    {
        public bool Success { get; set; }
        public string ErreurMessage { get; set; }
    }

    public class TaskResultBase : ResponseBase
    {
        public bool IsWarning { get; set; }

        public TaskResultBase() { }

        public TaskResultBase(bool success) { Success = success; }

        /// <summary>A failure with its message; success when the message is empty.</summary>
        public TaskResultBase(string erreurMessage) { Success = string.IsNullOrEmpty(erreurMessage); ErreurMessage = Success ? null : erreurMessage; }

        /// <summary>A success reached while the progression given was shown.</summary>
        public TaskResultBase(Common.Models.ProgressionViewModel progression) { Success = true; }

        public TaskResultBase(TerminerOuvrirDossierActeADistanceResponse reponse) { Success = reponse.Success; ErreurMessage = reponse.ErreurMessage; }

        /// <summary>
        /// Writes all three fields at once, so a later SetSuccess or SetError fully replaces an
        /// earlier outcome.
        /// </summary>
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
        /// Only the exception's message is kept, and never as a warning.
        /// </summary>
        internal void SetError(System.Exception ex)
        {
            SetError(ex.Message, false);
        }
    }
}
