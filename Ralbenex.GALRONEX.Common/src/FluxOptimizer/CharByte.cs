/*
 * Byte constants for the single-character delimiters the flux scanners match, plus the marker
 * written in place of an extracted annex.
 */
using Ralbenex.GALRONEX.Common.Convert;
using System.Text;

namespace Ralbenex.GALRONEX.Common.FluxOptimizer
{
    public static class CharByte
    {
        public const byte PlusPetit = 0x3c;
        public const byte PlusGrand = 0x3e; // >
        public const byte Egal = 0x3d;      // =
        public const byte Slash = 0x2f;     // /
        public const byte DeuxPoints = 0x3a;
        public const byte Espace = 0x20;
        public const byte Quote = 0x27; // '
        public const byte DoubleQuote = 0x22;  // "

        public static byte[] ValueExterneBase64 = Encoding.UTF8.GetBytes("Externe");

        /// <summary>
        /// Bytes of the string Base64Helper.EncodeString returns for "Externe", not of the word
        /// itself.
        /// </summary>
        public static byte[] ExterneBase64 = Encoding.UTF8.GetBytes(Base64Helper.EncodeString("Externe", null));
    }
}
