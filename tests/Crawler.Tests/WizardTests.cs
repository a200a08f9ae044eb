using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Velrinia.WebSpider;
using Xunit;

namespace Crawler.Tests
{
	public class WizardTests : IDisposable
	{
		const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		readonly MainForm form = new MainForm(MainForm.LoadApplicationContext());
		readonly List<Timer> timers = new List<Timer>();
		readonly string saveDir = Path.Combine(Path.GetTempPath(), "wizard-" + Guid.NewGuid().ToString("N"));

		public void Dispose()
		{
			foreach (Timer timer in timers)
				timer.Dispose();
			form.Dispose();
			if (Directory.Exists(saveDir))
				Directory.Delete(saveDir, true);
		}

		// Reads a field or property through any number of nested private members.
		static T Get<T>(object target, params string[] path)
		{
			foreach (string name in path)
			{
				object value = null;
				bool found = false;
				for (Type type = target.GetType(); type != null && !found; type = type.BaseType)
				{
					FieldInfo field = type.GetField(name, Members);
					PropertyInfo property = field == null ? type.GetProperty(name, Members) : null;
					if (field != null || property != null)
					{
						value = field != null ? field.GetValue(target) : property.GetValue(target, null);
						found = true;
					}
				}
				Assert.True(found, name);
				target = value;
			}
			return (T)target;
		}

		static object Call(object target, string method, params object[] args)
		{
			for (Type type = target.GetType(); type != null; type = type.BaseType)
			{
				MethodInfo info = type.GetMethod(method, Members);
				if (info != null)
					return info.Invoke(target, args);
			}
			throw new MissingMethodException(method);
		}

		static void Click(object target, string handler)
		{
			Call(target, handler, null, EventArgs.Empty);
		}

		// Acts on the first modal form of type T once its modal loop runs.
		void WhenShown<T>(Action<T> act) where T : Form
		{
			Timer timer = new Timer();
			timer.Interval = 50;
			timers.Add(timer);
			timer.Tick += delegate
			{
				foreach (Form open in Application.OpenForms)
				{
					if (open is T && open.Modal && open.Visible)
					{
						timer.Stop();
						act((T)open);
						return;
					}
				}
			};
			timer.Start();
		}

		// Closes the next notice or question with the given answer.
		void Answer(DialogResult answer)
		{
			WhenShown<Form>(notice => notice.DialogResult = answer);
		}

		ProjectSettingsDialog NewWizard()
		{
			// As MainWindow.StartNewProject creates it.
			return new ProjectSettingsDialog(form);
		}

		void Next(ProjectSettingsDialog wizard)
		{
			wizard.OnNextClicked(null, EventArgs.Empty);
		}

		TextBox AddressBox(ProjectSettingsDialog wizard)
		{
			return Get<TextBox>(wizard.GetPage(ProjectSettingsDialog.PageIndex.DownloadPage), "controls", "addressListTextBox");
		}

		[Fact]
		public void FileNewProjectShowsTheWizardAndItsNextButtonMovesOnWithoutClosingIt()
		{
			int pageAfterNext = -1;
			WhenShown<ProjectSettingsDialog>(wizard =>
			{
				Get<Button>(wizard, "nextButton").PerformClick();
				WhenShown<ProjectSettingsDialog>(still =>
				{
					pageAfterNext = Get<ushort>(still, "currentPageIndex");
					Get<Button>(still, "cancelButton").PerformClick();
				});
			});
			new MainWindow(form).StartNewProject();
			Assert.Equal(1, pageAfterNext);
			Assert.Null(form.GetProjectContext());
		}

		[Fact]
		public void NewProjectIsBuiltThroughEveryPageAndRunLaterHandsItToTheMainWindow()
		{
			ProjectSettingsDialog wizard = NewWizard();
			Next(wizard);

			// Addresses and site login.
			IViewHost addresses = wizard.GetPage(ProjectSettingsDialog.PageIndex.DownloadPage);
			AddressBox(wizard).Text = "http://127.0.0.1:1/a/\r\nhttp://127.0.0.1:1/b/";
			Get<TextBox>(addresses, "controls", "userNameTextBox").Text = "user";
			Get<TextBox>(addresses, "controls", "passwordTextBox").Text = "pass";
			Next(wizard);
			Assert.Equal(2, Get<ushort>(wizard, "currentPageIndex"));

			// Page filter: depth and an advanced URL filter.
			IViewHost filters = wizard.GetPage(ProjectSettingsDialog.PageIndex.FilterPage);
			Get<ComboBox>(filters, "comboBoxExplorationDepth").Text = "3";
			WhenShown<ConstraintsDialog>(dialog =>
			{
				Get<TextBox>(dialog, "controls", "StringLookup").Text = " /Docs/ ";
				Click(dialog, "OnOkClick");
			});
			Click(filters, "buttonURLFilter_Click");
			Next(wizard);

			// Download filter: a custom file-type rule through the Add menu's last entry.
			IViewHost types = wizard.GetPage(ProjectSettingsDialog.PageIndex.ProxyPage);
			WhenShown<JobOptionsForm>(dialog =>
			{
				Get<TextBox>(dialog, "controls", "FirstTextBox").Text = "Docs";
				Get<TextBox>(dialog, "controls", "SecondTextBox").Text = "pdf";
				// No size limits: the boxes hold the stand-in of the empty text they are compared with.
				Get<TextBox>(dialog, "controls", "ThirdTextBox").Text = "#1548444455";
				Get<TextBox>(dialog, "controls", "FourthTextBox").Text = "#1548444455";
				Click(dialog, "OnOkClicked");
			});
			Menu.MenuItemCollection entries = Get<Button>(types, "ui", "AddButton").ContextMenu.MenuItems;
			Call(types, "OnFileTypeMenuClick", entries[entries.Count - 1], EventArgs.Empty);
			Next(wizard);

			// Preferences: save folder, a link tag, a cookie and a project password.
			ControlHelpers2 preferences = (ControlHelpers2)wizard.GetPage(ProjectSettingsDialog.PageIndex.AdvancedPage);
			Get<TextBox>(preferences, "Controls", "SaveDirectoryTextBox").Text = saveDir;
			WhenShown<LinkEditorForm>(editor =>
			{
				WhenShown<LinkEditForm>(tag =>
				{
					Get<TextBox>(tag, "_box_TagName").Text = "frame2";
					Get<TextBox>(tag, "_box_UriAttName").Text = "src";
					Click(tag, "_btn_Input_Click");
				});
				Click(editor, "OnAddClick");
				Click(editor, "OnOkClick");
			});
			Click(preferences, "OnLinkTagsClicked");
			Get<CheckBox>(preferences, "Controls", "acceptAndReturnCookiesCheckBox").Checked = true;
			Get<CheckBox>(preferences, "Controls", "useCustomCookiesCheckBox").Checked = true;
			WhenShown<CookieEditDialog>(dialog =>
			{
				Get<TextBox>(dialog, "controls", "NameTextBox").Text = "sid";
				Get<TextBox>(dialog, "controls", "ValueTextBox").Text = "42";
				Get<TextBox>(dialog, "controls", "PathTextBox").Text = "docs";
				Get<TextBox>(dialog, "controls", "DomainTextBox").Text = "127.0.0.1";
				Click(dialog, "okButton_Click");
			});
			Click(preferences, "OnAddCookieClicked");
			Get<TextBox>(preferences, "Controls", "usernameTextBox").Text = "secret";
			Get<TextBox>(preferences, "Controls", "confirmationTextBox").Text = "secret";

			// Run Later: the trial's Save As gate shows its notice.
			Answer(DialogResult.OK);
			Click(wizard, "OKButton_Click");

			ProjectContext project = wizard.GetProject();
			Assert.Equal(DialogResult.OK, wizard.DialogResult);
			Assert.Same(project, form.GetProjectContext());
			string jobs = string.Join("\n", project.mainJobAdapter.GetJobUrls());
			Assert.Contains("http://127.0.0.1:1/a/", jobs);
			Assert.Contains("http://127.0.0.1:1/b/", jobs);
			Assert.Equal("user", project.webAuthentication.GetUserName());
			Assert.Equal(3, project.parsingConstrains.depth);
			Assert.Equal(new[] { "/docs/" }, project.parsingConstrains.GetStartUrls());
			Assert.Equal(-1, project.downloadConstrains.GetSizeRange("pdf").to);
			Assert.NotEmpty(project.preferences.parsingPreference.linkTagCollection.GetTags("frame2"));
			Assert.Equal("/docs", project.preferences.GetCookiePreference().customCookies[0].Path);
			Assert.NotNull(project.preferences.privacyPreference.projectAuthentication);
			Assert.Equal(saveDir, project.preferences.savePreference.GetSaveDirectory().TrimEnd('/', '\\'));
			wizard.Dispose();
		}

		[Fact]
		public void KnownAddressModeUsesTheShortPageListAndRunLaterOpensTheProject()
		{
			IntPtr handle = form.Handle; // the address page queues the downloads on the window's thread
			ProjectSettingsDialog wizard = NewWizard();
			Get<RadioButton>(wizard.GetPage(ProjectSettingsDialog.PageIndex.ProjectPage), "radioButton_DownloadListOfFiles").Checked = true;
			Next(wizard);
			Assert.Equal(3, Get<IViewHost[]>(wizard, "pages").Length);
			AddressBox(wizard).Text = "http://127.0.0.1:1/f.zip";
			Next(wizard);
			Assert.Same(wizard.GetPage(ProjectSettingsDialog.PageIndex.AdvancedPage), Get<IViewHost[]>(wizard, "pages")[2]);
			Assert.Equal(DialogResult.None, wizard.DialogResult);

			Get<TextBox>((ControlHelpers2)wizard.GetPage(ProjectSettingsDialog.PageIndex.AdvancedPage), "Controls", "SaveDirectoryTextBox").Text = saveDir;
			Answer(DialogResult.OK);
			Click(wizard, "OKButton_Click");
			Assert.Equal(DialogResult.OK, wizard.DialogResult);
			Assert.True(form.GetProjectContext().IsKnownAddressDownloadMode());
			wizard.Dispose();
		}

		[Fact]
		public void AddressCheckStopsNextOnAnEmptyOrInvalidAddress()
		{
			ProjectSettingsDialog wizard = NewWizard();
			Next(wizard);
			// "#1548444455" is the stand-in of the empty text that the check compares with.
			foreach (string text in new[] { "#1548444455", "http://exa mple:xx/" })
			{
				AddressBox(wizard).Text = text;
				Answer(DialogResult.OK);
				Next(wizard);
				Assert.Equal(1, Get<ushort>(wizard, "currentPageIndex"));
			}
			Assert.Equal("http://127.0.0.1:1/x/", ProjectSettingsControl.NormalizeUrl(" http://127.0.0.1:1/x "));
			Assert.Equal("http://127.0.0.1:1/x.html", ProjectSettingsControl.NormalizeUrl("http://127.0.0.1:1/x.html"));
			wizard.Dispose();
		}

		[Fact]
		public void BatchButtonExpandsTheStarIntoAddresses()
		{
			ProjectSettingsDialog wizard = NewWizard();
			Next(wizard);
			AddressBox(wizard).Text = "http://127.0.0.1:1/";
			WhenShown<OptionsForm>(batch =>
			{
				// An emptied letter box does not stop the preview from following the address.
				Get<TextBox>(batch, "controls", "ToLetterTextBox").Text = "";
				Get<TextBox>(batch, "controls", "UrlTextBox").Text = "http://127.0.0.1:1/p*.html";
				Get<RadioButton>(batch, "controls", "NumbersButton").Checked = false;
				Get<TextBox>(batch, "controls", "FromLetterTextBox").Text = "c";
				Get<TextBox>(batch, "controls", "ToLetterTextBox").Text = "a";
				Click(batch, "OnOkClick");
			});
			Click(wizard.GetPage(ProjectSettingsDialog.PageIndex.DownloadPage), "OnFooterClick");
			string box = AddressBox(wizard).Text;
			Assert.Contains("http://127.0.0.1:1/pa.html", box);
			Assert.Contains("http://127.0.0.1:1/pb.html", box);
			Assert.Contains("http://127.0.0.1:1/pc.html", box);

			// Numbers: a reversed range comes back descending; the preview keeps from, to-1 and to.
			string[] numbers = OptionsForm.SplitEscaped("u*", '*', true, 3, 1, 1, 'a', 'a', false);
			Assert.Equal(3, numbers.Length);
			Assert.EndsWith("3", numbers[0]);
			Assert.EndsWith("1", numbers[2]);
			Assert.Equal(4, OptionsForm.SplitEscaped("u*", '*', true, 4, 1, 1, 'a', 'a', false).Length);
			// A padding of ten digits or more still ends.
			Assert.EndsWith("7", OptionsForm.SplitEscaped("u*", '*', true, 7, 7, 10, 'a', 'a', false)[0]);
			string[] preview = OptionsForm.SplitEscaped("u*", '*', true, 1, 10, 2, 'a', 'a', true);
			Assert.Equal(4, preview.Length);
			Assert.EndsWith("9", preview[2]);
			Assert.EndsWith("10", preview[3]);
			Assert.Null(OptionsForm.SplitEscaped("u", '*', true, 1, 2, 1, 'a', 'a', false));
			wizard.Dispose();
		}

		[Fact]
		public void SizeRangesConvertUnitsAndRejectAReversedRange()
		{
			Assert.Equal(1572864, new SizeRange(1.5, 2, -1, 0).GetFromBytes());
			Assert.Equal(-1, new SizeRange(1.5, 2, -1, 0).GetToBytes());
			SizeRange parsed = JobOptionsForm.ParseSizeRange("2 " + JobOptionsForm.SelectionOptions[1], null);
			Assert.Equal(2048, parsed.GetFromBytes());
			Assert.Equal(-1, parsed.to);

			JobOptionsForm dialog = new JobOptionsForm();
			Get<TextBox>(dialog, "controls", "FirstTextBox").Text = "Docs";
			Get<TextBox>(dialog, "controls", "SecondTextBox").Text = "pdf";
			Get<TextBox>(dialog, "controls", "ThirdTextBox").Text = "3";
			Get<TextBox>(dialog, "controls", "FourthTextBox").Text = "2";
			Answer(DialogResult.OK);
			Click(dialog, "OnOkClicked");
			Assert.Equal(DialogResult.None, dialog.DialogResult);
			dialog.Dispose();
		}

		[Fact]
		public void PropertiesSaveAppliesAChangeAndMarksTheProjectModified()
		{
			ProjectContext project = new ProjectContext();
			project.preferences = (Preferences)form.GetAppContext().preferences.Clone();
			project.preferences.savePreference.saveDirectory = saveDir;
			project.mainJobAdapter.AddJob(new Job2((short)0, "http://127.0.0.1:1/", null, null));

			// As DownloadController.ShowProperties creates it.
			ProjectSettingsDialog properties = new ProjectSettingsDialog(project, form);
			Get<ComboBox>(Get<IViewHost[]>(properties, "pages")[1], "comboBoxExplorationDepth").Text = "5";
			Answer(DialogResult.No);
			Call(properties, "OnSaveClicked", null, EventArgs.Empty);

			Assert.Equal(DialogResult.OK, properties.DialogResult);
			Assert.True(project.isModified);
			Assert.Equal(5, project.parsingConstrains.depth);
			Assert.Same(project, form.GetProjectContext());
			properties.Dispose();
		}
	}
}
