using System.Windows.Forms;

namespace Crawler
{
	public class MenuAccessor
	{
		internal static Menu.MenuItemCollection GetMenuItems(Menu menu, int key1, int key2)
		{
			return menu.MenuItems;
		}
	}
}
