/*
 * Downloads one queued URL at a time into a local mirror directory, with support for resuming a
 * partial file. RunWorkerLoop takes a job, first from the suspended queue and then from the
 * pending queue, and hands it to ProcessJob. ProcessJob maps the URL to a local path and sends the
 * request. It streams the body through TransferData and ReadWithTimeout into a temporary file, and
 * CompleteDownload moves that file into place. Failures record the job as failed, keeping the
 * partial file path when bytes were received so a later run can append to it. StopWorker
 * coordinates with the transfer loop through StopRequested and the IsActive flag.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Web;
using System.Windows.Forms;

namespace Crawler
{
	/// <summary>
	/// Shared settings are read in LoadSettings and written back through the project context.
	/// ReloadSettings and SetPaused lock on the instance itself, so outside code locking the same
	/// worker object would contend with them.
	/// </summary>
	public class DownloadWorker
	{
		/// <summary>
		/// Size in bytes of the single read buffer allocated in the constructor; every read asks
		/// for at most this many bytes.
		/// </summary>
		public const int BufferSize = 5120;
		public const char PathSeparator = '\\';
		/// <summary>
		/// These three are static, so each worker's LoadSettings overwrites the values used by all
		/// workers. They are held in milliseconds (timeout, pause) and as a retry count.
		/// </summary>
		private static int ConnectionTimeout;
		private static ushort ConnectionRetries;
		private static int ConnectionPause;
		protected WebProxy Proxy;
		public int WorkerIndex;
		public Velrinia.WebSpider.JobType CurrentJob;
		public string SavePath;
		protected WebRequest Request;
		protected WebResponse Response;
		protected Stream ResponseStream;
		protected FileStream OutputFile;
		/// <summary>
		/// Bytes written to the output file for the current job, including bytes already on disk
		/// when resuming.
		/// </summary>
		public long DownloadedBytes;
		/// <summary>
		/// Expected total size of the current job, or -1 when RunWorkerLoop starts a job or an
		/// existing file was skipped.
		/// </summary>
		public long TotalBytes;
		/// <summary>
		/// Running byte count across jobs, cleared only by ResetSessionBytes and ResetState.
		/// </summary>
		public int SessionBytes;
		protected bool Finished;
		protected bool Paused;
		internal bool StopRequested;
		public Thread WorkerThread;
		protected DownloadManager Session;
		protected IJobHost Host;
		protected bool ShouldAcceptCookies;
		protected Velrinia.WebSpider.MirroringPreference MirroringSettings;
		private DownloadManager.WorkerArgs workerArgs;

		public DownloadWorker(int index, DownloadManager manager, IJobHost host)
		{
			// Cookies default to accepted; LoadSettings only changes this when a cookie preference
			// exists.
			this.ShouldAcceptCookies = true;
			this.workerArgs.Buffer = new byte[BufferSize];
			// IsActive must be true before ResetState runs, because StopWorker spins until it is
			// true and would otherwise never return here.
			this.workerArgs.IsActive = true;
			this.Session = manager;
			this.WorkerIndex = index;
			this.Host = host;
			// Host must already be assigned, since LoadSettings reads the project context through
			// it.
			this.LoadSettings();
			this.ResetState();
		}

		/// <summary>
		/// Clears the credential when the project has no web authentication. Otherwise it builds a
		/// new NetworkCredential once and on later reloads passes the current user name and
		/// password to the existing credential object instead of replacing it.
		/// </summary>
		protected void ApplyWebAuthentication()
		{
			if (this.workerArgs.Context.webAuthentication == null)
			{
				this.workerArgs.Credential = null;
				return;
			}
			if (this.workerArgs.Credential == null)
			{
				this.workerArgs.Credential = new NetworkCredential(this.workerArgs.Context.webAuthentication.GetUserName(), this.workerArgs.Context.webAuthentication.GetPassword());
				return;
			}
			PageCrawler.SetUserName(this.workerArgs.Credential, this.workerArgs.Context.webAuthentication.GetUserName(), 628, 614);
			Velrinia.WebSpider.LinkTag.SetPassword(this.workerArgs.Credential, this.workerArgs.Context.webAuthentication.GetPassword(), 356, 290);
		}

		/// <summary>
		/// Rebuilds the proxy on every settings load. When the credential info is disabled the
		/// proxy is null and requests go without one. The two values from the credential info go to
		/// WebProxy's host-and-port constructor, and proxy credentials are attached only when an
		/// auth method is present.
		/// </summary>
		protected void ApplyProxy()
		{
			if (!this.Host.GetAuthenticationProvider().GetCredentialInfo().IsEnabled())
			{
				this.Proxy = null;
				return;
			}
			this.Proxy = new WebProxy(this.Host.GetAuthenticationProvider().GetCredentialInfo().GetUserName(), this.Host.GetAuthenticationProvider().GetCredentialInfo().GetPriority());
			if (this.Host.GetAuthenticationProvider().GetCredentialInfo().GetAuthMethod() != null)
			{
				ProxySettings2.SetCredentials(this.Proxy, new NetworkCredential(this.Host.GetAuthenticationProvider().GetCredentialInfo().GetAuthMethod().GetUserName(), this.Host.GetAuthenticationProvider().GetCredentialInfo().GetAuthMethod().GetPassword()), 167, 143);
			}
		}

		protected void LoadSettings()
		{
			this.workerArgs.Context = this.Host.GetProjectContext();
			this.workerArgs.Queue = this.workerArgs.Context.GetPendingDownloadJobQueue();
			this.workerArgs.Preference = this.workerArgs.Context.preferences.savePreference;
			this.MirroringSettings = this.workerArgs.Context.preferences.GetMirroringPreference();
			if (this.MirroringSettings == null)
			{
				this.MirroringSettings = new Velrinia.WebSpider.MirroringPreference();
			}
			// Preferences are in seconds and are converted to milliseconds; for example, a 30
			// second timeout becomes 30000.
			ConnectionTimeout = 1000 * this.workerArgs.Context.preferences.downloadPreference.connectionTimeoutSec;
			ConnectionRetries = (ushort)this.workerArgs.Context.preferences.downloadPreference.connectionRetries;
			ConnectionPause = 1000 * this.workerArgs.Context.preferences.downloadPreference.connectionPauseSec;
			// Priority is only reapplied to a thread that exists and is reported alive, so the
			// first load from the constructor skips it.
			if (this.WorkerThread != null && OptionsForm.IsThreadAlive(this.WorkerThread, 50, 35))
			{
				CrawlController.SetThreadPriority(this.WorkerThread, this.workerArgs.Context.preferences.downloadPreference.threadPriority, 455, 386);
			}
			if (this.workerArgs.Context.preferences.GetCookiePreference() != null)
			{
				this.ShouldAcceptCookies = this.workerArgs.Context.preferences.GetCookiePreference().shouldAcceptAndReturnCookies;
			}
			this.ApplyWebAuthentication();
			this.ApplyProxy();
			// Both the save and temporary directories are created up front because later steps
			// open files in them without checking.
			if (!Velrinia.WebSpider.JobQueue.DirectoryExists(this.workerArgs.Preference.saveDirectory, 807, 823))
			{
				DownloadManager.EnsureDirectory(this.workerArgs.Preference.saveDirectory, 14, 0);
			}
			if (!System.IO.Directory.Exists(this.workerArgs.Preference.tmpDirectory))
			{
				System.IO.Directory.CreateDirectory(this.workerArgs.Preference.tmpDirectory);
			}
		}

		public void ReloadSettings()
		{
			// Locks so a reload does not interleave with SetPaused, which also locks on this
			// instance.
			lock (this)
			{
				this.LoadSettings();
			}
		}

		public int GetSessionBytes()
		{
			return this.SessionBytes;
		}

		public void ResetSessionBytes()
		{
			this.SessionBytes = 0;
		}

		/// <summary>
		/// Releases the response stream, output file, response and native handle in that order.
		/// Each close is wrapped so one failure does not leave the rest open. Each field is nulled
		/// or zeroed afterwards, so calling this twice is harmless.
		/// </summary>
		private void CloseStreams()
		{
			if (this.ResponseStream != null)
			{
				try
				{
					Velrinia.Application.WebSpiderFamily.UserInterface.Model.GeneralOptions.StreamActions.CloseStream(this.ResponseStream, 508, 463);
				}
				catch
				{
				}
				this.ResponseStream = null;
			}
			if (this.OutputFile != null)
			{
				try
				{
					Velrinia.Application.WebSpiderFamily.UserInterface.Model.GeneralOptions.StreamActions.CloseStream(this.OutputFile, 933, 918);
				}
				catch
				{
				}
				this.OutputFile = null;
			}
			if (this.Response != null)
			{
				try
				{
					Velrinia.WebSpider.Preferences.CloseResponse(this.Response, 40, 126);
				}
				catch
				{
				}
				this.Response = null;
			}
			if (StreamHelper.HandlesDiffer(this.workerArgs.Handle, IntPtr.Zero, 905, 913))
			{
				StreamHelper.ControlCollections.CloseHandle(this.workerArgs.Handle);
				this.workerArgs.Handle = IntPtr.Zero;
			}
		}

		/// <summary>
		/// Builds a numbered variant of a path by inserting the number between the base name and
		/// the extension.
		/// </summary>
		public static string MakeNumberedFileName(string fileName, int number)
		{
			// The separator index is clamped to 0 so a bare name with no backslash is still split
			// correctly.
			int num = Math.Max(0, Velrinia.WebSpider.ParsingConstrains.FindLastIndexOfChar(fileName, '\\', 201, 172));
			int num2 = Velrinia.WebSpider.ParsingConstrains.FindLastIndexOfChar(fileName, '.', 1000, 909);
			// A dot before the last separator belongs to a directory name, and a missing dot gives
			// -1. In both cases the number goes at the end of the name. For example, in
			// C:\a.b\file the dot at 3 is before the separator at 5, so num2 becomes the full
			// length.
			if (num2 < num)
			{
				num2 = fileName.Length;
			}
			return StartupController.ExtractSubstring(fileName, 0, num, 1023, 993) + StartupController.ExtractSubstring(fileName, num, num2 - num, 888, 870) + OptionsForm2.DecodeString(708809467, 1) + number + LoginForm.DecodeString(1304427590, 2) + fileName.Substring(num2);
		}

		/// <summary>
		/// Tries numbers 1, 2, 3 and so on, applying each to the name produced by the previous
		/// step, until no file exists at the result.
		/// </summary>
		public static string MakeUniqueFileName(string fileName)
		{
			int num = 0;
			while (HelperMethods.FileExists(fileName, 976, 992))
			{
				num++;
				fileName = MakeNumberedFileName(fileName, num);
			}
			return fileName;
		}

		/// <summary>
		/// Unlike MakeUniqueFileName, the counter lives on the save preference and is incremented
		/// on every collision. Numbers therefore keep rising across files instead of restarting at
		/// 1 for each name.
		/// </summary>
		public string NormalizeFileName(string fileName)
		{
			while (HelperMethods.FileExists(fileName, 565, 517))
			{
				this.workerArgs.Preference.IncrementFileNamePollutionCount();
				fileName = MakeNumberedFileName(fileName, this.workerArgs.Preference.GetFileNamePollutionCount());
			}
			return fileName;
		}

		/// <summary>
		/// Moves a finished temporary file to its final place according to the pollution control
		/// setting. Setting 0 picks a numbered free name, setting 1 keeps the existing file and
		/// returns without moving, and setting 2 deletes the existing file first. Any other value
		/// goes straight to the move.
		/// </summary>
		protected void ReplaceExistingFile(string source, string destination)
		{
			if (HelperMethods.FileExists(destination, 911, 959))
			{
				switch (this.workerArgs.Preference.fileNamePollutionControlMethod)
				{
				case 0:
					destination = this.NormalizeFileName(destination);
					break;
				case 1:
					return;
				case 2:
					LinkFilter.DeleteFile(destination, 614, 613);
					break;
				}
			}
			// The destination is passed by reference, so a name changed during the retries is the
			// one actually used.
			this.MoveFileWithRetry(source, ref destination);
			System.IO.File.Delete(source);
		}

		/// <summary>
		/// Does nothing if the source is gone. Otherwise it makes up to five move attempts. After
		/// each IOException it switches to a new numbered destination name, and the fifth failure
		/// is rethrown to the caller.
		/// </summary>
		protected void MoveFileWithRetry(string source, ref string destination)
		{
			if (!HelperMethods.FileExists(source, 308, 260))
			{
				return;
			}
			StreamHelper.ControlCollections.EnsureDirectory(destination);
			StreamHelper.ControlCollections.DeleteFile(destination);
			byte attempts = 5;
			while (attempts > 0)
			{
				try
				{
					FileFilter.MoveFile(source, destination, 493, 404);
				}
				catch (System.IO.IOException)
				{
					destination = this.NormalizeFileName(destination);
					attempts--;
					if (attempts == 0)
					{
						throw;
					}
					continue;
				}
				break;
			}
		}

		/// <summary>
		/// Reads one buffer from the response stream, waiting at most ConnectionTimeout per
		/// attempt. A result code of -1 marks an attempt that did not complete. Because of the
		/// post-decrement, a retry setting of 3 allows 3 retries (4 attempts), each preceded by
		/// ConnectionPause.
		/// </summary>
		private int ReadWithTimeout()
		{
			StringTable.AsyncRequestState state = null;
			ushort retries = ConnectionRetries;
			bool retry;
			do
			{
				System.IAsyncResult result = BrowserView.BeginReadStream(this.ResponseStream, this.workerArgs.Buffer, 0, BufferSize, null, null, 380, 327);
				state = new StringTable.AsyncRequestState(this.ResponseStream, result);
				Velrinia.WebSpider.ParsingPreference.RegisterWait(result.AsyncWaitHandle, new System.Threading.WaitOrTimerCallback(StringTable.ExecuteAndSignal), state, ConnectionTimeout, true, 255, 179);
				FilterRuleCollection.WaitForSignal(state.Completed, 1017, 962);
				// The short-circuit means the retry counter is only consumed when not stopping and
				// the attempt did not complete.
				retry = !this.StopRequested && state.ResultCode == -1 && retries-- > 0;
				if (retry)
				{
					Velrinia.WebSpider.DownloadPreference.SleepThread(ConnectionPause, 264, 280);
				}
			}
			while (retry);
			// A read that still did not complete, including one cut short by a stop request,
			// surfaces as an exception instead of a byte count.
			if (state.ResultCode == -1)
			{
				throw new StringTable.ReadTimeoutException();
			}
			return state.ResultCode;
		}

		/// <summary>
		/// Copies the response into OutputFile until a read returns 0 or a stop is requested. A
		/// clean end triggers CompleteDownload.
		/// </summary>
		protected void TransferData(string source, string destination)
		{
			int num = -1;
			// While IsActive is false, StopWorker waits; it is reset below, or by ProcessJob if a
			// read throws.
			this.workerArgs.IsActive = false;
			while (!this.StopRequested && (num = this.ReadWithTimeout()) > 0)
			{
				DownloadManager.WriteBytes(this.OutputFile, this.workerArgs.Buffer, 0, num, 899, 959);
				this.DownloadedBytes += (long)num;
				this.SessionBytes += num;
			}
			this.workerArgs.IsActive = true;
			this.CloseStreams();
			// ReadWithTimeout never returns -1, so num keeps its start value only when no read ran
			// at all. In that case the current job is run again from SavePath.
			if (num == -1)
			{
				this.ProcessJob(this.CurrentJob, this.SavePath);
				return;
			}
			if (num == 0 && !this.StopRequested)
			{
				this.CompleteDownload(source, destination, this.DownloadedBytes);
			}
		}

		/// <summary>
		/// Promotes the temporary file to its final path, then records the job as completed and
		/// adds size to the job statistics.
		/// </summary>
		private void CompleteDownload(string source, string destination, long size)
		{
			this.ReplaceExistingFile(source, destination);
			this.workerArgs.Context.AddCompletedDownloadJob(this.CurrentJob);
			this.workerArgs.Context.GetJobStatistics().AddDownloadBytes(size);
		}

		/// <summary>
		/// Runs one job end to end; partialPath is an existing temporary file to append to, or null
		/// for a fresh download.
		/// </summary>
		public void ProcessJob(Velrinia.WebSpider.JobType job, string partialPath)
		{
			try
			{
				string text = job.url;
				string text2 = GetLocalPath(job.url, this.workerArgs.Preference, false, PathSeparator, this.MirroringSettings);
				// A URL whose mapped path escapes the save directory is treated as a failure
				// through the IOException below.
				if (!IsInsideDirectory(this.workerArgs.Preference.saveDirectory, text2))
				{
					throw new IOException();
				}
				// Only a fresh download of a Job2 that already has a stored header value is
				// checked against the server before overwriting the existing local file.
				bool checkModified = partialPath == null && job is Velrinia.WebSpider.Job2 && ((Velrinia.WebSpider.Job2)job).lastModified != null;
				this.Response = null;
				if (!checkModified && HelperMethods.FileExists(text2, 936, 920))
				{
					if (this.workerArgs.Preference.fileNamePollutionControlMethod == 0)
					{
						text2 = this.NormalizeFileName(text2);
					}
					else if (this.workerArgs.Preference.fileNamePollutionControlMethod == 1)
					{
						// With the keep-existing setting, the job counts as completed without any
						// request being sent.
						this.TotalBytes = -1L;
						this.DownloadedBytes = 0L;
						this.workerArgs.Context.AddCompletedDownloadJob(job);
						return;
					}
				}
				long num = 0L;
				long num2 = 0L;
				if (partialPath != null)
				{
					num = GetFileLength(partialPath);
					num2 = this.CurrentJob.size;
					// A partial file already as large as the recorded job size is promoted
					// straight away, with no request.
					if (num == num2)
					{
						this.CompleteDownload(partialPath, text2, (long)this.CurrentJob.size);
						return;
					}
					this.SavePath = partialPath;
				}
				this.Response = WebRequestHelper.SendWithRetries(ref this.Request, text, this.workerArgs.Credential, this.Proxy, num, num2, ConnectionTimeout, ConnectionRetries, ConnectionPause, this.ShouldAcceptCookies, CrawlWorker.Cookies);
				if (this.Response == null)
				{
					throw new WebException(CollectionHelpers.Concat(StringTable.DecodeString(1548161780, 2), text, 541, 517));
				}
				Velrinia.WebSpider.Job2 job2 = job as Velrinia.WebSpider.Job2;
				// HTTP answers 206 when a byte range is honoured and 200 with the whole body
				// otherwise. A 200 while resuming means appending would duplicate data, so the
				// partial file is dropped and the job restarts from scratch.
				if (num > 0L && this.Response is HttpWebResponse && 200 == (int)DownloadManager.GetStatusCode((HttpWebResponse)this.Response, 48, 84))
				{
					this.CloseStreams();
					LinkFilter.DeleteFile(partialPath, 357, 358);
					if (job2 != null)
					{
						job2.savePath = null;
						job2.lastModified = null;
					}
					this.ProcessJob(job, null);
					return;
				}
				if (job2 != null)
				{
					try
					{
						job2.type = Velrinia.WebSpider.MirroringPreference.GetContentType(this.Response, 907, 961);
					}
					catch
					{
					}
					// The header value is compared with the one saved on the job to detect whether
					// the resource changed between runs.
					string lastModified = CharSearch.GetHeaderValue(DownloadController.GetResponseHeaders(this.Response, 654, 725), Velrinia.WebSpider.PrivacyPreference.DecodeString(540448835, 8), 309, 346);
					if (checkModified)
					{
						// When the value is unchanged the existing file is kept and the job is
						// completed without reading the body.
						if (PreferenceForm.IsEqual(job2.lastModified, lastModified, 198, 142))
						{
							this.CloseStreams();
							this.workerArgs.Context.AddCompletedDownloadJob(job);
							return;
						}
						LinkFilter.DeleteFile(text2, 943, 940);
					}
					else if (partialPath != null && job2.lastModified != null && !PreferenceForm.IsEqual(job2.lastModified, lastModified, 339, 283))
					{
						this.CloseStreams();
						LinkFilter.DeleteFile(partialPath, 321, 322);
						job2.savePath = null;
						job2.lastModified = null;
						this.ProcessJob(job2, null);
						return;
					}
					job2.lastModified = lastModified;
					job2.savePath = null;
				}
				if (partialPath == null)
				{
					// Fresh downloads go to a new temporary file. OpenOutputFile also sets
					// SavePath, which TransferData later uses as the move source.
					this.OutputFile = this.OpenOutputFile(this.NormalizeFileName(this.GetTempFilePath(text2)));
					this.DownloadedBytes = 0L;
					this.TotalBytes = Velrinia.WebSpider.ProjectContext.GetContentLength(this.Response, 710, 692);
					job.size = (int)this.TotalBytes;
				}
				else
				{
					this.OutputFile = StreamHelper.ControlCollections.OpenFile(ref this.SavePath, ref this.workerArgs.Handle, FileAccess.Write, FileMode.Append);
					this.DownloadedBytes = num;
					this.TotalBytes = Velrinia.WebSpider.ProjectContext.GetContentLength(this.Response, 488, 410);
					// When resuming, the content length covers only the remaining bytes, so the
					// bytes on disk are added unless the length is unknown (-1). For example, with
					// 4000 bytes on disk and a length of 6000, the total is 10000.
					if (Velrinia.WebSpider.ProjectContext.GetContentLength(this.Response, 919, 997) != -1L)
					{
						this.TotalBytes += num;
					}
					job.size = (int)this.TotalBytes;
				}
				this.ResponseStream = StringTable.ReadTimeoutException.GetResponseStream(this.Response, 759, 746);
				this.TransferData(this.SavePath, text2);
			}
			catch (Exception)
			{
				// After a failure that is not a stop request, a job that received any bytes keeps
				// its temporary path. A Job2 stores it directly, and other jobs are wrapped in a
				// retry job, so a later dispatch resumes it.
				this.CloseStreams();
				if (!this.StopRequested)
				{
					if (this.DownloadedBytes > 0L)
					{
						if (job is Velrinia.WebSpider.Job2)
						{
							((Velrinia.WebSpider.Job2)job).savePath = this.SavePath;
						}
						else
						{
							job = Velrinia.WebSpider.RetryJob.WrapWithRetry(job, this.SavePath, this.workerArgs.Context, true);
						}
					}
					this.workerArgs.Context.AddFailedDownloadJob(job);
				}
			}
			// Reached on every path except early returns, so StopWorker can proceed even if a read
			// threw.
			this.workerArgs.IsActive = true;
		}

		/// <summary>
		/// An empty base directory means the current directory. The trailing separator keeps a
		/// sibling such as C:\save2 from matching C:\save. Both paths are made absolute first, so
		/// ".." segments cannot slip outside.
		/// </summary>
		private static bool IsInsideDirectory(string baseDirectory, string path)
		{
			string root = Path.GetFullPath(string.IsNullOrEmpty(baseDirectory) ? "." : baseDirectory);
			if (root[root.Length - 1] != Path.DirectorySeparatorChar)
			{
				root += Path.DirectorySeparatorChar;
			}
			return Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Opens with CreateNew so an existing file is never overwritten. On an IOException it
		/// tries the next numbered name, and it rethrows when NormalizeFileName returns the same
		/// path, since that file does not exist and retrying would loop forever.
		/// </summary>
		protected System.IO.FileStream OpenOutputFile(string path)
		{
			System.IO.FileStream result;
			for (;;)
			{
				try
				{
					this.SavePath = path;
					result = StreamHelper.ControlCollections.OpenFile(ref path, ref this.workerArgs.Handle, FileAccess.Write, FileMode.CreateNew);
				}
				catch (IOException)
				{
					string next = this.NormalizeFileName(path);
					if (next == path)
					{
						throw;
					}
					path = next;
					continue;
				}
				break;
			}
			return result;
		}

		/// <summary>
		/// Reports how many bytes of this job's temporary file are already on disk.
		/// </summary>
		public long GetLocalFileSize(Velrinia.WebSpider.JobType job)
		{
			string text = this.GetTempFilePath(GetLocalPath(job.url, this.workerArgs.Preference, false, PathSeparator, this.MirroringSettings));
			return GetFileLength(text);
		}

		/// <summary>
		/// Returns 0 for a null path or a missing file, so callers can treat both as no partial
		/// data.
		/// </summary>
		public static long GetFileLength(string path)
		{
			if (path == null)
			{
				return 0L;
			}
			System.IO.FileInfo fileInfo = new FileInfo(path);
			if (Velrinia.Application.WebSpiderFamily.UserInterface.Model.MemoryOptions.IsInfoExisting(fileInfo, 407, 496))
			{
				if (HelperMethods.GetFileLength(fileInfo, 332, 287) > 0L)
				{
					return fileInfo.Length;
				}
				return 0L;
			}
			else
			{
				return 0L;
			}
		}

		public void SetPaused(bool paused)
		{
			lock (this)
			{
				this.Paused = paused;
			}
		}

		public bool IsPaused()
		{
			return this.Paused;
		}

		public bool IsFinished()
		{
			return this.Finished;
		}

		/// <summary>
		/// Handles a job taken from the pending queue. With no job and the crawl controller
		/// stopped, it sleeps 250 ms and lets the loop poll again. With no job while it is running,
		/// the worker pauses. If the context reports no running job it marks itself finished and
		/// calls StartDownloads. A job with a saved path resumes from it.
		/// </summary>
		public void DispatchJob()
		{
			if (this.CurrentJob == null)
			{
				if (!this.Host.GetCrawlController().IsWorkerRunning())
				{
					try
					{
						Velrinia.WebSpider.DownloadPreference.SleepThread(250, 671, 655);
					}
					catch
					{
					}
					return;
				}
				this.SetPaused(true);
				if (!this.workerArgs.Context.IsJobRunning() && this.IsPaused())
				{
					this.Finished = true;
					this.Session.StartDownloads();
				}
				return;
			}
			if (this.CurrentJob is Velrinia.WebSpider.Job2 && ((Velrinia.WebSpider.Job2)this.CurrentJob).savePath != null)
			{
				this.ProcessJob(this.CurrentJob, ((Velrinia.WebSpider.Job2)this.CurrentJob).savePath);
				return;
			}
			if (this.CurrentJob is Velrinia.WebSpider.RetryJob)
			{
				this.ProcessJob(this.CurrentJob, ((Velrinia.WebSpider.RetryJob)this.CurrentJob).savePath);
				return;
			}
			this.ProcessJob(this.CurrentJob, null);
		}

		/// <summary>
		/// StopWorker sets Finished and StopRequested, so those flags are cleared afterwards to
		/// leave the worker ready to run.
		/// </summary>
		public void ResetState()
		{
			this.StopWorker();
			this.SessionBytes = 0;
			this.Finished = false;
			this.Paused = false;
			this.StopRequested = false;
		}

		/// <summary>
		/// Main loop for the worker thread. It polls every 250 ms while the context state is 1.
		/// Suspended jobs are served before the pending queue. Any exception ends the loop
		/// silently.
		/// </summary>
		public void RunWorkerLoop()
		{
			try
			{
				this.ResetState();
				while (!this.Finished)
				{
					if (this.workerArgs.Context.currentState == 1)
					{
						Velrinia.WebSpider.DownloadPreference.SleepThread(250, 671, 655);
						continue;
					}
					this.DownloadedBytes = 0L;
					this.TotalBytes = -1L;
					Velrinia.WebSpider.JobType job = this.workerArgs.Context.suspendedDownloadJobs.Remove();
					if (job != null)
					{
						this.CurrentJob = job;
						if (this.CurrentJob is Velrinia.WebSpider.Job2)
						{
							this.SavePath = ((Velrinia.WebSpider.Job2)this.CurrentJob).savePath;
						}
						else
						{
							this.SavePath = ((Velrinia.WebSpider.RetryJob)job).savePath;
						}
						this.ProcessJob(this.CurrentJob, this.SavePath);
					}
					else
					{
						this.CurrentJob = this.workerArgs.Context.pendingDownloadJobQueue.Remove();
						this.SavePath = null;
						this.DispatchJob();
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Aborts the request and releases both streams so a blocked read returns. It then waits in
		/// 150 ms steps until the transfer loop sets IsActive back to true, and only then closes
		/// everything.
		/// </summary>
		public void StopWorker()
		{
			this.Finished = true;
			this.StopRequested = true;
			try
			{
				if (this.Request != null)
				{
					Velrinia.Application.WebSpiderFamily.UserInterface.Model.GeneralOptions.StreamActions.AbortRequest(this.Request, 150, 148);
				}
			}
			catch
			{
			}
			if (this.ResponseStream != null)
			{
				try
				{
					Velrinia.WebSpider.LinkTagCollection.ReleaseStream(this.ResponseStream, 994, 998);
				}
				catch
				{
				}
			}
			if (this.OutputFile != null)
			{
				try
				{
					Velrinia.WebSpider.LinkTagCollection.ReleaseStream(this.OutputFile, 535, 531);
				}
				catch
				{
				}
			}
			while (!this.workerArgs.IsActive)
			{
				this.StopRequested = true;
				System.Threading.Thread.Sleep(150);
			}
			this.CloseStreams();
		}

		/// <summary>
		/// Maps a URL to a path relative to the save directory. Folder URLs ending in '/' get a
		/// fixed suffix when there is no query, or lose their trailing slashes when there is one.
		/// saveMethod 0 keeps the last segment, 1 prefixes the host, and 2 prefixes the extension.
		/// Any other value keeps the whole URL.
		/// </summary>
		public static string BuildLocalPath(string url, Velrinia.WebSpider.SavePreference savePreference, bool isFolder, char separator, Velrinia.WebSpider.MirroringPreference mirroring)
		{
			bool isRewritten = false;
			if (isFolder && UrlHelper.GetCharAt(url, AppMainMenu.GetStringLength(url, 858, 838) - 1, 283, 268) == '/')
			{
				if (CharSearch.IndexOf(url, '?', 979, 945) == -1)
				{
					url = CollectionHelpers.Concat(url, SpiderResponse.DecodeString(1548444112, 2), 597, 589);
				}
				else
				{
					url = PreferenceForm.TrimEndChars(url, new char[]
					{
						'/'
					}, 219, 213);
				}
				isRewritten = true;
			}
			string text;
			if (savePreference.saveMethod == 0)
			{
				text = NormalizeUrl(ref url, mirroring.shouldLocalizeLinks);
				isRewritten = true;
			}
			else if (savePreference.saveMethod == 1)
			{
				text = StringTable.AsyncRequestState.ConcatStrings(ExtractHost(url), separator, NormalizeUrl(ref url, mirroring.shouldLocalizeLinks), 771, 848);
				isRewritten = true;
			}
			else if (savePreference.saveMethod == 2)
			{
				string text2 = NormalizeUrl(ref url, mirroring.shouldLocalizeLinks);
				text = StringTable.AsyncRequestState.ConcatStrings(ExtractFileName(text2), separator, text2, 60, 111);
				isRewritten = true;
			}
			else
			{
				text = (mirroring.shouldLocalizeLinks ? url : HttpUtility.UrlDecode(url));
			}
			return CrawlWorker.RewriteLink(text, url, isFolder, isRewritten, separator, mirroring);
		}

		public static string GetLocalPath(string url, Velrinia.WebSpider.SavePreference savePreference, bool isFolder, char separator, Velrinia.WebSpider.MirroringPreference mirroring)
		{
			return CollectionHelpers.Concat(savePreference.saveDirectory, BuildLocalPath(url, savePreference, isFolder, separator, mirroring), 911, 919);
		}

		public static string ExtractHost(string url)
		{
			url = PreferenceForm.TrimEndChars(url, new char[]
			{
				'/'
			}, 361, 359);
			// Adding 3 skips the colon and the two slashes after it.
			int num = CharSearch.IndexOf(url, ':', 892, 798) + 3;
			if (num >= AppMainMenu.GetStringLength(url, 20, 8))
			{
				return SpiderResponse.DecodeString(1548444449, 6);
			}
			int num2 = Velrinia.WebSpider.ParsingPreference.IndexOfChar(url, '/', num, 722, 641);
			if (num2 == -1)
			{
				return url.Substring(num);
			}
			return url.Substring(num, num2 - num);
		}

		public static string NormalizeUrl(ref string url, bool localizeLinks)
		{
			if (UrlHelper.GetCharAt(url, AppMainMenu.GetStringLength(url, 795, 775) - 1, 151, 128) == '/')
			{
				url = CollectionHelpers.Concat(url, SpiderResponse.DecodeString(1548444118, 4), 850, 842);
				return SpiderResponse.DecodeString(1548444114, 0);
			}
			int num = Velrinia.WebSpider.ParsingConstrains.FindLastIndexOfChar(url, '?', 719, 682);
			int num2;
			if (num == -1)
			{
				num2 = AppMainMenu.GetStringLength(url, 984, 964) - 1;
			}
			else
			{
				num2 = num - 1;
			}
			while (num2 > -1 && UrlHelper.GetCharAt(url, num2, 290, 309) != '/')
			{
				num2--;
			}
			// A colon two characters before the found slash means that slash is part of "://", so
			// the URL has no path and the fixed default is used instead.
			if (num2 - 2 > -1 && UrlHelper.GetCharAt(url, num2 - 2, 666, 653) == ':')
			{
				url = url + '/' + SpiderResponse.DecodeString(1548444114, 0);
				return SpiderResponse.DecodeString(1548444113, 3);
			}
			string text = url.Substring(num2 + 1);
			if (localizeLinks)
			{
				return text;
			}
			return HttpUtility.UrlDecode(text);
		}

		/// <summary>
		/// Returns the lowercased extension, ignoring dots inside the query. For a/b.HTML?x=1.2 the
		/// last dot (12) lies after '?' (8), so the dot at 3 is used and the result is html.
		/// </summary>
		public static string ExtractFileName(string fileName)
		{
			if (UrlHelper.GetCharAt(fileName, AppMainMenu.GetStringLength(fileName, 890, 870) - 1, 245, 226) == '/')
			{
				return OptionsForm2.DecodeString(708809462, 3);
			}
			int num = Velrinia.WebSpider.ParsingConstrains.FindLastIndexOfChar(fileName, '?', 692, 721);
			int num2 = Velrinia.WebSpider.ParsingConstrains.FindLastIndexOfChar(fileName, '.', 848, 821);
			if (num != -1 && num2 > num)
			{
				num2 = fileName.LastIndexOf('.', num);
			}
			// The post-increment moves past the dot, and the -1 test still sees the value from
			// before the increment.
			if (num2++ == -1)
			{
				return OptionsForm2.DecodeSecondString(338546857, 6);
			}
			if (num != -1)
			{
				return fileName.Substring(num2, num - num2).ToLower();
			}
			return fileName.Substring(num2).ToLower();
		}

		/// <summary>
		/// Places the file name from the last backslash onward in the temporary directory, followed
		/// by a fixed suffix. A path with no backslash is used whole.
		/// </summary>
		public string GetTempFilePath(string path)
		{
			int num = Velrinia.WebSpider.ParsingConstrains.FindLastIndexOfChar(path, '\\', 402, 503);
			return this.workerArgs.Preference.tmpDirectory + Velrinia.Application.WebSpiderFamily.UserInterface.Model.ProxyServerOptions.SubstringFrom(path, num + 1, 971, 965) + DownloadManager.DecryptString(806477351, 6);
		}

		/// <summary>
		/// The two integer parameters are ignored; only the list's Images collection is returned.
		/// </summary>
		internal static ImageList.ImageCollection GetImageCollection(ImageList imageList, int key1, int key2)
		{
			return imageList.Images;
		}

		internal static void SetSplitterTabStop(Splitter splitter, bool tabStop, int key1, int key2)
		{
			splitter.TabStop = tabStop;
		}
	}
}
