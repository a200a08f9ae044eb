using System;
using System.Collections;
using System.Windows.Forms;
using Velrinia.WebSpider;
using Xunit;

namespace Crawler.Tests
{
	public class StartTests
	{
		/// <summary>
		/// Runs the action while a timer closes the first modal form of type T it finds open;
		/// returns that form (null if none opened).
		/// </summary>
		internal static T CloseDialog<T>(Action action) where T : Form
		{
			T found = null;
			Timer timer = new Timer();
			timer.Interval = 100;
			// The timer runs until the action returns, so a dialog shown late is still closed.
			timer.Tick += delegate
			{
				foreach (Form open in Application.OpenForms)
				{
					if (open is T && open.Visible && open.Modal)
					{
						found = (T)open;
						timer.Stop();
						open.Close();
						return;
					}
				}
			};
			timer.Start();
			try
			{
				action();
			}
			finally
			{
				timer.Stop();
				timer.Dispose();
			}
			return found;
		}

		internal static Control FindText(Control parent, string text)
		{
			foreach (Control child in parent.Controls)
			{
				if (child.Text == text)
				{
					return child;
				}
				Control inner = FindText(child, text);
				if (inner != null)
				{
					return inner;
				}
			}
			return null;
		}

		[Fact]
		public void MainOpensTheWindowAndTheProjectGivenToIt()
		{
			string path = System.IO.Path.GetTempFileName();
			SettingsStore.SaveToFile(path, new ProjectContext(), "key", "value");
			MainForm shown = null;
			ProjectContext opened = null;
			Timer timer = new Timer();
			timer.Interval = 100;
			int ticks = 0;
			timer.Tick += delegate
			{
				foreach (Form open in Application.OpenForms)
				{
					if (open is MainForm && open.Visible)
					{
						shown = (MainForm)open;
						opened = shown.GetProjectContext();
					}
				}
				if (opened != null || ++ticks > 50)
				{
					timer.Stop();
					Application.Exit();
				}
			};
			timer.Start();
			try
			{
				Program.Main(new string[] { path });
			}
			finally
			{
				timer.Dispose();
				System.IO.File.Delete(path);
			}
			Assert.NotNull(shown);
			Assert.NotNull(opened);
			Assert.Equal(path, opened.saveFilePath);
			Assert.Equal(-1, opened.currentState);
			Assert.NotNull(shown.Menu);
			Assert.True(shown.GetMenuBar().CloseProjectItem.Enabled);
		}

		[Fact]
		public void ExitKeepsThePlacementForTheNextStart()
		{
			string path = MainForm.SettingsFilePath;
			byte[] saved = System.IO.File.Exists(path) ? System.IO.File.ReadAllBytes(path) : null;
			System.Reflection.BindingFlags any = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static;
			string keyName = (string)typeof(Velrinia.Application.WebSpiderFamily.UserInterface.Model.ApplicationContext).GetNestedType("ApplicationConstants", any).GetField("SettingKey", any).GetValue(null);
			Microsoft.Win32.RegistryKey existing = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(keyName);
			if (existing != null)
			{
				existing.Close();
			}
			MainForm form = new MainForm(MainForm.LoadApplicationContext());
			System.Drawing.Point placed = new System.Drawing.Point(0, 0);
			bool closed = false;
			Timer timer = new Timer();
			timer.Interval = 200;
			timer.Tick += delegate
			{
				timer.Stop();
				try
				{
					form.Location = new System.Drawing.Point(form.Location.X + 37, form.Location.Y + 23);
					placed = form.Location;
					AppMainMenu menu = form.GetMenuBar();
					menu.GetFileMenuPresenter().HandleEvent(menu.ExitItem, EventArgs.Empty);
					closed = true;
				}
				finally
				{
					// A failed exit still ends the message loop, so the test fails instead of waiting.
					if (!closed)
					{
						form.Close();
					}
				}
			};
			try
			{
				timer.Start();
				Application.Run(form);
				Assert.True(closed);
				Assert.Equal(placed, MainForm.LoadApplicationContext().windowPosition);
			}
			finally
			{
				timer.Dispose();
				form.Dispose();
				if (saved != null)
				{
					System.IO.File.WriteAllBytes(path, saved);
				}
				else
				{
					System.IO.File.Delete(path);
				}
				if (existing == null)
				{
					Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(keyName, false);
				}
			}
		}

		[Fact]
		public void ProjectStatesDriveStatusAndMenus()
		{
			MainForm form = new MainForm(MainForm.LoadApplicationContext());
			try
			{
				form.Show();
				ProjectContext project = new ProjectContext();
				project.currentState = 1;
				form.ProcessProject(project, null, null);
				Assert.Same(project, form.GetProjectContext());
				Assert.Equal(HelperMethods.StringResources.ResourceKey03, form.GetStatusBar().Text);
				Assert.True(form.GetMenuBar().CloseProjectItem.Enabled);

				project.currentState = 3;
				form.ProcessProject(project, null, null);
				Assert.Equal(HelperMethods.StringResources.ResourceKey04, form.GetStatusBar().Text);

				form.ProcessProject(null, null, null);
				Assert.Null(form.GetProjectContext());
				Assert.False(form.GetMenuBar().CloseProjectItem.Enabled);
				Assert.Empty(form.GetTreeView().Nodes);
			}
			finally
			{
				form.Dispose();
			}
		}

		[Fact]
		public void JobHostDelegatesKeepTheTreeInStep()
		{
			MainForm form = new MainForm(MainForm.LoadApplicationContext());
			try
			{
				ProjectContext project = new ProjectContext();
				project.currentState = -1;
				form.ProcessProject(project, null, null);
				project.isModified = false;
				Job2 root = new Job2(0, "http://127.0.0.1/", null, null);
				form.GetAddRootJobHandler()(root);
				form.GetAddRootJobHandler()(root);
				Assert.Single(form.GetTreeView().Nodes);

				JobQueue queue = new JobQueue(0, 0);
				form.GetAddLinkJobsHandler()(1, new ArrayList(), queue, root);
				Assert.False(project.isModified);

				root.url = "http://127.0.0.1/a";
				form.GetRefreshJobHandler()(root);
				Assert.Equal("http://127.0.0.1/a", form.GetTreeView().Nodes[0].Text);
				Assert.True(project.isModified);

				form.GetDeleteJobHandler()(root);
				Assert.Empty(form.GetTreeView().Nodes);
			}
			finally
			{
				form.Dispose();
			}
		}

		[Fact]
		public void TrialRefusesSaveWithItsNotice()
		{
			MainForm form = new MainForm(MainForm.LoadApplicationContext());
			try
			{
				bool result = false;
				MessageDialog notice = CloseDialog<MessageDialog>(delegate { result = form.SaveProject(); });
				Assert.True(result);
				Assert.NotNull(notice);
				Assert.NotNull(FindText(notice, HelperMethods.StringResources.Lookup(form.GetMenuBar().SaveProjectItem.Text)));
			}
			finally
			{
				form.Dispose();
			}
		}

		[Fact]
		public void ViewMenuTogglesPanelsAndRemembersThem()
		{
			MainForm form = new MainForm(MainForm.LoadApplicationContext());
			try
			{
				form.Show();
				AppMainMenu menu = form.GetMenuBar();
				MainMenuHandler view = menu.GetViewMenuPresenter();
				bool shown = form.GetAppContext().viewOptions.toolbarVisible;
				view.HandleEvent(menu.ToolbarItem, EventArgs.Empty);
				Assert.Equal(!shown, menu.ToolbarItem.Checked);
				Assert.Equal(!shown, form.GetToolBar().Visible);
				Assert.Equal(!shown, form.GetAppContext().viewOptions.toolbarVisible);

				view.HandleEvent(menu.BrowserModeItem, EventArgs.Empty);
				Assert.False(form.GetStatusBar().Visible);
				Assert.False(menu.LinkStructureTreeItem.Checked);
				view.HandleEvent(menu.ProjectModeItem, EventArgs.Empty);
				Assert.True(form.GetStatusBar().Visible);
				Assert.True(form.GetToolBar().Visible);
				Assert.True(form.GetAppContext().viewOptions.linkStructureTreeVisible);
			}
			finally
			{
				form.Dispose();
			}
		}
	}
}
