using System;
using System.Threading;
using System.Windows.Forms;
using ApplicationContext = Velrinia.Application.WebSpiderFamily.UserInterface.Model.ApplicationContext;

namespace Crawler
{
	/// <summary>
	/// Starts the program: error hooks, splash, application settings, the main window, and a
	/// project file given on the command line.
	/// </summary>
	public class Program
	{
		[STAThread]
		public static void Main(string[] args)
		{
			System.Windows.Forms.Application.ThreadException += new ThreadExceptionEventHandler(ErrorReportForm.OnThreadException);
			AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(ErrorReportForm.OnUnhandledException);

			LauncherForm.LaunchSpider(AppResources.gy, System.Windows.Forms.Application.ProductVersion, true);

			ApplicationContext context = MainForm.LoadApplicationContext();
			MainForm form = new MainForm(context);
			form.Show();

			if (args.Length > 0)
			{
				form.GetOptions().GetFileMenuPresenter().LoadProjectFile(args[0], false);
			}

			LauncherForm.StopSpider();
			System.Windows.Forms.Application.Run(form);
		}
	}
}
