using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using ns0;
using Velrinia.WebSpider;
using Velrinia.Application.WebSpiderFamily.UserInterface.Model;
using ApplicationContext = Velrinia.Application.WebSpiderFamily.UserInterface.Model.ApplicationContext;

namespace Crawler
{
	/// <summary>
	/// The main window. It holds the menu, the toolbar, the link-structure tree, the browser pane,
	/// the statistics panel and the status bar, owns the parsing and download controllers, and
	/// runs the project state machine in ProcessProject.
	/// </summary>
	public class MainForm : Form, IMainView
	{
		/// <summary>Extension of the project files, without the dot.</summary>
		public const string ProjectFileExtension = "prj";

		protected ApplicationContext appContext;
		protected ProjectContext projectContext;
		protected CrawlController crawlController;
		protected DownloadManager downloadManager;

		protected AppMainMenu mainMenu;
		protected NavigationToolBar toolBar;
		protected Container components;
		protected ImageList toolBarImages;
		protected TreeView linkTree;
		protected Splitter treeSplitter;
		protected Panel contentPanel;
		protected BrowserView browserView;
		protected Splitter statisticsSplitter;
		protected Panel statisticsHost;
		protected StatisticsPanel statisticsPanel;
		protected StatusBar statusBar;
		protected NotifyIcon trayIcon;
		protected bool minimizeToTray;

		/// <summary>
		/// The project and the state last handed to the controllers, so that a repeated call with
		/// an unchanged state only refreshes the controllers' settings.
		/// </summary>
		protected ProjectContext processedProject;
		protected short processedState;

		public MainForm(ApplicationContext context)
		{
			this.appContext = context;
			this.InitializeComponent();
			this.crawlController = new CrawlController(this);
			this.downloadManager = new DownloadManager(this);
			this.ApplyApplicationContext();
			this.ShowStatus(Messages.ApplicationStatus.READY);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
			this.SuspendLayout();

			// The toolbar reads its images and the menu from this form while it is built, so both
			// exist before it.
			this.components = new Container();
			this.toolBarImages = new ImageList(this.components);
			this.toolBarImages.ColorDepth = ColorDepth.Depth32Bit;
			this.toolBarImages.ImageSize = new Size(32, 32);
			object imageStream = resources.GetObject("toolBarImages.ImageStream");
			if (imageStream != null)
			{
				this.toolBarImages.ImageStream = (ImageListStreamer)imageStream;
			}
			this.mainMenu = new AppMainMenu(this);
			this.Menu = this.mainMenu;
			this.toolBar = new NavigationToolBar(this);

			this.statusBar = new StatusBar();
			this.statusBar.Dock = DockStyle.Bottom;

			this.linkTree = new TreeView();
			this.linkTree.Dock = DockStyle.Left;
			this.linkTree.Width = 240;
			this.linkTree.HideSelection = false;

			this.treeSplitter = new Splitter();
			this.treeSplitter.Dock = DockStyle.Left;

			this.statisticsPanel = new StatisticsPanel(this);
			this.statisticsHost = new Panel();
			this.statisticsHost.Dock = DockStyle.Bottom;
			this.statisticsHost.Height = 280;
			this.statisticsHost.Controls.Add(this.statisticsPanel);

			this.statisticsSplitter = new Splitter();
			this.statisticsSplitter.Dock = DockStyle.Bottom;

			this.browserView = new BrowserView(this, null, this);

			this.contentPanel = new Panel();
			this.contentPanel.Dock = DockStyle.Fill;
			this.contentPanel.Controls.AddRange(new Control[] { this.browserView, this.statisticsSplitter, this.statisticsHost });

			this.trayIcon = new NotifyIcon();
			this.trayIcon.Text = this.GetApplicationName();
			this.trayIcon.DoubleClick += new EventHandler(this.OnTrayIconDoubleClick);

			this.Controls.AddRange(new Control[] { this.contentPanel, this.treeSplitter, this.linkTree, this.toolBar, this.statusBar });
			this.Text = this.GetApplicationName();
			this.ClientSize = new Size(900, 640);
			this.StartPosition = FormStartPosition.WindowsDefaultLocation;
			this.Resize += new EventHandler(this.OnFormResize);
			this.FormClosing += new FormClosingEventHandler(this.OnFormClosing);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Window placement and panel visibility come from the application context.
		/// </summary>
		protected void ApplyApplicationContext()
		{
			if (this.appContext.windowSize.Width > 0 && this.appContext.windowSize.Height > 0)
			{
				this.StartPosition = FormStartPosition.Manual;
				this.Location = this.appContext.windowPosition;
				this.Size = this.appContext.windowSize;
				this.WindowState = this.appContext.windowState == FormWindowState.Minimized ? FormWindowState.Normal : this.appContext.windowState;
			}
			this.toolBar.Visible = this.appContext.viewOptions.toolbarVisible;
			this.ShowLinkTree(this.appContext.viewOptions.linkStructureTreeVisible);
			this.statusBar.Visible = this.appContext.viewOptions.statusBarVisible;
			this.SetMinimizeToTray(this.appContext.viewOptions.minimizedToSystemTray, true);
		}

		/// <summary>The file that keeps the application settings between starts.</summary>
		public static string SettingsFilePath
		{
			get { return System.IO.Path.Combine(AppResources.GetBaseDirectory(), "settings.dat"); }
		}

		/// <summary>
		/// Reads the application settings kept by the last exit, then the general options from the
		/// registry key the application context names.
		/// </summary>
		public static ApplicationContext LoadApplicationContext()
		{
			ApplicationContext context = new ApplicationContext();
			if (System.IO.File.Exists(SettingsFilePath))
			{
				try
				{
					context = (ApplicationContext)SettingsStore.LoadFromFile(SettingsFilePath, AppResources.gy, ApplicationContext.ApplicationConstants.SettingKey, false, false);
				}
				catch (Exception)
				{
					context = new ApplicationContext();
				}
			}
			RegistryKey key = Registry.CurrentUser.CreateSubKey(ApplicationContext.ApplicationConstants.SettingKey);
			try
			{
				context.ReadGeneralOptions(key);
			}
			finally
			{
				key.Close();
			}
			return context;
		}

		/// <summary>
		/// Closing the window goes through File > Exit, which asks about unsaved changes, stores
		/// the settings and ends the application.
		/// </summary>
		private void OnFormClosing(object sender, FormClosingEventArgs e)
		{
			if (e.CloseReason == CloseReason.ApplicationExitCall)
			{
				return;
			}
			e.Cancel = true;
			MainWindow.CloseApplication(this);
		}

		private void OnFormResize(object sender, EventArgs e)
		{
			if (this.minimizeToTray && this.WindowState == FormWindowState.Minimized)
			{
				this.trayIcon.Icon = this.GetIcon();
				this.trayIcon.Visible = true;
				this.Hide();
			}
		}

		private void OnTrayIconDoubleClick(object sender, EventArgs e)
		{
			this.Show();
			this.WindowState = FormWindowState.Normal;
			this.trayIcon.Visible = false;
			this.Activate();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.trayIcon.Dispose();
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region IMainView

		public string GetApplicationName()
		{
			return AppResources.gv;
		}

		public string GetApplicationId()
		{
			return AppResources.gy;
		}

		public string GetProductVersion()
		{
			return System.Windows.Forms.Application.ProductVersion;
		}

		public string GetProjectFileExtension()
		{
			return ProjectFileExtension;
		}

		/// <summary>
		/// The program runs as its trial version.
		/// </summary>
		public bool IsProjectOpen()
		{
			return true;
		}

		public bool IsRunning()
		{
			return this.projectContext != null && this.projectContext.HasActiveJobState();
		}

		/// <summary>
		/// Save Project. The trial version does not save projects; it says so and lets the
		/// caller go on.
		/// </summary>
		public bool SaveProject()
		{
			if (this.IsProjectOpen())
			{
				this.ShowTrialNotice(this, this.mainMenu.SaveProjectItem.Text);
				return true;
			}
			return this.mainMenu.GetFileMenuPresenter().SaveCurrentProject();
		}

		/// <summary>
		/// Save Project As. Gated like Save Project.
		/// </summary>
		public bool SaveProjectAs(ProjectContext project, CrawlController controller, IMainView view)
		{
			if (this.IsProjectOpen())
			{
				this.ShowTrialNotice(this, this.mainMenu.SaveProjectAsItem.Text);
				return true;
			}
			return MainWindow.PromptSaveProjectAs(project, controller, view);
		}

		/// <summary>
		/// Copies the selected job addresses. The trial version copies one address at a time.
		/// </summary>
		public bool CopyUrl(JobListForm jobList)
		{
			if (this.IsProjectOpen() && jobList.GetSelectedCount() > 1)
			{
				this.ShowTrialNotice(jobList, MainPresenter.StatusWorker.LookupText(61049228, 6));
				return false;
			}
			return jobList.CopySelectedUrls();
		}

		/// <summary>
		/// Deletes every job in the list. Not available in the trial version.
		/// </summary>
		public bool DeleteAllJobs(JobListForm jobList)
		{
			if (this.IsProjectOpen())
			{
				this.ShowTrialNotice(jobList, PrivacyPreference.DecodeString(540447348, 3));
				return false;
			}
			return jobList.ConfirmProcessAll();
		}

		protected void ShowTrialNotice(IWin32Window owner, string function)
		{
			MessageDialog.ShowNotice(owner, SystemIcons.Information, this.GetApplicationName(), HelperMethods.StringResources.Lookup(function), null);
		}

		public string GetSelectedName()
		{
			return this.linkTree.SelectedNode != null ? this.linkTree.SelectedNode.Text : null;
		}

		public string GetSelectedPath()
		{
			return this.linkTree.SelectedNode != null ? this.linkTree.SelectedNode.FullPath : null;
		}

		public string GetSelectedUrl()
		{
			JobType job = this.linkTree.SelectedNode != null ? this.linkTree.SelectedNode.Tag as JobType : null;
			return job != null ? job.url : null;
		}

		public string GetSelectedType()
		{
			JobType job = this.linkTree.SelectedNode != null ? this.linkTree.SelectedNode.Tag as JobType : null;
			return job is Job2 ? ((Job2)job).type : null;
		}

		/// <summary>
		/// Checks a registration name and key. No key is accepted: this program has no key check
		/// and runs as its trial version.
		/// </summary>
		public bool TryRenameItem(string name, string key)
		{
			return false;
		}

		/// <summary>
		/// Stores a registration. Nothing is stored, as TryRenameItem accepts no key.
		/// </summary>
		public void LogMessage(string name, string key)
		{
		}

		public ApplicationContext GetAppContext()
		{
			return this.appContext;
		}

		public AppMainMenu GetMenuBar()
		{
			return this.mainMenu;
		}

		public NavigationToolBar GetToolBar()
		{
			return this.toolBar;
		}

		/// <summary>
		/// The directory the program was started from.
		/// </summary>
		public string GetApplicationDirectory()
		{
			return System.Windows.Forms.Application.StartupPath;
		}

		/// <summary>
		/// True while a project is loaded.
		/// </summary>
		public bool HasProject()
		{
			return this.projectContext != null;
		}

		public void ShowStatus(string text)
		{
			this.statusBar.Text = text;
		}

		public string GetStatusBarText()
		{
			return this.statusBar.Text;
		}

		public StatusBar GetStatusBar()
		{
			return this.statusBar;
		}

		public BrowserView GetBrowser()
		{
			return this.browserView;
		}

		/// <summary>
		/// Stops the running project.
		/// </summary>
		public void StopProject()
		{
			if (this.projectContext != null && this.projectContext.HasActiveJobState())
			{
				this.projectContext.currentState = 3;
				this.ProcessProject(this.projectContext, this.crawlController, this.downloadManager);
			}
		}

		/// <summary>
		/// Shows the loaded project's statistics.
		/// </summary>
		public void ShowProjectInfo()
		{
			if (this.projectContext != null)
			{
				this.statisticsPanel.method_8().displayProjectStatistics();
			}
		}

		public void ExpandAll()
		{
			this.linkTree.ExpandAll();
		}

		public void CollapseAll()
		{
			this.linkTree.CollapseAll();
		}

		public TreeView GetTreeView()
		{
			return this.linkTree;
		}

		/// <summary>
		/// Shows or hides the link-structure tree.
		/// </summary>
		public void ShowLinkTree(bool visible)
		{
			this.linkTree.Visible = visible;
			this.treeSplitter.Visible = visible;
		}

		/// <summary>
		/// Tree image of a job: 0 for a starting address, 1 for a page, 2 for a download.
		/// </summary>
		public int GetTreeImageIndex(JobType job)
		{
			if (job.level == 0 && this.projectContext != null && this.projectContext.mainJobAdapter.HasJob(job))
			{
				return 0;
			}
			return this.IsParsingJob(job) ? 1 : 2;
		}

		public ImageList GetImageList()
		{
			return this.toolBarImages;
		}

		public void NavigateTo(string url)
		{
			this.browserView.Navigate(url);
		}

		/// <summary>
		/// Opens a browser window of its own, for pages that ask for a new window.
		/// </summary>
		public BrowserView OpenBrowserWindow(string url, string title)
		{
			Form window = new Form();
			window.Text = title;
			window.Size = this.Size;
			BrowserView view = new BrowserView(this, url, window);
			window.Controls.Add(view);
			window.Show();
			return view;
		}

		/// <summary>
		/// Puts a page title on the window that shows the page.
		/// </summary>
		public void SetBrowserTitle(object source, string text)
		{
			Form window = source as Form;
			if (window == null)
			{
				return;
			}
			window.Text = text;
		}

		/// <summary>
		/// Stores the application settings: the whole context in the program's data folder and the
		/// general options in the registry.
		/// </summary>
		public void SaveApplicationContext(ApplicationContext context)
		{
			SettingsStore.SaveToFile(SettingsFilePath, context, AppResources.gy, ApplicationContext.ApplicationConstants.SettingKey);
			RegistryKey key = Registry.CurrentUser.CreateSubKey(ApplicationContext.ApplicationConstants.SettingKey);
			try
			{
				context.WriteGeneralOptions(key);
			}
			finally
			{
				key.Close();
			}
		}

		/// <summary>
		/// Reloads the application settings from the registry.
		/// </summary>
		public void DetachContext(ApplicationContext context)
		{
			RegistryKey key = Registry.CurrentUser.CreateSubKey(ApplicationContext.ApplicationConstants.SettingKey);
			try
			{
				context.ReadGeneralOptions(key);
			}
			finally
			{
				key.Close();
			}
		}

		/// <summary>
		/// Minimize to the system tray when enabled is set.
		/// </summary>
		public void SetMinimizeToTray(bool enabled, bool running)
		{
			this.minimizeToTray = enabled;
			if (!enabled && this.trayIcon.Visible)
			{
				this.OnTrayIconDoubleClick(this, EventArgs.Empty);
			}
		}

		public Icon GetIcon()
		{
			return this.Icon;
		}

		public void RestoreState(ApplicationContext context)
		{
			this.appContext = context;
			this.mainMenu.ProcessProject(this.projectContext, this.crawlController, this.downloadManager);
		}

		/// <summary>
		/// The trial version's download limit. Its figure is not part of this program, so no
		/// limit is applied here.
		/// </summary>
		public void enforceTrialVersionDownloadLimitation()
		{
		}

		#endregion

		#region IJobHost

		/// <summary>
		/// Shows the job's address in the browser pane.
		/// </summary>
		public void BrowseJob(JobType job)
		{
			this.NavigateTo(job.url);
		}

		/// <summary>
		/// Update: the job's address, and with withBranch those of every job below it in the
		/// tree, are forgotten by the link history, and the job is queued again. A project that
		/// has not run yet has no link history to forget them from.
		/// </summary>
		public void UpdateJob(JobType job, bool withBranch)
		{
			if (this.projectContext == null)
			{
				return;
			}
			if (this.projectContext.mainJobAdapter.GetCurrentLinkHistory() != null)
			{
				if (withBranch)
				{
					this.projectContext.ProcessJobTreeLocked(job);
				}
				else
				{
					this.projectContext.mainJobAdapter.RemoveParsedLink(job.url);
				}
			}
			this.GetPendingQueue(job).Add(job);
			this.projectContext.isModified = true;
		}

		/// <summary>
		/// Retry: the job goes back to the pending queue of its kind.
		/// </summary>
		public void RetryJob(JobType job)
		{
			if (this.projectContext == null)
			{
				return;
			}
			this.GetPendingQueue(job).Add(job);
			this.projectContext.isModified = true;
		}

		protected bool IsParsingJob(JobType job)
		{
			ProjectContext project = this.projectContext;
			if (project == null || job.queue == null)
			{
				return true;
			}
			return job.queue == project.pendingParsingJobQueue || job.queue == project.completedParsingJobs || job.queue == project.failedParsingJobs || job.queue == project.suspendedParsingJobs;
		}

		protected JobQueue GetPendingQueue(JobType job)
		{
			return this.IsParsingJob(job) ? this.projectContext.pendingParsingJobQueue : this.projectContext.pendingDownloadJobQueue;
		}

		public ProjectContext GetProjectContext()
		{
			return this.projectContext;
		}

		public CrawlController GetCrawlController()
		{
			return this.crawlController;
		}

		public DownloadManager GetDownloadManager()
		{
			return this.downloadManager;
		}

		public IAuthenticationProvider GetAuthenticationProvider()
		{
			return this.appContext;
		}

		/// <summary>
		/// A starting address gets its root node in the tree.
		/// </summary>
		public ControlHelpers3.JobTypeCallback GetAddRootJobHandler()
		{
			return new ControlHelpers3.JobTypeCallback(this.AddRootJob);
		}

		/// <summary>
		/// Links found on a page go into their queue as jobs and into the tree below the page.
		/// </summary>
		public ControlHelpers3.QueueJobHandler GetAddLinkJobsHandler()
		{
			return new ControlHelpers3.QueueJobHandler(this.AddLinkJobs);
		}

		public ControlHelpers3.JobTypeHandler GetDeleteJobHandler()
		{
			return new ControlHelpers3.JobTypeHandler(this.DeleteJob);
		}

		public ControlHelpers3.JobTypeAction GetRefreshJobHandler()
		{
			return new ControlHelpers3.JobTypeAction(this.RefreshJob);
		}

		protected void AddRootJob(JobType job)
		{
			// A job started again keeps the node it already has in the tree.
			if (job == null || (job.treeNode != null && job.treeNode.TreeView == this.linkTree))
			{
				return;
			}
			TreeNode node = new TreeNode(job.url, 0, 0);
			node.Tag = job;
			job.treeNode = node;
			this.linkTree.Nodes.Add(node);
		}

		protected void AddLinkJobs(short level, ArrayList links, JobQueue queue, JobType parent)
		{
			if (links == null || links.Count == 0)
			{
				return;
			}
			TreeNodeCollection nodes = parent != null && parent.treeNode != null ? parent.treeNode.Nodes : this.linkTree.Nodes;
			foreach (CollectionHelpers link in links)
			{
				Job2 job = new Job2(level, link.url, link.description, null);
				queue.Add(job);
				int imageIndex = this.GetTreeImageIndex(job);
				TreeNode node = new TreeNode(job.url, imageIndex, imageIndex);
				node.Tag = job;
				job.treeNode = node;
				nodes.Add(node);
			}
			if (this.projectContext != null)
			{
				this.projectContext.isModified = true;
			}
		}

		protected void DeleteJob(JobType job)
		{
			if (job == null)
			{
				return;
			}
			if (job.queue != null)
			{
				job.queue.Delete(job);
			}
			else if (job.treeNode != null)
			{
				job.treeNode.Remove();
			}
			if (this.projectContext != null)
			{
				this.projectContext.isModified = true;
			}
		}

		protected void RefreshJob(JobType job)
		{
			if (job.treeNode != null)
			{
				job.treeNode.Text = job.url;
			}
			if (this.projectContext != null)
			{
				this.projectContext.isModified = true;
			}
		}

		#endregion

		#region IProjectProcessor

		/// <summary>
		/// Takes a project (null closes it) and its state: the parsing and download controllers
		/// get the command of the state, the statistics updater is started or stopped, and the
		/// menus, toolbar and status bar follow. States: -1 new, 0 run, 1 pause, 2 resume, 3 stop,
		/// 4 restart, 5 restart all, 6 completed, 7 update, 8 update all.
		/// </summary>
		public void ProcessProject(ProjectContext context, CrawlController crawler, DownloadManager downloads)
		{
			if (crawler == null)
			{
				crawler = this.crawlController;
			}
			if (downloads == null)
			{
				downloads = this.downloadManager;
			}

			// Another project (or none) replaces the current one: its workers are stopped while
			// the controllers still see it.
			if (this.projectContext != null && context != this.projectContext)
			{
				crawler.ExecuteCommand(CrawlController.CrawlCommand.Reset);
				downloads.exec(DownloadManager.COMMAND.STOP);
			}
			this.projectContext = context;

			if (context == null)
			{
				this.processedProject = null;
				this.linkTree.Nodes.Clear();
				this.statisticsPanel.ProcessProject(null, crawler, downloads);
				this.ShowStatus(Messages.ApplicationStatus.READY);
				this.RefreshCommands(null, crawler, downloads);
				return;
			}

			bool stateChanged = context != this.processedProject || context.currentState != this.processedState;
			bool completed = stateChanged && context.currentState == 6 && context == this.processedProject;
			this.processedProject = context;
			this.processedState = context.currentState;

			if (stateChanged)
			{
				this.RunStateCommand(context.currentState, crawler, downloads);
			}
			else
			{
				// Same state again: the project's settings were changed, so the workers reload
				// them.
				crawler.ExecuteCommand(CrawlController.CrawlCommand.None);
				downloads.exec(DownloadManager.COMMAND.UPDATE);
			}

			this.statisticsPanel.ProcessProject(context, crawler, downloads);
			this.ShowStatus(GetStateText(context.currentState));
			this.RefreshCommands(context, crawler, downloads);

			if (completed)
			{
				this.SendCompletionNotice();
			}
		}

		protected void RunStateCommand(short state, CrawlController crawler, DownloadManager downloads)
		{
			switch (state)
			{
				case 0:
					crawler.ExecuteCommand(CrawlController.CrawlCommand.Start);
					downloads.exec(DownloadManager.COMMAND.RUN);
					break;
				case 1:
					crawler.ExecuteCommand(CrawlController.CrawlCommand.Stop);
					downloads.exec(DownloadManager.COMMAND.SUSPEND);
					break;
				case 2:
					crawler.ExecuteCommand(CrawlController.CrawlCommand.Refresh);
					downloads.exec(DownloadManager.COMMAND.RESUME);
					break;
				case 3:
				case 6:
					crawler.ExecuteCommand(CrawlController.CrawlCommand.Reset);
					downloads.exec(DownloadManager.COMMAND.STOP);
					break;
				case 4:
					crawler.ExecuteCommand(CrawlController.CrawlCommand.Resume);
					downloads.exec(DownloadManager.COMMAND.RESTART);
					break;
				case 5:
					crawler.ExecuteCommand(CrawlController.CrawlCommand.Suspend);
					downloads.exec(DownloadManager.COMMAND.RESTART_ALL);
					break;
				case 7:
				case 8:
					crawler.ExecuteCommand(CrawlController.CrawlCommand.None);
					downloads.exec(DownloadManager.COMMAND.UPDATE);
					break;
			}
		}

		protected static string GetStateText(short state)
		{
			switch (state)
			{
				case 0:
				case 2:
					return HelperMethods.StringResources.ResourceKey02;
				case 1:
					return HelperMethods.StringResources.ResourceKey03;
				case 3:
					return HelperMethods.StringResources.ResourceKey04;
				case 4:
					return HelperMethods.StringResources.ResourceKey06;
				case 5:
					return HelperMethods.StringResources.ResourceKey07;
				case 6:
					return HelperMethods.StringResources.ResourceKey05;
				case 7:
				case 8:
					return HelperMethods.StringResources.ResourceKey08;
				default:
					return HelperMethods.StringResources.ResourceKey01;
			}
		}

		protected void RefreshCommands(ProjectContext context, CrawlController crawler, DownloadManager downloads)
		{
			this.mainMenu.ProcessProject(context, crawler, downloads);
			this.toolBar.UpdateButtonStates(context, crawler, downloads);
			this.toolBar.Refresh();
		}

		/// <summary>
		/// The notification mail at the end of a project, when it is switched on.
		/// </summary>
		protected void SendCompletionNotice()
		{
			GeneralOptions.NotificationOptions notification = this.appContext.generalOptions.notification;
			if (!notification.Mail.Enabled)
			{
				return;
			}
			SettingsForm2.AuthenticateUser(this, this, false, notification.Mail.Server, notification.Mail.Port, notification.Mail.UserName, notification.Mail.Password, notification.Mail.Recipient);
		}

		#endregion
	}
}
