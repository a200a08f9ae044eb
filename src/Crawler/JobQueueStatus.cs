namespace Crawler
{
    using Velrinia.WebSpider;

    /// <summary>
    /// Status a job queue holds while its worker is processing it.
    /// </summary>
    public sealed class JobQueueStatus
    {
        public static readonly short Running = JobStatus.Running;
    }
}
