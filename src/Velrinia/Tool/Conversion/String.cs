/*
 * Static helpers that convert between strings and ASCII bytes, with characters outside ASCII
 * becoming '?', and reverse text.
 */
using System;
using System.Text;

namespace Velrinia.Tool.Conversion {
	public sealed class String {
		public static byte[] getASCIIBytes(string str) {
			System.Text.ASCIIEncoding ascii = new System.Text.ASCIIEncoding();
			return ascii.GetBytes(str);

		}

		public static string getString(byte[] bs) {
			System.Text.ASCIIEncoding ascii = new System.Text.ASCIIEncoding();
			return ascii.GetString(bs);
		}

		/// <summary>
		/// Trims, then swaps characters from both ends inward, so "abcd" becomes "dcba"; an odd
		/// length leaves the middle character in place.
		/// </summary>
		public static string htSwap(string str) {
			str = str.Trim();
			int strLength = str.Length/2;
			char[] strChar = str.ToCharArray();
			for(int i =0; i < strLength; i++) {
				int strMaxIndex = strChar.Length-i-1;
				char tempC = strChar[i];
				strChar[i] = strChar[strMaxIndex];
				strChar[strMaxIndex] = tempC;
			}
			return new string(strChar);
		}

	}
}
