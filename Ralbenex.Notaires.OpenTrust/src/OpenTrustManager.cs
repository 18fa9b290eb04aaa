using com.opentrust.spi.sdk;

namespace Ralbenex.Notaires.OpenTrust
{
    /// <summary>
    /// Starts the OpenTrust SDK once for the process.
    /// </summary>
    public static class OpenTrustManager
    {
        private static bool _initialise;

        /// <summary>
        /// Initialises the SDK; reinitialiser forces a new start even if it was done. Returns false,
        /// after logging, when the SDK can't start (no reader).
        /// </summary>
        public static bool Initialiser(bool reinitialiser)
        {
            if (_initialise && !reinitialiser) return true;
            try
            {
                OtSpiApi.initialize();
                _initialise = true;
            }
            catch (OTException ex)
            {
                Log.SignatureLogger.Error("Initialisation OpenTrust impossible", ex);
                _initialise = false;
            }
            return _initialise;
        }
    }
}
