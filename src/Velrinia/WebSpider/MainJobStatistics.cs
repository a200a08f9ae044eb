/*
 * Keeps running totals of elapsed time and of parsed, downloaded and read byte counts, and is
 * marked serializable so the totals can be stored. The constructor and Reset zero every counter.
 * Two static helpers return a list item's subitems and run a form.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using System.Management;


namespace Velrinia.WebSpider
{
	[Serializable]
	public partial class MainJobStatistics
	{
		public TimeSpan totalElapsedTime;
		public Int64 totalCompletedParsingBytes;
		public Int64 totalCompletedDownloadBytes;
		public Int64 totalBytesRead;
		public object tag = null;
		
		public MainJobStatistics()
		{
			Reset();
		}

		public void AddParsingBytes(Int64 size)
		{
			totalCompletedParsingBytes += size;
		}

		public void AddDownloadBytes(Int64 size)
		{
			// Locking on this instance keeps concurrent download increments from overwriting each
			// other.
			lock(this)
			{
				totalCompletedDownloadBytes += size;
			}
		}

		public void AddElapsedTime(TimeSpan span)
		{
			totalElapsedTime = totalElapsedTime + span;
		}

		public void Reset()
		{
			totalElapsedTime = TimeSpan.Zero;
			totalCompletedParsingBytes = 0;
			totalCompletedDownloadBytes = 0;
			totalBytesRead = 0;
		}

		internal static ListViewItem.ListViewSubItemCollection GetSubItems(ListViewItem item, int key1, int key2)
		{
			return item.SubItems;
		}

		internal static void RunOrActivateForm(Form form, int key1, int key2)
		{
			// Starts the form's message loop and blocks the calling thread until the form closes.
			System.Windows.Forms.Application.Run(form);
		}
	}
}
