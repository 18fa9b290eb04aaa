using System;

namespace Ralbenex.Common.PDFNet.Log
{
    /// <summary>
    /// Trace of the PDF layer's helpers: an exception is written to the process's trace
    /// listeners (System.Diagnostics.Trace) with its stack.
    /// </summary>
    public static class Trace
    {
        public static void TraceException(Exception exception)
        {
            if (exception == null) return;
            System.Diagnostics.Trace.TraceError(exception.ToString());
        }
    }
}
