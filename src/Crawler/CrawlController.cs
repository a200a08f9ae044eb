/*
 * Runs a background parsing worker for a job host and turns commands into starting, stopping,
 * rebuilding or releasing that worker's thread. ExecuteCommand is the entry point; it holds a lock
 * on the controller while it dispatches to the helpers. Every helper reads and writes the single
 * shared state field, which holds the host and the current worker. A worker object is created only
 * when none exists. Its thread is set up in ConfigureWorkerThread and then started separately. A
 * group of static pass-through helpers at the end sets or reads one property or method per call.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Management;
using System.Net;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Velrinia.Application.WebSpiderFamily.UserInterface.Model;
using Velrinia.WebSpider;

namespace Crawler
{
	/// <summary>
	/// Controls the worker that parses downloaded pages.
	/// </summary>
	public class CrawlController
	{
		private global::StreamHelper.Data.CrawlState state;

		public CrawlController(IJobHost host)
		{
			CrawlWorker worker = null;
			// The worker starts out null, so the first Start command creates it.
			state.Worker = worker;
			RegisterWebRequestPrefix();
			state.JobHost = host;
		}

		public static void RegisterWebRequestPrefix()
		{
			// Registration happens only when the computed major version equals 1; any other result
			// leaves WebRequest's prefix table unchanged.
			if (MainPresenter.GetMajorVersion(LinkEditorForm.GetRuntimeVersion(153, 131), 232, 208) != 1)
				return;
			WebRequest.RegisterPrefix(StartupController.DecodeString(527354890, 0), new WebRequestCreator());
		}

		public static void AttachProjectContext(ProjectContext context)
		{
			if (context == null)
				return;
			CrawlWorker.LoadCookies(context);
		}

		protected void InitializeWorker()
		{
			AttachProjectContext(state.JobHost.GetProjectContext());
			if (state.Worker != null)
				state.Worker.RefreshLocked();
		}

		public void ExecuteCommand(CrawlCommand command)
		{
			lock (this)
			{
				if (command == CrawlCommand.None)
					this.InitializeWorker();

				// This mode check runs after the None branch but before the switch. In the
				// known-addresses download mode every command just marks parsing as done and
				// returns, and the worker is not touched.
				object mode = state.JobHost.GetProjectContext().GetAdditionalProperty(ProjectContext.ADDITIONAL_PROPERTY_ID_ENUM.PROJECT_MODE);
				if (mode != null && (ProjectContext.PROJECT_MODE_ENUM)mode == ProjectContext.PROJECT_MODE_ENUM.DOWNLOAD_FILES_AT_KNOWN_ADDRESSES)
				{
					state.JobHost.GetProjectContext().SetParsingStatus(true);
					return;
				}

				switch (command)
				{
					case CrawlCommand.Start:
						this.StartWorkerThread();
						break;
					case CrawlCommand.Stop:
						this.StopWorkerThread();
						break;
					case CrawlCommand.Refresh:
						this.RefreshParsingStatus();
						break;
					case CrawlCommand.Reset:
						this.ReleaseWorker();
						break;
					case CrawlCommand.Resume:
						this.ResumeCrawl();
						break;
					case CrawlCommand.Suspend:
						this.SuspendCrawl();
						break;
				}
			}
		}

		protected void CreateWorker()
		{
			state.Worker = new CrawlWorker(this, state.JobHost);
			this.ConfigureWorkerThread();
		}

		protected void ConfigureWorkerThread()
		{
			if (state.Worker == null)
				return;
			// An existing thread goes through StopWorkerThread first, so its current job is queued
			// as suspended before the thread is replaced.
			if (state.Worker.WorkerThread != null)
				this.TerminateWorker();
			// The new thread is configured here but not started; callers start it afterwards.
			state.Worker.WorkerThread = new Thread(new ThreadStart(state.Worker.Pause));
			ProjectPanel.SetThreadBackground(state.Worker.WorkerThread, true, 385, 466);
			SetThreadPriority(state.Worker.WorkerThread, state.JobHost.GetProjectContext().preferences.parsingPreference.threadPriority, 986, 927);
			state.Worker.WorkerThread.Name = ProxyServerOptions.DecryptString(600298498, 8);
		}

		protected void ResumeCrawl()
		{
			// Both this and SuspendCrawl drop the worker before changing the job queues, so the
			// StartWorkerThread call that follows passes its null check and builds a fresh worker.
			this.ReleaseWorker();
			state.JobHost.GetProjectContext().SuspendJobs();
			this.StartWorkerThread();
		}

		protected void SuspendCrawl()
		{
			this.ReleaseWorker();
			state.JobHost.GetProjectContext().ClearAllJobQueues();
			this.StartWorkerThread();
		}

		public void UpdateParsingStatus()
		{
			// With no worker, parsingStatus keeps whatever value it already had.
			if (state.Worker == null)
				return;
			if (state.Worker.IsPaused())
			{
				state.JobHost.GetProjectContext().parsingStatus = true;
				return;
			}
			state.JobHost.GetProjectContext().parsingStatus = false;
		}

		public bool IsWorkerRunning()
		{
			// Having no worker counts as true here; otherwise the worker's IsPaused2 result is
			// returned.
			if (state.Worker == null)
				return true;
			return state.Worker.IsPaused2();
		}

		protected void TerminateWorker()
		{
			this.StopWorkerThread();
		}

		protected void StartWorkerThread()
		{
			// After a Stop command the worker object is kept, so Start does nothing until Reset,
			// Resume or Suspend releases it.
			if (state.Worker != null)
				return;
			this.CreateWorker();
			if ((MessageDialog.GetThreadState(state.Worker.WorkerThread, 341, 327) & System.Threading.ThreadState.Unstarted) != 0)
				state.Worker.WorkerThread.Start();
		}

		protected void StopWorkerThread()
		{
			if (state.Worker == null)
				return;
			// Each step has its own try block, so a failure while disconnecting or queuing the job
			// does not keep the thread from being aborted or its reference from being cleared.
			try
			{
				state.Worker.Disconnect();
			}
			catch
			{
			}
			try
			{
				// The worker's current job goes into the suspended list so it can be picked up
				// again later.
				state.JobHost.GetProjectContext().suspendedParsingJobs.Add(state.Worker.Job);
			}
			catch
			{
			}
			try
			{
				try
				{
					// The abort alone wakes a thread blocked in a wait or sleep; Mono's runtime
					// fails when an interrupt is followed by an abort.
					ProjectPanel.AbortThread(state.Worker.WorkerThread, 553, 591);
				}
				catch
				{
				}
				state.Worker.WorkerThread = null;
			}
			catch
			{
			}
		}

		protected void ReleaseWorker()
		{
			if (state.Worker == null)
				return;
			this.StopWorkerThread();
			state.Worker.WorkerThread = null;
			// Clearing the worker is what lets a later Start build a new one.
			state.Worker = null;
		}

		protected void RefreshParsingStatus()
		{
			ProjectContext context = state.JobHost.GetProjectContext();
			if (context != null)
				context.parsingStatus = context.pendingParsingJobQueue.Size() < 1 && context.suspendedParsingJobs.Size() < 1;
			if (state.Worker == null)
				return;
			// The thread is rebuilt and then passed on only when a worker exists.
			this.ConfigureWorkerThread();
			LinkTag.StartThread(state.Worker.WorkerThread, 253, 196);
		}

		public CrawlWorker GetWorker()
		{
			return state.Worker;
		}

		/// <summary>
		/// These helpers each assign or return exactly one member of the object passed in. The two
		/// trailing integers have no effect on the result.
		/// </summary>
		internal static void BindCheckedChanged(RadioButton button, EventHandler handler, int key1, int key2)
		{
			button.CheckedChanged += handler;
		}

		internal static void SetThreadPriority(Thread thread, ThreadPriority priority, int key1, int key2)
		{
			thread.Priority = priority;
		}

		internal static StringBuilder AppendChar(StringBuilder builder, char value, int key1, int key2)
		{
			return builder.Append(value);
		}

		internal static object DeserializeObject(BinaryFormatter formatter, Stream stream, int key1, int key2)
		{
			return formatter.Deserialize(stream);
		}

		internal static void SetWorkingDirectory(ProcessStartInfo startInfo, string directory, int key1, int key2)
		{
			startInfo.WorkingDirectory = directory;
		}

		internal static char ToLowerChar(char value, int key1, int key2)
		{
			return char.ToLower(value);
		}

		internal static void SetButtonEnabled(ToolBarButton button, bool enabled, int key1, int key2)
		{
			button.Enabled = enabled;
		}

		internal static int GetSelectedTabIndex(TabControl tabControl, int key1, int key2)
		{
			return tabControl.SelectedIndex;
		}

		internal static object GetPropertyValue(PropertyData property, int key1, int key2)
		{
			return property.Value;
		}

		internal static void SetDragEffect(DragEventArgs args, DragDropEffects effect, int key1, int key2)
		{
			args.Effect = effect;
		}

		internal static void SetMappingName(DataGridTableStyle tableStyle, string mappingName, int key1, int key2)
		{
			tableStyle.MappingName = mappingName;
		}

		public enum CrawlCommand : int
		{
			Start = 0,
			Stop = 1,
			Refresh = 2,
			Reset = 3,
			Resume = 4,
			Suspend = 5,
			/// <summary>
			/// None runs InitializeWorker in ExecuteCommand and matches no case in the switch.
			/// </summary>
			None = 6,
		}
	}
}
