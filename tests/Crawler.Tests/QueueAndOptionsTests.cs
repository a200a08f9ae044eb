using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Velrinia.WebSpider;
using Xunit;

namespace Crawler.Tests
{
	/// <summary>
	/// The queue dialogs of the Project menu and the application options of the Edit menu, driven
	/// through the menu presenters with the main window as Main creates it. Modal dialogs are
	/// worked from a timer while their loop runs.
	/// </summary>
	public class QueueAndOptionsTests : IDisposable
	{
		private readonly MainForm host;
		private readonly ProjectContext project;
		private Exception failure;

		public QueueAndOptionsTests()
		{
			this.host = new MainForm(MainForm.LoadApplicationContext());
			this.host.Show();
			this.project = new ProjectContext();
			this.project.preferences.savePreference.saveDirectory = Path.Combine(Path.GetTempPath(), "queue-tests" + Path.DirectorySeparatorChar);
			this.host.ProcessProject(this.project, null, null);
		}

		public void Dispose()
		{
			this.host.ProcessProject(null, null, null);
			this.host.Dispose();
		}

		[Fact]
		public void ProjectMenuOpensEachQueueInItsModeAndRefreshShowsNewJobs()
		{
			this.AddJob(this.project.failedParsingJobs, "http://127.0.0.1/failed.html");
			this.AddJob(this.project.pendingDownloadJobQueue, "http://127.0.0.1/file.zip");
			AppMainMenu menu = this.host.GetOptions();
			string failed = null, downloads = null, refreshed = null;
			this.WithQueue(menu.SaveMenuSubItem3, delegate(JobListForm form)
			{
				failed = Urls(CurrentList(form));
				this.AddJob(this.project.failedParsingJobs, "http://127.0.0.1/late.html");
				Click(form, 17);
				refreshed = Urls(CurrentList(form));
			});
			this.WithQueue(menu.ExitMenuSubItem1, form => downloads = Urls(CurrentList(form)));
			Assert.Equal("http://127.0.0.1/failed.html", failed);
			Assert.Equal("http://127.0.0.1/failed.html http://127.0.0.1/late.html", refreshed);
			Assert.Equal("http://127.0.0.1/file.zip", downloads);
		}

		[Fact]
		public void BrowseShowsTheJobAddressInTheBrowserPane()
		{
			this.AddJob(this.project.pendingParsingJobQueue, "http://127.0.0.1/browse.html");
			this.WithQueue(this.host.GetOptions().SaveMenuSubItem1, form => Click(form, 0, 0));
			Assert.Equal("http://127.0.0.1/browse.html", Find<TextBox>(this.host.GetCrawler()).Text);
		}

		[Fact]
		public void CopyPutsOneUrlOnTheClipboardAndTheTrialRefusesTwo()
		{
			this.AddJob(this.project.pendingParsingJobQueue, "http://127.0.0.1/one.html");
			this.AddJob(this.project.pendingParsingJobQueue, "http://127.0.0.1/two.html");
			bool refused = false;
			this.WithQueue(this.host.GetOptions().SaveMenuSubItem1, delegate(JobListForm form)
			{
				Click(form, 2, 0);
				this.When<MessageDialog>(delegate(MessageDialog notice) { refused = true; notice.DialogResult = DialogResult.OK; });
				Click(form, 2, 1);
			});
			Assert.Equal("http://127.0.0.1/one.html", Clipboard.GetText());
			Assert.True(refused);
		}

		[Fact]
		public void EditChangesTheJobAndItsTreeNode()
		{
			JobType job = this.AddJob(this.project.pendingParsingJobQueue, "http://127.0.0.1/old.html");
			string shown = null;
			this.WithQueue(this.host.GetOptions().SaveMenuSubItem1, delegate(JobListForm form)
			{
				this.When<JobEditForm>(delegate(JobEditForm edit)
				{
					((TextBox)Part(edit, "dialogControls", "PathBox")).Text = "http://127.0.0.1/new.html";
					((Button)Part(edit, "dialogControls", "BrowseButton")).PerformClick();
				});
				Click(form, 4, 0);
				shown = Urls(CurrentList(form));
			});
			Assert.Equal("http://127.0.0.1/new.html", job.url);
			Assert.Equal(job.url, shown);
			Assert.Equal(job.url, job.treeNode.Text);
			Assert.True(this.project.isModified);
		}

		[Fact]
		public void UpdateQueuesSelectedOrAllJobsAgain()
		{
			JobType first = this.AddJob(this.project.completedParsingJobs, "http://127.0.0.1/a.html");
			JobType second = this.AddJob(this.project.completedParsingJobs, "http://127.0.0.1/b.html");
			JobType third = this.AddJob(this.project.completedParsingJobs, "http://127.0.0.1/c.html");
			this.WithQueue(this.host.GetOptions().SaveMenuSubItem2, delegate(JobListForm form)
			{
				Click(form, 6, 0);
				Click(form, 7, 0);
				Assert.Same(this.project.pendingParsingJobQueue, second.queue);
				Click(form, 9);
			});
			Assert.Equal(3, this.project.pendingParsingJobQueue.Size());
			Assert.Same(this.project.pendingParsingJobQueue, first.queue);
			Assert.Same(this.project.pendingParsingJobQueue, third.queue);
		}

		[Fact]
		public void DeleteRemovesSelectedJobsAndTheTrialRefusesDeleteAll()
		{
			JobType doomed = this.AddJob(this.project.pendingDownloadJobQueue, "http://127.0.0.1/x.zip");
			JobType kept = this.AddJob(this.project.pendingDownloadJobQueue, "http://127.0.0.1/y.zip");
			int notices = 0;
			this.WithQueue(this.host.GetOptions().ExitMenuSubItem1, delegate(JobListForm form)
			{
				this.When<MessageDialog>(delegate(MessageDialog ask) { notices++; ask.DialogResult = DialogResult.Yes; });
				Click(form, 11, 0);
				this.When<MessageDialog>(delegate(MessageDialog notice) { notices++; notice.DialogResult = DialogResult.OK; });
				Click(form, 12);
			});
			Assert.Equal(2, notices);
			Assert.Null(doomed.queue);
			Assert.Equal(1, this.host.GetTreeView().Nodes.Count);
			Assert.Same(this.project.pendingDownloadJobQueue, kept.queue);
			Assert.Equal(1, this.project.pendingDownloadJobQueue.Size());
		}

		[Fact]
		public void RetryPutsFailedJobsBackInThePendingQueue()
		{
			this.AddJob(this.project.failedParsingJobs, "http://127.0.0.1/f1.html");
			this.AddJob(this.project.failedParsingJobs, "http://127.0.0.1/f2.html");
			this.AddJob(this.project.failedDownloadJobs, "http://127.0.0.1/f3.zip");
			string left = null;
			this.WithQueue(this.host.GetOptions().SaveMenuSubItem3, delegate(JobListForm form)
			{
				Click(form, 14, 0);
				left = Urls(CurrentList(form));
			});
			this.WithQueue(this.host.GetOptions().ExitMenuSubItem3, form => Click(form, 15));
			Assert.Equal("http://127.0.0.1/f2.html", left);
			Assert.Equal(1, this.project.pendingParsingJobQueue.Size());
			Assert.Equal(1, this.project.pendingDownloadJobQueue.Size());
			Assert.Equal(0, this.project.failedDownloadJobs.Size());
		}

		/// <summary>A start job with its node in the tree, in the given queue.</summary>
		private JobType AddJob(JobQueue queue, string url)
		{
			Job2 job = new Job2(0, url, null, null);
			this.project.mainJobAdapter.AddJob(job);
			this.host.GetFilterList()(job);
			queue.Add(job);
			return job;
		}

		/// <summary>Runs act on the next shown form of type T, from a timer, then stops.</summary>
		private void When<T>(Action<T> act) where T : Form
		{
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 50;
			int ticks = 0;
			timer.Tick += delegate
			{
				foreach (Form open in Application.OpenForms)
				{
					if (open is T && open.Visible)
					{
						timer.Stop();
						try
						{
							act((T)open);
						}
						catch (Exception e)
						{
							this.failure = this.failure ?? e;
							open.DialogResult = DialogResult.Cancel;
						}
						return;
					}
				}
				if (++ticks > 100)
				{
					timer.Stop();
				}
			};
			timer.Start();
		}

		private void Check()
		{
			if (this.failure != null)
			{
				throw new Exception("in a dialog", this.failure);
			}
		}

		private static object Part(object form, string holder, string name)
		{
			object controls = form.GetType().GetField(holder, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
			return controls.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(controls);
		}

		private static T Find<T>(Control parent) where T : Control
		{
			foreach (Control child in parent.Controls)
			{
				T found = child as T ?? Find<T>(child);
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}

		private static ListView CurrentList(JobListForm form)
		{
			return Find<ListView>(Find<TabControl>(form).SelectedTab);
		}

		/// <summary>Selects the rows at the given indexes and clicks context menu entry item.</summary>
		private static void Click(JobListForm form, int item, params int[] rows)
		{
			ListView list = CurrentList(form);
			foreach (int row in rows)
			{
				list.Items[row].Selected = true;
			}
			list.ContextMenu.MenuItems[item].PerformClick();
		}

		/// <summary>Opens the queue dialog from its Project menu item and works it with act.</summary>
		private void WithQueue(MenuItem menuItem, Action<JobListForm> act)
		{
			this.When<JobListForm>(delegate(JobListForm form)
			{
				try
				{
					act(form);
				}
				finally
				{
					form.DialogResult = DialogResult.OK;
				}
			});
			this.host.GetOptions().GetToolsMenuPresenter().HandleEvent(menuItem, EventArgs.Empty);
			this.Check();
		}

		private static string Urls(ListView list)
		{
			StringBuilder text = new StringBuilder();
			foreach (ListViewItem item in list.Items)
			{
				text.Append(item.SubItems[1].Text).Append(' ');
			}
			return text.ToString().Trim();
		}
	}
}
