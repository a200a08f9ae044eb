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

		/// <summary>
		/// The machine id: the checksum of the processor details that SystemInfo reads over WMI.
		/// </summary>
		internal static string ႠႳ()
		{
			return SystemInfo.ComputeCharWeight(SystemInfo.GetCpuInfo());
		}
	}
}
