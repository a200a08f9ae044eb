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
				    if(Project.completedParsingJobs.Size()==0)
				    {
					    SaveResults();
				    }
                }
                while (Project.suspendedParsingJobs.Size()>0)
                {
                    Job = Project.suspendedParsingJobs.Remove();
                    ProcessJob();
                }
                if (Project.pendingParsingJobQueue.Size() == 0)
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
					Job=Project.pendingParsingJobQueue.Remove();
					if(ProcessJob())
					{
						continue;
					}
                    // No job could be processed: mark paused and poll once a second until
                    // downloads become active or the worker is aborted.
                    SetPaused(true);
					while(!IsAborted && !Dispatcher.GetDownloadManager().HasActiveJobs())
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
						Dispatcher.GetDownloadManager().SetAllPaused(false);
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
							Dispatcher.GetDownloadManager().StartDownloads();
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

		/// <summary>
		/// Parses the page job held in Job: downloads it, saves the kept page bytes, records the
		/// job as completed or failed, counts its bytes, and hands the links found on it to the
		/// host. Returns false when there is no job.
		/// </summary>
		protected bool ProcessJob()
		{
			if(Job==null)
			{
				return false;
			}
			ResetCounters();
			PendingByte=-1;
			PendingTag=new PathFlag(null,false);
			this.state.ByteCount=-1;
			this.state.ErrorMessage=null;
			this.state.Charset=null;
			this.state.Language=null;
			if(Aborted)
			{
				ContentBytes.Clear();
			}
			try
			{
				Download(Job.url);
				if(Aborted)
				{
					SaveFile();
				}
				Project.AddCompletedParsingJob(Job);
			}
			catch(Exception)
			{
				CloseStreams();
				// A page stopped by Disconnect is kept as suspended by the controller, not failed.
				if(!IsAborted)
				{
					Project.AddFailedParsingJob(Job);
				}
			}
			Project.GetJobStatistics().AddParsingBytes(Attempts);
			// Links found before a failure were already marked as seen, so they are handed on too.
			NotifyProgress((short)(Job.level+1));
			ClearResults();
			return true;
		}

		/// <summary>
		/// Clears the stop flag that Disconnect leaves, so the worker runs again on a new thread.
		/// </summary>
		protected void ResetState2()
		{
			IsAborted=false;
		}

		/// <summary>
		/// Stops the page being read: the request is aborted and the response and its stream are
		/// closed. The worker then leaves its loop.
		/// </summary>
		public void Disconnect()
		{
			IsAborted=true;
			try
			{
				if(Request!=null)
				{
					Request.Abort();
				}
			}
			catch
			{
			}
			CloseStreams();
		}

		/// <summary>
		/// Writes the start of the index page: its content type, when the last page parsed had
		/// one, and its title.
		/// </summary>
		private void WriteDocument(StreamWriter writer, string title, string contentType)
		{
			writer.WriteLine("<html>");
			writer.WriteLine("<head>");
			if(contentType!=null)
			{
				writer.WriteLine(System.Text.Encoding.ASCII.GetString(PrefixBytes)+contentType+System.Text.Encoding.ASCII.GetString(SuffixBytes));
			}
			writer.WriteLine("<title>"+title+"</title>");
		}



        #endregion /Methods


    }
}
