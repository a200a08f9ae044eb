using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Velrinia.WebSpider;

namespace Crawler
{
	/// <summary>
	/// Static wrappers for list, tab, picture and message calls, and the statistics report of a
	/// project.
	/// </summary>
	public partial class MainPresenter
	{
		internal static void SetTabImageIndex(TabPage tabPage, int imageIndex, int key1, int key2)
		{
			tabPage.ImageIndex = imageIndex;
		}

		internal static void AddToList(ArrayList list, object item, int key1, int key2)
		{
			list.Add(item);
		}

		internal static void SetPictureSizeMode(PictureBox pictureBox, PictureBoxSizeMode sizeMode, int key1, int key2)
		{
			pictureBox.SizeMode = sizeMode;
		}

		internal static void ShowMessage(string message, int key1, int key2)
		{
			MessageBox.Show(message);
		}

		internal static int GetMajorVersion(Version version, int key1, int key2)
		{
			return version.Major;
		}

		internal static object ParseDate(string text, int key1, int key2)
		{
			return DateTime.Parse(text);
		}

		internal static Icon GetIcon(Form form, int key1, int key2)
		{
			return form.Icon;
		}

		internal static void BeginListUpdate(ListView listView, int key1, int key2)
		{
			listView.BeginUpdate();
		}

		/// <summary>
		/// The statistics of a project as text for the notification mail, one figure a line: the
		/// elapsed time, the parsed, failed and pending pages, the parsed bytes, the downloaded,
		/// failed and pending files and the downloaded bytes. The texts that named the figures are
		/// not in the tree, so the lines hold the figures alone and the dialog's column layout
		/// (WrapText) is not used.
		/// </summary>
		public static string BuildStatusReport(ProjectContext project, MessageDialog dialog, bool padded)
		{
			string[] values = new string[]
			{
				project.GetElapsedTime().ToString(),
				project.completedParsingJobs.Size().ToString(),
				project.failedParsingJobs.Size().ToString(),
				project.pendingParsingJobQueue.Size().ToString(),
				project.mainJobAdapter.GetTotalParsingBytes().ToString(),
				project.completedDownloadJobs.Size().ToString(),
				project.failedDownloadJobs.Size().ToString(),
				project.pendingDownloadJobQueue.Size().ToString(),
				project.mainJobAdapter.GetTotalDownloadBytes().ToString()
			};
			return string.Join(Environment.NewLine, values);
		}

		/// <summary>
		/// String helpers, and the lookup of the program's texts.
		/// </summary>
		public partial class StatusWorker
		{
			// Stand-in for the hidden-string decoder: the texts are not in the tree.
			public static string LookupText(int id, int key)
			{
				return "#" + (id ^ key);
			}

			internal static bool HasSuffix(string text, string suffix, int key1, int key2)
			{
				return text.EndsWith(suffix);
			}
		}
	}
}
