/*
 * Logs a Windows user on with a name, domain and password and exposes that account as a
 * WindowsIdentity through the Identity property. The constructor does all the work. It first
 * reverts the thread to its own identity, then calls LogonUser for an interactive logon,
 * duplicates the token and wraps the duplicate. Any failed native call throws Win32Exception
 * carrying the last Win32 error, so an instance that constructs successfully has Identity set.
 * Both raw handles are closed in the finally block.
 */
using System;
using System.Security.Principal;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace VelveRel.Inot.Tools
{
    public class Impersonator : IDisposable
	{
		public WindowsIdentity Identity
		{
			get;
			private set;
		}

		private const int LOGON32_LOGON_INTERACTIVE = 2;
		private const int LOGON32_PROVIDER_DEFAULT = 0;

		/// <summary>
		/// SetLastError = true makes Marshal.GetLastWin32Error meaningful after these calls.
		/// LogonUser and DuplicateToken return nonzero on success, which the checks below test for.
		/// </summary>
		[DllImport("advapi32.dll", EntryPoint = "LogonUser", SetLastError = true)]
		private static extern int LogonUser(string lpszUserName, string lpszDomain, string lpszPassword, int dwLogonType, int dwLogonProvider, ref IntPtr phToken);

		[DllImport("advapi32.dll", EntryPoint = "DuplicateToken", CharSet = CharSet.Auto, SetLastError = true)]
		private static extern int DuplicateToken(IntPtr hToken, int impersonationLevel, ref IntPtr hNewToken);

		[DllImport("advapi32.dll", EntryPoint = "RevertToSelf", CharSet = CharSet.Auto, SetLastError = true)]
		private static extern bool RevertToSelf();

		[DllImport("kernel32.dll", EntryPoint = "CloseHandle", CharSet = CharSet.Auto)]
		private static extern bool CloseHandle(IntPtr handle);

		public Impersonator(string userName, string domainName, string password)
		{
			ImpersonateValidUser(userName, domainName, password);
		}
		public void Dispose()
		{
		}

		private void ImpersonateValidUser(string userName, string domain, string password)
		{
			IntPtr tokenHandle = IntPtr.Zero;
			IntPtr dupeTokenHandle = IntPtr.Zero;
			try
			{
				// Reverting first makes the logon run under the process identity rather than any
				// impersonation already active on the thread.
				if (RevertToSelf())
				{
					if (LogonUser(userName, domain, password, LOGON32_LOGON_INTERACTIVE, LOGON32_PROVIDER_DEFAULT, ref tokenHandle) != 0)
					{
						if (DuplicateToken(tokenHandle, 2, ref dupeTokenHandle) != 0)
						{
							WindowsIdentity newId = new WindowsIdentity(dupeTokenHandle);
							Identity = newId;
						}
						else
						{
							throw new System.ComponentModel.Win32Exception(Marshal.GetLastWin32Error());
						}
					}
					else
					{
						throw new System.ComponentModel.Win32Exception(Marshal.GetLastWin32Error());
					}
				}
				else
				{
					throw new System.ComponentModel.Win32Exception(Marshal.GetLastWin32Error());
				}
			}
			finally
			{
				// Each handle is closed only if it was obtained, so a failure at any step releases
				// exactly what was opened.
				if (tokenHandle != IntPtr.Zero)
				{
					CloseHandle(tokenHandle);
				}
				if (dupeTokenHandle != IntPtr.Zero)
				{
					CloseHandle(dupeTokenHandle);
				}
			}
		}
	}
}
