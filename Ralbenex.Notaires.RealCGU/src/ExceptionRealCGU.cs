/*
 * Declares an exception type that only passes the three standard Exception constructors through to
 * its base class.
 */
using System;

namespace Ralbenex.Notaires.RealCGU
{
    public class ExceptionRealCGU : Exception
    {
        public ExceptionRealCGU() : base() { }
        public ExceptionRealCGU(string message) : base(message) { }
        public ExceptionRealCGU(string message, Exception inner) : base(message, inner) { }
    }
}
