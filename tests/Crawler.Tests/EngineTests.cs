using System;
using System.Collections;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Velrinia.Application.WebSpiderFamily.UserInterface.Model;
using Velrinia.WebSpider;
using Xunit;

namespace Crawler.Tests
{
	/// <summary>
	/// The crawl and download engine, driven as the main window drives it: a project built as the
	/// New Project wizard builds one, the Project menu's commands through the menu presenter, and a
	/// local test site.
	/// </summary>
	public class EngineTests : IDisposable
	{
		// Stand-in texts of hidden strings the engine compares with: the page parser's HTML content
		// type and the HTML download category that makes the crawler keep the pages it parses.
		const string Html = "#338548582";
		const string HtmlCategory = "#338546747";

		readonly TestSite site = new TestSite();
		readonly string dir = Path.Combine(Path.GetTempPath(), "engine-" + Guid.NewGuid().ToString("N"));
		readonly MainForm form;
		readonly System.Windows.Forms.Timer dialogCloser = new System.Windows.Forms.Timer();
		readonly ArrayList closedDialogs = new ArrayList();
		ProjectContext project;

		public EngineTests()
		{
			this.form = new MainForm(MainForm.LoadApplicationContext());
			IntPtr handle = this.form.Handle;
			// The completion message is a modal box: close any modal window that opens.
			this.dialogCloser.Interval = 100;
			this.dialogCloser.Tick += delegate
			{
				foreach (Form open in new ArrayList(Application.OpenForms))
				{
					if (open != this.form && open.Modal)
					{
						this.closedDialogs.Add(open.GetType().Name);
						open.Close();
					}
				}
			};
			this.dialogCloser.Start();
		}

		public void Dispose()
		{
			this.form.ProcessProject(null, null, null);
			this.dialogCloser.Dispose();
			this.form.Dispose();
			this.site.Dispose();
			if (Directory.Exists(this.dir))
				Directory.Delete(this.dir, true);
		}

		string Root { get { return this.site.Root; } }

		string Links(params string[] paths)
		{
			string body = "<html><head><title>t</title></head><body>";
			foreach (string path in paths)
				body += path.EndsWith(".png") ? "<img src=\"" + this.Root + path + "\">" : "<a href=\"" + this.Root + path + "\">" + path + "</a>\n";
			return body + "</body></html>";
		}

		/// <summary>
		/// A site of linked pages, an image, a file, a missing page and a redirect.
		/// </summary>
		void BuildSite()
		{
			this.site.Add("/", this.Links("a", "img.png", "f.zip", "missing", "r"), Html);
			this.site.Add("/a", this.Links("", "b"), Html);
			this.site.Add("/b", "<html><body>b</body></html>", Html);
			this.site.Add("/img.png", "PNGDATA", "image/png");
			this.site.Add("/f.zip", "ZIPDATA", "application/zip");
			this.site.Redirect("/r", this.Root + "b");
		}

		/// <summary>
		/// The project as the wizard leaves it for "copy a web site for offline browsing": a start
		/// address, the save folder, the HTML category with localised links, and the file types to
		/// download. It is then opened in the main window (state -1).
		/// </summary>
		ProjectContext OpenProject(string start)
		{
			this.project = new ProjectContext();
			this.project.preferences = (Preferences)this.form.GetAppContext().preferences.Clone();
			this.project.mainJobAdapter.AddJob(new Job2((short)0, start, null, null));
			this.project.preferences.savePreference.saveDirectory = this.dir + "\\";
			this.project.preferences.savePreference.saveMethod = 3;
			this.project.preferences.GetMirroringPreference().shouldLocalizeLinks = true;
			this.project.downloadConstrains.AddFileTypeSizeInfo(HtmlCategory, MyFavoritesOptions.FILE_TYPE_HTML(), new SizeRange());
			this.project.downloadConstrains.AddFileTypeSizeInfo("files", new string[] { "png", "zip" }, new SizeRange());
			this.form.ProcessProject(this.project, null, null);
			return this.project;
		}

		/// <summary>
		/// A project in the wizard's "download files at known addresses" mode, opened in the main
		/// window.
		/// </summary>
		Job2 OpenKnownAddressProject()
		{
			this.project = new ProjectContext();
			this.project.preferences = (Preferences)this.form.GetAppContext().preferences.Clone();
			this.project.preferences.savePreference.saveDirectory = this.dir + "\\";
			this.project.SetAdditionalProperty(ProjectContext.ADDITIONAL_PROPERTY_ID_ENUM.PROJECT_MODE, ProjectContext.PROJECT_MODE_ENUM.DOWNLOAD_FILES_AT_KNOWN_ADDRESSES);
			this.form.ProcessProject(this.project, null, null);
			// The wizard's download page: the holder job the listed files go under.
			Job2 holder = new Job2((short)0, ProjectSettingsControl.ProxyHostKey, null, null);
			this.project.mainJobAdapter.AddJob(holder);
			this.project.mainJobAdapter.MoveIndexForward();
			this.project.mainJobAdapter.RecalculateStatistics(false);
			this.form.GetAddRootJobHandler()(holder);
			return holder;
		}

		/// <summary>A Project-menu command, as the menu item's click hands it to the presenter.</summary>
		void Command(Func<AppMainMenu, MenuItem> item)
		{
			AppMainMenu menu = this.form.GetMenuBar();
			menu.GetProjectMenuPresenter().HandleEvent(item(menu), EventArgs.Empty);
		}

		bool WaitFor(Func<bool> condition, int milliseconds = 5000)
		{
			DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
			while (!condition())
			{
				if (DateTime.Now > end)
					return false;
				Application.DoEvents();
				Thread.Sleep(10);
			}
			return true;
		}

		bool Done()
		{
			return this.project.parsingStatus && this.project.downloadStatus;
		}

		int Requests(string path)
		{
			lock (this.site.Requests)
			{
				return this.site.Requests.FindAll(p => p == path).Count;
			}
		}

		string Saved(string name)
		{
			return Path.Combine(Path.Combine(this.dir, new Uri(this.Root).Host + "-" + new Uri(this.Root).Port), name);
		}

		static int CountNodes(TreeNodeCollection nodes)
		{
			int count = nodes.Count;
			foreach (TreeNode node in nodes)
				count += CountNodes(node.Nodes);
			return count;
		}

		static bool Contains(JobQueue queue, string url)
		{
			for (JobType job = queue.head; job != null; job = job.next)
			{
				if (job.url == url)
					return true;
			}
			return false;
		}

		// ---- the Project menu's jobs ----

		[Fact]
		public void RunCopiesTheSiteFillsTheQueuesAndTreeAndCompletes()
		{
			this.BuildSite();
			this.OpenProject(this.Root);
			this.Command(m => m.RunItem);

			Assert.True(this.WaitFor(() => this.project.currentState == 6), "the project did not complete");
			Assert.Equal("<html><body>b</body></html>", File.ReadAllText(this.Saved("b.htm")));
			Assert.Equal("<html><body>b</body></html>", File.ReadAllText(this.Saved("r.htm")));
			Assert.Equal("PNGDATA", File.ReadAllText(this.Saved("img.png")));
			Assert.Equal("ZIPDATA", File.ReadAllText(this.Saved("f.zip")));
			Assert.Contains("b.htm", File.ReadAllText(this.Saved("a.htm")));
			Assert.True(Contains(this.project.completedParsingJobs, this.Root + "a"));
			Assert.True(Contains(this.project.failedParsingJobs, this.Root + "missing"));
			Assert.Equal(2, this.project.completedDownloadJobs.Size());
			Assert.Equal(0, this.project.pendingParsingJobQueue.Size() + this.project.pendingDownloadJobQueue.Size());
			Assert.Single(this.form.GetTreeView().Nodes);
			Assert.True(CountNodes(this.form.GetTreeView().Nodes) >= 7);
			Assert.True(this.project.GetParsedBytes() > 0);
			Assert.Equal(14, this.project.GetDownloadedBytes());
		}

		[Fact]
		public void RunPutsDownloadedFilesInTheirFoldersWhereTheSavedPageLinks()
		{
			this.site.Add("/", this.Links("img/logo.png", "files/deep/pack.zip"), Html);
			this.site.Add("/img/logo.png", "PNGDATA", "image/png");
			this.site.Add("/files/deep/pack.zip", "ZIPDATA", "application/zip");
			this.OpenProject(this.Root);
			this.Command(m => m.RunItem);

			Assert.True(this.WaitFor(() => this.project.currentState == 6), "the project did not complete");
			// The start page is the host folder's one file; its links point at the files' copies.
			string host = this.Saved("");
			string[] pages = Directory.GetFiles(host);
			Assert.Single(pages);
			MatchCollection links = Regex.Matches(File.ReadAllText(pages[0]), "(?:src|href)=\"([^\"]+)\"");
			Assert.Equal(2, links.Count);
			Assert.Equal("PNGDATA", File.ReadAllText(Path.Combine(host, links[0].Groups[1].Value)));
			Assert.Equal("ZIPDATA", File.ReadAllText(Path.Combine(host, links[1].Groups[1].Value)));
		}

		/// <summary>
		/// A start page that links to a page answering late, to another page and to a file that
		/// answers late.
		/// </summary>
		void BuildSlowSite()
		{
			this.site.Add("/", this.Links("slow", "c", "late.zip"), Html);
			this.site.Add("/slow", "<html><body>slow</body></html>", Html).Delay = 600;
			this.site.Add("/c", "<html><body>c</body></html>", Html);
			this.site.Add("/late.zip", "ZIPDATA", "application/zip").Delay = 300;
		}

		[Fact]
		public void PauseKeepsThePageInWorkAndRunResumesIt()
		{
			this.BuildSlowSite();
			this.OpenProject(this.Root);
			this.Command(m => m.RunItem);
			Assert.True(this.WaitFor(() => this.Requests("/slow") == 1 && this.project.pendingDownloadJobQueue.Size() == 0));

			this.Command(m => m.PauseItem);
			Assert.Equal(1, this.project.currentState);
			Assert.True(Contains(this.project.suspendedParsingJobs, this.Root + "slow"));
			Assert.True(Contains(this.project.suspendedDownloadJobs, this.Root + "late.zip"));
			Assert.Null(this.form.GetCrawlController().GetWorker().WorkerThread);

			this.Command(m => m.RunItem);
			Assert.Equal(2, this.project.currentState);
			Assert.True(this.WaitFor(this.Done), "the resumed run did not finish");
			Assert.True(this.Requests("/slow") >= 2);
			Assert.True(Contains(this.project.completedParsingJobs, this.Root + "slow"));
			Assert.True(Contains(this.project.completedParsingJobs, this.Root + "c"));
			Assert.Equal("ZIPDATA", File.ReadAllText(this.Saved("late.zip")));
		}

		[Fact]
		public void StopEndsTheRunAndRunRestartsTheStartAddress()
		{
			this.BuildSlowSite();
			this.OpenProject(this.Root);
			this.Command(m => m.RunItem);
			Assert.True(this.WaitFor(() => this.Requests("/slow") == 1));

			this.Command(m => m.StopItem);
			Assert.Equal(3, this.project.currentState);
			Assert.Null(this.form.GetCrawlController().GetWorker());
			Assert.False(this.form.IsRunning());

			this.Command(m => m.RunItem);
			Assert.Equal(4, this.project.currentState);
			Assert.True(this.WaitFor(this.Done), "the restarted run did not finish");
			Assert.True(Contains(this.project.completedParsingJobs, this.Root + "slow"));
			Assert.True(Contains(this.project.completedParsingJobs, this.Root + "c"));
			Assert.Equal("ZIPDATA", File.ReadAllText(this.Saved("late.zip")));
		}

		[Fact]
		public void RestartAllCrawlsEveryPageAgain()
		{
			this.BuildSite();
			this.OpenProject(this.Root);
			this.Command(m => m.RunItem);
			Assert.True(this.WaitFor(this.Done));

			this.Command(m => m.RestartAllItem);
			Assert.Equal(5, this.project.currentState);
			Assert.True(this.WaitFor(() => this.Done() && this.Requests("/b") == 4), "the second run did not fetch the pages again");
			Assert.Equal(2, this.Requests("/img.png"));
			Assert.Equal(2, this.project.completedDownloadJobs.Size());
		}

		[Theory]
		[InlineData(7)]
		[InlineData(8)]
		public void UpdateHandsChangedSettingsToTheRunningWorkers(int state)
		{
			// Without the HTML category the crawler no longer keeps the pages it reads.
			this.site.Add("/", this.Links("slow"), Html);
			this.site.Add("/slow", this.Links("c"), Html).Delay = 400;
			this.site.Add("/c", "<html><body>c</body></html>", Html);
			this.OpenProject(this.Root);
			this.Command(m => m.RunItem);
			Assert.True(this.WaitFor(() => this.Requests("/slow") == 1));

			this.project.downloadConstrains.ClearFileTypes();
			this.Command(m => state == 7 ? m.UpdateItem : m.UpdateAllItem);
			Assert.Equal(state, this.project.currentState);
			Assert.True(this.WaitFor(this.Done));
			Assert.True(Contains(this.project.completedParsingJobs, this.Root + "c"));
			Assert.False(File.Exists(this.Saved("c.htm")));
		}

		[Fact]
		public void KnownAddressModeDownloadsTheListedFiles()
		{
			this.BuildSite();
			Job2 holder = this.OpenKnownAddressProject();
			ArrayList links = new ArrayList();
			foreach (string path in new string[] { "f.zip", "img.png", "gone.zip" })
				links.Add(new CollectionHelpers(this.Root + path, (string)null));
			this.form.GetAddLinkJobsHandler()((short)1, links, this.project.pendingDownloadJobQueue, holder);
			Assert.Equal(3, this.project.pendingDownloadJobQueue.Size());

			this.Command(m => m.RunItem);
			Assert.True(this.WaitFor(() => this.project.currentState == 6), "the download did not complete");
			// The default save method puts every file straight into the save folder.
			Assert.Equal("ZIPDATA", File.ReadAllText(Path.Combine(this.dir, "f.zip")));
			Assert.Equal("PNGDATA", File.ReadAllText(Path.Combine(this.dir, "img.png")));
			Assert.True(Contains(this.project.failedDownloadJobs, this.Root + "gone.zip"));
			Assert.Equal(0, this.Requests("/"));
			Assert.Equal(4, CountNodes(this.form.GetTreeView().Nodes));
		}

		[Fact]
		public void FreeDiskLimitAboveTheFreeSpacePausesTheRunWithANotice()
		{
			this.site.Add("/", this.Links("slow"), Html);
			this.site.Add("/slow", "<html><body>slow</body></html>", Html).Delay = 15000;
			this.form.GetAppContext().memoryOptions.freeDiskSpaceLimitBytes = 99999999UL * 1048576;
			this.OpenProject(this.Root);
			this.Command(m => m.RunItem);

			// The free-space timer runs every ten seconds.
			Assert.True(this.WaitFor(() => this.project.currentState == 1, 14000), "the project was not paused");
			Assert.True(this.WaitFor(() => this.closedDialogs.Contains("MessageBoxForm")), "no notice was shown");
		}

		// ---- the rules the jobs rest on ----

		bool Crawls(LinkFilter filter, string url, string description, ArrayList pages, ArrayList files)
		{
			CollectionHelpers link = new CollectionHelpers(url, description);
			bool isPage = false;
			return !filter.ShouldCrawl(ref link, pages, files, ref isPage);
		}

		[Fact]
		public void LinkFilterKeepsThePagesAndFilesTheSettingsAllow()
		{
			this.site.Add("/small.zip", "ZIPDATA", "application/zip");
			this.site.Add("/big.zip", new string('x', 3000), "application/zip");
			this.OpenProject(this.Root);
			this.project.mainJobAdapter.MoveIndexForward();
			this.project.mainJobAdapter.RecalculateStatistics(true);
			this.project.parsingConstrains.isMainServerOnly = true;
			this.project.parsingConstrains.SetAllowedHosts(new string[] { "private" });
			this.project.downloadConstrains.AddFileTypeSizeInfo("archives", new string[] { "zip" }, new SizeRange(1, 1, -1, 0));
			LinkFilter filter = new LinkFilter(this.project);
			ArrayList pages = new ArrayList();
			ArrayList files = new ArrayList();

			Assert.True(this.Crawls(filter, this.Root + "page", null, pages, files));
			Assert.True(this.Crawls(filter, this.Root + "page/", null, pages, files));
			Assert.False(this.Crawls(filter, "http://other.invalid/page", null, pages, files));
			Assert.False(this.Crawls(filter, this.Root + "private/page", null, pages, files));
			Assert.False(this.Crawls(filter, this.Root + "a.exe", null, pages, files));
			Assert.False(this.Crawls(filter, this.Root + "small.zip", null, pages, files));
			Assert.True(this.Crawls(filter, this.Root + "big.zip", null, pages, files));
			Assert.Single(pages);
			Assert.Single(files);
			Assert.Equal(this.Root + "big.zip", ((CollectionHelpers)files[0]).url);
		}

		[Fact]
		public void DepthLimitStopsFollowingLinksBelowIt()
		{
			this.site.Add("/", this.Links("one"), Html);
			this.site.Add("/one", this.Links("two"), Html);
			this.site.Add("/two", this.Links("three"), Html);
			this.OpenProject(this.Root);
			this.project.parsingConstrains.depth = 1;
			this.Command(m => m.RunItem);

			Assert.True(this.WaitFor(this.Done));
			Assert.Equal(1, this.Requests("/one"));
			Assert.Equal(0, this.Requests("/two"));
		}

		[Fact]
		public void PausedDownloadResumesFromItsPartialFileOrStartsAgain()
		{
			// A server that sends the rest of the file, and one that ignores the range.
			this.site.Add("/part.zip", "DATA", "application/zip", 206);
			this.site.Add("/whole.zip", "ZIPDATA", "application/zip");
			this.OpenKnownAddressProject();
			Directory.CreateDirectory(this.dir);
			foreach (string name in new string[] { "part.zip", "whole.zip" })
			{
				string partial = Path.Combine(this.dir, name + ".part");
				File.WriteAllText(partial, name == "part.zip" ? "ZIP" : "ZIX");
				Job2 job = new Job2((short)1, this.Root + name, null, null);
				job.size = 7;
				job.savePath = partial;
				this.project.suspendedDownloadJobs.Add(job);
			}

			this.Command(m => m.RunItem);
			Assert.True(this.WaitFor(this.Done));
			Assert.Equal("ZIPDATA", File.ReadAllText(Path.Combine(this.dir, "part.zip")));
			Assert.Equal("ZIPDATA", File.ReadAllText(Path.Combine(this.dir, "whole.zip")));
			Assert.Equal(2, this.project.completedDownloadJobs.Size());
		}

		[Fact]
		public void LocalFileNamesFollowTheSaveMethod()
		{
			SavePreference save = new SavePreference();
			save.saveDirectory = "D\\";
			MirroringPreference mirror = ((Preferences)this.form.GetAppContext().preferences.Clone()).GetMirroringPreference();
			mirror.shouldLocalizeLinks = false;
			string[] expected = { "D\\p.php-x=1&y=2", "D\\h.test\\p.php-x=1&y=2", "D\\php\\p.php-x=1&y=2", "D\\h.test\\a\\p.php-x=1&y=2" };
			for (int method = 0; method < 4; method++)
			{
				save.saveMethod = method;
				Assert.Equal(expected[method], DownloadWorker.GetLocalPath("http://h.test/a/p.php?x=1&y=2", save, false, '\\', mirror));
			}
			// Escapes are decoded unless the links are localised to the saved names.
			Assert.Equal("D\\h.test\\sp ace.zip", DownloadWorker.GetLocalPath("http://h.test/sp%20ace.zip", save, false, '\\', mirror));
			mirror.shouldLocalizeLinks = true;
			Assert.Equal("D\\h.test\\sp%20ace.zip", DownloadWorker.GetLocalPath("http://h.test/sp%20ace.zip", save, false, '\\', mirror));
			// A clashing name is numbered before its extension, or at its end when it has none,
			// also when the only dot is in a folder name or the path has no backslash.
			Assert.StartsWith("D\\a.b\\pack", DownloadWorker.MakeNumberedFileName("D\\a.b\\pack", 2));
			Assert.DoesNotContain(".", DownloadWorker.MakeNumberedFileName("D\\a.b\\pack", 2).Substring(5));
			string numbered = DownloadWorker.MakeNumberedFileName("/tmp/site.prj", 2);
			Assert.StartsWith("/tmp/site", numbered);
			Assert.EndsWith(".prj", numbered);
		}

		[Fact]
		public void UnreachableStartAddressFailsAndTheRunEnds()
		{
			System.Net.Sockets.TcpListener probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
			probe.Start();
			string start = "http://127.0.0.1:" + ((System.Net.IPEndPoint)probe.LocalEndpoint).Port + "/";
			probe.Stop();
			this.OpenProject(start);
			this.Command(m => m.RunItem);

			Assert.True(this.WaitFor(this.Done, 8000));
			Assert.Equal(1, this.project.failedParsingJobs.Size());
			Assert.Equal(0, this.project.completedParsingJobs.Size());
		}
	}
}
