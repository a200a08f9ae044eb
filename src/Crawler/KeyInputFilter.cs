/*
 * Limits typing in a control to digits, backspace and delete: AttachFilter hooks OnKeyPress, which
 * marks any other key as handled so it is dropped, then calls ApplyFilter with AllowedText.
 */
using System.Windows.Forms;
namespace Crawler
{
	public class KeyInputFilter
	{
		public static void ApplyFilter(Control control, string text)
		{

		}

		private static void OnKeyPress(object sender, KeyPressEventArgs e)
		{
			Control control = sender as Control;
			if (control == null)
			{
				return;
			}
			// char.IsNumber also accepts non-ASCII numeric characters such as fraction signs, not
			// just 0-9.
			if (e.KeyChar == '\b' || e.KeyChar == '\u007f' || char.IsNumber(e.KeyChar))
			{
				return;
			}
			e.Handled = true;
			ApplyFilter(control, AllowedText);
		}

		public static void AttachFilter(Control control)
		{
			control.KeyPress += new KeyPressEventHandler(KeyInputFilter.OnKeyPress);
		}

		public static readonly string DefaultText = StringTable.DecodeString(1548161666, 8);

		public static readonly string AllowedText = StringTable.DecodeString(1548161708, 8);
	}
}
