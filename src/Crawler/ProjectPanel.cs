using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Crawler
{
	/// <summary>
	/// Static wrappers for thread, dock and colour calls.
	/// </summary>
	public partial class ProjectPanel
	{
		internal static void AbortThread(Thread thread, int key1, int key2)
		{
			thread.Abort();
		}

		internal static void SetThreadBackground(Thread thread, bool value, int key1, int key2)
		{
			thread.IsBackground = value;
		}

		internal static Color GetHighlightColor(int key1, int key2)
		{
			return SystemColors.Window;
		}

		internal static void SetDock(Control control, DockStyle dock, int key1, int key2)
		{
			control.Dock = dock;
		}
	}
}
