using log4net;

namespace Ralbenex.Notaires
{
    /// <summary>
    /// Loggers of the OpenTrust signature layer (log4net, set up by the calling program). In this namespace so
    /// that it doesn't clash with Ralbenex.Common.LogWinnot.Log in the callers that import both.
    /// </summary>
    public static class Log
    {
        public static readonly ILog SignatureLogger = LogManager.GetLogger("SignatureLogger");
    }
}
