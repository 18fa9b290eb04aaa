using System.Diagnostics;
using System.Text;

namespace Ralbenex.WinNotaires.Teleactes.Business
{
    /// <summary>
    /// What the sending of every formality shares (the first commit calls it and lacks it): here, the trace of a flux.
    /// </summary>
    public static partial class SendCommon
    {
        /// <summary>
        /// Writes the flux (UTF-8 bytes; a memory stream's buffer may end with zeros) to the debug output under its title.
        /// </summary>
        public static void DebugOut(byte[] buffer, string titre)
        {
            if (buffer == null)
                return;
            Debug.WriteLine("---- " + titre + " ----");
            Debug.WriteLine(Encoding.UTF8.GetString(buffer).TrimEnd('\0'));
        }
    }
}
