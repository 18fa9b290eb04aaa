using System;



namespace Ralbenex.Common

{
    /// <summary>
    ///     Logging exceptions thrown by the system. Most exceptions would be caught and handled by the UI. The
    ///     exceptions logged would normally be the exceptions that has to be dealt with behind closed doors.
    /// </summary>
    public class LogException : Exception
    {
        #region Constructors

        /// <summary>
        ///     Create a new instance of the LogException class.
        /// </summary>
        /// <param name="message">The exception message.</param>
        /// <param name="innerException">The exception that must be logged to a file.</param>
        public LogException(string message, Exception innerException) : base(message, innerException)
        {
        }

        #endregion
    }
}
