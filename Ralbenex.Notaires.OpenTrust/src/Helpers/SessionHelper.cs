/*
 * Logs out every token as a best-effort step and ignores any failure.
 */
using com.opentrust.spi.sdk;

namespace Ralbenex.Notaires.OpenTrust.Helpers
{
    public static class SessionHelper
    {
        public static void ReleaseSession()
        {
            try
            {
                OtSpiApi.logoutAllTokens();
            }
            catch { }
        }
    }

}
