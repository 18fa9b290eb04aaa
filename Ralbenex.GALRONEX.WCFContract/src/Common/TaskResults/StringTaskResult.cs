namespace Ralbenex.GALRONEX.Common.TaskResults
{
    /// <summary>
    /// Result of an HTTP exchange: the body read as text when Success, else the error text.
    /// </summary>
    public class StringTaskResult
    {
        public bool Success { get; set; }
        public string Erreur { get; set; }
        public string StringValue { get; set; }
    }
}
