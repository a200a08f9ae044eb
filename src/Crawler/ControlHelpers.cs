/*
 * Converts between ints, byte arrays and hexadecimal text built from uppercase digits. BytesToHex
 * formats each byte through ToHexPadded, which builds on ToHex, which in turn uses Reverse because
 * it produces digits least-significant first. HexToBytes goes the other way, passing each
 * two-character slice to ParseHex. The remaining members are wrappers that act only when their two
 * index arguments XOR to one fixed value, returning a default result otherwise.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Velrinia.WebSpider;

namespace Crawler
{
    public class ControlHelpers
    {
        /// <summary>
        /// Starts from a decoded string and appends the characters of value from last to first, so
        /// "abc" contributes c, b, then a.
        /// </summary>
        public static string Reverse(string value)
        {
            string returnedString = SpiderResponse.DecodeString(1548444451, 4);
            int index = AppMainMenu.GetStringLength(value, 750, 754) - 1;
            while (index >= 0)
            {
                returnedString = SizeRange.ConcatObjects(returnedString, UrlHelper.GetCharAt(value, index, 213, 194), 990, 928);
                index--;
            }
            return returnedString;
        }

        /// <summary>
        /// Uppercases the input, then walks it from the rightmost character, weighting each digit
        /// by 16 raised to its distance from the end. For "1F", F gives 15 * 1 and 1 gives 1 * 16,
        /// for a total of 31. Any character outside 0-9 and A-F resets the result to 0 and stops
        /// the loop, so "1G" gives 0.
        /// </summary>
        public static int ParseHex(string strDec)
        {
            int num = 0;
            char[] chars;

            strDec = FileFilter.ToUpperText(strDec, 339, 345);
            chars = SystemHelpers.StringToChars(strDec, 141, 209);
            for (int i = chars.Length - 1; i >= 0; i--)
            {
                if (chars[i] >= '0' && chars[i] <= '9')
                {
                    // Subtracting 48 maps '0'..'9' to 0..9.
                    num += (chars[i] - 48) * (int)ProjectContext.Power(16d, chars.Length - 1 - i, 437, 498);
                }
                else if (chars[i] >= 'A' && chars[i] <= 'F')
                {
                    // Subtracting 55 maps 'A'..'F' to 10..15.
                    num += (chars[i] - 55) * (int)ProjectContext.Power(16d, chars.Length - 1 - i, 869, 802);
                }
                else
                {
                    num = 0;
                    break;
                }
            }
            return num;
        }

        public static string ToHex(int x)
        {
            int digits = 1;
            int b;
            string digitstring = SpiderResponse.DecodeString(1548444455, 0);

            // Trace for x = 31: the first pass takes 31 % 16 = 15, giving F, and leaves x at 16.
            // The second pass takes 16 % 256 / 16 = 1, giving 1, and leaves x at 15. The third
            // test, 30 > 256, fails, and reversing gives "1F". For x = 0, one pass emits "0".
            while (x + 15 > Math.Pow(16d, digits - 1))
            {
                b = (int)(x % ProjectContext.Power(16d, digits, 411, 476));
                b = (int)(b / ProjectContext.Power(16d, digits - 1, 263, 320));
                if (b <= 9)
                {
                    digitstring = SizeRange.ConcatObjects(digitstring, (char)(b + 48), 681, 727);
                }
                else
                {
                    digitstring = SizeRange.ConcatObjects(digitstring, (char)(b + 55), 323, 317);
                }
                x -= b;
                digits++;
            }
            return Reverse(digitstring);
        }

        public static string ToHexPadded(int value, int numofchars)
        {
            string hex = ToHex(value);
            string padding = SpiderResponse.DecodeString(1548444449, 6);
            // Adds one decoded piece for each character the hex falls short of numofchars; a
            // longer result is returned without change. For 10 with width 2, ToHex returns one
            // character, so one piece is added.
            if (AppMainMenu.GetStringLength(hex, 1001, 1013) < numofchars)
            {
                for (int i = 0; i < numofchars - AppMainMenu.GetStringLength(hex, 769, 797); i++)
                {
                    padding = CollectionHelpers.Concat(padding, OptionsForm2.DecodeSecondString(338547567, 2), 883, 875);
                }
            }
            return padding + hex;
        }

        public static string BytesToHex(byte[] rgbBuffer)
        {
            string returnedString = SpiderResponse.DecodeString(1548444453, 2);
            byte[] bytes = rgbBuffer;
            // Bytes are formatted in array order at width 2; an empty array returns the starting
            // decoded string.
            for (int i = 0; i < bytes.Length; i++)
            {
                returnedString = CollectionHelpers.Concat(returnedString, ToHexPadded((int)bytes[i], 2), 510, 486);
            }
            return returnedString;
        }

        public static byte[] HexToBytes(string x)
        {
            // Integer division gives one byte per two characters. A pair that is not valid hex
            // becomes 0 through ParseHex.
            byte[] newByteArray = new byte[AppMainMenu.GetStringLength(x, 708, 728) / 2];
            for (int i = 0; i < x.Length; i += 2)
            {
                newByteArray[i / 2] = (byte)ParseHex(StartupController.ExtractSubstring(x, i, 2, 976, 974));
            }
            return newByteArray;
        }

        /// <summary>
        /// Returns the Checked state only when index2 ^ index1 is 23, and false otherwise.
        /// </summary>
        internal static bool IsRadioChecked(RadioButton instance, int index1, int index2)
        {
            switch (index2 ^ index1)
            {
                case 23:
                    return instance.Checked;
            }

            return false;
        }

        internal static void SetAcceptsReturn(TextBox instance, bool value, int index1, int index2)
        {
            switch (index2 ^ index1)
            {
                case 112:
                    instance.AcceptsReturn = value;
                    break;
            }
        }

        internal static PlatformID GetPlatformId(OperatingSystem instance, int index1, int index2)
        {
            switch (index2 ^ index1)
            {
                case 2:
                    return instance.Platform;
            }

            return default(PlatformID);
        }

        /// <summary>
        /// Returns null when the key does not match, so callers cannot tell a mismatch from a null
        /// result.
        /// </summary>
        internal static string PointerToAnsiString(IntPtr pointer, int index1, int index2)
        {
            switch (index2 ^ index1)
            {
                case 101:
                    return Marshal.PtrToStringAnsi(pointer);
            }

            return null;
        }

        internal static string DecodeBytes(Encoding enc, byte[] buffer, int index, int count, int index1, int index2)
        {
            switch (index2 ^ index1)
            {
                case 69:
                    return enc.GetString(buffer, index, count);
            }

            return null;
        }

        /// <summary>
        /// The DateTime is passed by reference but only read; a mismatched key returns 0.
        /// </summary>
        internal static int GetSecond(ref DateTime value, int index1, int index2)
        {
            switch (index2 ^ index1)
            {
                case 2:
                    return value.Second;
            }

            return 0;
        }

        internal static void SetTrayIcon(NotifyIcon instance, Icon value, int index1, int index2)
        {
            switch (index2 ^ index1)
            {
                case 123:
                    instance.Icon = value;
                    break;
            }
        }
    }
}
