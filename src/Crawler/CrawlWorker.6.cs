using System;
using System.IO;
using System.Collections;
using System.Threading;
using Velrinia.WebSpider;

namespace Crawler
{
	public partial class CrawlWorker : IPausable
	{

		#region Properties

		public struct UrlDepth
		{
			public string Url;
			public int Depth;
			public UrlDepth(string url,int depth)
			{
				this.Url=url;
				this.Depth=depth;
			}
		}

		/// <summary>
		/// Several names share values: Idle and Unknown are both 0, Pending and Active are both 1,
		/// so a value cannot be mapped back to one name.
		/// </summary>
		protected enum JobState
		{
			Pending = 1,
			Completed = 9,
			Idle = 0,
			Failed = 8,
			Unknown = 0,
			Active = 1
		}
	

  protected struct PathFlag
	{
		public string Path;
		public bool IsSaved;
		public PathFlag(string path, bool isSaved)
		{
			this.Path=path;
			this.IsSaved=isSaved;
		}
	}

		#endregion /Properties

    #region Methods

		/// <summary>
		/// Writes the index page into the save directory, replacing any earlier copy. A single job
		/// URL gets a direct link to its local path; otherwise a titled list with one entry per job
		/// URL. Any failure is swallowed and the writer is still flushed and closed.
		/// </summary>
		private void SaveResults()
		{
			System.IO.StreamWriter index = null;
            try
            {
				string[] urls=Project.mainJobAdapter.GetJobUrls();
                index=new System.IO.StreamWriter(Project.preferences.savePreference.saveDirectory+OptionsForm2.DecodeSecondString(338548548,3),false);
				// With zero URLs this takes the else branch and writes only the header and footer
				// around an empty list.
				if(urls.Length==1)
				{
                    this.WriteDocument(index, Velrinia.WebSpider.PrivacyPreference.Ⴃ(540450776, 0), this.state.ErrorMessage);
                    index.WriteLine(SpiderResponse.DecodeString(1548445233, 2) + DownloadWorker.BuildLocalPath(urls[0], SaveMode, true, '\\', Mirroring) + OptionsForm2.DecodeSecondString(338548560, 3));
				}
				else
				{
					string title = OptionsForm2.DecodeSecondString(338548660, 7);
                    this.WriteDocument(index, title, this.state.ErrorMessage);
                    index.WriteLine(DownloadManager.DecryptString(806476771, 3) + title + Velrinia.Application.WebSpiderFamily.UserInterface.Model.ProxyServerOptions.DecryptString(600300042, 2));
                    for (int i = 0; i < urls.Length; i++)
					{
						string aFolder=urls[i];
						string relativeFolder=DownloadWorker.BuildLocalPath(aFolder,SaveMode,true,'\\',Mirroring);
                        index.WriteLine(DownloadManager.DecryptString(806476723,1)+relativeFolder+LoginForm.DecodeString(1304427824,3)+aFolder+OptionsForm2.DecodeSecondString(338548614,0));
					}
                    index.Write(StringTable.DecodeString(1548161118, 2));
				}
            }
            catch { }
			finally
			{
				if(index!=null)
				{
					index.Flush();
					index.Close();
				}
			}
        }

		/// <summary>
		/// Drains suspended jobs first, then starts a job if the pending queue is empty, then loops
		/// until the running flag is set. Exceptions are swallowed.
		/// </summary>
		public void Pause()
		{
			try
			{
                this.ResetState2();
                if (Aborted)
                {
				    if(Project.completedParsingJobs.ႠႰ()==0)
				    {
					    SaveResults();
				    }
                }
                while (Project.suspendedParsingJobs.ႠႰ()>0)
                {
                    Job = Project.suspendedParsingJobs.ႠႨ();
                    ProcessJob();
                }
                if (Project.pendingParsingJobQueue.ႠႰ() == 0)
                {
                    JobType aJob = Project.GetCurrentJob();
                    // A current job that already has a queue is skipped in favour of the next one.
                    if (aJob == null || aJob.queue != null)
                    {
                        aJob = Project.GetNextJob();
                    }
                    StartJob(aJob);
                }
				while(!this.state.IsRunning)
				{
					Job=Project.pendingParsingJobQueue.ႠႨ();
					if(ProcessJob())
					{
						continue;
					}
                    // No job could be processed: mark paused and poll once a second until
                    // downloads become active or the worker is aborted.
                    SetPaused(true);
					while(!IsAborted && !Dispatcher.GetWorkerQueue().HasActiveJobs())
					{
						Thread.Sleep(1000);
					}
					if(IsAborted)
					{
						return;
					}
					// Locked on the job adapter so resuming and choosing the next job happen as
					// one step.
					lock(Project.mainJobAdapter)
					{
						SetPaused(false);
						Dispatcher.GetWorkerQueue().SetAllPaused(false);
						JobType aparsingJob=Project.GetNextJob();
						if(aparsingJob!=null)
						{
							StartJob(aparsingJob);
						}
						else
						{
							// Nothing left to parse: set running, refresh status and hand over to
							// the downloads.
							SetPaused(true);
							this.state.IsRunning=true;
                            Host.UpdateParsingStatus();
							Dispatcher.GetWorkerQueue().StartDownloads();
						}
					}
				}
				if(Aborted)
				{
					SaveResults();
				}
			}
			catch(Exception)
			{
			}
		}

		public ArrayList GetPendingItems()
		{
			return AllowedPatterns;
		}

		public void ClearResults()
		{
            AllowedPatterns.Clear();
            BlockedPatterns.Clear();
        }

		/// <summary>
		/// The first callback fires only when depth is within the limit; -1 means no limit. The
		/// second callback always fires.
		/// </summary>
		protected void NotifyProgress(short depth)
		{
			if(this.state.ParsingRules.depth==-1||depth<=this.state.ParsingRules.depth)
			{
				this.Dispatcher.Invoke(this.Callback,new object[]
				{
					depth,
					AllowedPatterns,
					this.state.Queue,
					Job
				});
			}
			this.Dispatcher.Invoke(this.Callback,new object[]
			{
                depth,
                BlockedPatterns,
                this.state.RetryQueue,
				Job
			});
	    }

        /// <summary>
        /// Returns the running flag, not the done flag that SetPaused writes.
        /// </summary>
        public bool IsPaused()
        {
            return this.state.IsRunning;
        }

        public bool IsPaused2()
        {
            return this.state.IsDone;
        }

        public void SetPaused(bool value)
        {
            this.state.IsDone=value;
        }



        #endregion /Methods


    }
}
