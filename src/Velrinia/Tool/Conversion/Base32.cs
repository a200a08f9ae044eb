using System.Text;

namespace Velrinia.Tool.Conversion {
	public sealed class Base32  {
		static string ValidChars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ234567";
		// Encodes a byte array into a base 32 encoded string.

		public static string toBase32String(byte[] bytes) {
			StringBuilder sb = new StringBuilder ();   // holds the base32 chars
			byte index;
			// hi tracks the bit position within the current byte. Values above 8 mean the next
			// chunk starts in a fresh byte.
			int hi = 5;
			int currentByte = 0;

			// No '=' padding is added, and an empty array gives an empty string. A single byte
			// yields two chars.
			while (currentByte < bytes.Length) {
				if (hi > 8) {
					// i'm at the beginning of the byte
					index = (byte)(bytes [currentByte++] >> (hi - 5));
					// On the last byte there is no next byte, so the missing low bits stay zero.
					if (currentByte != bytes.Length)
						index = (byte)(((byte)(bytes [currentByte] << (16 - hi)) >> 3) | index);

					hi -= 3;


				} else if (hi == 8) {
					index = (byte)(bytes [currentByte++] >> 3);
					hi -= 3;


				} else {
// need to get bits from next byte
					index = (byte)(((byte)(bytes [currentByte] << (8 - hi))) >> 3);
					hi += 5;

				}
				sb.Append(ValidChars [index]);
			}

			return sb.ToString();
		}
	}

	}
