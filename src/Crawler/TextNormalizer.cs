using System;
using System.Text;
using System.Windows.Forms;

namespace Crawler
{
	/// <summary>
	/// Static wrappers for trimming and encoding text, and the machine id.
	/// </summary>
	public class TextNormalizer
	{
		public static string Normalize(string text)
		{
			return text.Trim();
		}

		internal static string Normalize(string text, int key1, int key2)
		{
			return text.Trim();
		}

		internal static Uri GetRequestUri(SpiderConnection connection, int key1, int key2)
		{
			return connection.RequestUri;
		}

		internal static byte[] Ⴍ(Encoding encoding, string text, int key1, int key2)
		{
			return encoding.GetBytes(text);
		}

		internal static void Ⴓ(MenuItem menuItem, bool value, int key1, int key2)
		{
			menuItem.Checked = value;
		}

		/// <summary>
		/// The machine id: the checksum of the processor details that SystemInfo reads over WMI.
		/// </summary>
		internal static string ႠႳ()
		{
			return SystemInfo.ComputeCharWeight(SystemInfo.GetCpuInfo());
		}
	}
}
