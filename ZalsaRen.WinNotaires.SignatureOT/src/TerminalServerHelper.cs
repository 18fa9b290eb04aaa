/*
 * Detects whether the process runs in a remote terminal session and reads the remote client's IPv4
 * address through Windows API calls. IsTerminalServerSession checks the GetVersionEx suite mask
 * through IsTerminalServicesEnabled, then uses GetSystemMetrics to tell a remote session from the
 * console. GetClientIPAddress queries the current session's client address, maps the returned
 * buffer onto WTS_CLIENT_ADDRESS, frees it and falls back to 127.0.0.1.
 */
using System;
using System.Net;
using System.Runtime.InteropServices;

namespace ZalsaRen.WinNotaires.SignatureOT
{
    public class TerminalServerHelper
    {
        /// <summary>
        /// Suite-mask bits read from GetVersionEx; either one counts as terminal services being
        /// available.
        /// </summary>
        const uint VER_SUITE_TERMINAL = 0x00000010;
        const uint VER_SUITE_SINGLEUSERTS = 0x00000100;

        [DllImport("KERNEL32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        static extern bool GetVersionEx([In, Out] OSVERSIONINFOEX ver);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        static extern int GetSystemMetrics(int nIndex);

        [DllImport("wtsapi32", EntryPoint = "WTSFreeMemory")]
        static extern void WTSFreeMemory(IntPtr memory);

        [DllImport("wtsapi32", EntryPoint = "WTSQuerySessionInformation", CharSet = CharSet.Auto)]
        static extern bool WTSQuerySessionInformation
        (IntPtr hServer, Int32 SessionId, WTS_INFO_CLASS InfoClass, ref IntPtr ppBuffer, ref Int32 pCount);


        /// <summary>
        /// NonWTS when terminal services are absent, otherwise Console or Remote depending on
        /// SM_REMOTESESSION.
        /// </summary>
        enum WTSEnvironment
        {
            NonWTS,
            Console,
            Remote
        }

        /// <summary>
        /// Declared as a class so it is passed by reference and GetVersionEx fills the fields in
        /// place; field order and widths must match the native layout.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        private class OSVERSIONINFOEX
        {
            // The OSVersionInfoSize field must be set to Marshal.SizeOf(this)
            internal int OSVersionInfoSize = 0;
            internal int MajorVersion = 0;
            internal int MinorVersion = 0;
            internal int BuildNumber = 0;
            internal int PlatformId = 0;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            internal string CSDVersion = null;
            internal UInt16 ServicePackMajor = 0;
            internal UInt16 ServicePackMinor = 0;
            internal Int16 SuiteMask = 0;
            internal Byte ProductType = 0;
            internal Byte Reserved = 0;

            public OSVERSIONINFOEX()
            {
                OSVersionInfoSize = Marshal.SizeOf(this);
            }

        }


        /// <summary>
        /// The position of each member is the number passed to WTSQuerySessionInformation, so
        /// reordering changes the query; WTSClientAddress is at position 14.
        /// </summary>
        enum WTS_INFO_CLASS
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

        /// <summary>
        /// A 4-byte family followed by 20 address bytes; GetClientIPAddress compares the returned
        /// size with this layout before reading it.
        /// </summary>
        struct WTS_CLIENT_ADDRESS
        {
            uint AddressFamily;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public byte[] Address;

            string GetIpAddress()
            {
                if (Address != null && AddressFamily == 2 /*AF_INET*/)
                {
                    byte[] temp = new byte[4];
                    Buffer.BlockCopy(Address, 2, temp, 0, 4);
                    IPAddress ipaddress = new IPAddress(temp);
                    return ipaddress.ToString();
                }
                return string.Empty;
            }

            public override string ToString()
            {
                return GetIpAddress();
            }
        }


        /// <summary>
        /// Current process from a Terminal Server Session
        /// </summary>

        public static bool IsTerminalServerSession()
        {
            bool result = false;
            // Non-NT platforms and machines without terminal services are never treated as remote.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT && IsTerminalServicesEnabled())
                result = GetWTSEnvironment() == WTSEnvironment.Remote;
            return result;
        }

        /// <summary>
        /// Current client IP Address
        /// </summary>
        /// <returns></returns>
        public static string GetClientIPAddress()
        {
            string result = string.Empty;
            IntPtr addrBuff = IntPtr.Zero;
            try
            {
                Int32 cbAddrBuff = 0;
                // IntPtr.Zero and -1 select the local server and the current session; the call
                // allocates the buffer that the finally block frees.
                bool bRet = WTSQuerySessionInformation(IntPtr.Zero, -1, WTS_INFO_CLASS.WTSClientAddress, ref addrBuff, ref cbAddrBuff);
                // The structure is read only when a buffer came back with exactly the expected
                // byte count; any other size leaves result empty.
                if (addrBuff != IntPtr.Zero && cbAddrBuff == Marshal.SizeOf(typeof(WTS_CLIENT_ADDRESS)))
                {
                    result = ((WTS_CLIENT_ADDRESS)Marshal.PtrToStructure(addrBuff, typeof(WTS_CLIENT_ADDRESS))).ToString();
                }
            }
            catch
            {
            }
            finally
            {
                try
                {
                    if (addrBuff != IntPtr.Zero)
                        WTSFreeMemory(addrBuff);
                    addrBuff = IntPtr.Zero;
                }
                catch
                {
                }
            }
            if (string.IsNullOrEmpty(result))
                return "127.0.0.1";
            return result;
        }

        static WTSEnvironment GetWTSEnvironment()
        {
            if (IsTerminalServicesEnabled())
            {
                const int SM_REMOTESESSION = 0x1000;
                // A non-zero value for SM_REMOTESESSION means the current session is remote.
                if (GetSystemMetrics(SM_REMOTESESSION) != 0)
                    return WTSEnvironment.Remote;
                else
                    return WTSEnvironment.Console;
            }
            else
                return WTSEnvironment.NonWTS;
        }

        static bool IsTerminalServicesEnabled()
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                return false;

            OSVERSIONINFOEX ver = new OSVERSIONINFOEX();
            GetVersionEx(ver);
            // SuiteMask starts at 0, so terminal services are reported only when the call sets one
            // of the two bits.
            return (ver.SuiteMask & VER_SUITE_TERMINAL) != 0 || (ver.SuiteMask & VER_SUITE_SINGLEUSERTS) != 0;
        }

    }
}
