using System;
using System.Linq;
using System.Text;

namespace Ralbenex.Notaires.RealSsl.Helpers {

    public static class StringsHelper {

        /// <summary>
        /// Converti une valeur hexadécimal en valeur binaire
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static byte[] StringToByteArray(string hex) {
            // Reads two hex digits per byte, so "0A1F" gives { 0x0A, 0x1F }. An odd length makes
            // the last Substring throw, and a non-hex digit makes Convert.ToByte throw.
            return Enumerable.Range(0, hex.Length)
                             .Where(x => x % 2 == 0)
                             .Select(x => Convert.ToByte(hex.Substring(x, 2), 16))
                             .ToArray();
        }

        /// <summary>
        /// Converti un tableau de valeurs binaire en string
        /// </summary>
        /// <param name="byteArray"></param>
        /// <returns></returns>
        public static string ByteArrayToString(byte[] byteArray) {
            // Decodes with the machine's default ANSI code page, so the text depends on the system
            // locale and is not the reverse of StringToByteArray.
            return Encoding.Default.GetString(byteArray);
        }
    }
}
