namespace Crawler
{
    using Velrinia.WebSpider;

    /// <summary>
    /// Queue type of the page (parsing) queues, as the project context gives it to them.
    /// </summary>
    public sealed class ႳႼ
    {
        public static readonly short Ⴄ = TreeNodePool.TYPE_PARSING_TREE;
    }
}
