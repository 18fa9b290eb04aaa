/*
 * Builds a multi-line text trace of an exception and its inner exceptions for logging. ToTrace on
 * a WebException writes its Status line, then goes through the general ToTrace, which wraps
 * GetExceptionDescription. That method writes the message, the type, the file and line of one
 * stack frame, the stack trace, target site, source and, for a missing file, its name. It then
 * recurses into InnerException, so the chain appears outer exception first.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Text;

namespace Ralbenex.GALRONEX.Common.Extensions
{
    public static class ExceptionExtensions
    {
        public static String ToTrace(this WebException ex)
        {
            if (ex == null)
                return null;

            StringBuilder sb = new StringBuilder();

            sb.AppendLine(string.Format("Status = {0}", ex.Status));
            sb.Append(ToTrace((Exception) ex));
            

            return sb.ToString();
        }

        /// <summary>
        /// A null exception gives only a line break, since its null description is appended as an
        /// empty line.
        /// </summary>
        public static String ToTrace(this Exception ex)
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine(GetExceptionDescription(ex));

            return sb.ToString();
        }

        /// <summary>
        /// Returns null for a null exception, which ends the recursion, and also when anything
        /// throws while the text is built, dropping the partial text.
        /// </summary>
        private static string GetExceptionDescription(Exception ex)
        {
            if (ex == null)
                return null;

            var sb =new StringBuilder();
            
            sb.AppendLine();
            try
            {
                
            

            sb.AppendLine("Message = " + ex.Message);
            sb.AppendLine(string.Format("Type = {0}", ex.GetType()));

            // With true, file and line are filled only when debug symbols are available; otherwise
            // FileName is empty and LineNumber is 0.
            var stackTrace = new StackTrace(ex, true);
            // FrameCount - 1 selects the last frame of the trace, the outermost method it records,
            // not the frame where the exception was thrown.
            var falseStackFrame = stackTrace != null ? stackTrace.GetFrame(stackTrace.FrameCount - 1) : null;
            if (falseStackFrame != null)
            {
                sb.AppendLine("FileName = " + falseStackFrame.GetFileName());
                sb.AppendLine(string.Format("LineNumber = {0}", falseStackFrame.GetFileLineNumber()));
            }

            if (ex.StackTrace != null)
                sb.AppendLine(ex.StackTrace);
            if (ex.TargetSite != null)
                sb.AppendLine(string.Format("TargetSite = {0}", ex.TargetSite));
            if (ex.Source != null)
                sb.AppendLine("Source = " + ex.Source);

            if (ex is System.IO.FileNotFoundException)
                sb.AppendLine("Fichier non trouvé : "  + (ex as System.IO.FileNotFoundException).FileName); 
            string innerExceptionString = GetExceptionDescription(ex.InnerException);

            if (innerExceptionString != null)
                sb.AppendLine(innerExceptionString);
        }
            catch
            {
            return null;
        }

            return sb.ToString();
        }
    }
}
