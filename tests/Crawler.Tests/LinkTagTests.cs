using Velrinia.WebSpider;
using Xunit;

namespace Crawler.Tests
{
	public class LinkTagTests
	{
		[Fact]
		public void CloneCopiesTheDefinitionAndSharesTheCallerData()
		{
			LinkTag original = new LinkTag("a", "href", null, true);
			original.tag = new object();

			LinkTag copy = (LinkTag)original.Clone();

			Assert.NotSame(original, copy);
			Assert.Equal("a", copy.name);
			Assert.Equal("href", copy.uriAttName);
			Assert.Null(copy.baseAttName);
			Assert.True(copy.hasDescription);
			Assert.Same(original.tag, copy.tag);
		}
	}
}
