using System;
using Ralbenex.Notaires.RealSsl.WebServices;

namespace Ralbenex.Notaires.RealSsl
{
    /// <summary>
    /// Entry point to the notaries' network services: one instance a process (GetManager) until it is disposed.
    /// </summary>
    public class RealSslManager : IDisposable
    {
        private static readonly object _verrou = new object();
        private static RealSslManager _manager;

        public WebServicesManager WebServices { get; private set; }

        private RealSslManager()
        {
            WebServices = new WebServicesManager(Properties.Settings.Default.url_CguRestService, Properties.Settings.Default.url_PlaneteMessageService);
        }

        public static RealSslManager GetManager()
        {
            lock (_verrou)
            {
                if (_manager == null) _manager = new RealSslManager();
                return _manager;
            }
        }

        /// <summary>
        /// Drops the shared instance; the next GetManager builds a new one.
        /// </summary>
        public void Dispose()
        {
            lock (_verrou)
            {
                if (_manager == this) _manager = null;
            }
        }
    }
}
