using System;
using System.Net;
using System.Net.Sockets;

namespace Ralbenex.GALRONEX.Common.LocalMachine
{
    /// <summary>
    /// Addresses of the OSF service (called by the drafting software) and of the drafting software's callback service
    /// (called by the OSF).
    /// </summary>
    public static class ServicesAddresses
    {
        /// <summary>Root of the OSF service; its REST/JSON routes (the contract's UriTemplates) are appended to it.</summary>
        public static string WCFBaseAddressOSF(string host, string port)
        {
            return string.Format("http://{0}:{1}/MICEN/OSFService/REST", string.IsNullOrWhiteSpace(host) ? "localhost" : host, port);
        }

        /// <summary>Address where the drafting software opens its callback service.</summary>
        public static string AdresseHostServiceTemplate(string ipV4, string port)
        {
            return string.Format("http://{0}:{1}/MICEN/LRAService/", ipV4, port);
        }

        /// <summary>The callback service's address as the OSF is given it (no trailing slash: routes start with '/').</summary>
        public static string WCFBaseAddressLRA(Uri baseAddress)
        {
            return baseAddress?.ToString().TrimEnd('/');
        }

        /// <summary>A TCP port that no listener holds at the time of the call.</summary>
        public static int FindFreePort()
        {
            var listener = new TcpListener(IPAddress.Any, 0);
            listener.Start();
            try
            {
                return ((IPEndPoint)listener.LocalEndpoint).Port;
            }
            finally
            {
                listener.Stop();
            }
        }
    }
}
