using System.Text;

namespace Crawler
{
	/// <summary>
	/// Static wrappers for building text, and quitting the program.
	/// </summary>
	public class StringBuilderUtil
	{
		internal static void AppendText(StringBuilder builder, string text, int key1, int key2)
		{
			builder.Append(text);
		}

		internal static string Concat(object[] values, int key1, int key2)
		{
			return string.Concat(values);
		}

		internal static void ExitProcess(int key1, int key2)
		{
			System.Windows.Forms.Application.Exit();
			// Called from a modal dialog's loop, Mono's Exit ends only that loop.
			System.Environment.Exit(0);
		}
	}
}
