using System;
using System.Net;
using System.Windows.Forms;

namespace Crawler
{
	/// <summary>
	/// A window's native handle and caption, and static wrappers for list, cookie and tree calls.
	/// </summary>
	public class ListViewHelper
	{
		internal IntPtr NativeHandle;
		internal string Caption;

		internal static string GetCookieName(Cookie cookie, int key1, int key2)
		{
			return cookie.Name;
		}

		internal static ListView.ListViewItemCollection GetItems(ListView listView, int key1, int key2)
		{
			return listView.Items;
		}

		internal static object GetNodeTag(TreeNode node, int key1, int key2)
		{
			return node.Tag;
		}
	}
}
