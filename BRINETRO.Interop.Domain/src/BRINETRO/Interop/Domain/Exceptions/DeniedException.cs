/*
 * Declares an exception type with the three conventional constructors, each passing its arguments
 * unchanged to Exception.
 */
using System;

namespace BRINETRO.Interop.Domain.Exceptions
{
    public class DeniedException : Exception
    {
        public DeniedException()
        { }

        public DeniedException(string message)
            : base(message)
        { }

        /// <summary>
        /// Wraps a lower-level cause, which is kept as InnerException.
        /// </summary>
        public DeniedException(string message, Exception inner)
            : base(message, inner)
        { }
    }
}
