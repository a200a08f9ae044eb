using Velrinia.WebSpider;

namespace Velrinia.Application.WebSpiderFamily.UserInterface.Controller
{
	/// <summary>
	/// Project states held in ProjectContext.currentState (-1 while idle), and the queue status
	/// codes the job list dialogs are opened with.
	/// </summary>
	public sealed class ProjectHelper
	{
		public const short PROJECT_IDLE = -1;
		public const short PROJECT_INITIALIZED = 0;
		public const short PROJECT_PAUSED = 1;
		public const short PROJECT_RUNNING = 2;
		public const short PROJECT_STOPPED = 3;
		public const short PROJECT_RESTARTED = 4;
		public const short PROJECT_RESTARTED_ALL = 5;
		public const short PROJECT_COMPLETED = 6;
		public const short PROJECT_UPDATED = 7;
		public const short PROJECT_UPDATED_ALL = 8;

		public const short JOB_QUEUE_PENDING = PendingStatisticsService.PENDING;
		public const short JOB_QUEUE_COMPLETED = PendingStatisticsService.COMPLETED;
		public const short JOB_QUEUE_FAILED = PendingStatisticsService.FAILED;
	}
}
