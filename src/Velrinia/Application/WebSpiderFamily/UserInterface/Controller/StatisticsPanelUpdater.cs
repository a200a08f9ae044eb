/*
 * Keeps a statistics panel in step with a running crawl project using five WinForms timers, whose
 * Tick handlers run on the UI thread one at a time. The constructor takes the panel's two
 * DataTables and caches the project context, queues, parse worker, downloader list and current job
 * through updateRuntimeContexts, then creates the timers. startUpdates and stopUpdates turn the
 * timers on and off. Every second the overall totals, throughput and job counts are refreshed and
 * project completion is checked. Faster timers show progress for the current page and each
 * download connection. Slower ones check free disk space and autosave the project.
 */
using System;

using System.Collections;
using System.Data;
using System.Management;
using System.Windows.Forms;

using Crawler;
using ns0;
using Velrinia.Tool.Windows.Win32API;
using Velrinia.WebSpider;
using Velrinia.Application.WebSpiderFamily.UserInterface.Model;

namespace Velrinia.Application.WebSpiderFamily.UserInterface.Controller
{
    /*
     * Requirements
     *   1. Run-time information
     *   2. A Timer that refreshes view on regular basis
     *   3. Set project runtime information
     */
	/// <summary>
	/// Summary description for StatisticsPanelUpdater.
	/// </summary>
	public class StatisticsPanelUpdater
	{
        /// <summary>
        /// These texts are shown in message boxes when the disk-space check pauses the project and
        /// when the project completes.
        /// </summary>
        public const String MSG_PROJECT_PAUSED_FOR_FREE_MEMORY_LIMIT = "The amount of free disk space is now less than the limit set.\nThis project has been paused.\n\nTo continue running this project, you must cleanup the disk for more free spaces or\nadjust the free-memory-limit setting of this program.";
        public const String MSG_PROJECT_COMPLETED_SUCCESSFULLY = "Congratulations! Your project has been successfully completed.";
        public const String MSG_PROJECT_COMPLETED = "Your project has been completed; however, no files were downloaded.\nYou may adjust the properties of this project to try again.";

        /// <summary>
        /// Timer intervals in milliseconds. The overall timer must stay at 1000, because
        /// updatePanelOverallStatistics adds exactly one second of elapsed time per tick.
        /// </summary>
        public const int PAGE_TIMER_INTERVAL      = 10;
        public const int DOWNLOAD_TIMER_INTERVAL  = 100;
        public const int OVERALL_STAT_TIMER_INTERVAL = 1000;
        public const int FREE_MEMORY_TIMER_INTERVAL  = 10000;
        
        protected StatisticsPanel  statisticsPanel;

        /// <summary>
        /// Rows are indexed directly by the handlers. The overall table needs at least four rows
        /// and two columns. The download table needs at least one row per downloader and five
        /// columns.
        /// </summary>
        protected DataTable overallStatisticsDataTable;
        protected DataTable downloadStatisticsDataTable;

        protected ProjectContext   projectContext;
        
        protected DownloadPreference downloadPreference;

        protected JobQueue         parsingJobQueue;
        protected JobQueue         downloadJobQueue;
        /// <summary>
        /// These are public job totals, recomputed on every overall tick by
        /// updateOverallStatisticsJobsAndSizes.
        /// </summary>
        public    int              totalPageJobs     = 0;
        public    int              totalDownloadJobs = 0;
        
        protected CrawlController    parsingController;
        /// <summary>
        /// The parse worker of parsingController. It is null when no controller is set, and the
        /// page timer's handler then fails silently.
        /// </summary>
        protected CrawlWorker        linkParser;
        
        protected DownloadManager    downloadController;
        /// <summary>
        /// The downloader list taken from downloadController. Entries are cast to DownloadWorker
        /// when rows are filled and when bytes are counted.
        /// </summary>
        protected ArrayList          downloaders;

        protected Timer            timer;
        protected Timer            parsingPageTimer;
        protected Timer            downloadTimer;
        protected Timer            autoSaveProjectTimer;
        protected Timer            freeMemoryTimer;

        /// <summary>
        /// A running second count, used as the divisor for average throughput. It is seeded from
        /// the context's elapsed time, so the average carries on across sessions.
        /// </summary>
        protected  int                  totalSeconds;
        
        protected JobType currentMainJob;
  
        protected MemoryOptions            memoryOptions;
        /// <summary>
        /// A WMI object for the save drive. When it is null the free-space check is skipped.
        /// </summary>
        protected ManagementObject         memoryManagementObject;
  
        protected IMainView                mainApplication;
        
        /// <summary>
        /// The tables and contexts must be set before initTimers. No timer runs until startUpdates
        /// is called.
        /// </summary>
        public StatisticsPanelUpdater (StatisticsPanel statPanel, IMainView mainApp)
        {
            this.statisticsPanel        = statPanel;
            this.mainApplication = mainApp;

            overallStatisticsDataTable  = statPanel.method_12();
            downloadStatisticsDataTable = statPanel.method_11();
            
            updateRuntimeContexts (mainApp.GetProjectContext(),
                                   mainApp.GetCrawlController(),
                                   mainApp.GetDownloadManager());
            initTimers();
        }
        
        /// <summary>
        /// The finalizer only drops references to the cached objects. It does not stop the timers.
        /// </summary>
        ~StatisticsPanelUpdater()
        {
            resetDefaults();
        }

        protected void resetDefaults()
        {

            projectContext        = null;
            downloadPreference    = null;
            parsingJobQueue       = null;
            downloadJobQueue      = null;
            parsingController     = null;
            linkParser            = null;
            downloadController    = null;
            downloaders           = null;
            currentMainJob        = null;

        }

        /// <summary>
        /// Locks on this instance so that callers outside the timer ticks do not interleave updates
        /// to the cached fields.
        /// </summary>
        public void updateRuntimeContextsSafe (ProjectContext cc, CrawlController pc, DownloadManager dc)
        {
            lock (this)
            {
                updateRuntimeContexts (cc, pc, dc);
            }        	
        }
        
        /// <summary>
        /// Replaces every cached runtime object with ones derived from the new context and
        /// controllers. A null context clears them all. Any exception is swallowed, which leaves
        /// the fields that were already assigned at their new values.
        /// </summary>
        protected void updateRuntimeContexts (ProjectContext cc, CrawlController pc, DownloadManager dc)
        {

            try
            {
            
            	projectContext        = cc;
                if (cc==null)
                {
                    resetDefaults();
                    return;
                }
                downloadPreference    = projectContext.preferences.downloadPreference;

                // For example, a project with 10 minutes already elapsed starts totalSeconds at
                // 600.
                totalSeconds          = (int)cc.GetElapsedTime().TotalSeconds;
                    
                parsingJobQueue       = projectContext.GetPendingParsingJobQueue();
                downloadJobQueue      = projectContext.GetPendingDownloadJobQueue();

                parsingController     = pc;
                if (parsingController!=null)
                {
                    // Each worker or list is looked up only when its controller exists. Otherwise
                    // it is set to null so that stale workers are not kept.
                    linkParser = parsingController.GetWorker();
                }
                else
                {
                    linkParser = null;
                }
                
                downloadController    = dc;
                if (downloadController!=null)
                {
                    downloaders       = downloadController.getDownloaderList();
                }
                else
                {
                    downloaders       = null;
                }
                
                currentMainJob        = projectContext.GetCurrentJob();
            
                // Loaded last, because it reads projectContext.preferences, which must already
                // point at the new context.
                loadMemoryContexts();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds a WMI logical-disk object for the drive of the save directory. Any failure,
        /// including a missing save directory, leaves it null, which turns off the free-space
        /// check.
        /// </summary>
        protected void loadMemoryContexts()
        {

            try
            {

                memoryOptions = mainApplication.GetAppContext().memoryOptions;

                String driverLetter = projectContext.preferences.savePreference.saveDirectory;
                int    colonPos     = driverLetter.IndexOf(':');

                // The drive is the text before the first colon. For example, "D:\Downloads" gives
                // "D", and the path becomes win32_logicaldisk.deviceid="D:". If there is no colon,
                // the whole string is used.
                driverLetter        = driverLetter.Substring (0, colonPos==-1 ? driverLetter.Length : colonPos);
                string tmpstr       = "win32_logicaldisk.deviceid=\""+driverLetter+":\"" ;

                memoryManagementObject = new ManagementObject (tmpstr);

            }
            catch
            {
                memoryManagementObject = null;
            }
        }


        protected void initTimers()
		{

            timer                   = new Timer();
			timer.Interval          = OVERALL_STAT_TIMER_INTERVAL;
			timer.Tick             += new EventHandler(this.timerActions);

            parsingPageTimer        = new Timer();
            parsingPageTimer.Interval  = PAGE_TIMER_INTERVAL;
            parsingPageTimer.Tick     += new EventHandler(this.parsingPageTimerActions);        
            
            downloadTimer               = new Timer();
			downloadTimer.Interval      = DOWNLOAD_TIMER_INTERVAL;
			downloadTimer.Tick         += new EventHandler(this.downloadTimerActions);

            autoSaveProjectTimer          = new Timer();
            // The autosave interval comes from the general options in minutes. It can be changed
            // later through autoSaveProjectInterval.
            autoSaveProjectTimer.Interval = minuteToMillisecond(mainApplication.GetAppContext().generalOptions.autoSaveProjectMinutes);
            autoSaveProjectTimer.Tick    += new EventHandler(this.autoSaveProjectTimerActions);

            freeMemoryTimer               = new Timer();
            freeMemoryTimer.Interval      = FREE_MEMORY_TIMER_INTERVAL;
            freeMemoryTimer.Tick         += new EventHandler(this.freeMemoryTimerActions);
		}

        /// <summary>
        /// Multiplies in uint and then casts to int. For example, 5 minutes gives 300000 ms.
        /// </summary>
        public static int minuteToMillisecond (uint minutes)
        {
            return (int)(60000*minutes);
        }

        /// <summary>
        /// Autosave runs only when it is enabled and the project has an active job state. Otherwise
        /// the timer is stopped.
        /// </summary>
        public void autoSaveProjectEnabled (bool enabled)
        {
            if (enabled && projectContext.HasActiveJobState())
            {
                autoSaveProjectTimer.Start();
            }
            else
            {
                autoSaveProjectTimer.Stop();
            }
        }
        
        public void autoSaveProjectInterval (uint minutes)
        {
            autoSaveProjectTimer.Interval = minuteToMillisecond (minutes);
        }

        /// <summary>
        /// Re-reads the drive's properties on each tick and compares FreeSpace with the configured
        /// limit. If there is less space than the limit, it pauses the project and warns the user.
        /// Errors from WMI are ignored.
        /// </summary>
        protected void freeMemoryTimerActions (Object sender, EventArgs args)
		{
            
            try 
            {
            
                if (memoryManagementObject==null)
                {
                    return;
                }

                // Get refreshes the cached property values. Without it, FreeSpace would keep the
                // value it had when the object was first read.
                memoryManagementObject.Get();
                if ((ulong)memoryManagementObject.Properties["FreeSpace"].Value < memoryOptions.freeDiskSpaceLimitBytes)
                {
                    Crawler.DownloadController.PauseProject(mainApplication);
                    MessageBox.Show (mainApplication, MSG_PROJECT_PAUSED_FOR_FREE_MEMORY_LIMIT,
                                     mainApplication.GetApplicationName(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch
            {
            }
					
		}

        /// <summary>
        /// Saves through the file menu presenter and then replaces the status text with a message
        /// that includes the elapsed time.
        /// </summary>
        protected void autoSaveProjectTimerActions (Object sender, EventArgs args)
		{
            
            mainApplication.ShowStatus("Autosaving project, please wait...");
            
            mainApplication.GetMenuBar().GetFileMenuPresenter().SaveProject();
            
            mainApplication.ShowStatus (Velrinia.Application.WebSpiderFamily.UserInterface.Model.Messages.ProjectStatus.getAutoSavedStatus (projectContext.GetElapsedTime().ToString()));
             
					
		}

        /// <summary>
        /// Shows the current page job's URL, level, size and progress. If there is no parse worker
        /// or no job, the exception is swallowed and the panel keeps its old values.
        /// </summary>
        protected void parsingPageTimerActions (Object sender, EventArgs args)
		{
            
            try 
            {
            
                statisticsPanel.method_17 (linkParser.Job.url);
                statisticsPanel.method_18 (linkParser.Job.level);

                statisticsPanel.method_20 (linkParser.ContentLength);
                statisticsPanel.method_19 (linkParser.Attempts);
                // The percentage is Attempts as a share of ContentLength. For example, 250 of 1000
                // gives 25.
                statisticsPanel.method_22 ((int)(linkParser.Attempts*100.0/linkParser.ContentLength));
                
            }
            catch
            {
            }
					
		}

        /// <summary>
        /// Creates or destroys downloaders until the count changes by dN. The previous status text
        /// is restored afterwards.
        /// </summary>
        public void handleConnectionNumberChanged (int dN)
        {
        
 		    String previousStatus = mainApplication.GetStatusBarText();
            mainApplication.ShowStatus ("Updating connections, please wait...");

            if (dN>0) // new downloaders 
            {
                for (int i=0; i<dN; i++)
                {
                    downloadController.exec (DownloadManager.COMMAND.CREATE_DOWNLOADER);
                }
            }
            else // destroy downloaders
            {
                // A negative dN destroys -dN downloaders. For example, dN = -2 loops with i = -2
                // and i = -1, which makes two destroy commands.
                for (int i=dN; i<0; i++)
                {
                    downloadController.exec (DownloadManager.COMMAND.DESTROY_DOWNLOADER);
                }
            }
            
            mainApplication.ShowStatus (previousStatus);
        }
        
        /// <summary>
        /// Runs every 100 ms. It first brings the downloader count in line with the preferred
        /// connection number, then writes one row per downloader. Any exception, such as a missing
        /// row, ends the update for that tick.
        /// </summary>
        protected void downloadTimerActions (Object sender, EventArgs args)
		{
            
            try
            {

                downloadStatisticsDataTable.BeginInit();
                
                // For example, a preference of 5 connections with 3 downloaders gives +2, so two
                // are created.
                int connectionNumberDifference = downloadPreference.connectionNumber - downloaders.Count;
                if (connectionNumberDifference!=0)
                {
                    handleConnectionNumberChanged (connectionNumberDifference);
                }
                
                for (int i=0; i<downloaders.Count; i++) 
                {
                
                    DownloadWorker downloader = (DownloadWorker)downloaders[i];
                                                        
                    // Column 0 starts as a connection label. For a busy connection it is
                    // overwritten below with the job URL.
                    downloadStatisticsDataTable.Rows[i][0] = "Connection: "+(i+1);
                    
                    JobType currentDownloadJob = downloader.CurrentJob;
                    if (currentDownloadJob==null)
                    {
                        downloadStatisticsDataTable.Rows[i][1] = "";
		                downloadStatisticsDataTable.Rows[i][2] = "";
		                downloadStatisticsDataTable.Rows[i][3] = "";
		                downloadStatisticsDataTable.Rows[i][4] = "";
                    }
                    else
                    {
		                downloadStatisticsDataTable.Rows[i][0] = currentDownloadJob.url;                      
		                downloadStatisticsDataTable.Rows[i][1] = currentDownloadJob.level;
		                downloadStatisticsDataTable.Rows[i][3] = downloader.DownloadedBytes;
      
		                // A TotalBytes of -1 is shown as "?". In the other case, 512 of 2048 bytes
		                // shows as "25 %".
		                if (downloader.TotalBytes==-1)
		                {
		                    downloadStatisticsDataTable.Rows[i][2] = "?";
			                downloadStatisticsDataTable.Rows[i][4] = "? %";
		                }
		                else
		                {
	    	                downloadStatisticsDataTable.Rows[i][2] = downloader.TotalBytes;
			                downloadStatisticsDataTable.Rows[i][4] = "" + (int)(downloader.DownloadedBytes*100.0/downloader.TotalBytes) + " %";
		                }
                    }
                }

                downloadStatisticsDataTable.EndInit();

            }
            catch
            {
            }
					
		}

		/// <summary>
		/// Returns early when there are no job statistics. Otherwise it runs one overall update,
		/// which counts as one more elapsed second.
		/// </summary>
		public void displayProjectStatistics()
		{            

            if (projectContext.GetJobStatistics() == null)
            {
                return;
            }

			updatePanelOverallStatistics();
		}



        /// <summary>
        /// Rows 0 to 3 hold the pending, completed, failed and total counts, with parsing in column
        /// 0 and downloads in column 1. For example, 3 pending, 10 completed and 2 failed give a
        /// total of 15.
        /// </summary>
        protected void updateOverallStatisticsJobsAndSizes()
        {


            try
            {


                int pendingJobCount;
                overallStatisticsDataTable.Rows[0][0] = pendingJobCount = projectContext.pendingParsingJobQueue.Size();

                int finishedJobCount;
                overallStatisticsDataTable.Rows[1][0] = finishedJobCount = projectContext.completedParsingJobs.Size();

                int failedJobCount;
                overallStatisticsDataTable.Rows[2][0] = failedJobCount = projectContext.failedParsingJobs.Size();
                
                overallStatisticsDataTable.Rows[3][0] = totalPageJobs = pendingJobCount+finishedJobCount+failedJobCount;
                
                overallStatisticsDataTable.Rows[0][1] = pendingJobCount = projectContext.pendingDownloadJobQueue.Size();
                overallStatisticsDataTable.Rows[1][1] = finishedJobCount = projectContext.completedDownloadJobs.Size();
                overallStatisticsDataTable.Rows[2][1] = failedJobCount = projectContext.failedDownloadJobs.Size();
                overallStatisticsDataTable.Rows[3][1] = totalDownloadJobs = pendingJobCount+finishedJobCount+failedJobCount;

                long overallDownloadPageSize = projectContext.GetDownloadedBytes();
                long overallParsingPageSize = projectContext.GetParsedBytes();
                
                statisticsPanel.method_26 (overallParsingPageSize);
                statisticsPanel.method_27 (overallDownloadPageSize);
                // The third size passed to the panel is the sum of the parsed bytes and the
                // downloaded bytes.
                statisticsPanel.method_28 (overallParsingPageSize + overallDownloadPageSize);

            }
            catch
            {
            }
        }

        /// <summary>
        /// A project counts as finished only when both the parsing and download status flags are
        /// set. It is then processed. Depending on the options, the application then exits, the
        /// system shuts down, or a summary message is shown.
        /// </summary>
        protected void checkProjectCompletion()
        {
            
            if (projectContext.parsingStatus && projectContext.downloadStatus)
            {
                
                bool displayTheMessageBox = true;
                
                // project is completed
                projectContext.currentState = 6;
                mainApplication.ProcessProject (projectContext, parsingController, downloadController);
                
                // Both the exit and shutdown paths save the project first. Either one suppresses
                // the summary message.
                if (mainApplication.GetAppContext().generalOptions.autoExitProgramOnCompletion)
                {
                    mainApplication.GetMenuBar().GetFileMenuPresenter().SaveProject();
                    MainWindow.CloseApplication (mainApplication);
                    displayTheMessageBox = false;
                }
                        
                if (mainApplication.GetAppContext().generalOptions.autoShutdownSystemOnCompletion)
                {
                    mainApplication.GetMenuBar().GetFileMenuPresenter().SaveProject();
                    TurnOffComputer.shutdown (false);
                    displayTheMessageBox = false;
                }
    
                if (displayTheMessageBox)
                {
                    
                    // The sizes are shown in KB to one decimal place. For example, 1536 bytes
                    // shows as 1.5 KB.
                    String completedMsg = MSG_PROJECT_COMPLETED_SUCCESSFULLY +
                                          "\n\n"+
                                          "Total elapsed time:\t\t" + projectContext.mainJobAdapter.GetTotalElapsed().ToString() + 
                                          "\n\n"+
                                          "Total parsed page(s):\t\t" + projectContext.completedParsingJobs.Size() + "\n"+
                                          "Total parsed size:\t\t" + Math.Round(projectContext.GetParsedBytes()/1024.0,1) + " KB"+
                                          "\n\n"+
                                          "Total downloaded file(s):\t" + projectContext.completedDownloadJobs.Size() + "\n"+
                                          "Total downloaded size:\t" + Math.Round(projectContext.GetDownloadedBytes()/1024.0,1) + " KB";

                    // When nothing was downloaded, the summary is replaced by the shorter message.
                    if (projectContext.completedDownloadJobs.Size()==0)
                    {
                        completedMsg = MSG_PROJECT_COMPLETED;
                    }
                    
                    MessageBox.Show (mainApplication, completedMsg, mainApplication.GetApplicationName(),
                                        MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // bring to foreground
                    if (mainApplication is Form)
                    {
                        ((Form)mainApplication).Activate();
                        ((Form)mainApplication).BringToFront();
                    }
                }
                
            }
        }

		/// <summary>
		/// Called once per second. It adds one second to the statistics, gathers the bytes counted
		/// since the last tick from the parse worker and every downloader, and resets those
		/// counters so the next tick counts only new bytes.
		/// </summary>
		protected void updatePanelOverallStatistics()
		{
			MainJobStatistics statistics = projectContext.GetJobStatistics();
            if (statistics == null)
            {
                return;
            }            

			totalSeconds++;
			statistics.AddElapsedTime (new TimeSpan(0,0,1));
			statisticsPanel.method_16 (projectContext);
			statisticsPanel.method_23 (projectContext.GetElapsedTime());
			
			int bytesRead = 0;
			if (linkParser!=null) 
			{ 
			    bytesRead = linkParser.GetItemCount(); 
			    linkParser.ResetItemCount();
			}
			if (downloaders!=null) 
			{
			    for (int i=0; i<downloaders.Count; i++)
			    {
			        DownloadWorker downloader = (DownloadWorker)downloaders[i];
			        bytesRead += downloader.GetSessionBytes(); 
			        
			        downloader.ResetSessionBytes();
			    }
			}
			statistics.totalBytesRead += bytesRead;
			
			statisticsPanel.method_24 (bytesRead);
			// totalSeconds is checked for zero before dividing. For example, 3,000,000 total bytes
			// over 600 seconds gives 5000 bytes per second.
			if (totalSeconds==0)
			{
			    statisticsPanel.method_25 (0);
			}
			else
			{
			    statisticsPanel.method_25 (projectContext.GetTotalBytes()/totalSeconds);
			}
			
			updateOverallStatisticsJobsAndSizes();
      
		    mainApplication.enforceTrialVersionDownloadLimitation();			

		}

		/// <summary>
		/// The statistics are refreshed before the completion check, so the final figures are on
		/// screen before any completion message appears.
		/// </summary>
		protected void timerActions (Object sender, EventArgs args)
		{
		    updatePanelOverallStatistics();
		    checkProjectCompletion();
		}


		/// <summary>
		/// Each timer is started only if it is not already running. The autosave timer also needs
		/// the autosave option to be on.
		/// </summary>
		public void startUpdates()
		{
     
			if (!timer.Enabled)
			{
				timer.Start();
			}
			
			if (!parsingPageTimer.Enabled)
			{
				parsingPageTimer.Start();
			}

            if (!downloadTimer.Enabled)
			{
				downloadTimer.Start();
			}        
			
			if (!freeMemoryTimer.Enabled)
			{
				freeMemoryTimer.Start();
			}
			
			if (!autoSaveProjectTimer.Enabled && mainApplication.GetAppContext().generalOptions.autoSaveProject)
			{
				autoSaveProjectTimer.Start();
			}
			
		}
		
		/// <summary>
		/// Stops all five timers. The cached contexts are kept, so startUpdates can resume with
		/// them.
		/// </summary>
		public void stopUpdates()
		{
			if (timer.Enabled) 
			{ 
				timer.Stop(); 
			}
			
			if (parsingPageTimer.Enabled) 
			{ 
				parsingPageTimer.Stop(); 
			}
			
			if (downloadTimer.Enabled) 
			{ 
				downloadTimer.Stop(); 
			}
			

            if (freeMemoryTimer.Enabled)
			{
				freeMemoryTimer.Stop();
			}
			

            if (autoSaveProjectTimer.Enabled)
			{
				autoSaveProjectTimer.Stop();
			}
            
		}

	}
}
