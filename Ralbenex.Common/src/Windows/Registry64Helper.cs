using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace Ralbenex.Common.Windows
{
	/// <summary>
	/// Accès à la base de registre HKLM dans sa vue 64 bits et/ou 32 bits, quel que soit le processus appelant
	/// </summary>
	public static class Registry64Helper
	{
		public enum RegistrySearch
		{
			/// <summary>Vue 64 bits seule</summary>
			Registry64,
			/// <summary>Vue 32 bits seule</summary>
			Registry32,
			/// <summary>Vue 64 bits puis 32 bits en lecture, les deux en écriture</summary>
			All
		}

		/// <summary>
		/// Valeur texte, ou null si la clé ou la valeur n'existe dans aucune des vues cherchées
		/// </summary>
		public static string GetHKLMRegistryKeyStringValue(string keyPath, string valueName, RegistrySearch search)
		{
			foreach (RegistryView view in Views(search))
			{
				using (RegistryKey baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, view))
				using (RegistryKey key = baseKey.OpenSubKey(keyPath))
				{
					object value = key == null ? null : key.GetValue(valueName);
					if (value != null)
						return value.ToString();
				}
			}
			return null;
		}

		public static void SetHKLMRegistryKeyStringValue(string keyPath, string valueName, string value, RegistrySearch search)
		{
			foreach (RegistryView view in Views(search))
			{
				using (RegistryKey baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, view))
				using (RegistryKey key = baseKey.CreateSubKey(keyPath))
				{
					key.SetValue(valueName, value, RegistryValueKind.String);
				}
			}
		}

		private static RegistryView[] Views(RegistrySearch search)
		{
			switch (search)
			{
				case RegistrySearch.Registry64: return new[] { RegistryView.Registry64 };
				case RegistrySearch.Registry32: return new[] { RegistryView.Registry32 };
				default: return new[] { RegistryView.Registry64, RegistryView.Registry32 };
			}
		}
	}

	/// <summary>
	/// Structure OSVERSIONINFO (version ANSI) remplie par GetVersionExA
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	public struct OsVerionInfo
	{
		public int dwOSVersionInfoSize;
		public int dwMajorVersion;
		public int dwMinorVersion;
		public int dwBuildNumber;
		public int dwPlatformId;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
		public string szCSDVersion;
	}
}
