namespace Velrinia.WebSpider
{
	/// <summary>
	/// Status codes a job queue holds in its jobStatus field; the queues of a project get the
	/// PendingStatisticsService codes. A pending queue is the one whose jobs are running, a
	/// completed queue holds jobs that can be started again, and a suspended queue holds paused
	/// jobs.
	/// </summary>
	public sealed class JobStatus
	{
		public const short Running = PendingStatisticsService.PENDING;
		public const short Started = PendingStatisticsService.COMPLETED;
		public const short Paused = PendingStatisticsService.SUSPENDED;
		public const short Stopping = 14;
		public const short Stopped = 15;
	}

	/// <summary>
	/// Status codes of the four queue kinds of a project (pending, completed, failed, suspended).
	/// </summary>
	public sealed class PendingStatisticsService
	{
		public const short PENDING = 10;
		public const short COMPLETED = 11;
		public const short FAILED = 12;
		public const short SUSPENDED = 13;
	}

	/// <summary>
	/// Type codes of the page (parsing) queues and the download queues.
	/// </summary>
	public sealed class TreeNodePool
	{
		public const short TYPE_PARSING_TREE = 0;
		public const short TYPE_DOWNLOAD_TREE = 1;
	}
}
