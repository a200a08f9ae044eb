/*
 * Shows a modal error dialog for exceptions that reach the application's unhandled-exception and
 * thread-exception handlers. OnUnhandledException and OnThreadException each build a message and a
 * detail text, then open a new ErrorReportForm. Its constructor passes those texts, an error icon
 * and three button handlers to ConfigureContent. The static IsReporting flag is shared between
 * dialogs: CloseForm copies the dialog's checkbox into it, and once it is true OnThreadException
 * shows no further dialogs, while the unhandled path ignores it.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Velrinia.Application.WebSpiderFamily.UserInterface.Model;
using Velrinia.WebSpider;
namespace Crawler
{
	public class ErrorReportForm : MessageDialog
	{
		/// <summary>
		/// With isText true, two of the optional label texts stay null; otherwise all three are
		/// supplied.
		/// </summary>
		public ErrorReportForm(string text, string message, string detail, bool isText)
		{
			string left3 = null;
			string successfully_generated_ = null;
			string click_Detials_ = null;
			bool flag = isText;
			if (flag)
			{
				left3 = global::Crawler.LoginForm.DecodeString(1304427607, 6);
			}
			else
			{
				left3 = StartupController.DecodeString(527353825, 1);
				successfully_generated_ = global::Crawler.OptionsForm2.DecodeSecondString(338546823, 2);
				click_Detials_ = global::Crawler.LoginForm.DecodeString(1304427741, 0);
			}
			this.ConfigureContent(text, MemoryOptions.GetErrorIcon(707, 695).ToBitmap(), left3, message, successfully_generated_, detail, MainPresenter.StatusWorker.LookupText(61049894, 7), click_Detials_, StartupController.DecodeString(527353366, 2), new EventHandler(this.ClickNo), new EventHandler(this.CloseForm), new EventHandler(ErrorReportForm.ClickYes));
		}

		/// <summary>
		/// Puts the whole detail text on the clipboard by selecting all of it and copying.
		/// </summary>
		public void ClickNo(object sender, EventArgs e)
		{
			DetailsBox.SelectAll();
			DetailsBox.Copy();
			DetailsBox.Undo();
		}

		public void CloseForm(object sender, EventArgs e)
		{
			IsReporting = OptionCheck.Checked;
			this.DialogResult = DialogResult.Ignore;
			base.Close();
		}

		public static void ClickYes(object sender, EventArgs e)
		{
			StringBuilderUtil.ExitProcess(735, 654);
		}

		public static void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
		{
			string message = null;
			string text = null;
			// ExceptionObject need not be an Exception; in that case the message is its type name,
			// and the detail is formatted from that name and its ToString.
			Exception ext = e.ExceptionObject as Exception;
			bool flag = ext != null;
			if (flag)
			{
				message = DownloadConstrains.GetExceptionMessage(ext, 275, 317);
				text = FilterRuleCollection.ExceptionText(ext, 307, 313);
			}
			else
			{
				message = JobType.GetTypeName(DownloadPreference.GetObjectType(e.ExceptionObject, 96, 99), 653, 713);
				text = string.Format(global::Crawler.LoginForm.DecodeString(1304427735, 7), message, e.ExceptionObject.ToString(), Environment.NewLine);
			}
			new ErrorReportForm(StartupController.DecodeString(527353356, 7) + AppResources.gv, message, text, true).ShowDialog();
		}

		public static void OnThreadException(object sender, ThreadExceptionEventArgs e)
		{
			if (!IsReporting)
			{
				new ErrorReportForm(AppResources.gv, Velrinia.WebSpider.DownloadConstrains.GetExceptionMessage(e.Exception, 79, 97), e.Exception.ToString(), false).ShowDialog();
			}
		}

		public static bool IsReporting = false;
	}
}
