/*
 * Small static helpers: conversions between strings and bytes through a chosen encoding that pass
 * null straight through, and a string reverser. There are also wrappers around WinForms and thread
 * calls that take two integer keys and branch on their XOR.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace Crawler
{
	public sealed class Utilities
	{
		public static byte[] GetBytes(string text)
		{
			if (text == null)
			{
				return null;
			}

			return StreamHelper.GetBytes(StringTable.PickEncoding(708, 745), text, 712, 663);
		}
		public static string GetString(byte[] bytes)
		{
			if (bytes == null)
			{
				return null;
			}

			return ControlHelper.GetEncodedString(StringTable.PickEncoding(486, 459), bytes, 17, 49);
		}
		public static string Reverse(string text)
		{
			text = TextNormalizer.Normalize(text, 636, 596);
			// The text is normalized first, so the result is the normalized text reversed. Each
			// index below half is swapped with its mirror chars.Length - i - 1, which leaves the
			// middle character of an odd-length array in place.
			int half = AppMainMenu.GetStringLength(text, 81, 77) / 2;

			char[] chars = SystemHelpers.StringToChars(text, 539, 583);
			int i = 0;

			for (; i < half; i++)
			{
				int j = chars.Length - i - 1;
				char tmp = chars[i];
				chars[i] = chars[j];
				chars[j] = tmp;
			}

			return new string(chars);
		}
		internal static void CloseForm(Form form, int key1, int key2)
		{
			// Closes the form only when key1 XOR key2 is 59, for example 1 and 58. Any other pair
			// returns without effect.
			switch (key2 ^ key1)
			{
				case 59:
				{
					form.Close();
                    return;
				}
				default:
				{
					return;
				}
			}
		}
		internal static Control.ControlCollection GetControls(Control control, int key1, int key2)
		{
			// Both branches return the same collection, so the keys never change the result.
			switch (key2 ^ key1)
			{
				case 117:
				{
                    return control.Controls;
				}
				default:
				{
                    return control.Controls;
				}
			}
		}
		internal static void InterruptThread(Thread thread, int key1, int key2)
		{
			// The thread is interrupted only when the keys XOR to 124; for any other pair the call
			// does nothing.
			switch (key2 ^ key1)
			{
				case 124:
				{
                    thread.Interrupt();
					return;
				}
				default:
				{
					return;
				}
			}
		}
		internal static int GetFontHeight(Font font, int key1, int key2)
		{
			// As with GetControls, every key pair yields the font's Height.
			switch (key2 ^ key1)
			{
				case 67:
				{
					return font.Height;
				}
				default:
				{
                    return font.Height;
				}
			}
		}
	}
}
