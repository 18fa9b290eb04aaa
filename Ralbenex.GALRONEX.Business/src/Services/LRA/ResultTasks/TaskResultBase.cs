using System;
using Ralbenex.GALRONEX.Services.DataContracts.Common;

namespace Ralbenex.GALRONEX.Services.LRA.ResultTasks
{
    /// <summary>
    /// What a service call left: its data (for a call to the drafting software, its answer ReponseLRA), or the
    /// exception or error that stopped it.
    /// </summary>
    public class TaskResultBase<T>
    {
        private bool? _success;

        public T Data { get; set; }
        public T ReponseLRA { get => Data; set => Data = value; }
        public Exception TaskException { get; set; }
        public string ErreurMessage { get; private set; }
        public bool IsWarning { get; private set; }

        /// <summary>Set by SetSuccess/SetError; else true when the call left data, no exception and no failed answer.</summary>
        public bool Success => _success ?? (TaskException == null && Data != null && !(Data is ContractReponseBase reponse && !reponse.Success));

        public void SetSuccess()
        {
            _success = true;
            ErreurMessage = null;
            IsWarning = false;
        }

        public void SetError(string erreurMessage, bool isWarning = false)
        {
            _success = false;
            ErreurMessage = erreurMessage;
            IsWarning = isWarning;
        }

        /// <summary>Why the call failed; null or blank when it succeeded.</summary>
        public string GetErreurDescription()
        {
            if (Success) return null;
            if (!string.IsNullOrWhiteSpace(ErreurMessage)) return ErreurMessage;
            if (TaskException != null) return TaskException.Message;
            if (Data is ContractReponseBase reponse)
                return string.IsNullOrWhiteSpace(reponse.FriendlyErreurMessage) ? reponse.ErreurMessage : reponse.FriendlyErreurMessage;
            return "Le service n'a retourné aucune réponse.";
        }
    }
}
