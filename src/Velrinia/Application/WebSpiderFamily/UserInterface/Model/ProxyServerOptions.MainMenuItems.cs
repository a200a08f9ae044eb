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
			public MenuItem FileSeparator1;
			public MenuItem FileSeparator2;
			public MenuItem FileSeparator3;
			public MenuItem EditSeparator;
			public MenuItem ProjectSeparator1;
			public MenuItem ProjectSeparator2;
			public MenuItem ProjectSeparator3;
			public MenuItem PageQueuedMenu;
			public MenuItem DownloadQueuedMenu;
			public MenuItem ProjectSeparator4;
			public MenuItem ViewSeparator1;
			public MenuItem DisplayMenu;
			public MenuItem ViewSeparator2;
			public MenuItem HelpSeparator1;
			public MenuItem HelpSeparator2;
		}
	}
}
