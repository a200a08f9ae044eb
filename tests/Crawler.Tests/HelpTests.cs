using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Crawler.Tests
{
	public class HelpTests
	{
		private static Control FindStartingWith(Control parent, string text)
		{
			foreach (Control child in parent.Controls)
			{
				if (child.Text != null && child.Text.StartsWith(text))
				{
					return child;
				}
				Control inner = FindStartingWith(child, text);
				if (inner != null)
				{
					return inner;
				}
			}
			return null;
		}

		[Fact]
		public void AboutShowsTrialAndVersion()
		{
			MainForm form = new MainForm(MainForm.LoadApplicationContext());
			try
			{
				form.Show();
				AppMainMenu menu = form.GetMenuBar();
				LauncherForm about = StartTests.CloseDialog<LauncherForm>(delegate
				{
					menu.GetHelpMenuPresenter().HandleEvent(menu.AboutItem, EventArgs.Empty);
				});
				Assert.NotNull(about);
				Assert.NotNull(FindStartingWith(about, LoginForm.DecodeString(1304428142, 0)));
				// Trailing ".0" parts are dropped; a zero that ends a part stays.
				string version = System.Text.RegularExpressions.Regex.Replace(form.GetProductVersion(), @"(\.0)+$", "");
				Assert.NotNull(StartTests.FindText(about, version));
				Assert.NotEqual("", version);
			}
			finally
			{
				form.Dispose();
			}
		}

		private static TextBox ActivationBox(SettingsForm dialog, string name)
		{
			object controls = typeof(SettingsForm).GetField("controls", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
			return (TextBox)controls.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(controls);
		}

		private static Form PressOk(SettingsForm dialog)
		{
			MethodInfo ok = typeof(SettingsForm).GetMethod("OnOkClick", BindingFlags.NonPublic | BindingFlags.Instance);
			return StartTests.CloseDialog<Form>(delegate { ok.Invoke(dialog, new object[] { null, EventArgs.Empty }); });
		}

		[Fact]
		public void ActivationIsRefusedAndNeedsAnEmail()
		{
			MainForm form = new MainForm(MainForm.LoadApplicationContext());
			SettingsForm dialog = new SettingsForm(form);
			try
			{
				dialog.Show();
				ActivationBox(dialog, "valueBox").Text = "CODE-1234";
				Form message = PressOk(dialog);
				Assert.NotNull(message);
				Assert.Same(ActivationBox(dialog, "nameBox"), dialog.ActiveControl);

				ActivationBox(dialog, "nameBox").Text = "user@example.com";
				PressOk(dialog);
				Assert.False(dialog.IsDisposed);
				Assert.True(dialog.Visible);
			}
			finally
			{
				dialog.Dispose();
				form.Dispose();
			}
		}

		[Fact]
		public void ErrorDialogCopiesItsDetails()
		{
			ErrorReportForm report = null;
			ErrorReportForm.IsReporting = false;
			string copied = null;
			report = StartTests.CloseDialog<ErrorReportForm>(delegate
			{
				ErrorReportForm.OnThreadException(null, new ThreadExceptionEventArgs(new InvalidOperationException("broken")));
			});
			Assert.NotNull(report);
			Assert.Contains("broken", report.DetailsBox.Text);

			report = new ErrorReportForm("t", "broken", "details of the fault", false);
			try
			{
				report.Show();
				report.ClickNo(null, EventArgs.Empty);
				copied = Clipboard.GetText();
				Assert.Equal("details of the fault", copied);
				Assert.Equal("details of the fault", report.DetailsBox.Text);
				report.OptionCheck.Checked = true;
				report.CloseForm(null, EventArgs.Empty);
				Assert.True(ErrorReportForm.IsReporting);
			}
			finally
			{
				ErrorReportForm.IsReporting = false;
				report.Dispose();
			}
		}
	}
}
