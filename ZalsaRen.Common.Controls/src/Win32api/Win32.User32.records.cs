/*
 * Records used with window messages and combo boxes; their sequential layout matches the native
 * structs.
 */
using System;
using System.Runtime.InteropServices;

namespace ZalsaRen.Common.Controls.Win32api
{
    [StructLayout(LayoutKind.Sequential)]
    public struct COMBOBOXINFO
    {
        /// <summary>
        /// Set to Marshal.SizeOf(typeof(COMBOBOXINFO)) before Windows is asked to fill the struct.
        /// </summary>
        public int cbSize;
        public RECT rcItem;
        public RECT rcButton;
        public int buttonState;
        public IntPtr hwndCombo;
        public IntPtr hwndEdit;
        public IntPtr hwndList;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct NCCALCSIZE_PARAMS
    {
        public RECT rgrc0;
        public RECT rgrc1;
        public RECT rgrc2;
        /// <summary>
        /// Points to a WINDOWPOS, which is read with Marshal.PtrToStructure.
        /// </summary>
        public IntPtr lppos;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct STYLESTRUCT
    {
        public int styleOld;
        public int styleNew;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct WINDOWPOS
    {
        public IntPtr hwnd;
        public IntPtr hwndInsertAfter;
        public int x;
        public int y;
        public int cx;
        public int cy;
        public WindowPosFlags flags;
    }
}
