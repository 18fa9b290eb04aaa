/*
 * Theme option bits; only the bits set in Mask take effect from Flags.
 */
using System;
using System.Runtime.InteropServices;

namespace ZalsaRen.Common.Controls.Win32api
{
    [StructLayout(LayoutKind.Sequential)]
    public struct WTA_OPTIONS
    {
        public uint Flags;
        public uint Mask;
    }
}
