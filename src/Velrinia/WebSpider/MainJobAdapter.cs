/*
 * Keeps an ordered list of crawl jobs alongside two lists kept parallel by index: one statistics
 * object and one parsed-link Hashtable per job. A single cursor, currentJobIndex, selects which
 * entries the "current" accessors read. It starts at -1, and AdvanceToNextJob and
 * MoveIndexForward/Backward move it. RecalculateStatistics appends a statistics entry and a
 * history entry for the current job when they are missing, so those entries line up with jobs only
 * when they are created in job order. Removal and clearing keep the three lists and the cursor in
 * step, and several mutating methods lock on the adapter itself.
 */
namespace Velrinia.WebSpider
{
	using System;
	using System.Collections;
	using System.Windows.Forms;
	using Crawler;
	/// <summary>
	/// MainJobAdapter is a composite collection of Job objects, their MainJobStatistics objects
	/// and their parsed link histories.
	/// For synchronization the adapter locks on itself.
	/// </summary>
	[Serializable]
	public class MainJobAdapter
	{
		/// <summary>
		/// Position of the job being processed; -1 means none has started, and it can sit at Count
		/// after MoveIndexForward, where the current accessors return null.
		/// </summary>
		protected int currentJobIndex;
		/// <summary>
		/// Jobs in processing order; entry i of the two lists below belongs to job i.
		/// </summary>
		protected ArrayList mainJobList;
		protected ArrayList mainJobStatisticsList;
		/// <summary>
		/// Each entry is a Hashtable used as a set of links parsed for that job, with null values.
		/// </summary>
		protected ArrayList mainJobParsedLinkHistoryList;

		public object tag;
		public MainJobAdapter()
		{
			currentJobIndex = -1;
			mainJobList = new ArrayList();
			mainJobStatisticsList = new ArrayList();
			mainJobParsedLinkHistoryList = new ArrayList();
		}
		
		public void AddJob(JobType jobType)
		{
			mainJobList.Add(jobType);
		}
		
		public void RecalculateStatistics(bool storeHistory)
		{
			lock(this)
			{
				// Ensures the current job has a statistics entry; a history table is added below
				// only when storeHistory is set and none exists yet.
				if(CurrentStatistics() == null)
					mainJobStatisticsList.Add(
						new MainJobStatistics());
				if(!storeHistory) return;
				if(GetCurrentLinkHistory() != null) return;
				int initCapacity = 50000;
				int maxCapacity = 1000;
				// The first job has no earlier histories to measure, so it keeps the 50000
				// default.
				if(currentJobIndex > 0) 
				{
					Hashtable histCap;
					double sum = 0;
					double count = 0;
					for(int i = 0; i < currentJobIndex && i < mainJobParsedLinkHistoryList.Count; i++)
					{
						if((histCap = mainJobParsedLinkHistoryList[i] as Hashtable) != null)
						{
							sum += histCap.Keys.Count;
							count++;
						}
					}
					// Average key count of earlier histories divided by .72, Hashtable's default
					// load factor, so the table need not grow; e.g. earlier histories of 3600 and
					// 7200 keys give 5400/.72 = 7500.
					initCapacity = (int)(sum/count/.72);
					// Estimates under 1000 are raised to 1000.
					if(initCapacity < maxCapacity) initCapacity = maxCapacity;
				}
				mainJobParsedLinkHistoryList.Add(
					new Hashtable(initCapacity));
			}			
		}

		public void ResetStatistics()
		{
			RecalculateStatistics(true);
		}

		public void RemoveJob(string url)
		{
			lock(this)
			{
				int index = FindJobIndex(url);
				if(index == -1) return;
				mainJobList.RemoveAt(index);
				// Entries are removed only from the parallel lists that reach this index.
				if(index < mainJobStatisticsList.Count) 
					mainJobStatisticsList.RemoveAt(index);
				if(index < mainJobParsedLinkHistoryList.Count)
					mainJobParsedLinkHistoryList.RemoveAt(index);
				// Keeps the cursor on the same job when an earlier one is removed; e.g. removing
				// index 1 while current is 3 moves current to 2. Removing the current job steps
				// back to its predecessor, so the next advance lands on the job that followed it.
				if(index <= currentJobIndex) 
					currentJobIndex--;
			}
		}
		protected int FindJobIndex(string url)
		{
			int i;
			// Both sides are normalized, so matching compares normalized forms rather than raw
			// strings; the first match wins.
			url = Crawler.TextNormalizer.Normalize(url);
			for(i = 0; i < mainJobList.Count; i++)
			{
				if(Crawler.TextNormalizer.Normalize(((JobType)mainJobList[i]).url).Equals(url))return i;
			}
			return -1;
		}
		
		public int IndexOfJob(JobType jobType)
		{
			return mainJobList.IndexOf(jobType);
		}
		

		public void ClearJobs()
		{
			mainJobList.Clear();
			mainJobStatisticsList.Clear();
			mainJobParsedLinkHistoryList.Clear();
			currentJobIndex = -1;
		}

		public JobType FindJob(string url)
		{
			int index = FindJobIndex(url);
			if(index == -1) return null;
			return (JobType)mainJobList[index];
		}
		
		public JobType[] GetJobs()
		{
			if(mainJobList == null) return null;
			JobType[] jobs = new JobType[mainJobList.Count];
			for(int i = 0; i < mainJobList.Count; i++) 
				jobs[i] = (JobType)mainJobList[i];
			return jobs;
		}

		public string[] GetJobUrls()
		{
			// Returns null rather than an empty array when there are no jobs.
			if(mainJobList.Count <= 0) return null;
			string[] jobUrls = new string[mainJobList.Count];
			for(int i = 0; i < mainJobList.Count; i++)
				jobUrls[i] = ((JobType)mainJobList[i]).url;
			return jobUrls;
		}

		public int JobCount()
		{
			if(mainJobList == null) return 0;
			return mainJobList.Count;
		}

		public string[] GetProcessedUrls()
		{
			if(currentJobIndex == -1) return null;
			// Jobs up to and including the cursor, capped at the list size; e.g. cursor 2 with
			// five jobs gives the first three URLs, and a cursor past the end gives all of them.
			string[] completedJobUrls = new string[Math.Min(currentJobIndex + 1, mainJobList.Count)];
			for(int i = 0; i < completedJobUrls.Length; i++)
			{
				completedJobUrls[i] = ((JobType)mainJobList[i]).url;
			}
			return completedJobUrls;
		}

		public JobType CurrentJob()
		{
			if(currentJobIndex == -1) return null;
			if(currentJobIndex >= mainJobList.Count) return null;
			return (JobType)mainJobList[currentJobIndex];
		}

		public MainJobStatistics CurrentStatistics()
		{
			if(currentJobIndex == -1) return null;
			if(currentJobIndex >= mainJobStatisticsList.Count) return null;
			return (MainJobStatistics)mainJobStatisticsList[currentJobIndex];
		}

		/// <summary>
		/// Unlike ClearJobs, this keeps every job, statistics entry and history entry, so list
		/// lengths stay the same; only their contents and the cursor are reset.
		/// </summary>
		public void ClearJobState()
		{
			currentJobIndex = -1;
			foreach(JobType jobType in mainJobList)
			{
				if(jobType is Job2) 
					((Job2)jobType).lastModified = null;
			}
			
			foreach(MainJobStatistics stats in mainJobStatisticsList)
			{
				stats.Reset();
			}

			foreach(Hashtable stats in mainJobParsedLinkHistoryList)
			{
				stats.Clear();
			}	
		}

		public void ResetCurrentJob()
		{
			if(currentJobIndex == -1) return;
			if(CurrentJob() is Job2)
				((Job2)CurrentJob()).lastModified = null;
			// A cursor pushed past the end by MoveIndexForward is pulled back to the last job
			// before resetting; statistics and history entries must exist at that index.
			if(currentJobIndex >= mainJobList.Count)
				currentJobIndex = mainJobList.Count - 1;
			CurrentStatistics().Reset();	
			GetCurrentLinkHistory().Clear();
		}

		/// <summary>
		/// Walks from the job's tree node up to the root and returns the job stored in the root's
		/// Tag, so a nested job resolves to its top-level job. Returns null when there is no tree
		/// node, and throws when the root holds no job of this adapter.
		/// </summary>
		public JobType ResolveJob(JobType jobType)
		{
			if(jobType == null) return null;
			if(jobType.treeNode == null) return null;
			TreeNode node = jobType.treeNode;
			while(node.Parent != null)
				node = node.Parent;
			if(node.Tag == null || IndexOfJob((JobType)node.Tag) == -1)
				throw new Exception(SpiderResponse.DecodeString(1548444043, 2));
			return (JobType)node.Tag;
		}
		
		public JobType AdvanceToNextJob()
		{
			JobType jobType = null;
			lock(this)
			{
				// The check and the increment share one lock, so two callers cannot take the same
				// job.
				if(HasNextJob())
				{
					currentJobIndex++;
					jobType = (JobType)mainJobList[currentJobIndex];
				}
			}
			return jobType;
		}

		public void MoveIndexForward()
		{
			lock(this)
			{				
				// Lets the cursor reach Count, one past the last job.
				if(currentJobIndex < mainJobList.Count)
				{
					currentJobIndex++;
				}
			}
		}

		public void MoveIndexBackward()
		{
			lock(this)
			{
				if(currentJobIndex > -1)
				{
					currentJobIndex--;
				}
			}
		}

		public bool HasNextJob()
		{
			lock(this)
			{
				// With the cursor at -1, this is true whenever any job exists.
				return (currentJobIndex < mainJobList.Count - 1);
			}
		}

		public bool ContainsJob(string url)
		{
			if(FindJobIndex(url) == -1) return false; else return true;
		}

		public bool HasJob(JobType jobType)
		{
			if(!mainJobList.Contains(jobType))
				return false;
			return true;
		}
		
		/// <summary>
		/// Puts jobType2 at jobType1's position in place of jobType1; the statistics and history
		/// lists are not changed.
		/// </summary>
		public bool InsertJobBefore(JobType jobType1, JobType jobType2)
		{
			if(jobType1 == null) return false;
			if(jobType2 == null) return false;
			if(!this.HasJob(jobType1)) return false;
			int index = mainJobList.IndexOf(jobType1);
			mainJobList.RemoveAt(index);
			mainJobList.Insert(index, jobType2);
			return true;
		}

		public TimeSpan GetTotalElapsed()
		{
			TimeSpan tmp = new TimeSpan(0,0,0);
			// Sums over every statistics entry, not only finished jobs.
			foreach(MainJobStatistics stats in this.mainJobStatisticsList)
				tmp = tmp.Add(stats.totalElapsedTime);
			return tmp;
		}

		public long GetTotalBytesRead()
		{
			long total = 0;
			foreach(MainJobStatistics stats in mainJobStatisticsList)
				total += stats.totalBytesRead;
			return total;
		}

		public long GetTotalParsingBytes()
		{
			long total = 0;
			foreach(MainJobStatistics stats in mainJobStatisticsList)
				total += stats.totalCompletedParsingBytes;
			return total;
		}

		public long GetTotalDownloadBytes()
		{
			long total = 0;
			foreach(MainJobStatistics stats in mainJobStatisticsList)
				total += stats.totalCompletedDownloadBytes;
			return total;
		}

		public Hashtable GetCurrentLinkHistory()
		{
			if(currentJobIndex == -1) return null;
			if(currentJobIndex >= mainJobParsedLinkHistoryList.Count)
				return null;
			return (Hashtable)mainJobParsedLinkHistoryList[currentJobIndex];
		}

		/// <summary>
		/// Indexes the history list with the cursor directly, so the cursor must point at an
		/// existing history entry.
		/// </summary>
		public bool HasParsedLink(string l)
		{
			return ((Hashtable)this.mainJobParsedLinkHistoryList[this.currentJobIndex]).ContainsKey(l);
		}

		/// <summary>
		/// Checks every job's history, not only the current one.
		/// </summary>
		public bool IsLinkParsedInAnyJob(string link)
		{
			foreach (Hashtable h in this.mainJobParsedLinkHistoryList)
			{
				if(h.ContainsKey(link))	return true;
			}
			return false;
		}

		/// <summary>
		/// Hashtable.Add throws ArgumentException when the link is already in the current history.
		/// </summary>
		public void AddParsedLink(string link)
		{
			((Hashtable)this.mainJobParsedLinkHistoryList[this.currentJobIndex]).Add(link, null);
		}

		/// <summary>
		/// Uses the job's index in the job list to find its history, relying on both lists sharing
		/// positions.
		/// </summary>
		public void AddParsedLinkToJob(string l, JobType j)
		{
			((Hashtable)this.mainJobParsedLinkHistoryList[this.IndexOfJob(j)]).Add(l, null);
		}

		/// <summary>
		/// Hashtable.Remove does nothing when the link is absent.
		/// </summary>
		public void RemoveParsedLink(string link)
		{
			((Hashtable)this.mainJobParsedLinkHistoryList[this.currentJobIndex]).Remove(link);
		}

		public void RemoveParsedLinkFromJob(string l, JobType j)
		{
			((Hashtable)this.mainJobParsedLinkHistoryList[this.IndexOfJob(j)]).Remove(l);
		}

		/// <summary>
		/// Empties only this job's history; the entry itself stays in place.
		/// </summary>
		public void ClearParsedLinks(JobType jobType)
		{
			((Hashtable)this.mainJobParsedLinkHistoryList[this.IndexOfJob(jobType)]).Clear();
		}
	}
}
