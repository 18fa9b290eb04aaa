/*
 * Compares two byte arrays by content: two nulls count as equal, a single null or a length
 * difference as unequal, and otherwise bytes are compared in order up to the first mismatch.
 */
namespace Ralbenex.GALRONEX.Common.Extensions
{
    public static class ByteArrayExtensions
    {
        public static bool Egal(this byte[] value1, byte[] value2)
        {
            if (value1 == null && value2 == null)
                return true;
            if (value1 == null || value2 == null)
                return false;
            if (value1.Length != value2.Length)
                return false;
            for (int c = 0; c < value1.Length; c++) if (value1[c] != value2[c]) return false;
            return true;
        }
    }
}
