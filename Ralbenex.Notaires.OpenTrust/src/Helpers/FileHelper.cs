using System.Text;

namespace Ralbenex.Notaires.OpenTrust.Helpers
{
    /// <summary>
    /// Conversions between the XML text handled by the callers and the buffers of the SDK (UTF-8).
    /// </summary>
    public static class FileHelper
    {
        public static byte[] ConvertStringToByteArray(string value)
        {
            return Encoding.UTF8.GetBytes(value);
        }

        public static string ConvertByteArrayToString(byte[] value)
        {
            return Encoding.UTF8.GetString(value);
        }
    }
}
