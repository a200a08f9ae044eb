using System.Text;
using System.Windows.Forms;

namespace Crawler
{
	/// <summary>
	/// Static wrappers for layout, split, parse and decode calls.
	/// </summary>
	public class ControlHelper
	{
		internal static void SuspendControlLayout(Control control, int key1, int key2)
		{
			control.SuspendLayout();
		}

		internal static string[] SplitString(string text, char[] separators, int key1, int key2)
		{
			return text.Split(separators);
		}

		internal static object ParseShort(string text, int key1, int key2)
		{
			return short.Parse(text);
		}

		internal static string GetEncodedString(Encoding encoding, byte[] bytes, int key1, int key2)
		{
			return encoding.GetString(bytes);
		}
	}
}
