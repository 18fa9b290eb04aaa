/*
 * Logs an exception and then shows it in a modal RalbenexExceptionDisplayForm together with the
 * text returned by the logger. The MethodBase overload shows the message of the innermost base
 * exception. The string overload wraps the exception in a new Exception carrying the given
 * message, logs that wrapper and shows the message. Both block until the dialog is closed.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using Ralbenex.Common.WinUI.Forms;

namespace Ralbenex.Common.SecuNav.WinUI
{
    internal static class ExceptionHelper
    {
        internal static void HandleException(string logSource, MethodBase callingMethod, Exception innerException)
        {
            string errorText = innerException.GetBaseException().Message;
            string logError = Log.Write(logSource, callingMethod, innerException, LogType.Error);
            RalbenexExceptionDisplayForm fexcform;
            fexcform = new RalbenexExceptionDisplayForm(errorText, logError);
            fexcform.ShowDialog();
        }

        internal static void HandleException(string logSource, string message, Exception innerException)
        {
            string logError = Ralbenex.Common.Log.Write(logSource, new Exception(message, innerException));
            RalbenexExceptionDisplayForm fexcform;
            fexcform = new RalbenexExceptionDisplayForm(message, logError);
            fexcform.ShowDialog();
        }
    }
}
