using System;
using System.Text;

namespace Ralbenex.Common.Text
{
	/// <summary>
	/// Provides methods to Encode and Decode text to base32; similar to base64 but more friendly.
	/// </summary>
	public class Base32
	{
		#region Constants
		private static string ValidChars = "QAZ2WSX3EDC4RFV5TGB6YHN7UJM8K9LP";
		#endregion 

		#region Public Methods
		/// <summary>
		/// Encode String to base32
		/// </summary>
		/// <param name="bytes">Byte Array to encode</param>
		/// <returns></returns>
		public static string ToBase32String(byte[] bytes)
		{
			StringBuilder sb = new StringBuilder();
			byte index;
			// hi counts the bits of the current byte still to be read, plus 5, and tells which
			// case applies: the 5-bit group spans into the next byte, ends exactly on the byte, or
			// sits inside one byte.
			int hi = 5;
			int i = 0;

			while (i < bytes.Length)
			{
				if (hi > 8)
				{
					index = (byte)(bytes[i++] >> (hi - 5));
					if (i != bytes.Length)
						index = (byte)(((byte)(bytes[i] << (16 - hi)) >> 3) | index);
					hi -= 3;
				}
				else if (hi == 8)
				{
					index = (byte)(bytes[i++] >> 3);
					hi -= 3;
				}
				else
				{
					index = (byte)((byte)(bytes[i] << (8 - hi)) >> 3);
					hi += 5;
				}
				sb.Append(ValidChars[index]);
			}

			return sb.ToString();
		}


		/// <summary>
		/// Decode String to Byte Array
		/// </summary>
		/// <param name="str">String to Decode</param>
		/// <returns>Byte Array</returns>
		public static byte[] FromBase32String(string str)
		{
			// Decoded length is rounded down. Example: 8 characters give 40 bits, or 5 bytes.
			var rem = ((str.Length * 5) / 8);
			byte[] returnArray = new byte[rem];

			str = str.ToUpper();

			// Strings of fewer than 3 characters decode to at most one byte from the first two
			// characters; one or no characters decode to an empty array.
			if (returnArray.Length == 0)
				return returnArray;

			if (str.Length < 3)
			{
				returnArray[0] = (byte)(ValidChars.IndexOf(str[0]) |
					(ValidChars.IndexOf(str[1]) << 5));

				return returnArray;
			}

			int buff = ValidChars.IndexOf(str[0]) | (ValidChars.IndexOf(str[1]) << 5);
			int next = 2;
			int left = 10;

			for (int i = 0; i < returnArray.Length; i++)
			{
				returnArray[i] = (byte)buff;
				buff >>= 8;
				left -= 8;
				// Characters not in the alphabet give IndexOf -1, which sets every bit from the
				// current position upward.
				while (left < 8 && next < str.Length)
				{
					buff |= ValidChars.IndexOf(str[next++]) << left;
					left += 5;
				}
			}
			return returnArray;
		}
		#endregion
	}
}
