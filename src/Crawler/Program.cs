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
			System.Windows.Forms.Application.ThreadException += new ThreadExceptionEventHandler(OnThreadException);
			AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(ErrorReportForm.OnUnhandledException);

			LauncherForm.LaunchSpider(AppResources.gy, System.Windows.Forms.Application.ProductVersion, true);

			ApplicationContext context = MainForm.LoadApplicationContext();
			MainForm form = new MainForm(context);

			if (args.Length > 0)
			{
				// The project is opened from the message loop, once the window is shown and the
				// splash closed: filling the statistics grid before that can hang Mono's DataGrid.
				string projectFile = args[0];
				form.Shown += delegate
				{
					form.BeginInvoke(new MethodInvoker(delegate
					{
						form.GetMenuBar().GetFileMenuPresenter().LoadProjectFile(projectFile, false);
					}));
				};
			}
			form.Show();

			LauncherForm.StopSpider();
			System.Windows.Forms.Application.Run(form);
		}

		/// <summary>
		/// Closing the splash aborts its thread. Mono hands that abort to the ThreadException
		/// handlers as well, where the .NET Framework does not; it is not an error to report.
		/// </summary>
		private static void OnThreadException(object sender, ThreadExceptionEventArgs e)
		{
			if (e.Exception is ThreadAbortException)
			{
				return;
			}
			ErrorReportForm.OnThreadException(sender, e);
		}
	}
}
