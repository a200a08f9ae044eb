using System;
using System.Collections;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

/// <summary>
/// Static wrappers for text, tab and menu calls, and the file helpers of the workers.
/// </summary>
public partial class StreamHelper
{
	internal static byte[] GetBytes(Encoding encoding, string text, int key1, int key2)
	{
		return encoding.GetBytes(text);
	}

	internal static bool HandlesDiffer(IntPtr first, IntPtr second, int key1, int key2)
	{
		return first != second;
	}

	internal static string TrimText(string text, int key1, int key2)
	{
		return text.Trim();
	}

	internal static void SelectTab(TabControl tabControl, TabPage tabPage, int key1, int key2)
	{
		tabControl.SelectedTab = tabPage;
	}

	internal static void SetMenuItemChecked(MenuItem menuItem, bool value, int key1, int key2)
	{
		menuItem.Checked = value;
	}

	public class ControlCollections
	{
		/// <summary>
		/// The stream is opened by path and owns its file, so handle is left as it was (zero):
		/// callers close the stream and close handle only when it was set.
		/// </summary>
		internal static FileStream OpenFile(ref string path, ref IntPtr handle, FileAccess access, FileMode mode)
		{
			return new FileStream(path, mode, access);
		}

		[DllImport("kernel32.dll", SetLastError = true)]
		internal static extern bool CloseHandle(IntPtr handle);

		/// <summary>
		/// Creates the folder that will hold the file at path.
		/// </summary>
		internal static void EnsureDirectory(string path)
		{
			Directory.CreateDirectory(Path.GetDirectoryName(path));
		}

		internal static void DeleteFile(string path)
		{
			File.Delete(path);
		}

		internal static Menu.MenuItemCollection GetMenuItems(Menu menu, int key1, int key2)
		{
			return menu.MenuItems;
		}

		internal static TabControl.TabPageCollection GetTabPages(TabControl tabControl, int key1, int key2)
		{
			return tabControl.TabPages;
		}
	}

	public class Data
	{
		/// <summary>
		/// The parsing worker and the host of a crawl controller.
		/// </summary>
		internal struct CrawlState
		{
			internal Crawler.CrawlWorker Worker;
			internal Crawler.IJobHost JobHost;
		}
	}

	public class InteropHelpers
	{
		internal static void SetBrowserFlag(AxSHDocVw.AxWebBrowser browser, bool value, int key1, int key2)
		{
			browser.RegisterAsBrowser = value;
		}
	}

	public class ListUtil
	{
		internal static void InsertBytes(ArrayList list, int index, byte[] bytes, int key1, int key2)
		{
			list.InsertRange(index, bytes);
		}
	}

	public class MenuItemHelpers
	{
		internal static void AddClickHandler(MenuItem menuItem, EventHandler handler, int key1, int key2)
		{
			menuItem.Click += handler;
		}
	}

	public class TabHelper
	{
		internal static void SetSelectedIndex(TabControl tabControl, int index, int key1, int key2)
		{
			tabControl.SelectedIndex = index;
		}
	}
}
