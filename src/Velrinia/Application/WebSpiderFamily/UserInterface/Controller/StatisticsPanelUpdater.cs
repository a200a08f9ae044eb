using System;

using System.Collections;
using System.Data;
using System.Management;
using System.Windows.Forms;

using Velrinia.Tool.Windows.Form;
using Velrinia.Tool.Windows.Win32API;
using Velrinia.WebSpider;
using Velrinia.Application.WebSpiderFamily.UserInterface.View;
using Velrinia.Application.WebSpiderFamily.UserInterface.Model;
using Velrinia.Application.WebSpiderFamily.UserInterface.Model.Messages;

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
        public const String MSG_PROJECT_PAUSED_FOR_FREE_MEMORY_LIMIT = "The amount of free disk space is now less than the limit set.\nThis project has been paused.\n\nTo continue running this project, you must cleanup the disk for more free spaces or\nadjust the free-memory-limit setting of this program.";
        public const String MSG_PROJECT_COMPLETED_SUCCESSFULLY = "Congratulations! Your project has been successfully completed.";
        public const String MSG_PROJECT_COMPLETED = "Your project has been completed; however, no files were downloaded.\nYou may adjust the properties of this project to try again.";

        public const int PAGE_TIMER_INTERVAL      = 10;
        public const int DOWNLOAD_TIMER_INTERVAL  = 100;
        public const int OVERALL_STAT_TIMER_INTERVAL = 1000;
        public const int FREE_MEMORY_TIMER_INTERVAL  = 10000;
        
        protected StatisticsPanel  statisticsPanel;

        protected DataTable overallStatisticsDataTable;
        protected DataTable downloadStatisticsDataTable;

        protected ProjectContext   projectContext;
        
        protected DownloadPreference downloadPreference;

        protected JobQueue         parsingJobQueue;
        protected JobQueue         downloadJobQueue;
        public    int              totalPageJobs     = 0;
        public    int              totalDownloadJobs = 0;
        
        protected ParsingController  parsingController;
        protected LinkParser         linkParser;
        
        protected DownloadController downloadController;
        protected ArrayList          downloaders;

        protected Timer            timer;
        protected Timer            parsingPageTimer;
        protected Timer            downloadTimer;
        protected Timer            autoSaveProjectTimer;
        protected Timer            freeMemoryTimer;

        protected  int                  totalSeconds;
        
        protected JobType currentMainJob;
  
        protected MemoryOptions            memoryOptions;
        protected ManagementObject         memoryManagementObject;
  
        protected IWebSpiderFamilyMember   mainApplication;
        
        public StatisticsPanelUpdater (StatisticsPanel statPanel, IWebSpiderFamilyMember mainApp)
        {
            this.statisticsPanel        = statPanel;
            this.mainApplication = mainApp;

            overallStatisticsDataTable  = statPanel.getOverallStatisticsDataTable();
            downloadStatisticsDataTable = statPanel.getDownloadStatisticsDataTable();
            
            updateRuntimeContexts (((IWebSpider)mainApp).getProjectContext(),
                                   ((IWebSpider)mainApp).getParsingController(),
                                   ((IWebSpider)mainApp).getDownloadController());
            initTimers();
        }
        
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

        public void updateRuntimeContextsSafe (ProjectContext cc, ParsingController pc, DownloadController dc)
        {
            lock (this)
            {
                updateRuntimeContexts (cc, pc, dc);
            }        	
        }
        
        protected void updateRuntimeContexts (ProjectContext cc, ParsingController pc, DownloadController dc)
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

                totalSeconds          = (int)cc.getStatisticsOverallElapsedTime().TotalSeconds;
                    
                parsingJobQueue       = projectContext.getPendingParsingJobQueue();
                downloadJobQueue      = projectContext.getPendingDownloadJobQueue();

                parsingController     = pc;
                if (parsingController!=null)
                {
                    linkParser = parsingController.getLinkParser();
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
                
                currentMainJob        = projectContext.getCurrentMainJob();
            
                loadMemoryContexts();
            }
            catch
            {
            }
        }

        protected void loadMemoryContexts()
        {

            try
            {

                memoryOptions = mainApplication.getApplicationContext().memoryOptions;

                String driverLetter = projectContext.preferences.savePreference.saveDirectory;
                int    colonPos     = driverLetter.IndexOf(':');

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
            autoSaveProjectTimer.Interval = minuteToMillisecond(mainApplication.getApplicationContext().generalOptions.autoSaveProjectMinutes);
            autoSaveProjectTimer.Tick    += new EventHandler(this.autoSaveProjectTimerActions);

            freeMemoryTimer               = new Timer();
            freeMemoryTimer.Interval      = FREE_MEMORY_TIMER_INTERVAL;
            freeMemoryTimer.Tick         += new EventHandler(this.freeMemoryTimerActions);
		}

        public static int minuteToMillisecond (uint minutes)
        {
            return (int)(60000*minutes);
        }

        public void autoSaveProjectEnabled (bool enabled)
        {
            if (enabled && projectContext.isRunning())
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

        protected void freeMemoryTimerActions (Object sender, EventArgs args)
		{
            
            try 
            {
            
                if (memoryManagementObject==null)
                {
                    return;
                }

                memoryManagementObject.Get();
                if ((ulong)memoryManagementObject.Properties["FreeSpace"].Value < memoryOptions.freeDiskSpaceLimitBytes)
                {
                    ProjectActions.handleCommandPause (mainApplication);
                    MessageBox.Show (mainApplication, MSG_PROJECT_PAUSED_FOR_FREE_MEMORY_LIMIT,
                                     mainApplication.getApplicationName(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch
            {
            }
					
		}

        protected void autoSaveProjectTimerActions (Object sender, EventArgs args)
		{
            
            mainApplication.displayStatusMsg("Autosaving project, please wait...");
            
            mainApplication.getMenuBarView().getFileActions().handleCommandSaveProject();
            
            mainApplication.displayStatusMsg (Velrinia.Application.WebSpiderFamily.UserInterface.Model.Messages.ProjectStatus.getAutoSavedStatus (projectContext.getStatisticsOverallElapsedTime().ToString()));
             
					
		}

        protected void parsingPageTimerActions (Object sender, EventArgs args)
		{
            
            try 
            {
            
                statisticsPanel.setParsingPageURL (linkParser.currentJob.url);
                statisticsPanel.setParsingPageDepth (linkParser.currentJob.level);

                statisticsPanel.setParsingPageSize (linkParser.totalBytes);
                statisticsPanel.setParsingPageBytes (linkParser.currentBytes);
                statisticsPanel.setParsingPageProgressValue ((int)(linkParser.currentBytes*100.0/linkParser.totalBytes));
                
            }
            catch
            {
            }
					
		}

        public void handleConnectionNumberChanged (int dN)
        {
        
 		    String previousStatus = mainApplication.getStatusMsg();
            mainApplication.displayStatusMsg ("Updating connections, please wait...");

            if (dN>0) // new downloaders 
            {
                for (int i=0; i<dN; i++)
                {
                    downloadController.exec (DownloadController.COMMAND.CREATE_DOWNLOADER);
                }
            }
            else // destroy downloaders
            {
                for (int i=dN; i<0; i++)
                {
                    downloadController.exec (DownloadController.COMMAND.DESTROY_DOWNLOADER);
                }
            }
            
            mainApplication.displayStatusMsg (previousStatus);
        }
        
        protected void downloadTimerActions (Object sender, EventArgs args)
		{
            
            try
            {

                downloadStatisticsDataTable.BeginInit();
                
                int connectionNumberDifference = downloadPreference.connectionNumber - downloaders.Count;
                if (connectionNumberDifference!=0)
                {
                    handleConnectionNumberChanged (connectionNumberDifference);
                }
                
                for (int i=0; i<downloaders.Count; i++) 
                {
                
                    Downloader downloader = (Downloader)downloaders[i];
                                                        
                    downloadStatisticsDataTable.Rows[i][0] = "Connection: "+(i+1);
                    
                    JobType currentDownloadJob = downloader.currentJob;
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
		                downloadStatisticsDataTable.Rows[i][3] = downloader.currentBytes;
      
		                if (downloader.totalBytes==-1)
		                {
		                    downloadStatisticsDataTable.Rows[i][2] = "?";
			                downloadStatisticsDataTable.Rows[i][4] = "? %";
		                }
		                else
		                {
	    	                downloadStatisticsDataTable.Rows[i][2] = downloader.totalBytes;
			                downloadStatisticsDataTable.Rows[i][4] = "" + (int)(downloader.currentBytes*100.0/downloader.totalBytes) + " %";
		                }
                    }
                }

                downloadStatisticsDataTable.EndInit();

            }
            catch
            {
            }
					
		}

		public void displayProjectStatistics()
		{            

            if (projectContext.getCurrentMainJobStatistics() == null)
            {
                return;
            }

			updatePanelOverallStatistics();
		}



        protected void updateOverallStatisticsJobsAndSizes()
        {


            try
            {


                int pendingJobCount;
                overallStatisticsDataTable.Rows[0][0] = pendingJobCount = projectContext.pendingParsingJobQueue.count();

                int finishedJobCount;
                overallStatisticsDataTable.Rows[1][0] = finishedJobCount = projectContext.completedParsingJobs.count();

                int failedJobCount;
                overallStatisticsDataTable.Rows[2][0] = failedJobCount = projectContext.failedParsingJobs.count();
                
                overallStatisticsDataTable.Rows[3][0] = totalPageJobs = pendingJobCount+finishedJobCount+failedJobCount;
                
                overallStatisticsDataTable.Rows[0][1] = pendingJobCount = projectContext.pendingDownloadJobQueue.count();
                overallStatisticsDataTable.Rows[1][1] = finishedJobCount = projectContext.completedDownloadJobs.count();
                overallStatisticsDataTable.Rows[2][1] = failedJobCount = projectContext.failedDownloadJobs.count();
                overallStatisticsDataTable.Rows[3][1] = totalDownloadJobs = pendingJobCount+finishedJobCount+failedJobCount;

                long overallDownloadPageSize = projectContext.getStatisticsOverallDownloadedSizeByte();
                long overallParsingPageSize = projectContext.getStatisticsOverallParsedSizeByte();
                
                statisticsPanel.setOverallPageSize (overallParsingPageSize);
                statisticsPanel.setOverallDownloadSize (overallDownloadPageSize);
                statisticsPanel.setOverallTotalSize (overallParsingPageSize + overallDownloadPageSize);

            }
            catch
            {
            }
        }

        protected void checkProjectCompletion()
        {
            
            if (projectContext.parsingStatus && projectContext.downloadStatus)
            {
                
                bool displayTheMessageBox = true;
                
                // project is completed
                projectContext.currentState = ProjectHelper.PROJECT_COMPLETED;
                ((IContextUpdater)mainApplication).updateContexts (projectContext, parsingController, downloadController);
                
                if (mainApplication.getApplicationContext().generalOptions.autoExitProgramOnCompletion)
                {
                    mainApplication.getMenuBarView().getFileActions().handleCommandSaveProject();
                    FileActions.handleCommandExit (mainApplication);
                    displayTheMessageBox = false;
                }
                        
                if (mainApplication.getApplicationContext().generalOptions.autoShutdownSystemOnCompletion)
                {
                    mainApplication.getMenuBarView().getFileActions().handleCommandSaveProject();
                    TurnOffComputer.shutdown (false);
                    displayTheMessageBox = false;
                }
    
                if (displayTheMessageBox)
                {
                    
                    String completedMsg = MSG_PROJECT_COMPLETED_SUCCESSFULLY +
                                          "\n\n"+
                                          "Total elapsed time:\t\t" + projectContext.mainJobAdapter.getStatisticsOverallElapsedTime().ToString() + 
                                          "\n\n"+
                                          "Total parsed page(s):\t\t" + projectContext.completedParsingJobs.count() + "\n"+
                                          "Total parsed size:\t\t" + Math.Round(projectContext.getStatisticsOverallParsedSizeByte()/1024.0,1) + " KB"+
                                          "\n\n"+
                                          "Total downloaded file(s):\t" + projectContext.completedDownloadJobs.count() + "\n"+
                                          "Total downloaded size:\t" + Math.Round(projectContext.getStatisticsOverallDownloadedSizeByte()/1024.0,1) + " KB";

                    if (projectContext.completedDownloadJobs.count()==0)
                    {
                        completedMsg = MSG_PROJECT_COMPLETED;
                    }
                    
                    MessageBox.Show (mainApplication, completedMsg, mainApplication.getApplicationName(),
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

		protected void updatePanelOverallStatistics()
		{
			MainJobStatistics statistics = projectContext.getCurrentMainJobStatistics();
            if (statistics == null)
            {
                return;
            }            

			totalSeconds++;
			statistics.addTotalElapsedTime (new TimeSpan(0,0,1));
			statisticsPanel.setTaskName (projectContext);
			statisticsPanel.setElapsedTime (projectContext.getStatisticsOverallElapsedTime());
			
			int bytesRead = 0;
			if (linkParser!=null) 
			{ 
			    bytesRead = linkParser.bytesPerSecond; 
			    linkParser.resetBytesPerSecond();
			}
			if (downloaders!=null) 
			{
			    for (int i=0; i<downloaders.Count; i++)
			    {
			        Downloader downloader = (Downloader)downloaders[i];
			        bytesRead += downloader.bytesPerSecond; 
			        
			        downloader.resetBytesPerSecond();
			    }
			}
			statistics.totalBytesRead += bytesRead;
			
			statisticsPanel.setCurrentSpeed (bytesRead);
			if (totalSeconds==0)
			{
			    statisticsPanel.setAverageSpeed (0);
			}
			else
			{
			    statisticsPanel.setAverageSpeed (projectContext.getStatisticsOverallBytesRead()/totalSeconds);
			}
			
			updateOverallStatisticsJobsAndSizes();
      
		    mainApplication.enforceTrialVersionDownloadLimitation();			

		}

		protected void timerActions (Object sender, EventArgs args)
		{
		    updatePanelOverallStatistics();
		    checkProjectCompletion();
		}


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
			
			if (!autoSaveProjectTimer.Enabled && mainApplication.getApplicationContext().generalOptions.autoSaveProject)
			{
				autoSaveProjectTimer.Start();
			}
			
		}
		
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
