namespace Crawler
{
    using Velrinia.WebSpider;

    /// <summary>
    /// Queue type of the page (parsing) queues; the job list compares it with both a queue's
    /// jobType and its own view mode, whose parsing value is the same number.
    /// </summary>
    public sealed class JobKind
    {
        public static readonly short Parsing = TreeNodePool.TYPE_PARSING_TREE;
    }
}
