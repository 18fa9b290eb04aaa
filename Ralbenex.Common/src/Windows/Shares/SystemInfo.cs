/*
 * Declares a P/Invoke binding to kernel32's ANSI GetVersionExA, which fills an OsVerionInfo
 * structure passed by reference.
 */
using System.Management;
using Ralbenex.Common.Text;

namespace Ralbenex.Common.Windows.Shares
{
    /// <summary>
    /// Description résumée de SystemInfo.
    /// </summary>
    public class SystemInfo
    {
        [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "GetVersionExA")]
        public static extern long GetVersionEx(ref OsVerionInfo lpVersionInformation);
    }
}
