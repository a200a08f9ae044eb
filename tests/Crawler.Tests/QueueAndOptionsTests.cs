using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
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
		private readonly List<System.Windows.Forms.Timer> timers = new List<System.Windows.Forms.Timer>();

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
			// A timer still waiting for its form would act on the next test's dialog.
			foreach (System.Windows.Forms.Timer timer in this.timers)
			{
				timer.Dispose();
			}
			this.host.ProcessProject(null, null, null);
			this.host.Dispose();
		}

		[Fact]
		public void ProjectMenuOpensEachQueueInItsModeAndRefreshShowsNewJobs()
		{
			this.AddJob(this.project.failedParsingJobs, "http://127.0.0.1/failed.html");
			this.AddJob(this.project.pendingDownloadJobQueue, "http://127.0.0.1/file.zip");
			this.WithQueue(this.host.GetMenuBar().FailedPagesItem, delegate(JobListForm form)
			{
				Assert.Equal("http://127.0.0.1/failed.html", Urls(form));
				this.AddJob(this.project.failedParsingJobs, "http://127.0.0.1/late.html");
				Click(form, 17);
				Assert.Equal("http://127.0.0.1/failed.html http://127.0.0.1/late.html", Urls(form));
			});
			this.WithQueue(this.host.GetMenuBar().PendingDownloadsItem, form => Assert.Equal("http://127.0.0.1/file.zip", Urls(form)));
		}

		[Fact]
		public void BrowseShowsTheJobAddressInTheBrowserPane()
		{
			this.AddJob(this.project.pendingParsingJobQueue, "http://127.0.0.1/browse.html");
			this.WithQueue(this.host.GetMenuBar().PendingPagesItem, form => Click(form, 0, 0));
			Assert.Equal("http://127.0.0.1/browse.html", Find<TextBox>(this.host.GetBrowser()).Text);
		}

		[Fact]
		public void CopyPutsOneUrlOnTheClipboardAndTheTrialRefusesTwo()
		{
			this.AddJob(this.project.pendingParsingJobQueue, "http://127.0.0.1/one.html");
			this.AddJob(this.project.pendingParsingJobQueue, "http://127.0.0.1/two.html");
			bool refused = false;
			this.WithQueue(this.host.GetMenuBar().PendingPagesItem, delegate(JobListForm form)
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
			this.WithQueue(this.host.GetMenuBar().PendingPagesItem, delegate(JobListForm form)
			{
				this.When<JobEditForm>(delegate(JobEditForm edit)
				{
					((TextBox)Part(edit, "dialogControls", "PathBox")).Text = "http://127.0.0.1/new.html";
					((Button)Part(edit, "dialogControls", "BrowseButton")).PerformClick();
				});
				Click(form, 4, 0);
				Assert.Equal("http://127.0.0.1/new.html", Urls(form));
			});
			Assert.Equal("http://127.0.0.1/new.html", job.url);
			Assert.Equal(job.url, job.treeNode.Text);
			Assert.True(this.project.isModified);
		}

		[Fact]
		public void UpdateQueuesSelectedOrAllJobsAgain()
		{
			JobType first = this.AddJob(this.project.completedParsingJobs, "http://127.0.0.1/a.html");
			JobType second = this.AddJob(this.project.completedParsingJobs, "http://127.0.0.1/b.html");
			JobType third = this.AddJob(this.project.completedParsingJobs, "http://127.0.0.1/c.html");
			this.WithQueue(this.host.GetMenuBar().CompletedPagesItem, delegate(JobListForm form)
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
			this.WithQueue(this.host.GetMenuBar().PendingDownloadsItem, delegate(JobListForm form)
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
			this.WithQueue(this.host.GetMenuBar().FailedPagesItem, delegate(JobListForm form)
			{
				Click(form, 14, 0);
				Assert.Equal("http://127.0.0.1/f2.html", Urls(form));
			});
			this.WithQueue(this.host.GetMenuBar().FailedDownloadsItem, form => Click(form, 15));
			Assert.Equal(1, this.project.pendingParsingJobQueue.Size());
			Assert.Equal(1, this.project.pendingDownloadJobQueue.Size());
			Assert.Equal(0, this.project.failedDownloadJobs.Size());
		}

		[Fact]
		public void OptionsOkAppliesEveryTabToTheApplication()
		{
			this.When<OptionsForm2>(delegate(OptionsForm2 form)
			{
				((CheckBox)Part(form, "controls", "viewCheckBox")).Checked = true;
				((TextBox)Part(form, "controls", "folderTextBox")).Text = "http://127.0.0.1/fav.html";
				((CheckBox)Part(form, "controls", "useProxyCheckBox")).Checked = true;
				((TextBox)Part(form, "controls", "proxyAddressTextBox")).Text = "127.0.0.1";
				((TextBox)Part(form, "controls", "proxyPortTextBox")).Text = "3128";
				((TextBox)Part(form, "controls", "memoryTextBox")).Text = "7";
				((Button)Part(form, "controls", "okButton")).PerformClick();
			});
			this.Open(this.host.GetMenuBar().OptionsItem);
			var context = this.host.GetAppContext();
			Assert.True(context.generalOptions.autoRunOpenedProject);
			Assert.Equal(new[] { "http://127.0.0.1/fav.html" }, context.myFavoritesOptions.myFavoriteURLs);
			Assert.True(context.proxyServerOptions.proxyServerEnabled);
			Assert.Equal("127.0.0.1", context.proxyServerOptions.address);
			Assert.Equal(3128, context.proxyServerOptions.port);
			Assert.Equal(7UL * 1048576, context.memoryOptions.freeDiskSpaceLimitBytes);
			// The file types read back from the favourites tab build the wizard's download page.
			new DownloadConstraintsPanel(this.project, this.host).Dispose();
		}

		[Fact]
		public void OptionsCancelRestoresTheSettingsTheDialogOpenedWith()
		{
			this.project.mainJobAdapter.AddJob(new Job2(0, "http://127.0.0.1/", null, null));
			this.host.ProcessProject(this.project, null, null);
			int toolsItems = this.host.GetMenuBar().ProjectMenu.MenuItems.Count;
			string recipient = this.host.GetAppContext().generalOptions.notification.Mail.Recipient;
			this.When<OptionsForm2>(delegate(OptionsForm2 form)
			{
				this.When<SettingsForm2>(delegate(SettingsForm2 mail)
				{
					((TextBox)Part(mail, "controls", "TimeoutBox")).Text = "changed@example.org";
					((Button)Part(mail, "controls", "OkButton")).PerformClick();
				});
				((Button)Part(form, "controls", "optionsButton")).PerformClick();
				Assert.Equal("changed@example.org", this.host.GetAppContext().generalOptions.notification.Mail.Recipient);
				((Button)Part(form, "controls", "cancelButton")).PerformClick();
			});
			this.Open(this.host.GetMenuBar().OptionsItem);
			Assert.Equal(recipient, this.host.GetAppContext().generalOptions.notification.Mail.Recipient);
			Assert.Equal(toolsItems, this.host.GetMenuBar().ProjectMenu.MenuItems.Count);
		}

		[Fact]
		public void MailTestSendsThePlainMailAndEmptyRecipientIsRefused()
		{
			using (MailServer server = new MailServer())
			{
				int notices = 0;
				this.When<OptionsForm2>(delegate(OptionsForm2 form)
				{
					this.When<SettingsForm2>(delegate(SettingsForm2 mail)
					{
						((CheckBox)Part(mail, "controls", "AutoStartCheck")).Checked = true;
						((TextBox)Part(mail, "controls", "FolderBox")).Text = "127.0.0.1";
						((TextBox)Part(mail, "controls", "LimitBox")).Text = "25";
						// The program's own text for an empty user name: the mail goes without login.
						((TextBox)Part(mail, "controls", "DelayBox")).Text = SpiderResponse.DecodeString(1548444463, 8);
						((TextBox)Part(mail, "controls", "TimeoutBox")).Text = "me@example.org";
						((Button)Part(mail, "controls", "FolderButton")).PerformClick();
						Assert.Equal(1, server.Count("RCPT TO: <me@example.org>"));
						((TextBox)Part(mail, "controls", "TimeoutBox")).Text = "";
						this.When<MessageDialog>(delegate(MessageDialog notice) { notices++; notice.DialogResult = DialogResult.OK; });
						((Button)Part(mail, "controls", "FolderButton")).PerformClick();
						mail.DialogResult = DialogResult.Cancel;
					});
					((Button)Part(form, "controls", "optionsButton")).PerformClick();
					form.DialogResult = DialogResult.Cancel;
				});
				this.Open(this.host.GetMenuBar().OptionsItem);
				Assert.Equal(1, notices);
				Assert.Equal(1, server.Count("DATA"));
			}
		}

		[Fact]
		public void CompletedProjectSendsTheReportMail()
		{
			using (MailServer server = new MailServer())
			{
				var mail = this.host.GetAppContext().generalOptions.notification.Mail;
				mail.Enabled = true;
				mail.Server = "127.0.0.1";
				mail.Port = 25;
				mail.UserName = null;
				mail.Recipient = "report@example.org";
				this.AddJob(this.project.completedParsingJobs, "http://127.0.0.1/done.html");
				// The report names the project by its file, which a project opened from one has.
				this.project.saveFilePath = Path.Combine(Path.GetTempPath(), "site.prj");
				this.When<MessageDialog>(delegate(MessageDialog notice) { this.failure = new Exception("notice shown"); notice.DialogResult = DialogResult.OK; });
				this.project.currentState = 6;
				this.host.ProcessProject(this.project, null, null);
				this.Check();
				Assert.Equal(1, server.Count("RCPT TO: <report@example.org>"));
				Assert.Equal(1, server.Count("http://127.0.0.1/done.html"));
			}
		}

		[Fact]
		public void CrawlRequestsGoThroughTheProxySetInTheOptions()
		{
			using (TestSite site = new TestSite())
			using (ProxyServer proxy = new ProxyServer())
			{
				site.Add("/index.html", "<html><body>proxied</body></html>");
				this.When<OptionsForm2>(delegate(OptionsForm2 form)
				{
					((CheckBox)Part(form, "controls", "useProxyCheckBox")).Checked = true;
					((TextBox)Part(form, "controls", "proxyAddressTextBox")).Text = "127.0.0.1";
					((TextBox)Part(form, "controls", "proxyPortTextBox")).Text = proxy.Port.ToString();
					((Button)Part(form, "controls", "okButton")).PerformClick();
				});
				this.Open(this.host.GetMenuBar().ProxyServerItem);
				// A loopback address never goes through a proxy, so the site is named by a host
				// name that only the proxy resolves.
				string url = site.Root.Replace("127.0.0.1", "site.test") + "index.html";
				this.project.mainJobAdapter.AddJob(new Job2(0, url, null, null));
				this.project.currentState = 0;
				this.host.ProcessProject(this.project, null, null);
				for (int i = 0; i < 100 && site.Requests.Count == 0; i++)
				{
					Application.DoEvents();
					Thread.Sleep(50);
				}
				this.project.currentState = 3;
				this.host.ProcessProject(this.project, null, null);
				Assert.Contains(url, proxy.Lines);
				Assert.Contains("/index.html", site.Requests);
			}
		}

		/// <summary>A start job with its node in the tree, in the given queue.</summary>
		private JobType AddJob(JobQueue queue, string url)
		{
			Job2 job = new Job2(0, url, null, null);
			this.project.mainJobAdapter.AddJob(job);
			this.host.GetAddRootJobHandler()(job);
			queue.Add(job);
			return job;
		}

		/// <summary>Runs act on the next shown form of type T, from a timer, then stops; Dispose stops it otherwise.</summary>
		private void When<T>(Action<T> act) where T : Form
		{
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			this.timers.Add(timer);
			timer.Interval = 50;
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

		/// <summary>Opens the options dialog from its Edit menu item.</summary>
		private void Open(MenuItem menuItem)
		{
			this.host.GetMenuBar().GetEditMenuPresenter().HandleEvent(menuItem, EventArgs.Empty);
			this.Check();
		}

		/// <summary>Opens the queue dialog from its Project menu item and works it with act.</summary>
		private void WithQueue(MenuItem menuItem, Action<JobListForm> act)
		{
			this.When<JobListForm>(delegate(JobListForm form)
			{
				act(form);
				form.DialogResult = DialogResult.OK;
			});
			this.host.GetMenuBar().GetProjectMenuPresenter().HandleEvent(menuItem, EventArgs.Empty);
			this.Check();
		}

		private static string Urls(JobListForm form)
		{
			return string.Join(" ", CurrentList(form).Items.Cast<ListViewItem>().Select(item => item.SubItems[1].Text));
		}

		/// <summary>A server on 127.0.0.1 that answers one connection at a time on its own thread.</summary>
		private abstract class LocalServer : IDisposable
		{
			private readonly TcpListener listener;
			public readonly List<string> Lines = new List<string>();
			public readonly int Port;

			protected LocalServer(int port)
			{
				this.listener = new TcpListener(IPAddress.Loopback, port);
				this.listener.Start();
				this.Port = ((IPEndPoint)this.listener.LocalEndpoint).Port;
				new Thread(this.Serve) { IsBackground = true }.Start();
			}

			protected abstract void Answer(StreamReader reader, Stream stream);

			protected void Keep(string line)
			{
				lock (this.Lines)
				{
					this.Lines.Add(line);
				}
			}

			private void Serve()
			{
				try
				{
					while (true)
					{
						using (TcpClient client = this.listener.AcceptTcpClient())
						{
							this.Answer(new StreamReader(client.GetStream()), client.GetStream());
						}
					}
				}
				catch (Exception)
				{
				}
			}

			public void Dispose()
			{
				this.listener.Stop();
			}
		}

		/// <summary>An SMTP server on port 25 that accepts every mail and keeps each line.</summary>
		private sealed class MailServer : LocalServer
		{
			public MailServer() : base(25)
			{
			}

			protected override void Answer(StreamReader reader, Stream stream)
			{
				StreamWriter writer = new StreamWriter(stream) { NewLine = "\r\n", AutoFlush = true };
				writer.WriteLine("220 ready");
				bool data = false;
				string line, reply = null;
				while (reply != "221 bye" && (line = reader.ReadLine()) != null)
				{
					this.Keep(line);
					reply = data ? (line == "." ? "250 queued" : null) : line.StartsWith("DATA") ? "354 go on" : line.StartsWith("QUIT") ? "221 bye" : "250 ok";
					data = data ? line != "." : line.StartsWith("DATA");
					if (reply != null)
					{
						writer.WriteLine(reply);
					}
				}
			}

			/// <summary>How many lines hold the text, once a mail has ended (waits at most 3 s).</summary>
			public int Count(string text)
			{
				for (int i = 0; i < 60 && !this.Lines.Contains("QUIT"); i++)
				{
					Application.DoEvents();
					Thread.Sleep(50);
				}
				lock (this.Lines)
				{
					return this.Lines.FindAll(line => line.Contains(text)).Count;
				}
			}
		}

		/// <summary>
		/// An HTTP proxy that keeps each requested address and fetches it from the test site, which
		/// it reaches for the host name site.test.
		/// </summary>
		private sealed class ProxyServer : LocalServer
		{
			public ProxyServer() : base(0)
			{
			}

			protected override void Answer(StreamReader reader, Stream stream)
			{
				string[] request = reader.ReadLine().Split(' ');
				while (reader.ReadLine().Length > 0)
				{
				}
				this.Keep(request[1]);
				WebClient web = new WebClient { Proxy = null };
				byte[] body = web.DownloadData(request[1].Replace("site.test", "127.0.0.1"));
				byte[] head = Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\nContent-Type: " + web.ResponseHeaders["Content-Type"] + "\r\nContent-Length: " + body.Length + "\r\n\r\n");
				stream.Write(head, 0, head.Length);
				stream.Write(body, 0, body.Length);
			}
		}
	}
}
