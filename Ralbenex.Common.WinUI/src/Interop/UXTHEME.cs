/*
 * Declares uxtheme entry points that set a window's visual theme and read the active theme's file,
 * color and size names.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Ralbenex.Common.WinUI.Interop
{
	internal static class UXTHEME
	{
		[DllImport("uxtheme.dll", CharSet=CharSet.Unicode)]
		public static extern int SetWindowTheme(IntPtr hWnd, string pszSubAppName, string pszSubIdList);

		/// <summary>
		/// Each StringBuilder buffer is passed with its capacity in characters.
		/// </summary>
		[DllImport("uxtheme.dll", CharSet=CharSet.Auto)]
		public static extern int GetCurrentThemeName(StringBuilder pszThemeFileName, int dwMaxNameChars, StringBuilder pszColorBuff, int dwMaxColorChars, StringBuilder pszSizeBuff, int cchMaxSizeChars);
	}
}
