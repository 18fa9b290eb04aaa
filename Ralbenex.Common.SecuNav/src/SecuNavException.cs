/*
 * Error type for SecuNav code, derived from ExceptionMetier; each constructor only forwards its
 * arguments to the base.
 */
using System;

namespace Ralbenex.Common.SecuNav
{
    public class SecuNavException : ExceptionMetier
    {
        public SecuNavException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Passes the causing exception on to the base.
        /// </summary>
        public SecuNavException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
