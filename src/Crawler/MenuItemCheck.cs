using System.Windows.Forms;

namespace Crawler
{
	public class MenuItemCheck
	{
		internal static bool IsChecked(MenuItem menuItem, int key1, int key2)
		{
			return menuItem.Checked;
		}
	}
}
