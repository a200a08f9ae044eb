/*
 * Holds a shared constant limit of 50 for the crawler.
 */
namespace Crawler
{
    internal sealed class Defaults
    {
        public static readonly int MaxLimit = 50;

        public Defaults()
        {
        }
    }
}
