namespace Crawler
{
    using Velrinia.WebSpider;

    /// <summary>
    /// Which of a project's job queues is meant: pending, completed, failed or suspended. The
    /// values are the status codes the project context gives its queues, so a queue's jobStatus
    /// can be compared with them.
    /// </summary>
    public sealed class QueueKind
    {
        public static readonly short Pending = PendingStatisticsService.PENDING;

        public static readonly short Completed = PendingStatisticsService.COMPLETED;

        public static readonly short Failed = PendingStatisticsService.FAILED;

        public static readonly short Suspended = PendingStatisticsService.SUSPENDED;
    }
}
