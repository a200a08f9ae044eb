using System.Windows.Forms;

namespace Crawler
{
	public class ႰႠ
	{
		public class ListViewHelper
		{
			internal static bool ႤႭ(MenuItem menuItem, int key1, int key2)
			{
				return menuItem.Checked;
			}
		}
	}
}
