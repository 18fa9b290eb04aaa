/*
 * MARGINS holds four inset widths in native field order: Left, Right, Top, Bottom.
 * DwmNCRenderingPolicy lists the policy values 0 to 3.
 */
using System;
using System.Runtime.InteropServices;

namespace ZalsaRen.Common.Controls.Win32api
{
    [StructLayout(LayoutKind.Sequential)]
    public struct MARGINS
    {
        public int Left;        
        public int Right;
        public int Top;
        public int Bottom;
    }

    [Flags]
    public enum DwmNCRenderingPolicy
    {
        UseWindowStyle = 0,
        Disabled = 1,
        Enabled = 2,
        Last = 3
    }
}
