using System.Windows.Forms;

namespace Crawler
{
	public class DictionaryHelper
	{
		internal static int GetNodeCount(TreeNodeCollection nodes, int key1, int key2)
		{
			return nodes.Count;
		}
	}
}
