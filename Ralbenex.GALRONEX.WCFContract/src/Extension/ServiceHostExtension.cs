/*
 * Extends ServiceHost with a shutdown call that tries a graceful Close and, if that throws, logs
 * the exception and forces Abort so the host is not left half-open.
 */
using Ralbenex.GALRONEX.Modele.Evenements;
using Log = Ralbenex.GALRONEX.Modele.Evenements.Log;
using System;
using System.ServiceModel;

namespace Ralbenex.GALRONEX.WCFContract.Extension
{
    public static class ServiceHostExtension
    {
        /// <summary>
        /// Terminer
        /// </summary>
        /// <param name="client">Client</param>
        public static void Terminer(this System.ServiceModel.ServiceHost client)
        {
            try
            {
                client.Close();
            }
            catch (CommunicationException ex)
            {
                Log.Trace.TraceException(ex);
                client.Abort();
            }
            catch (TimeoutException ex)
            {
                Log.Trace.TraceException(ex);
                client.Abort();
            }
            catch (Exception ex)
            {
                // Communication and timeout failures end after the abort, while any other
                // exception is logged, aborted and then rethrown to the caller.
                Log.Trace.TraceException(ex);
                client.Abort();
                throw;
            }
        }
    }
}
