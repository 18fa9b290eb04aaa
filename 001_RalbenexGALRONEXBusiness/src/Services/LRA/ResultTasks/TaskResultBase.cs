using System;

namespace Ralbenex.GALRONEX.Services.LRA.ResultTasks
{
    /// <summary>
    /// What a service call left: its data, or the exception that stopped it.
    /// </summary>
    public class TaskResultBase<T>
    {
        public T Data { get; set; }
        public Exception TaskException { get; set; }
        public bool Success => TaskException == null && Data != null;
    }
}
