using System.Collections;
using System.Net;
using System.Windows.Forms;

namespace Crawler
{
	/// <summary>
	/// Static wrappers for character search, header, tree and list calls.
	/// </summary>
	public class CharSearch
	{
		internal static int IndexOf(string text, char value, int key1, int key2)
		{
			return text.IndexOf(value);
		}

		internal static string GetHeaderValue(WebHeaderCollection headers, string name, int key1, int key2)
		{
			return headers[name];
		}

		internal static TreeNodeCollection GetTreeViewNodes(TreeView treeView, int key1, int key2)
		{
			return treeView.Nodes;
		}

		internal static void ClearList(ArrayList list, int key1, int key2)
		{
			list.Clear();
		}
	}
}
