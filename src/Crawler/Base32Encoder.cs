/*
 * Packs a byte array into base-32 text, five bits per output character. Each byte's low bits are
 * taken first, and bits left over are carried into the next character. No padding is added, so n
 * bytes give ceil(8n/5) characters, and an empty array gives an empty string.
 */
using System.Text;

namespace Crawler
{
    public sealed class Base32Encoder
    {
        public static string Encode(byte[] bytes)
        {
            var sb = new StringBuilder();

            // bitPosition is the exclusive end offset of the next 5-bit digit inside the current
            // byte. Above 8 the digit runs into the next byte; for example, 10 takes the top 3
            // bits here plus the low 2 bits of the next byte.
            int bitPosition = 5;
            int index = 0;
            while (index < bytes.Length)
            {
                byte digit;
                if (bitPosition > 8)
                {
                    digit = (byte)(bytes[index++] >> bitPosition - 5);
                    if (index != bytes.Length)
                    {
                        digit = (byte)((byte)(bytes[index] << 16 - bitPosition) >> 3 | digit);
                    }
                    bitPosition -= 3;
                }
                else if (bitPosition == 8)
                {
                    digit = (byte)(bytes[index++] >> 3);
                    bitPosition -= 3;
                }
                else
                {
                    digit = (byte)((byte)(bytes[index] << 8 - bitPosition) >> 3);
                    bitPosition += 5;
                }
                sb.Append(Alphabet[digit]);
            }
            return sb.ToString();
        }
        private static string Alphabet = DownloadManager.DecryptString(806473842, 3);
    }
}
