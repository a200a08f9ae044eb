using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Velrinia.WebSpider;
using Xunit;
using ApplicationContext = Velrinia.Application.WebSpiderFamily.UserInterface.Model.ApplicationContext;

namespace Crawler.Tests
{
	public class ModelTests
	{
		static string TempFile()
		{
			return Path.Combine(Path.GetTempPath(), "model-" + Guid.NewGuid().ToString("N") + ".prj");
		}

		static ProjectContext NewProject(string saveDirectory)
		{
			ProjectContext project = new ProjectContext();
			project.preferences.savePreference.saveDirectory = saveDirectory;
			project.parsingConstrains.depth = 3;
			project.pendingParsingJobQueue.Add(new Job2(0, "http://127.0.0.1/start.html", "start", null));
			project.pendingParsingJobQueue.Add(new Job2(0, "http://127.0.0.1/second.html", "second", null));
			project.failedDownloadJobs.Add(new Job2(1, "http://127.0.0.1/a.zip", "a", null));
			return project;
		}

		// Runs the action on the UI thread while a modal dialog is shown, once a form of type T is open.
		static Timer WhenOpen<T>(Action<T> action) where T : Form
		{
			Timer timer = new Timer();
			timer.Interval = 100;
			int ticks = 0;
			timer.Tick += delegate
			{
				foreach (Form open in Application.OpenForms)
				{
					if (open is T && open.Visible)
					{
						timer.Stop();
						action((T)open);
						return;
					}
				}
				if (++ticks > 50)
				{
					timer.Stop();
				}
			};
			timer.Start();
			return timer;
		}

		[Fact]
		public void ProjectSavedAndOpenedThroughFileMenuKeepsSettingsAndQueues()
		{
			string path = TempFile();
			string saveDirectory = Path.Combine(Path.GetTempPath(), "model-site-" + Guid.NewGuid().ToString("N"));
			MainForm form = new MainForm(new ApplicationContext());
			try
			{
				ProjectContext project = NewProject(saveDirectory);
				project.saveFilePath = path;
				project.isModified = true;
				form.ProcessProject(project, null, null);
				// The start job in the link tree, with a download found under it.
				JobType start = project.pendingParsingJobQueue.Peek(), download = project.failedDownloadJobs.Peek();
				start.treeNode = new TreeNode(start.url);
				start.treeNode.Tag = start;
				download.treeNode = new TreeNode(download.url);
				download.treeNode.Tag = download;
				start.treeNode.Nodes.Add(download.treeNode);
				form.GetTreeView().Nodes.Add(start.treeNode);
				MainWindow fileMenu = form.GetMenuBar().GetFileMenuPresenter();

				Assert.True(fileMenu.SaveCurrentProject());
				Assert.False(project.isModified);
				Assert.Null(project.linkStructureTreeSave);
				Assert.Equal(path, form.GetAppContext().GetRecentProject(0));
				// Saving again writes over the file, through a backup that is then removed.
				project.isModified = true;
				Assert.True(fileMenu.SaveCurrentProject());
				Assert.Single(Directory.GetFiles(Path.GetDirectoryName(path), Path.GetFileNameWithoutExtension(path) + "*"));
				form.GetAppContext().ClearRecentProjects();

				Assert.True(fileMenu.LoadProjectFile(path, false));
				ProjectContext opened = form.GetProjectContext();
				Assert.Equal(path, form.GetAppContext().GetRecentProject(0));
				Assert.NotSame(project, opened);
				Assert.Equal(path, opened.saveFilePath);
				Assert.False(opened.isModified);
				Assert.Equal(3, opened.parsingConstrains.depth);
				Assert.Equal(saveDirectory, opened.preferences.savePreference.saveDirectory.TrimEnd('\\', '/'));
				Assert.True(Directory.Exists(saveDirectory));
				Assert.Equal(2, opened.pendingParsingJobQueue.Size());
				Assert.Equal("http://127.0.0.1/start.html", opened.pendingParsingJobQueue.Peek().url);
				Assert.Equal("http://127.0.0.1/second.html", opened.pendingParsingJobQueue.Peek().next.url);
				Assert.Same(opened.pendingParsingJobQueue, opened.pendingParsingJobQueue.Peek().queue);
				Assert.Equal(1, opened.failedDownloadJobs.Size());
				TreeNodeCollection nodes = form.GetTreeView().Nodes;
				Assert.Equal(1, nodes.Count);
				Assert.Same(opened.pendingParsingJobQueue.Peek(), nodes[0].Tag);
				Assert.Same(nodes[0], opened.pendingParsingJobQueue.Peek().treeNode);
				Assert.Same(opened.failedDownloadJobs.Peek(), nodes[0].Nodes[0].Tag);
				Assert.Null(opened.linkStructureTreeSave);

				// A file that holds no project is refused with a notice, and the open project is closed.
				SettingsStore.SaveToFile(path, new ApplicationContext(), form.GetApplicationId(), form.GetProductVersion());
				bool noticed = false;
				Timer timer = WhenOpen<MessageDialog>(notice => { noticed = true; notice.Close(); });
				Assert.False(fileMenu.LoadProjectFile(path, false));
				timer.Dispose();
				Assert.True(noticed);
				Assert.Null(form.GetProjectContext());
			}
			finally
			{
				form.Dispose();
				File.Delete(path);
				if (Directory.Exists(saveDirectory))
				{
					Directory.Delete(saveDirectory, true);
				}
			}
		}

		[Fact]
		public void FailedSaveKeepsThePreviousFile()
		{
			string directory = Path.Combine(Path.GetTempPath(), "model-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(directory);
			string path = Path.Combine(directory, "site.prj");
			File.WriteAllText(path, "previous");
			MainForm form = new MainForm(new ApplicationContext());
			try
			{
				ProjectContext project = NewProject(directory);
				// A value that cannot be serialised makes the write fail half way.
				project.SetAdditionalProperty((ProjectContext.ADDITIONAL_PROPERTY_ID_ENUM)1, new System.Collections.ArrayList { this });
				project.saveFilePath = path;
				project.isModified = true;
				form.ProcessProject(project, null, null);
				bool noticed = false;
				Timer timer = WhenOpen<MessageDialog>(notice => { noticed = true; notice.Close(); });
				Assert.False(form.GetMenuBar().GetFileMenuPresenter().SaveCurrentProject());
				timer.Dispose();
				Assert.True(noticed);
				Assert.True(project.isModified);
				Assert.Equal("previous", File.ReadAllText(path));
				Assert.Single(Directory.GetFiles(directory));
			}
			finally
			{
				form.Dispose();
				Directory.Delete(directory, true);
			}
		}

		[Fact]
		public void ProjectFileHeaderMismatchIsRefused()
		{
			string path = TempFile();
			try
			{
				SettingsStore.SaveToFile(path, new ProjectContext(), "Other", "1.0");
				Assert.IsType<ProjectContext>(SettingsStore.LoadFromFile(path, "Other", "1.0", false, false));
				Assert.Equal("Other", Assert.Throws<SettingsStore.LoadException>(() => SettingsStore.LoadFromFile(path, "Mine", "1.0", false, false)).Detail);
				Assert.Equal("1.0", Assert.Throws<SettingsStore.SaveException>(() => SettingsStore.LoadFromFile(path, "Other", "2.0", false, false)).Key);
				Assert.IsType<ProjectContext>(SettingsStore.LoadFromFile(path, "Mine", "2.0", true, true));
			}
			finally
			{
				File.Delete(path);
			}
		}

		[Fact]
		public void PasswordProtectedProjectAsksForItsPasswordOnOpen()
		{
			string path = TempFile();
			MainForm form = new MainForm(new ApplicationContext());
			try
			{
				ProjectContext project = NewProject(Path.GetTempPath());
				project.preferences.privacyPreference.projectAuthentication = new Authentication(null, "secret", "the hint");
				project.saveFilePath = path;
				form.ProcessProject(project, null, null);
				MainWindow fileMenu = form.GetMenuBar().GetFileMenuPresenter();
				Assert.True(fileMenu.SaveCurrentProject());
				// The file holds the password only in its ciphered form; the open project keeps it readable.
				Assert.DoesNotContain("secret", File.ReadAllText(path));
				Assert.Equal("secret", project.preferences.privacyPreference.projectAuthentication.GetPassword());

				// Cancel leaves no project open.
				string hint = null;
				Timer timer = WhenOpen<LoginForm>(login =>
				{
					foreach (Control control in login.Controls)
					{
						if (control is TextBox && ((TextBox)control).ReadOnly)
						{
							hint = control.Text;
						}
					}
					login.CancelButton.PerformClick();
				});
				Assert.False(fileMenu.LoadProjectFile(path, false));
				timer.Dispose();
				Assert.Equal("the hint", hint);
				Assert.Null(form.GetProjectContext());

				// The right password opens it, with the password readable again.
				timer = WhenOpen<LoginForm>(login =>
				{
					foreach (Control control in login.Controls)
					{
						if (control is TextBox && ((TextBox)control).PasswordChar == '*')
						{
							control.Text = " secret ";
						}
					}
					login.AcceptButton.PerformClick();
				});
				// File > Recent Projects > first item, as the menu calls it.
				fileMenu.HandleEvent(form.GetMenuBar().RecentProjectItem1, EventArgs.Empty);
				timer.Dispose();
				Assert.Equal(path, form.GetProjectContext().saveFilePath);
				Assert.Equal("secret", form.GetProjectContext().preferences.privacyPreference.projectAuthentication.GetPassword());
			}
			finally
			{
				form.Dispose();
				File.Delete(path);
			}
		}

		[Fact]
		public void JobQueueKeepsItsLinksThroughAddRemoveMoveAndUpdate()
		{
			JobQueue pending = new JobQueue(0, 0);
			JobQueue failed = new JobQueue(0, 1);
			Job2 a = new Job2(0, "a", null, null), b = new Job2(0, "b", null, null), c = new Job2(0, "c", null, null);
			pending.Add(a);
			pending.Add(b);
			pending.Add(c);
			Assert.Equal(3, pending.Size());

			// Adding to another queue takes the job out of its old one.
			failed.Add(b);
			Assert.Equal(2, pending.Size());
			Assert.Same(c, a.next);
			Assert.Same(a, c.previous);
			Assert.Same(failed, b.queue);

			// moveToHead of the tail puts it first and moves the tail back.
			pending.moveToHead(c);
			Assert.Equal(2, pending.Size());
			Assert.Same(c, pending.Peek());
			Assert.Same(a, pending.tail);
			Assert.Null(a.next);

			// Update swaps a job in place; the old one is unlinked.
			Job2 d = new Job2(0, "d", null, null);
			pending.Update(a, d);
			Assert.Same(pending, d.queue);
			Assert.Same(d, pending.tail);
			Assert.Same(d, c.next);
			Assert.Null(a.queue);

			pending.Remove(d);
			Assert.Same(c, pending.tail);
			Assert.Same(c, pending.Remove());
			Assert.Null(pending.Remove());
			Assert.Equal(0, pending.Size());
			Assert.Null(pending.tail);
		}

		[Fact]
		public void RecentProjectListKeepsFourNewestWithoutRepeatingTheFirst()
		{
			ApplicationContext context = new ApplicationContext();
			for (int i = 1; i <= 5; i++)
			{
				context.AddRecentProject("p" + i);
			}
			context.AddRecentProject("p5");
			Assert.Equal(4, context.GetRecentProjectCount());
			Assert.Equal("p5", context.GetRecentProject(0));
			Assert.Equal("p2", context.GetRecentProject(3));
			Assert.Null(context.GetRecentProject(4));

			context.generalOptions.recentProjectHistoryEnabled = false;
			context.AddRecentProject("p6");
			Assert.Equal("p5", context.GetRecentProject(0));
		}

		[Fact]
		public void SettingsAreKeptFromExitToTheNextStart()
		{
			string file = MainForm.SettingsFilePath;
			// The registry key the application context names (ApplicationContext.ApplicationConstants.SettingKey).
			string keyName = OptionsForm2.DecodeSecondString(338547374, 7);
			byte[] savedFile = File.Exists(file) ? File.ReadAllBytes(file) : null;
			bool hadDirectory = Directory.Exists(Path.GetDirectoryName(file));
			RegistryKey key = Registry.CurrentUser.OpenSubKey(keyName);
			System.Collections.Generic.Dictionary<string, object> savedValues = null;
			if (key != null)
			{
				savedValues = new System.Collections.Generic.Dictionary<string, object>();
				foreach (string name in key.GetValueNames())
				{
					savedValues[name] = key.GetValue(name);
				}
				key.Close();
			}
			bool autoRun = false;
			string project = TempFile();
			try
			{
				MainForm form = new MainForm(MainForm.LoadApplicationContext());
				try
				{
					ApplicationContext context = form.GetAppContext();
					context.AddRecentProject(project);
					autoRun = !context.generalOptions.autoRunOpenedProject;
					context.generalOptions.autoRunOpenedProject = autoRun;
					context.viewOptions.statusBarVisible = false;
					// What File > Exit stores (its Application.Exit would end later dialogs of this process).
					form.SaveApplicationContext(context);
				}
				finally
				{
					form.Dispose();
				}

				form = new MainForm(MainForm.LoadApplicationContext());
				try
				{
					ApplicationContext context = form.GetAppContext();
					Assert.Equal(project, context.GetRecentProject(0));
					Assert.False(context.viewOptions.statusBarVisible);
					Assert.Equal(autoRun, context.generalOptions.autoRunOpenedProject);
					// The first File > Recent Projects item shows the kept project.
					Assert.True(form.GetMenuBar().RecentProjectItem1.Enabled);
					Assert.EndsWith(project, form.GetMenuBar().RecentProjectItem1.Text);
				}
				finally
				{
					form.Dispose();
				}

				// Settings written under another header are not taken; the defaults are used.
				SettingsStore.SaveToFile(file, MainForm.LoadApplicationContext(), "Other", keyName);
				Assert.Equal(0, MainForm.LoadApplicationContext().GetRecentProjectCount());
			}
			finally
			{
				if (savedFile != null)
				{
					File.WriteAllBytes(file, savedFile);
				}
				else if (hadDirectory)
				{
					File.Delete(file);
				}
				else
				{
					Directory.Delete(Path.GetDirectoryName(file), true);
				}
				Registry.CurrentUser.DeleteSubKeyTree(keyName, false);
				if (savedValues != null)
				{
					key = Registry.CurrentUser.CreateSubKey(keyName);
					foreach (var pair in savedValues)
					{
						key.SetValue(pair.Key, pair.Value);
					}
					key.Close();
				}
			}
		}
	}
}
