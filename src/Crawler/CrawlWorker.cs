/*
 * Sets up one crawl worker and feeds it jobs. The constructor fills the per-request state, fetches
 * the host's callbacks, then calls ResetState and LoadProject in that order. LoadProject copies
 * settings from the host's project context into the worker and into static fields: timeouts,
 * retries, cookies, script parsing, mirroring, save mode, credentials, proxy and buffering.
 * StartJob repeats the reset and reload before it queues the job, reports it to the host and
 * records its address as visited. The static timeout and retry values are shared by every
 * instance, so the latest LoadProject call sets them for all workers.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Collections;

using Velrinia.WebSpider;

namespace Crawler
{
	public partial class CrawlWorker : IPausable
	{
		#region Constants
		
		public const string HtmlExtension = ".htm";
		public const string DefaultPage = "index.htm";
		public const string StartPageName = "start.htm";
		public const char WordSeparator = '-';
		/// <summary>
		/// Size in bytes of the response buffer that the constructor gives each worker.
		/// </summary>
		public const int BufferSize = 5120;
		
		public static readonly int ConnectionLimit;
		public static readonly int InitialLinkCapacity;
		public static readonly byte[] PrefixBytes;
		public static readonly byte[] SuffixBytes;
		
		public static CookieContainer Cookies = null;
		/// <summary>
		/// Shared by all workers; LoadProject creates it the first time a project has script
		/// parsing on and never sets it back to null.
		/// </summary>
		public static ScriptTagAttributeCollection ScriptAttributes = null;
		#endregion

		#region Public Fields
		
		public System.Threading.Thread WorkerThread;
		#endregion

		#region Protected Fields

		protected ArrayList AllowedPatterns;
		protected ArrayList BlockedPatterns;
		protected Velrinia.WebSpider.ProjectContext Project;
		/// <summary>
		/// These three are static, so they hold whatever the most recent LoadProject wrote, for
		/// every worker; the two timeouts are in milliseconds.
		/// </summary>
		private static int RequestTimeout;
		private static UInt16 MaxRetries;
		private static int ReadTimeout;
		protected System.Net.WebProxy Proxy;
		internal bool IsAborted = false;
		protected Velrinia.WebSpider.PageInfo CurrentPage;
		protected Velrinia.WebSpider.LinkTagCollection LinkTags;

		protected Stream ResponseStream;
		protected WebResponse Response;
		protected WebRequest Request;
		public int Attempts;
		public long ContentLength;
		public Velrinia.WebSpider.JobType Job;
		public int JobCount;
		protected CrawlController Host;
		protected LinkFilter LinkParser;
		protected IJobHost Dispatcher;
		protected ControlHelpers3.QueueJobHandler Callback;
		protected ControlHelpers3.JobTypeCallback StatusCallbackField;

		protected bool Aborted;

		protected ArrayList ContentBytes;
		protected bool AcceptCookies = true;
		protected bool ParseScripts = true;
		protected string[] BaseSegments = null;
		/// <summary>
		/// Only a starting value; LoadProject overwrites it from the mirroring preference's
		/// shouldLocalizeLinks.
		/// </summary>
		protected bool IsDeepSearch = PreferenceDefaults.LocalizeLinks;
		protected Velrinia.WebSpider.MirroringPreference Mirroring = null;
		protected Velrinia.WebSpider.SavePreference SaveMode = null;
		public static readonly System.Type ByteType;
		private static string[] ReservedWords;
		private StringTable.AsyncRequestState.JobState state;
		// A byte and a tag name that the tag reader read ahead and put back; ReadNextByte and
		// ReadTagName return them before reading on.
		private int PendingByte = -1;
		private PathFlag PendingTag;
		#endregion

		#region Constructors, Destructors

		static CrawlWorker()
		{
			// Starting capacities of the lists of page links and of file links found on one page.
			ConnectionLimit = 64;
			InitialLinkCapacity = 64;
			// A saved page gets a meta tag with its content type right after its head tag; these
			// are the bytes before and after the content type.
			PrefixBytes = ToByteArray("<meta http-equiv=\"Content-Type\" content=\"");
			SuffixBytes = ToByteArray("\">");
			ByteType = typeof(byte);
			// Text that marks a quoted token of script code as code rather than an address.
			ReservedWords = new string[] { " ", "+", "(", ")", "[", "]", "{", "}", ";", "<", ">", "\\", "==", "&&", "||" };
		}

		/// <summary>
		/// Fills the request state first, then takes the host's two job handlers, then resets and
		/// loads the project; jobHost must not be null because its handlers are read here.
		/// </summary>
		public CrawlWorker(CrawlController controller, IJobHost jobHost)
		{
			this.state.IsSecure = true;
			this.state.Url = null;
			this.state.Referer = null;
			this.state.ResponseText = new StringBuilder();
			this.state.HeaderText = new StringBuilder();
			this.state.ContentType = null;
			this.state.CharsetName = null;
			this.state.TextEncoding = null;
			this.state.Links = new ArrayList();
			this.state.ByteCount = -1;
			this.state.ErrorMessage = null;
			// One fixed buffer of BufferSize bytes per worker, allocated once here and not by
			// ResetState.
			this.state.ResponseBytes = new byte[BufferSize];
			this.state.StartOffset = 0;
			this.state.EndOffset = 0;

			this.Host = controller;
			this.Dispatcher = jobHost;
			// Both handlers are fetched once; StartJob passes the status handler to
			// Dispatcher.Invoke for every new job.
			this.Callback = jobHost.GetAddLinkJobsHandler();
			this.StatusCallbackField = jobHost.GetAddRootJobHandler();

			// ResetState runs while Project is still unset, so a new LinkFilter gets no project
			// here; LoadProject then calls LinkParser.Initialize with the loaded project.
			this.ResetState();
			this.LoadProject();
		}
		#endregion

		#region Protected Methods

		protected void ApplyWebCredentials()
		{
			if (this.Project.webAuthentication != null)
			{
				// An existing credential object is kept and its user name and password are
				// overwritten, so anything holding it sees the new values.
				if (this.state.Credential == null)
				{
					this.state.Credential = new System.Net.NetworkCredential(this.Project.webAuthentication.GetUserName(), this.Project.webAuthentication.GetPassword());
				}
				else
				{
					this.state.Credential.UserName = this.Project.webAuthentication.GetUserName();
					this.state.Credential.Password = this.Project.webAuthentication.GetPassword();
				}
			}
			else
			{
				// With no web authentication in the project, any credential from an earlier load
				// is dropped.
				this.state.Credential = null;
			}
		}

		protected void ConfigureProxy()
		{
			// The proxy is rebuilt on every call; when proxy credential info is disabled it is
			// cleared, and proxy credentials are set only if an auth method is present.
			if (this.Dispatcher.GetAuthenticationProvider().GetCredentialInfo().IsEnabled())
			{
				this.Proxy = new System.Net.WebProxy(this.Dispatcher.GetAuthenticationProvider().GetCredentialInfo().GetUserName(), this.Dispatcher.GetAuthenticationProvider().GetCredentialInfo().GetPriority());

				if (this.Dispatcher.GetAuthenticationProvider().GetCredentialInfo().GetAuthMethod() != null)
				{
					this.Proxy.Credentials = new System.Net.NetworkCredential(this.Dispatcher.GetAuthenticationProvider().GetCredentialInfo().GetAuthMethod().GetUserName(), this.Dispatcher.GetAuthenticationProvider().GetCredentialInfo().GetAuthMethod().GetPassword());
				}
			}
			else
			{
				this.Proxy = null;
			}
		}
		#endregion

		#region Public Methods

		/// <summary>
		/// This method initilze the project context object. Is should be called every time,
		/// a new project is being loaded or a new setting is changed.
		/// </summary>
		public void RefreshLocked()
		{
			// Locks on this instance so a settings reload does not overlap other code locking the
			// same worker.
			lock (this)
			{
				this.LoadProject();
			}
		}

		/// <summary>
		/// This method initilze the project context object. Is should be called every time,
		/// a new project is being loaded or a new setting is changed.
		/// </summary>
		protected void LoadProject()
		{
			//***** Preferences*********************
			this.Project = this.Dispatcher.GetProjectContext();
			this.state.Adapter = this.Project.mainJobAdapter;
			//*************************************
			
			//*** Dynamic queues *******************
			this.state.Queue = this.Project.GetPendingParsingJobQueue();
			this.state.RetryQueue = this.Project.GetPendingDownloadJobQueue();
			this.state.ParsingRules = this.Project.GetParsingConstrains();
			this.state.DownloadRules = this.Project.GetDownloadConstrains();
			//**********************************

			RequestTimeout = (int)(1000 * this.Project.preferences.parsingPreference.connectionTimeoutSec);
			// Cast to UInt16, so the value is kept to that type's range.
			MaxRetries = (UInt16)this.Project.preferences.parsingPreference.connectionRetries;
			ReadTimeout = (int)(1000 * this.Project.preferences.parsingPreference.connectionPauseSec);
			
			//*** Cookie preferences
			Velrinia.WebSpider.CookiePreference _CookiePreferences = this.Project.preferences.GetCookiePreference();
			// Without a cookie preference AcceptCookies keeps its earlier value, true on first
			// load.
			if (_CookiePreferences != null)
			{
				this.AcceptCookies = _CookiePreferences.shouldAcceptAndReturnCookies;
			}
			//*********************

			//*** ScriptPreference 
			if (this.Project.preferences.parsingPreference.shouldParseScripts)
			{
				// The collection is only created, never dropped, so turning script parsing off
				// later leaves it in place; ParseScripts below is what records the current
				// setting.
				if (ScriptAttributes == null)
				{
					ScriptAttributes = new ScriptTagAttributeCollection();
				}
			}
			//*********************
			
			this.ParseScripts = this.Project.preferences.parsingPreference.shouldParseScripts;
			
			//*** mirroringPreference 
			this.Mirroring = this.Project.preferences.GetMirroringPreference();
			
			// A default preference stands in when the project has none, so the read of
			// shouldLocalizeLinks below cannot hit null.
			if (this.Mirroring == null)
			{
				this.Mirroring = new Velrinia.WebSpider.MirroringPreference();
			}
			//*********************

			//*** save preferences ***
			this.SaveMode = this.Project.preferences.savePreference;
			//************************

			this.IsDeepSearch = this.Mirroring.shouldLocalizeLinks;
			
			//*** thread preferences***
			if (this.WorkerThread != null)
			{
				// Priority is applied only to a thread that exists and is running; a thread
				// started later does not get it from here.
				if (this.WorkerThread.IsAlive)
				{
					this.WorkerThread.Priority = this.Project.preferences.parsingPreference.threadPriority;
				}
			}
			this.CurrentPage = this.Project.preferences.parsingPreference.pageInfo;
			this.LinkTags = this.Project.preferences.parsingPreference.linkTagCollection;
			//*** thread preferences***

			this.ApplyWebCredentials();
			this.ConfigureProxy();
			this.LinkParser.Initialize(this.Project);
			
			// Buffering is on only when the download rules have this category and connectionNumber
			// is above zero; with connectionNumber 0, or without the category, it is turned off.
			if (this.state.DownloadRules.HasCategory(Velrinia.WebSpider.DownloadConstrains.ResourceStrings.CategoryKey1))
			{
				if (this.Project.preferences.downloadPreference.connectionNumber>0)
				{
					this.EnableBuffering(true);
				}
				else
				{
					this.EnableBuffering(false);
				}
			}
			else
			{
				this.EnableBuffering(false);
			}
		}

		/// <summary>
		/// This method resets the states of the members of this object.
		/// </summary>
		public void ResetState()
		{
			// The lists are allocated only on the first call, both with capacity 64; later calls
			// pass the existing lists to CharSearch.ClearList.
			if (this.AllowedPatterns == null)
			{
				this.AllowedPatterns = new ArrayList(ConnectionLimit);
				this.BlockedPatterns = new ArrayList(InitialLinkCapacity);
			}
			else
			{
				CharSearch.ClearList(this.AllowedPatterns, 227, 142);
				CharSearch.ClearList(this.BlockedPatterns, 608, 525);
			}

			// The filter is created once and kept across resets; LoadProject reinitializes it with
			// each project.
			if (this.LinkParser == null)
			{
				this.LinkParser = new LinkFilter(this.Project);
			}

			this.state.IsRunning = false;
			this.state.IsDone = false;

			this.ResponseStream = null;
			this.Attempts = 0;
			this.ContentLength = -1;

			this.Job = null;
			this.JobCount = 0;
		}

		/// <summary>
		/// This method allows to assign a new slice for this connection.
		/// </summary>
		public void StartJob(Velrinia.WebSpider.JobType job)
		{
			// A null job returns at once and leaves the worker's state, queues and current Job
			// untouched.
			if (job != null)
			{
				{
					{
						// Statistics are reset and the project reloaded before the job is queued,
						// so the job runs under the current settings.
						this.Project.mainJobAdapter.ResetStatistics();
						this.ResetState();
						this.LoadProject();

						this.Project.pendingParsingJobQueue.Add(job); 
					}
				}
				// Reports the new job to the host through the handler taken in the constructor.
				this.Dispatcher.Invoke(this.StatusCallbackField, new object[] {job});
			}
			else
			{
				return;
			}

			// Must come after ResetState above, which sets Job back to null.
			this.Job = job;
			string url = job.url.TrimEnd(new char[] {'/'});
			this.LinkParser.MarkVisited(url);
		}

		#endregion
	}
}
