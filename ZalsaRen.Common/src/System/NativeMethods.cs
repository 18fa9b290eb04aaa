/*
 * Declares Win32 imports that set the system clock from a SystemTime value and read a remote
 * server's time of day; the buffer that read returns is freed through NetApiBufferFree.
 */
using System.Runtime.InteropServices;

namespace System
{
    internal static class NativeMethods
    {
        [DllImport("kernel32.dll", EntryPoint = "SetSystemTime", SetLastError = true)]
        internal static extern int SetSystemTime(ref SystemTime s);

        /// <summary>
        /// BufferPtr receives a buffer allocated by the network API; a nonzero return means the
        /// call failed.
        /// </summary>
        [DllImport("netapi32.dll", EntryPoint = "NetRemoteTOD", ExactSpelling = true, CharSet = CharSet.Unicode, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        internal static extern int GetRemoteTime(string UncServerName, ref IntPtr BufferPtr);

        [DllImport("netapi32.dll", EntryPoint = "NetApiBufferFree", SetLastError = true)]
        internal static extern int NetApiBufferFree(IntPtr bufptr);

        /// <summary>
        /// Fields follow the native structure's sequential layout, so reordering them would
        /// scramble the marshaled date.
        /// </summary>
        internal struct SystemTime
        {
            public short Year;
            public short Month;
            public short DayOfWeek;
            public short Day;
            public short Hour;
            public short Minute;
            public short Second;
            public short Millisecond;
        }
    }
}
