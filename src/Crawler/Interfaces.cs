/*
 * Declares the contracts that link the crawler's main window, job list, browser view and crawl
 * engine, along with the delegates and byte-backed enums they pass between them. IMainView is the
 * widest contract. It folds in IJobHost, IProjectProcessor, ISynchronizeInvoke and IWin32Window,
 * so one object can host jobs, run a project, marshal calls onto its own thread and act as a
 * dialog owner. IJobHost hands out the project context, crawl controller, download manager and
 * authentication provider. It exposes job operations both as direct methods and as ControlHelpers3
 * delegates. The smaller interfaces cover filter settings kept as string arrays, credentials,
 * lifecycle, pausing and event handling.
 */
using System;

namespace Crawler
{
	public interface IResultCollection
	{
		void Clear();

		System.Collections.ArrayList GetItems();

		System.Collections.ArrayList GetErrors();
	}

	/// <summary>
	/// Each string-array getter has a matching setter that takes the same kind of array, so a
	/// settings object can be read out and written back list by list.
	/// </summary>
	public interface IFilterSettings
	{
		bool IsActive();

		bool IsVisible();

		bool IsLocked();

		bool IsReadOnly();

		bool IsHidden();

		bool IsSelected();

		string[] GetIncludePatterns();

		string[] GetExcludePatterns();

		string[] GetStartUrls();

		string[] GetAllowedHosts();

		string[] GetBlockedHosts();

		string[] GetMimeTypes();


		void SetIncludePatterns(string[] values);

		void SetExcludePatterns(string[] values);

		void SetStartUrls(string[] values);

		void SetAllowedHosts(string[] values);

		void SetBlockedHosts(string[] values);

		void SetMimeTypes(string[] values);
	}
	public interface IAuthenticationProvider
	{
		ICredentialInfo GetCredentialInfo();
	}
	public delegate void ItemSelectedHandler(object sender, ControlState state);
	public interface ILifecycle
	{
		bool IsReady();

		void Initialize();
	}
	public interface IViewHost
	{
		string GetTitle();

		string GetUrl();

		bool IsBusy();

		bool CanNavigate();

		System.Windows.Forms.Control GetHostControl();

		void Refresh2();

		void Reset();

		void Close();
	}
	public delegate void StatusChangedHandler(ProxySettings settings);
	/// <summary>
	/// The explicit numbers fix the byte each member is stored as, so casts to and from byte give
	/// the same member.
	/// </summary>
	public enum ActivationState : byte
	{
		Disabled = 0,
		Enabled = 1
	}
	/// <summary>
	/// Because IWin32Window is part of this contract, the main view can be passed directly as the
	/// owner for MessageBox and ShowDialog calls. Because ISynchronizeInvoke is part of it too,
	/// background work can marshal calls onto the view's thread through it.
	/// </summary>
	public interface IMainView : IJobHost, System.ComponentModel.ISynchronizeInvoke, IProjectProcessor, System.Windows.Forms.IWin32Window
	{
		string GetApplicationName();

		string GetApplicationId();

		string GetProductVersion();

		string GetProjectFileExtension();

		bool IsProjectOpen();

		bool IsRunning();

		bool SaveProject();


		/// <summary>
		/// Takes the project context, crawl controller and a main view explicitly rather than
		/// relying on the implementing instance alone.
		/// </summary>
		bool SaveProjectAs(Velrinia.WebSpider.ProjectContext projectContext, CrawlController crawlController, IMainView mainView);

		bool CopyUrl(JobListForm jobList);

		bool DeleteAllJobs(JobListForm jobList);

		string GetSelectedName();

		string GetSelectedPath();

		string GetSelectedUrl();

		string GetSelectedType();


		bool TryRenameItem(string oldName, string newName);

		void LogMessage(string source, string message);


		Velrinia.Application.WebSpiderFamily.UserInterface.Model.ApplicationContext GetAppContext();

		AppMainMenu GetMenuBar();

		NavigationToolBar GetToolBar();

		string GetApplicationDirectory();

		bool HasProject();

		void ShowStatus(string text);

		string GetStatusBarText();

		System.Windows.Forms.StatusBar GetStatusBar();

		BrowserView GetBrowser();

		void StopProject();

		void ShowProjectInfo();

		void ExpandAll();

		void CollapseAll();

		System.Windows.Forms.TreeView GetTreeView();

		void ShowLinkTree(bool busy);

		int GetTreeImageIndex(Velrinia.WebSpider.JobType job);

		System.Windows.Forms.ImageList GetImageList();

		void NavigateTo(string url);

		BrowserView OpenBrowserWindow(string url, string title);


		void SetBrowserTitle(object source, string message);

		void SaveApplicationContext(Velrinia.Application.WebSpiderFamily.UserInterface.Model.ApplicationContext context);

		void DetachContext(Velrinia.Application.WebSpiderFamily.UserInterface.Model.ApplicationContext context);

		void SetMinimizeToTray(bool enabled, bool running);

		System.Drawing.Icon GetIcon();

		/// <summary>
		/// Puts back the application context captured before a dialog changed it.
		/// </summary>
		void RestoreState(Velrinia.Application.WebSpiderFamily.UserInterface.Model.ApplicationContext context);

		/// <summary>
		/// Called once a second by the statistics updater while a project runs.
		/// </summary>
		void enforceTrialVersionDownloadLimitation();
	}
	public interface IPausable
	{
		void Pause();

		bool IsPaused();

		System.Collections.ArrayList GetPendingItems();
	}
	public interface IProjectProcessor
	{
		void ProcessProject(Velrinia.WebSpider.ProjectContext projectContext, CrawlController crawlController, DownloadManager downloadManager);
	}
	/// <summary>
	/// Extending ISynchronizeInvoke lets code that only holds a job host use InvokeRequired and
	/// Invoke to move job updates onto the host's thread.
	/// </summary>
	public interface IJobHost : System.ComponentModel.ISynchronizeInvoke
	{
		void BrowseJob(Velrinia.WebSpider.JobType job);

		/// <summary>
		/// The immediately flag is passed through with the job and lets callers say whether the
		/// update should happen at once.
		/// </summary>
		void UpdateJob(Velrinia.WebSpider.JobType job, bool immediately);

		void RetryJob(Velrinia.WebSpider.JobType job);

		Velrinia.WebSpider.ProjectContext GetProjectContext();


		CrawlController GetCrawlController();

		DownloadManager GetDownloadManager();

		IAuthenticationProvider GetAuthenticationProvider();


		/// <summary>
		/// These getters return delegates rather than performing the operations, so callers can
		/// store or pass on the add, delete and refresh actions.
		/// </summary>
		ControlHelpers3.JobTypeCallback GetAddRootJobHandler();

		ControlHelpers3.QueueJobHandler GetAddLinkJobsHandler();

		ControlHelpers3.JobTypeHandler GetDeleteJobHandler();


		ControlHelpers3.JobTypeAction GetRefreshJobHandler();
	}
	public interface ICredentialInfo
	{
		int GetPriority();

		Velrinia.WebSpider.Authentication GetAuthMethod();

		string GetUserName();

		bool IsEnabled();
	}
	public delegate void JobCompletedHandler(object sender, ProxySettings2 settings);
	/// <summary>
	/// Backed by a byte with fixed values from 0 to 4, so a stored status byte maps back to the
	/// same member.
	/// </summary>
	public enum ProcessStatus : byte
	{
		Idle = 0,
		Running = 1,
		Paused = 2,
		Completed = 3,
		Failed = 4
	}
	public interface IEventSink
	{
		void HandleEvent(object sender, System.EventArgs e);
	}
	public interface IJobController
	{
		void Start();

		void Stop();
	}
}
