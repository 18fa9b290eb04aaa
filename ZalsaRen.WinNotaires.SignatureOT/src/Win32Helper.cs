/*
 * Reports whether wininet sees an Internet connection on this machine by returning the boolean
 * result of InternetGetConnectedState. Unlike TrustySignServiceOT.IsConnectedToInternet, it
 * records no error message, and the flags written into Desc are not used.
 */
using System.Runtime.InteropServices;
using System.Security;

using Ralbenex.Common.LogWinnot;
using Ralbenex.Notaires.OpenTrust;

namespace ZalsaRen.WinNotaires.SignatureOT
{
    public static class Win32Helper
    {
        // Déclare the API function.
        [DllImport("wininet.dll")]
        internal static extern bool InternetGetConnectedState(ref int Description, int ReservedValue);

        /// <summary>
        /// Vérifie si le poste est connecté a internet.
        /// </summary>
        /// <returns></returns>
        [SuppressUnmanagedCodeSecurity]
        public static bool IsConnectedToInternet()
        {
            int Desc = 0;
            bool result = InternetGetConnectedState(ref Desc, 0);
            if (!result)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

    }
}
