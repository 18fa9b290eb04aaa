using log4net;

namespace Ralbenex.Notaires.OpenTrust
{
    /// <summary>
    /// Loggers of the OpenTrust signature layer (log4net, set up by the calling program).
    /// </summary>
    public static class Log
    {
        public static readonly ILog SignatureLogger = LogManager.GetLogger("SignatureLogger");
    }
}
