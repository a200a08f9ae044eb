using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace Velrinia.WebSpider
{
	public partial class JobQueue
	{
		// first and last job of the double linked list
		public JobType			head;

		public JobType			tail;

		// number of jobs in the list
		public int				size;

		// TreeNodePool.TYPE_PARSING_TREE or TreeNodePool.TYPE_DOWNLOAD_TREE
		public short			jobType;

		// PendingStatisticsService.PENDING, COMPLETED, FAILED or SUSPENDED
		public short			jobStatus;

		// enumerator position
		protected JobType		current;

		/// <summary>
		/// Puts the job in front of the list, taking it out of the queue it is in first, so the most
		/// recent job comes first.
		/// </summary>
		public void moveToHead(JobType Job)
		{
			if (Job==null)
				return;

			// Critical section
			lock (this)
			{
				if (Job.queue!=null)
					Job.queue.Remove(Job);

				Job.queue = this;
				Job.previous = null;
				Job.next = this.head;

				if (this.head==null)
					this.tail = Job;
				else
					this.head.previous = Job;

				this.head = Job;
				this.size++;
			}
			// End critical section
		}

		/// <summary>
		/// Opens a file or web address with the program the system has for it.
		/// </summary>
		internal static Process Open(string fileName, int key1, int key2)
		{
			return Process.Start(fileName);
		}

		internal static Process OpenInBrowser(string url, int key1, int key2)
		{
			return Process.Start(url);
		}

		internal static Process LaunchUrl(string url, int key1, int key2)
		{
			return Process.Start(url);
		}

		internal static bool DirectoryExists(string path, int key1, int key2)
		{
			return Directory.Exists(path);
		}

		internal static void SetTabStop(Control control, bool value, int key1, int key2)
		{
			control.TabStop = value;
		}
	}
}
