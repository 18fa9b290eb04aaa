/*
 * Native bitmap and rich-edit records. Sequential layout keeps each field order matching the
 * Windows struct.
 */
using System;
using System.Runtime.InteropServices;
using System.Security; 
 
namespace ZalsaRen.Common.Controls.Win32api {
    [StructLayout(LayoutKind.Sequential)]
    public struct BITMAPINFO
    {
        public BITMAPINFOHEADER bmiHeader;

        /// <summary>
        /// Only one RGBQUAD is declared, so a color table with more entries does not fit inside
        /// this struct.
        /// </summary>
        public RGBQUAD bmiColors;
    }
    [StructLayout(LayoutKind.Sequential)]
    public struct RGBQUAD
    {
        public byte rgbBlue;
        public byte rgbGreen;
        public byte rgbRed;
        public byte rgbReserved;
    }
    /// <summary>
    /// The target rectangle and the page rectangle are each flattened into four ints, and cpMin to
    /// cpMax bounds the characters to format.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct FORMATRANGE {
        public IntPtr hdc;
        public IntPtr hdcTarget;
        public int rcleft;
        public int rctop;
        public int rcright;
        public int rcbottom;
        public int rcpageleft;
        public int rcpagetop;
        public int rcpageright;
        public int rcpagebottom;
        public int cpMin;
        public int cpMax;
    } 
    [StructLayout(LayoutKind.Sequential)]
    public struct CHARRANGE {
        public int cpMin;
        public int cpMax;
    }
}
