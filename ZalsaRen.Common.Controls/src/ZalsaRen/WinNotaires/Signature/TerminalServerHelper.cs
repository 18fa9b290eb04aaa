/*
 * Uses Win32 calls into kernel32, user32 and wtsapi32 to tell whether the process runs in a remote
 * Terminal Services session and to read the connected client's IP address. IsTerminalServerSession
 * needs the NT platform and a terminal suite bit from GetVersionEx (through
 * IsTerminalServicesEnabled). GetWTSEnvironment then asks GetSystemMetrics whether the session is
 * remote. GetClientIPAddress reads the current session's client address into a buffer that
 * wtsapi32 allocates, converts it through WTS_CLIENT_ADDRESS, and frees the buffer in a finally
 * block. No state is kept between calls.
 */
using System;
using System.Runtime.InteropServices;

namespace ZalsaRen.WinNotaires.Signature
{
    public class TerminalServerHelper
    {
        /// <summary>
        /// Indique si le programme s'exécute sous Terminal Server.
        /// </summary>
        /// <returns>
        /// IsTerminalServerSession retourne true si le programme 
        /// s'exécute sous Terminal Server.
        /// </returns>
        public static bool IsTerminalServerSession()
        {
            bool retval = false;
            // The result is true only when all three hold: the platform is NT, a terminal suite
            // bit is set, and GetSystemMetrics reports a remote session. In every other case the
            // default false is returned.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT && IsTerminalServicesEnabled())
                retval = (GetWTSEnvironment() == WTSEnvironment.Remote);
            return retval;
        }

        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        private static extern bool GetVersionEx([In, Out] OSVERSIONINFOEX ver);

        /// <summary>
        /// These are bit masks tested against OSVERSIONINFOEX.SuiteMask. IsTerminalServicesEnabled
        /// returns true if either bit is set.
        /// </summary>
        private const uint VER_SUITE_TERMINAL = 0x00000010;
        private const uint VER_SUITE_SINGLEUSERTS = 0x00000100;

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern int GetSystemMetrics(int nIndex);
        [DllImport("wtsapi32")]
        private static extern void WTSFreeMemory(IntPtr memory);
        [DllImport("wtsapi32", CharSet = CharSet.Auto)]
        private static extern bool WTSQuerySessionInformation(IntPtr hServer, int SessionId, WTS_INFO_CLASS InfoClass, ref IntPtr ppBuffer, ref int pCount);

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        private class OSVERSIONINFOEX
        {
            internal int OSVersionInfoSize;
            internal int MajorVersion;
            internal int MinorVersion;
            internal int BuildNumber;
            internal int PlatformId;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            internal string CSDVersion;
            internal ushort ServicePackMajor;
            internal ushort ServicePackMinor;
            internal short SuiteMask;
            internal byte ProductType;
            internal byte Reserved;

            /// <summary>
            /// Création d'une nouvelle instance de la classe OSVERSIONINFOEX.
            /// </summary>
            public OSVERSIONINFOEX()
            {
                // GetVersionEx reads this size field to know which structure it was given, so it
                // must be filled before the call. Marshal.SizeOf measures the marshaled layout,
                // which includes the 128-character CSDVersion buffer.
                OSVersionInfoSize = Marshal.SizeOf(this);
            }
        }

        /// <summary>
        /// Each member takes its number from its position, starting at 0, so WTSClientAddress is
        /// 14. WTSQuerySessionInformation receives that number, so inserting or reordering members
        /// would change which information is queried.
        /// </summary>
        private enum WTS_INFO_CLASS
        {
            WTSInitialProgram,
            WTSApplicationName,
            WTSWorkingDirectory,
            WTSOEMId,
            WTSSessionId,
            WTSUserName,
            WTSWinStationName,
            WTSDomainName,
            WTSConnectState,
            WTSClientBuildNumber,
            WTSClientName,
            WTSClientDirectory,
            WTSClientProductId,
            WTSClientHardwareId,
            WTSClientAddress,
            WTSClientDisplay,
            WTSClientProtocolType,
            WTSIdleTime,
            WTSLogonTime,
            WTSIncomingBytes,
            WTSOutgoingBytes,
            WTSIncomingFrames,
            WTSOutgoingFrames
        }

        private enum WTSEnvironment
        {
            NonWTS = 0,
            Console = 1,
            Remote = 2
        }
        /// <summary>
        /// Détermine si la session en cours s'exécute sous WTS (Windows Terminal Server)
        /// ou si un serveur Terminal est installé sur la machine.
        /// </summary>
        /// <returns>Remote si exécuté sous WTS, Console si Terminal Server est installé, sinon NonWTS.</returns>
        private static WTSEnvironment GetWTSEnvironment()
        {
            if (IsTerminalServicesEnabled())
            {
                // A nonzero SM_REMOTESESSION result means a remote session. Zero on a machine with
                // terminal services means the console.
                if (GetSystemMetrics(4096 /*SM_REMOTESESSION*/) != 0)
                {
                    return WTSEnvironment.Remote;
                }
                else
                {
                    return WTSEnvironment.Console;
                }
            }
            else
            {
                return WTSEnvironment.NonWTS;
            }
        }

        /// <summary>
        /// Détermine si le serveur TS est installé.
        /// </summary>
        /// <returns>True si un serveur TS est installé sinon False.</returns>
        private static bool IsTerminalServicesEnabled()
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                return false;
            OSVERSIONINFOEX osVersionInfo = new OSVERSIONINFOEX();
            GetVersionEx(osVersionInfo);

            // For example, a SuiteMask of 0x0110 matches both bits and returns true, while 0x0000
            // matches neither and falls through to false.
            if ((osVersionInfo.SuiteMask & VER_SUITE_TERMINAL) != 0 ||
              (osVersionInfo.SuiteMask & VER_SUITE_SINGLEUSERTS) != 0)
                return true;
            return false;
        }

        /// <summary>
        /// Get the WTS client IP address.
        /// </summary>
        /// <returns>The client IP address, or 127.0.0.1 if it is unknown.</returns>
        public static string GetClientIPAddress()
        {
            string ipAddress = String.Empty;
            IntPtr buffer = IntPtr.Zero;

            try
            {
                int count = 0;
                // Casting ~0 gives -1, the WTS_CURRENT_SESSION value, so the query targets the
                // calling process's own session.
                bool result = WTSQuerySessionInformation(IntPtr.Zero,
                         unchecked((int)~(int)0) /*WTS_CURRENT_SESSION*/,
                         WTS_INFO_CLASS.WTSClientAddress,
                         ref buffer,
                         ref count);

                // The structure is read only when a buffer came back and its byte count equals the
                // marshaled size of WTS_CLIENT_ADDRESS. In any other case ipAddress stays empty.
                if (buffer != IntPtr.Zero && count ==
                    Marshal.SizeOf(typeof(WTS_CLIENT_ADDRESS)))
                {
                    ipAddress = ((WTS_CLIENT_ADDRESS)Marshal.PtrToStructure(buffer,
                        typeof(WTS_CLIENT_ADDRESS))).ToString();
                }
            }
            catch
            {
            }
            finally
            {
                // The buffer is freed in finally so it is released even when marshaling throws.
                // The inner catch ensures that a failure while freeing cannot stop the fallback
                // return.
                try
                {
                    if (buffer != IntPtr.Zero)
                        WTSFreeMemory(buffer);
                    buffer = IntPtr.Zero;
                }
                catch
                {
                }
            }

            // An empty string covers a failed query, a size mismatch, a swallowed exception and a
            // non-IPv4 address family. All of these return the loopback address.
            if (String.IsNullOrEmpty(ipAddress))
                return "127.0.0.1";
            else
                return ipAddress;
        }

        /// <summary>
        /// The layout is a 4-byte family followed by a 20-byte array, and the size check above
        /// compares against this layout.
        /// </summary>
        private struct WTS_CLIENT_ADDRESS
        {
            uint AddressFamily;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public byte[] Address;
            private string GetIpAddress()
            {
                if (Address != null && AddressFamily == 2 /*AF_INET*/)
                {
                    byte[] tmp = new byte[4];
                    // For family 2, the four bytes at indexes 2 to 5 are the IPv4 address.
                    // IPAddress formats them as a dotted string.
                    Buffer.BlockCopy(Address, 2, tmp, 0, 4);
                    return new System.Net.IPAddress(tmp).ToString();
                }
                else
                    return String.Empty;
            }

            public override string ToString()
            {
                return GetIpAddress();
            }
        }
    }
}
