using System.Windows.Forms;
using Xunit;

namespace Crawler.Tests
{
	public class StartTests
	{
		[Fact]
		public void MainWindowStartsIdleWithItsPanels()
		{
			MainForm form = new MainForm(MainForm.LoadApplicationContext());
			try
			{
				Assert.Null(form.GetProjectContext());
				Assert.NotNull(form.GetTreeView());
				Assert.NotNull(form.GetOptions());
				Assert.True(form.IsProjectOpen());
			}
			finally
			{
				form.Dispose();
			}
		}
	}
}
