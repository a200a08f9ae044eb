using System.Drawing;

namespace Crawler
{
	public class CrawlRequest
	{
		internal static int GetSizeWidth(ref Size size, int key1, int key2)
		{
			return size.Width;
		}
	}
}
