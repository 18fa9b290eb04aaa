/*
 * Detects, through Windows version and Terminal Services calls, whether the process runs in a
 * remote session, and reads the remote client's IPv4 address. IsTerminalServerSession requires the
 * OS suite mask to report Terminal Services and then asks GetSystemMetrics whether the session is
 * remote. GetClientIPAddress queries the current session's client address and falls back to the
 * loopback address. The Signature static constructor uses the first to decide whether to reach the
 * signature service through remoting, and the second to pick the host in that service URL. No
 * state is kept between calls.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;

namespace ZalsaRen.WinNotaires.Signature
{
    public class TerminalServerHelper
    {
        /// <summary>
        /// Suite mask bits tested by IsTerminalServicesEnabled; either one being set counts as
        /// Terminal Services being available.
        /// </summary>
        private const uint VER_SUITE_TERMINAL = 0x00000010;
        private const uint VER_SUITE_SINGLEUSERTS = 0x00000100;
        /// <summary>
        /// Index passed to GetSystemMetrics; a nonzero result means the current session is remote.
        /// </summary>
        private const int SM_REMOTESESSION = 0x1000;

        [return: MarshalAs(UnmanagedType.Bool)]
        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool GetVersionEx([In, Out] OSVERSIONINFOEX ver);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern int GetSystemMetrics(int nIndex);

        [DllImport("wtsapi32", CharSet = CharSet.Auto)]
        private static extern void WTSFreeMemory(IntPtr memory);

        [DllImport("wtsapi32", CharSet = CharSet.Auto)]
        private static extern bool WTSQuerySessionInformation(IntPtr hServer,
            int SessionId,
            WTS_INFO_CLASS InfoClass,
            ref IntPtr ppBuffer,
            ref int pCount);

        /// <summary>
        /// A class rather than a struct, so the [In, Out] parameter is passed by reference and
        /// GetVersionEx fills the fields in place; field order and sizes must match the native
        /// layout.
        /// </summary>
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

            public OSVERSIONINFOEX()
            {
                // The native call requires the size field to be set first; Marshal.SizeOf gives
                // the marshalled size, which includes the 128-character CSDVersion buffer.
                OSVersionInfoSize = Marshal.SizeOf(this);
            }
        }

        /// <summary>
        /// Détermine si l'application s'exécute dans une session distante (Citrix ou Terminal Server)
        /// </summary>
        /// <returns>true si la session est distante</returns>
        public static bool IsTerminalServerSession()
        {
            bool result = false;

            // Non-NT platforms return false without touching any native API.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                if (IsTerminalServicesEnabled())
                {
                    // Console and NonWTS both leave the result false.
                    result = GetWTSEnvironment() == WTSEnvironment.Remote;
                }
            }

            return result;
        }

        /// <summary>
        /// Retourne l'adresse IP du client cité par le serveur de prise de main à distance
        /// </summary>
        /// <returns>L'adresse IP du client</returns>
        public static string GetClientIPAddress()
        {
            string ip = string.Empty;
            IntPtr pAddr = IntPtr.Zero;
            try
            {
                int bCount = 0;
                // A zero server handle means the local server and -1 means the current session;
                // retVal is not checked, because the pointer and byte count decide what happens
                // next.
                bool retVal = WTSQuerySessionInformation(IntPtr.Zero, -1, WTS_INFO_CLASS.WTSClientAddress, ref pAddr, ref bCount);

                // The buffer is read only when its byte count equals the marshalled struct size
                // (4-byte family plus 20 address bytes, so 24); otherwise ip stays empty.
                if (pAddr != IntPtr.Zero && bCount == Marshal.SizeOf(typeof(WTS_CLIENT_ADDRESS)))
                {
                    WTS_CLIENT_ADDRESS clientAddr = (WTS_CLIENT_ADDRESS)Marshal.PtrToStructure(pAddr, typeof(WTS_CLIENT_ADDRESS));
                    ip = clientAddr.ToString();
                }
            }
            catch { }
            finally
            {
                try
                {
                    // WTSQuerySessionInformation allocates this buffer, so it is released here
                    // even when reading it failed.
                    if (pAddr != IntPtr.Zero)
                        WTSFreeMemory(pAddr);
                    pAddr = IntPtr.Zero;
                }
                catch { }
            }

            if (string.IsNullOrEmpty(ip))
                return "127.0.0.1";
            return ip;
        }

        /// <summary>
        /// Récupère le type de noyau actif (Remote = Citrix ou Terminal Server - Console = Local)
        /// </summary>
        /// <returns>Le type du noyau actif</returns>
        private static WTSEnvironment GetWTSEnvironment()
        {
            if (IsTerminalServicesEnabled())
            {
                int sessionType = GetSystemMetrics(SM_REMOTESESSION);
                if (sessionType != 0)
                    return WTSEnvironment.Remote;
                else
                    return WTSEnvironment.Console;
            }
            else
            {
                return WTSEnvironment.NonWTS;
            }
        }


        /// <summary>
        /// GetVersionEx's return value is ignored; if the call fails, SuiteMask stays zero and the
        /// result is false.
        /// </summary>
        private static bool IsTerminalServicesEnabled()
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                OSVERSIONINFOEX osVersionInfo = new OSVERSIONINFOEX();

                GetVersionEx(osVersionInfo);

                return (osVersionInfo.SuiteMask & VER_SUITE_TERMINAL) != 0 ||
                    (osVersionInfo.SuiteMask & VER_SUITE_SINGLEUSERTS) != 0;
            }

            return false;
        }

        /// <summary>
        /// Managed mirror of the native client address record, with the 20 address bytes marshalled
        /// inline.
        /// </summary>
        private struct WTS_CLIENT_ADDRESS
        {
            private uint AddressFamily;                     // AF_INET, AF_INET6, AF_IPX, AF_NETBIOS
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public byte[] Address;                          // client network address

            private string GetIpAddress()
            {
                // Only family 2 is converted; any other family yields an empty string.
                if (Address != null && AddressFamily == 2 /*AF_INET*/)
                {
                    byte[] buffer = new byte[4];
                    // For an IPv4 address, bytes 2 to 5 of Address hold the IPv4 octets.
                    Buffer.BlockCopy(Address, 2, buffer, 0, 4);
                    return new IPAddress(buffer).ToString();
                }
                return string.Empty;
            }

            public override string ToString()
            {
                return GetIpAddress();
            }
        }

        /// <summary>
        /// Values returned by GetWTSEnvironment; only Remote makes IsTerminalServerSession return
        /// true.
        /// </summary>
        private enum WTSEnvironment
        {
            NonWTS = 0,
            Console = 1,
            Remote = 2
        }

        /// <summary>
        /// Members are positional values passed to the native call, so their order must not change;
        /// WTSClientAddress is 14.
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
    }
}
