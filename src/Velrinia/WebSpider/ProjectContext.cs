/*
 * Holds the whole state of one crawl project: eight job queues (completed, failed, suspended and
 * pending, each for a parsing tree and a download tree), the parsing and download constraints,
 * preferences, run flags, a numeric state code and a MainJobAdapter. The constructor calls
 * InitializeFields, which builds every field. Statistics and job-stepping calls are passed
 * straight to the adapter. Extra settings such as the project mode live in an ObjectWarehouse kept
 * in tag under short keys. ProcessJobTreeLocked removes a job subtree's URLs from the adapter's
 * link history while holding a lock on that table.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Velrinia.Utility.Data;
using Crawler;

namespace Velrinia.WebSpider
{
	[Serializable]
	public partial class ProjectContext
	{
		/// <summary>
		/// Backed by short, like the warehouse keys; IsKnownAddressDownloadMode casts the stored
		/// mode straight to this enum, so a boxed int stored under PROJECT_MODE would throw
		/// InvalidCastException.
		/// </summary>
		public enum PROJECT_MODE_ENUM: short
		{
			COPY_WEBSITE_FOR_OFFLINE_BROWSING = 0,
			CRAWL_WEBSITE_FOR_FILES = 1,
			DOWNLOAD_FILES_AT_KNOWN_ADDRESSES = 2,
			CREATE_WEBSITE_MIRRORS = 3,
			EXPLORE_WEBSITE_STRUCTURES = 4,
		}

		/// <summary>
		/// Each value is cast to short and used as the ObjectWarehouse key.
		/// </summary>
		public enum ADDITIONAL_PROPERTY_ID_ENUM: short
		{
			PROJECT_MODE = 0,
		}

		/// <summary>
		/// Every queue is built from a tree type (parsing or download) and a status constant,
		/// giving one queue per pair.
		/// </summary>
		public JobQueue completedParsingJobs;
		public JobQueue completedDownloadJobs;
		public JobQueue failedParsingJobs;
		public JobQueue failedDownloadJobs;
		public JobQueue suspendedParsingJobs;
		public JobQueue suspendedDownloadJobs;
		public ParsingConstrains parsingConstrains;
		public DownloadConstrains downloadConstrains;				
		public JobQueue pendingParsingJobQueue;
		public JobQueue pendingDownloadJobQueue;
		public Preferences preferences;
		public bool parsingStatus;
		public bool downloadStatus;
		public bool isModified;
		public MainJobAdapter mainJobAdapter;
		/// <summary>
		/// Set to -1 by InitializeFields, 4 by SuspendJobs and 5 by ClearAllJobQueues;
		/// HasActiveJobState counts 0, 2, 4 and 5 as active.
		/// </summary>
		public short currentState;
		public ArrayList linkStructureTreeSave;
		public Authentication	webAuthentication;
		public string saveFilePath;
		/// <summary>
		/// Get/SetAdditionalProperty cast this to ObjectWarehouse, so any other non-null object
		/// here makes them throw InvalidCastException.
		/// </summary>
		public object tag;

		public ProjectContext()
		{
			InitializeFields();
		}

		/// <summary>
		/// Public, so it can also reset a project: it assigns new queue objects instead of clearing
		/// the old ones, so references to the old queues keep their contents.
		/// </summary>
		public void InitializeFields()
		{
			completedParsingJobs = new JobQueue(TreeNodePool.TYPE_PARSING_TREE, PendingStatisticsService.COMPLETED);
			completedDownloadJobs = new JobQueue(TreeNodePool.TYPE_DOWNLOAD_TREE, PendingStatisticsService.COMPLETED);
			failedParsingJobs = new JobQueue(TreeNodePool.TYPE_PARSING_TREE, PendingStatisticsService.FAILED);
			failedDownloadJobs = new JobQueue(TreeNodePool.TYPE_DOWNLOAD_TREE, PendingStatisticsService.FAILED);
			suspendedParsingJobs = new JobQueue(TreeNodePool.TYPE_PARSING_TREE, PendingStatisticsService.SUSPENDED);
			suspendedDownloadJobs = new JobQueue(TreeNodePool.TYPE_DOWNLOAD_TREE, PendingStatisticsService.SUSPENDED);
			parsingConstrains = new ParsingConstrains();
			downloadConstrains = new DownloadConstrains();
			pendingParsingJobQueue = new JobQueue(TreeNodePool.TYPE_PARSING_TREE, PendingStatisticsService.PENDING);
			pendingDownloadJobQueue = new JobQueue(TreeNodePool.TYPE_DOWNLOAD_TREE, PendingStatisticsService.PENDING);
			preferences = new Preferences();
			parsingStatus = false;
			downloadStatus = false;
			isModified = false;
			mainJobAdapter = new MainJobAdapter();
			// -1 is not in HasActiveJobState's list, so a fresh project reports no active state.
			currentState = -1;
			linkStructureTreeSave = new ArrayList();
			webAuthentication = null;
			saveFilePath = null;
			tag = new ObjectWarehouse();
		}

		public void SuspendJobs()
		{
			// The page in work when the run was stopped stays suspended, so the restarted worker
			// reads it first.
			parsingStatus = false;
			downloadStatus = false;
			mainJobAdapter.ResetCurrentJob();
			currentState = 4;
		}

		/// <summary>
		/// Unlike InitializeFields, this empties the same queue objects and keeps preferences,
		/// constraints, authentication and the save path.
		/// </summary>
		public void ClearAllJobQueues()
		{
			completedParsingJobs.Clear();
			completedDownloadJobs.Clear();
			failedParsingJobs.Clear();
			failedDownloadJobs.Clear();
			suspendedParsingJobs.Clear();
			suspendedDownloadJobs.Clear();
			pendingParsingJobQueue.Clear();
			pendingDownloadJobQueue.Clear();
			mainJobAdapter.ClearJobState();
			parsingStatus = false;
			downloadStatus = false;
			currentState = 5;
		}		

		/// <summary>
		/// Returns null when tag is null; otherwise the Fetch result for the id's short value.
		/// </summary>
		public object GetAdditionalProperty(ADDITIONAL_PROPERTY_ID_ENUM propertyId)
		{
			if(tag != null)
			{
				return ((ObjectWarehouse)tag).Fetch((short)propertyId);
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Recreates the warehouse if tag was set to null, so storing never needs a prior Get.
		/// </summary>
		public void SetAdditionalProperty(ADDITIONAL_PROPERTY_ID_ENUM propertyId, object propertyValue)
		{
			if(tag == null)
			{
				tag = new ObjectWarehouse();
			}

			((ObjectWarehouse)tag).Store((short)propertyId, propertyValue);
		}

		public bool IsKnownAddressDownloadMode()
		{
			object propertyObj = GetAdditionalProperty(ADDITIONAL_PROPERTY_ID_ENUM.PROJECT_MODE);
			// An unset mode gives false; a stored DOWNLOAD_FILES_AT_KNOWN_ADDRESSES (2) gives
			// true.
			return propertyObj != null ? (PROJECT_MODE_ENUM)propertyObj == PROJECT_MODE_ENUM.DOWNLOAD_FILES_AT_KNOWN_ADDRESSES : false;
		}

		public void ProcessJobTreeLocked(JobType jobType)
		{
			// A null job, or a job with no tree node, leaves the history unchanged.
			if(jobType == null || jobType.treeNode == null)
			{
				return;
			}
			Hashtable hashtable = mainJobAdapter.GetCurrentLinkHistory();
			// The lock is on the table instance the adapter returns, so it only excludes other
			// code that locks that same table.
			lock(hashtable)
			{
				this.ProcessTreeNodes(jobType, hashtable);
			}		
		}

		/// <summary>
		/// Removes each URL in the subtree, depth first, with one call per node; every child node's
		/// Tag must hold a JobType, or the cast or the url access throws.
		/// </summary>
		protected void ProcessTreeNodes(JobType jobType, Hashtable hashtable)
		{
			//The method makes recursive call.
			hashtable.Remove(jobType.url);
			if(jobType.treeNode != null)
			{
				foreach(TreeNode treeNode in jobType.treeNode.Nodes)
				{
					this.ProcessTreeNodes((JobType)treeNode.Tag, hashtable);
				}
			}
		}
		
		public bool HasActiveJobState()
		{
			// For example -1, 1 and 3 fall to default and give false.
			switch(currentState)
			{
				case 0:
				{
					return true;
				}
				case 2:
				{
					return true;
				}
				case 4:
				{
					return true;
				}
				case 5:
				{
					return true;
				}
				default:
				{
					return false;
				}
			}
		}

		/// <summary>
		/// This and the following statistics methods add nothing beyond the adapter call.
		/// </summary>
		public JobType GetCurrentJob()
		{
			return this.mainJobAdapter.CurrentJob();
		}

		public JobType GetNextJob()
		{
			return this.mainJobAdapter.AdvanceToNextJob();
		}

		/// <summary>
		/// Reports whether the adapter has a next job, not whether a worker thread is live.
		/// </summary>
		public bool IsJobRunning()
		{
			return this.mainJobAdapter.HasNextJob();
		}	

		public MainJobStatistics GetJobStatistics()
		{
			return this.mainJobAdapter.CurrentStatistics();
			
		}	

		public TimeSpan GetElapsedTime()
		{
			return this.mainJobAdapter.GetTotalElapsed();
		}	

		public long GetTotalBytes()
		{
			return this.mainJobAdapter.GetTotalBytesRead();
		}	

		public long GetParsedBytes()
		{
			return this.mainJobAdapter.GetTotalParsingBytes();
		}	

		public long GetDownloadedBytes()
		{
			return this.mainJobAdapter.GetTotalDownloadBytes();
		}

		public void AddCompletedParsingJob(JobType jobType)
		{
			this.completedParsingJobs.moveToHead(jobType);
		}

		public void AddCompletedDownloadJob(JobType jobType)
		{
			this.completedDownloadJobs.moveToHead(jobType);
		}

		public void AddFailedParsingJob(JobType jobType)
		{
			this.failedParsingJobs.moveToHead(jobType);
		}

		public void AddFailedDownloadJob(JobType jobType)
		{
			this.failedDownloadJobs.moveToHead(jobType);
		}

		public JobQueue GetPendingParsingJobQueue()
		{
			return this.pendingParsingJobQueue;
		}

		public JobQueue GetPendingDownloadJobQueue()
		{
			return this.pendingDownloadJobQueue;
		}

		public Preferences GetPreferences()
		{		
			return this.preferences;
		}

		public bool GetParsingStatus()
		{
			return this.parsingStatus;
		}

		public bool GetDownloadStatus()
		{
			return this.downloadStatus;
		}

		/// <summary>
		/// The setters lock on this instance, but the getters, SuspendJobs and ClearAllJobQueues
		/// write or read the flags without the lock.
		/// </summary>
		public void SetParsingStatus(bool toParse)
		{
			lock(this)
			{
				this.parsingStatus = toParse;
			}
		}

		public void SetDownloadStatus(bool toDownload)
		{
			lock(this)
			{
				this.downloadStatus = toDownload;
			}
		}

		public DownloadConstrains GetDownloadConstrains()
		{
			return downloadConstrains;
		}

		public ParsingConstrains GetParsingConstrains()
		{
			return parsingConstrains;
		}

		/// <summary>
		/// These static helpers ignore key1 and key2 and only forward to the framework member.
		/// </summary>
		internal static long GetContentLength(System.Net.WebResponse response, int key1, int key2)
		{
			return response.ContentLength;
		}

		internal static double Power(double x, double y, int key1, int key2)
		{
			return Math.Pow(x, y);
		}

		internal static void SetProgressValue(ProgressBar progressBar, int value, int key1, int key2)
		{
			// ProgressBar.Value throws ArgumentOutOfRangeException for values outside
			// Minimum..Maximum.
			progressBar.Value = value;
		}

		internal static void SetAcceptButton(Form form, IButtonControl button, int key1, int key2)
		{
			form.AcceptButton = button;
		}

		internal static bool FocusControl(Control control, int key1, int key2)
		{
			// Returns Control.Focus's result, false when the control cannot take focus.
			return control.Focus();
		}
	}
}
