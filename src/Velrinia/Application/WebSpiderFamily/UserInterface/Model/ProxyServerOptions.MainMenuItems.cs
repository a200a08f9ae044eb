using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Velrinia.Application.WebSpiderFamily.UserInterface.Model
{
	partial class ProxyServerOptions
	{
		/// <summary>
		/// The main menu's separators and the two submenu parents (Page Queued, Download Queued)
		/// and the Display submenu parent.
		/// </summary>
		[StructLayout(LayoutKind.Auto)]
		public struct MainMenuItems
		{
			public MenuItem ExportMenuItem;
			public MenuItem FileMenu;
			public MenuItem EditMenu;
			public MenuItem ViewMenu;
			public MenuItem ToolsMenu;
			public MenuItem HelpMenu;
			public MenuItem OpenMenuItem;
			public MenuItem SaveMenuItem;
			public MenuItem ExitMenuItem;
			public MenuItem CopyMenuItem;
			public MenuItem PasteMenuItem;
			public MenuItem SettingsMenuItem;
			public MenuItem AboutMenuItem;
			public MenuItem RefreshMenuItem;
			public MenuItem ClearMenuItem;
		}
	}
}
