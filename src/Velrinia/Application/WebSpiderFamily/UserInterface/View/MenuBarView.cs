/*
 * Builds the main window's menu bar and keeps each item's enabled and checked state in step with
 * the application and the current project. The constructor runs in a fixed order. It stores
 * mainApplication first, because InitializeComponent reads the application name for the Web item.
 * InitializeComponent then builds the items, initView refreshes them from both contexts, and
 * addActionListeners binds one action object per top-level menu to the Click events beneath it.
 * Every refresh reads its state from mainApplication rather than from the arguments passed in.
 */
using System;

using System.IO;
using System.Drawing.Printing;
using System.Windows.Forms;
using Velrinia.Application.WebSpiderFamily.UserInterface.Model;
using Velrinia.Application.WebSpiderFamily.UserInterface.Controller;
using Velrinia.WebSpider;

namespace Velrinia.Application.WebSpiderFamily.UserInterface.View
{
	public class MenuBarView : System.Windows.Forms.MainMenu, IContextUpdater
	{
		#region Constructors
		public MenuBarView(IWebSpiderFamilyMember mainApplication)
		{
			// This must come before InitializeComponent, which calls
			// mainApplication.getApplicationName(); a null here throws there.
			this.mainApplication = mainApplication;
			InitializeComponent();
			initView();
			addActionListeners();
		}
		#endregion

		/// <summary>
		/// The getters return the same instances that addActionListeners registered as Click
		/// handlers, so any state set on them affects what menu clicks do.
		/// </summary>
		public FileActions getFileActions()
		{
			return fileActions;
		}

		public EditActions getEditActions()
		{
			return editActions;
		}

		public ProjectActions getProjectActions()
		{
			return projectActions;
		}

		public ViewActions getViewActions()
		{
			return viewActions;
		}

		public HelpActions getHelpActions()
		{
			return helpAcitons;
		}

		public RegistrationActions getRegistrationActions()
		{
			return registrationActions;
		}

		#region Initialization
		protected void initView()
		{
			// Nulls are fine here because updateContexts ignores all three parameters.
			updateContexts(null, null, null);
		}

		protected void updateViewWithApplicationContext()
		{
			ApplicationContext context = mainApplication.getApplicationContext();
			// Without a context the View items keep their designer defaults: Toolbar, Link
			// Structure Tree and Status Bar checked.
			if (context == null) {
				return;
			}

			menuItemToolbar.Checked = context.viewOptions.toolbarVisible;
			menuItemLinkStructureTree.Checked = context.viewOptions.linkStructureTreeVisible;
			menuItemStatusBar.Checked = context.viewOptions.statusBarVisible;
			menuItemMinimizeToSystemTray.Checked = context.viewOptions.minimizedToSystemTray;

			if (!context.generalOptions.recentProjectHistoryEnabled)
			{
				menuItemRecentProjects.Enabled = false;
			}

			// These are four fixed slots; slot i shows context.getRecentProject(i) for i = 0 to 3.
			MenuItem[] menus = new MenuItem[]{menuItemProjectPath1, menuItemProjectPath2,
												  menuItemProjectPath3, menuItemProjectPath4};

			// The Recent Projects submenu is enabled only when the context reports at least one
			// recent project.
			if (context.getRecentProjectCount() == 0)
			{
				menuItemRecentProjects.Enabled = false;
			}
			else
			{
				menuItemRecentProjects.Enabled = true;
			}
			// A null path disables the slot and shows "&2 Empty" for i = 1; a path "C:\a.wsp" in
			// slot 0 shows "&1 C:\a.wsp". The "&" makes the digit the access key.
			for (int i=0; i<menus.Length; i++) {
				string path = context.getRecentProject(i);
				if (path == null) {
					menus[i].Enabled = false;
					menus[i].Text = "&" + (i+1) + " Empty";
				}
				else {
					menus[i].Enabled = true;
					menus[i].Text = "&" + (i+1) + " " + path;
				}
			}
		}

		protected void updateViewWithProjectContext()
		{
			// With no working project, Project, Close, Save and Save As are disabled and the
			// method returns. Run, Pause and Stop keep their last state but sit under the disabled
			// Project menu.
			if (!mainApplication.isWorkingProjectExisted())
			{
				menuItemProject.Enabled = false;
				menuItemCloseProject.Enabled = false;
				menuItemSaveProject.Enabled = false;
				menuItemSaveProjectAs.Enabled = false;
				return;
			}
			
			menuItemProject.Enabled = true;
			menuItemCloseProject.Enabled = true;
			menuItemSaveProjectAs.Enabled = true;

			ProjectContext context = mainApplication.getProjectContext();
			// Save needs unsaved changes; Save As only needs an open project.
			if (context.isModified) {
				menuItemSaveProject.Enabled = true;
			} else {
				menuItemSaveProject.Enabled = false;
			}
			// Run is enabled when idle, finished, terminated or stopped. Pause is enabled only
			// while connecting, parsing or downloading. Stop stays enabled in STOPPED too. A state
			// not listed here leaves all three items as they were.
			switch (context.currentState)
			{
				case ProjectState.UNCONNECTED:
				case ProjectState.PARSE_TERMINATED:
					menuItemRun.Enabled = true;
					menuItemPause.Enabled = false;
					menuItemStop.Enabled = false;
					break;
				case ProjectState.CONNECTING:
				case ProjectState.PARSING:
				case ProjectState.DOWNLOADING:
				case ProjectState.PARSE_DOWNLOADING:
					menuItemRun.Enabled = false;
					menuItemPause.Enabled = true;
					menuItemStop.Enabled = true;
					break;
				case ProjectState.STOPPED:
					menuItemRun.Enabled = true;
					menuItemPause.Enabled = false;
					menuItemStop.Enabled = true;
					break;
				case ProjectState.DOWNLOAD_TERMINATED:
					menuItemRun.Enabled = true;
					menuItemPause.Enabled = false;
					menuItemStop.Enabled = false;
					break;
			}
		}

		public ProjectContext getProjectContext()
		{
			return mainApplication.getProjectContext();
		}
		#endregion Initialization

		#region Update contexts
		public void updateContexts(ProjectContext projectContext, ParsingController pc, DownloadController dc)
		{
			updateViewWithApplicationContext();
			updateViewWithProjectContext();
		}
		#endregion Update contexts

		#region Event Handlers
		/// <summary>
		/// Each assignment inside a call also keeps the action object for the matching getter.
		/// Every action object receives the same mainApplication.
		/// </summary>
		protected void addActionListeners()
		{
			// File Menu Items
			addActionListener(FILE_INDEX, fileActions = new FileActions(mainApplication));

			// Edit Menu Items
			addActionListener(EDIT_INDEX, editActions = new EditActions(mainApplication));

			// Project Menu Items
			addActionListener(PROJECT_INDEX, projectActions = new ProjectActions(mainApplication));

			// View Menu Items
			addActionListener(VIEW_INDEX, viewActions = new ViewActions(mainApplication));

			// Help Menu Items
			addActionListener(HELP_INDEX, helpAcitons = new HelpActions(mainApplication));

			// Registration Menu Items
			addActionListener(REGISTRATION_INDEX, registrationActions = new RegistrationActions(mainApplication));
		}

		/// <summary>
		/// One shared delegate is attached to the Click event of each child of the top menu and
		/// each grandchild. That reaches entries such as Pending Pages and the recent-project
		/// slots, but it also reaches separators and parent items. Items nested three levels deep
		/// would get no handler. menuIndex is a position in this.MenuItems, so it must match the
		/// order used in InitializeComponent.
		/// </summary>
		protected void addActionListener(int menuIndex, IActionListener actionListener)
		{
			EventHandler ac = new EventHandler(actionListener.actionPerformed);
			MenuItem topMenu = (MenuItem)this.MenuItems[menuIndex];
			foreach (MenuItem i in topMenu.MenuItems)
			{
				i.Click += ac;
				foreach (MenuItem ii in i.MenuItems)
				{
					ii.Click += ac;
				}
			}
		}
		#endregion Event Handlers

		#region Component Designer generated code
		/// <summary>
		/// The order of the top-level AddRange must match FILE_INDEX through REGISTRATION_INDEX, or
		/// addActionListener binds actions to the wrong menu. A Text of "-" renders a separator,
		/// and "&amp;" marks the access key. The two Display entries are placed with
		/// MenuItems.Add(index, item) instead of setting Index.
		/// </summary>
		private void InitializeComponent()
		{
			this.menuItemFile = new System.Windows.Forms.MenuItem();
			this.menuItemNewWindow = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItemNewProject = new System.Windows.Forms.MenuItem();
			this.menuItemOpenProject = new System.Windows.Forms.MenuItem();
			this.menuItemCloseProject = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.menuItemSaveProject = new System.Windows.Forms.MenuItem();
			this.menuItemSaveProjectAs = new System.Windows.Forms.MenuItem();
			this.menuItemProjectPathSeperator = new System.Windows.Forms.MenuItem();
			this.menuItem14 = new System.Windows.Forms.MenuItem();
			this.menuItemExit = new System.Windows.Forms.MenuItem();
			this.menuItemEdit = new System.Windows.Forms.MenuItem();
			this.menuItemFavorites = new System.Windows.Forms.MenuItem();
			this.menuItemProxy = new System.Windows.Forms.MenuItem();
			this.menuItemMemoryLimit = new System.Windows.Forms.MenuItem();
			this.menuItem20 = new System.Windows.Forms.MenuItem();
			this.menuItemOptions = new System.Windows.Forms.MenuItem();
			this.menuItemProject = new System.Windows.Forms.MenuItem();
			this.menuItemRun = new System.Windows.Forms.MenuItem();
			this.menuItemPause = new System.Windows.Forms.MenuItem();
			this.menuItemStop = new System.Windows.Forms.MenuItem();
			this.menuItem27 = new System.Windows.Forms.MenuItem();
			this.menuItemRestart = new System.Windows.Forms.MenuItem();
			this.menuItemRestartAll = new System.Windows.Forms.MenuItem();
			this.menuItem30 = new System.Windows.Forms.MenuItem();
			this.menuItemUpdate = new System.Windows.Forms.MenuItem();
			this.menuItemUpdateAll = new System.Windows.Forms.MenuItem();
			this.menuItem31 = new System.Windows.Forms.MenuItem();
			this.menuItemPageQueued = new System.Windows.Forms.MenuItem();
			this.menuItemPagePending = new System.Windows.Forms.MenuItem();
			this.menuItemPageCompleted = new System.Windows.Forms.MenuItem();
			this.menuItemPageFailed = new System.Windows.Forms.MenuItem();
			this.menuItemDownloadQueued = new System.Windows.Forms.MenuItem();
			this.menuItemDownloadPending = new System.Windows.Forms.MenuItem();
			this.menuItemDownloadCompleted = new System.Windows.Forms.MenuItem();
			this.menuItemDownloadFailed = new System.Windows.Forms.MenuItem();
			this.menuItem33 = new System.Windows.Forms.MenuItem();
			this.menuItemProperties = new System.Windows.Forms.MenuItem();
			this.menuItemView = new System.Windows.Forms.MenuItem();
			this.menuItemToolbar = new System.Windows.Forms.MenuItem();
			this.menuItemLinkStructureTree = new System.Windows.Forms.MenuItem();
			this.menuItemStatusBar = new System.Windows.Forms.MenuItem();
			this.menuItem40 = new System.Windows.Forms.MenuItem();
			this.menuItemDisplayMode = new System.Windows.Forms.MenuItem();
			this.menuItemDisplayModeWebSurfer = new System.Windows.Forms.MenuItem();
			this.menuItemDisplayModeWebExplorer = new System.Windows.Forms.MenuItem();
			this.menuItem40a = new System.Windows.Forms.MenuItem();
			this.menuItemMinimizeToSystemTray = new System.Windows.Forms.MenuItem();
			this.menuItemHelp = new System.Windows.Forms.MenuItem();
			this.menuItemHelpTopics = new System.Windows.Forms.MenuItem();
			this.menuItem46 = new System.Windows.Forms.MenuItem();
			this.menuItemWeb = new System.Windows.Forms.MenuItem();
			this.menuItem48 = new System.Windows.Forms.MenuItem();
			this.menuItemAbout = new System.Windows.Forms.MenuItem();
			this.menuItemTellaFriend = new System.Windows.Forms.MenuItem();
			this.menuItemRecentProjects = new System.Windows.Forms.MenuItem();
			this.menuItemProjectPath1 = new System.Windows.Forms.MenuItem();
			this.menuItemProjectPath2 = new System.Windows.Forms.MenuItem();
			this.menuItemProjectPath3 = new System.Windows.Forms.MenuItem();
			this.menuItemProjectPath4 = new System.Windows.Forms.MenuItem();
			this.menuItemRegistration = new System.Windows.Forms.MenuItem();
			this.menuItemOrderOnline = new System.Windows.Forms.MenuItem();
			this.menuItemRegister = new System.Windows.Forms.MenuItem();
			// 
			// MenuBarView
			// 
			this.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																			this.menuItemFile,
																			this.menuItemEdit,
																			this.menuItemProject,
																			this.menuItemView,
																			this.menuItemHelp,
																			this.menuItemRegistration});
			// 
			// menuItemFile
			// 
			this.menuItemFile.Index = 0;
			this.menuItemFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.menuItemNewWindow,
																						 this.menuItem1,
																						 this.menuItemNewProject,
																						 this.menuItemOpenProject,
																						 this.menuItemCloseProject,
																						 this.menuItem6,
																						 this.menuItemSaveProject,
																						 this.menuItemSaveProjectAs,
																						 this.menuItemProjectPathSeperator,
																						 this.menuItemRecentProjects,
																						 this.menuItem14,
																						 this.menuItemExit});
			this.menuItemFile.Text = "&File";
			// 
			// menuItemNewWindow
			// 
			this.menuItemNewWindow.Index = 0;
			this.menuItemNewWindow.Text = "New &Window...";
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 1;
			this.menuItem1.Text = "-";
			// 
			// menuItemNewProject
			// 
			this.menuItemNewProject.Index = 2;
			this.menuItemNewProject.Text = "&New Project...";
			// 
			// menuItemOpenProject
			// 
			this.menuItemOpenProject.Index = 3;
			this.menuItemOpenProject.Text = "&Open Project...";
			// 
			// menuItemCloseProject
			// 
			this.menuItemCloseProject.Index = 4;
			this.menuItemCloseProject.Text = "&Close Project";
			// 
			// menuItem6
			// 
			this.menuItem6.Index = 5;
			this.menuItem6.Text = "-";
			// 
			// menuItemSaveProject
			// 
			this.menuItemSaveProject.Index = 6;
			this.menuItemSaveProject.Text = "&Save Project";
			// 
			// menuItemSaveProjectAs
			// 
			this.menuItemSaveProjectAs.Index = 7;
			this.menuItemSaveProjectAs.Text = "Save Project &As...";
			// 
			// menuItemProjectPathSeperator
			// 
			this.menuItemProjectPathSeperator.Index = 8;
			this.menuItemProjectPathSeperator.Text = "-";
			// 
			// menuItem14
			// 
			this.menuItem14.Index = 10;
			this.menuItem14.Text = "-";
			// 
			// menuItemExit
			// 
			this.menuItemExit.Index = 11;
			this.menuItemExit.Text = "E&xit";
			// 
			// menuItemEdit
			// 
			this.menuItemEdit.Index = 1;
			this.menuItemEdit.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.menuItemFavorites,
																						 this.menuItemProxy,
																						 this.menuItemMemoryLimit,
																						 this.menuItem20,
																						 this.menuItemOptions});
			this.menuItemEdit.Text = "&Edit";
			// 
			// menuItemFavorites
			// 
			this.menuItemFavorites.Index = 0;
			this.menuItemFavorites.Text = "My &Favorites...";
			// 
			// menuItemProxy
			// 
			this.menuItemProxy.Index = 1;
			this.menuItemProxy.Text = "&Proxy Server...";
			// 
			// menuItemMemoryLimit
			// 
			this.menuItemMemoryLimit.Index = 2;
			this.menuItemMemoryLimit.Text = "&Memory...";
			// 
			// menuItem20
			// 
			this.menuItem20.Index = 3;
			this.menuItem20.Text = "-";
			// 
			// menuItemOptions
			// 
			this.menuItemOptions.Index = 4;
			this.menuItemOptions.Text = "&Options...";
			// 
			// menuItemProject
			// 
			this.menuItemProject.Index = 2;
			this.menuItemProject.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							this.menuItemRun,
																							this.menuItemPause,
																							this.menuItemStop,
																							this.menuItem27,
																							this.menuItemRestart,
																							this.menuItemRestartAll,
																							this.menuItem30,
																							this.menuItemUpdate,
																							this.menuItemUpdateAll,
																							this.menuItem31,
																							this.menuItemPageQueued,
																							this.menuItemDownloadQueued,
																							this.menuItem33,
																							this.menuItemProperties});
			this.menuItemProject.Text = "&Project";
			// 
			// menuItemRun
			// 
			this.menuItemRun.Index = 0;
			this.menuItemRun.Text = "&Run";
			// 
			// menuItemPause
			// 
			this.menuItemPause.Index = 1;
			this.menuItemPause.Text = "P&ause";
			// 
			// menuItemStop
			// 
			this.menuItemStop.Index = 2;
			this.menuItemStop.Text = "&Stop";
			// 
			// menuItem27
			// 
			this.menuItem27.Index = 3;
			this.menuItem27.Text = "-";
			// 
			// menuItemRestart
			// 
			this.menuItemRestart.Index = 4;
			this.menuItemRestart.Text = "Restar&t";
			// 
			// menuItemRestartAll
			// 
			this.menuItemRestartAll.Index = 5;
			this.menuItemRestartAll.Text = "Restart A&ll";
			// 
			// menuItem30
			// 
			this.menuItem30.Index = 6;
			this.menuItem30.Text = "-";
			// 
			// menuItemUpdate
			// 
			this.menuItemUpdate.Index = 7;
			this.menuItemUpdate.Text = "&Update";
			// 
			// menuItemUpdateAll
			// 
			this.menuItemUpdateAll.Index = 8;
			this.menuItemUpdateAll.Text = "Updat&e All";
			// 
			// menuItem31
			// 
			this.menuItem31.Index = 9;
			this.menuItem31.Text = "-";
			// 
			// menuItemPageQueued
			// 
			this.menuItemPageQueued.Index = 10;
			this.menuItemPageQueued.Text = "Page &Queued";
			this.menuItemPageQueued.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							   this.menuItemPagePending,
																							   this.menuItemPageCompleted,
																							   this.menuItemPageFailed});
			// 
			// menuItemPagePending
			// 
			this.menuItemPagePending.Index = 0;
			this.menuItemPagePending.Text = "&Pending Pages...";
			// 
			// menuItemPageCompleted
			// 
			this.menuItemPageCompleted.Index = 1;
			this.menuItemPageCompleted.Text = "&Completed Pages...";
			// 
			// menuItemPageFailed
			// 
			this.menuItemPageFailed.Index = 2;
			this.menuItemPageFailed.Text = "&Failed Pages...";
			// 
			// menuItemDownloadQueued
			// 
			this.menuItemDownloadQueued.Index = 11;
			this.menuItemDownloadQueued.Text = "&Download Queued";
			this.menuItemDownloadQueued.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																								   this.menuItemDownloadPending,
																								   this.menuItemDownloadCompleted,
																								   this.menuItemDownloadFailed});
			// 
			// menuItemDownloadPending
			// 
			this.menuItemDownloadPending.Index = 0;
			this.menuItemDownloadPending.Text = "&Pending Downloads...";
			// 
			// menuItemDownloadCompleted
			// 
			this.menuItemDownloadCompleted.Index = 1;
			this.menuItemDownloadCompleted.Text = "&Completed Downloads...";
			// 
			// menuItemDownloadFailed
			// 
			this.menuItemDownloadFailed.Index = 2;
			this.menuItemDownloadFailed.Text = "&Failed Downloads...";
			// 
			// menuItem33
			// 
			this.menuItem33.Index = 12;
			this.menuItem33.Text = "-";
			// 
			// menuItemProperties
			// 
			this.menuItemProperties.Index = 13;
			this.menuItemProperties.Text = "&Properties...";
			// 
			// menuItemView
			// 
			this.menuItemView.Index = 3;
			this.menuItemView.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.menuItemToolbar,
																						 this.menuItemLinkStructureTree,
																						 this.menuItemStatusBar,
																						 this.menuItem40,
																						 this.menuItemDisplayMode,
																						 this.menuItem40a,
																						 this.menuItemMinimizeToSystemTray});
			this.menuItemView.Text = "&View";
			// 
			// menuItemToolbar
			// 
			this.menuItemToolbar.Checked = true;
			this.menuItemToolbar.Index = 0;
			this.menuItemToolbar.Text = "&Toolbar";
			// 
			// menuItemLinkStructureTree
			// 
			this.menuItemLinkStructureTree.Checked = true;
			this.menuItemLinkStructureTree.Index = 1;
			this.menuItemLinkStructureTree.Text = "&Link Structure Tree";
			// 
			// menuItemStatusBar
			// 
			this.menuItemStatusBar.Checked = true;
			this.menuItemStatusBar.Index = 2;
			this.menuItemStatusBar.Text = "&Status Bar";
			// 
			// menuItem40
			// 
			this.menuItem40.Index = 3;
			this.menuItem40.Text = "-";
			// 
			// menuItemDisplayMode
			// 
			this.menuItemDisplayMode.Index = 4;
			this.menuItemDisplayMode.Text = "Display";
			this.menuItemDisplayMode.MenuItems.Add(0, this.menuItemDisplayModeWebSurfer);
			this.menuItemDisplayMode.MenuItems.Add(1, this.menuItemDisplayModeWebExplorer);
			// 
			// menuItemDisplayModeWebSurfer
			// 
			this.menuItemDisplayModeWebSurfer.Text = "Browser Mode";
			// 
			// menuItemDisplayModeWebExplorer
			// 
			this.menuItemDisplayModeWebExplorer.Text = "Project Mode";
			// 
			// menuItem40a
			// 
			this.menuItem40a.Index = 5;
			this.menuItem40a.Text = "-";
			// 
			// menuItemMinimizeToSystemTray
			// 
			this.menuItemMinimizeToSystemTray.Index = 6;
			this.menuItemMinimizeToSystemTray.Text = "&Minimize to System Tray";
			// 
			// menuItemHelp
			// 
			this.menuItemHelp.Index = 4;
			this.menuItemHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.menuItemHelpTopics,
																						 this.menuItem46,
																						 this.menuItemWeb,
																						 this.menuItem48,
																						 this.menuItemAbout,
																						 this.menuItemTellaFriend});
			this.menuItemHelp.Text = "&Help";
			// 
			// menuItemHelpTopics
			// 
			this.menuItemHelpTopics.Index = 0;
			this.menuItemHelpTopics.Text = "&Help...";
			// 
			// menuItem46
			// 
			this.menuItem46.Index = 1;
			this.menuItem46.Text = "-";
			// 
			// menuItemWeb
			// 
			this.menuItemWeb.Index = 2;
			this.menuItemWeb.Text = mainApplication.getApplicationName() + " on the &Web";
			// 
			// menuItem48
			// 
			this.menuItem48.Index = 3;
			this.menuItem48.Text = "-";
			// 
			// menuItemAbout
			// 
			this.menuItemAbout.Index = 4;
			this.menuItemAbout.Text = "&About...";
			// 
			// menuItemTellaFriend
			// 
			this.menuItemTellaFriend.Index = 5;
			this.menuItemTellaFriend.Text = "&Tell a Friend...";
			// 
			// menuItemRecentProjects
			// 
			this.menuItemRecentProjects.Index = 9;
			this.menuItemRecentProjects.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																								   this.menuItemProjectPath1,
																								   this.menuItemProjectPath2,
																								   this.menuItemProjectPath3,
																								   this.menuItemProjectPath4});
			this.menuItemRecentProjects.Text = "&Recent Projects";
			// 
			// menuItemProjectPath1
			// 
			this.menuItemProjectPath1.Index = 0;
			this.menuItemProjectPath1.Text = "&1 Empty";
			// 
			// menuItemProjectPath2
			// 
			this.menuItemProjectPath2.Index = 1;
			this.menuItemProjectPath2.Text = "&2 Empty";
			// 
			// menuItemProjectPath3
			// 
			this.menuItemProjectPath3.Index = 2;
			this.menuItemProjectPath3.Text = "&3 Empty";
			// 
			// menuItemProjectPath4
			// 
			this.menuItemProjectPath4.Index = 3;
			this.menuItemProjectPath4.Text = "&4 Empty";
			// 
			// menuItemRegistration
			// 
			this.menuItemRegistration.Index = 5;
			this.menuItemRegistration.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																								 this.menuItemOrderOnline,
																								 this.menuItemRegister});
			this.menuItemRegistration.Text = "&Registration";
			// 
			// menuItemOrderOnline
			// 
			this.menuItemOrderOnline.Index = 0;
			this.menuItemOrderOnline.Text = "&Order Now...";
			// 
			// menuItemRegister
			// 
			this.menuItemRegister.Index = 1;
			this.menuItemRegister.Text = "&Enter Activation Code...";
		}
		#endregion

		/// <summary>
		/// These are positions in the top-level AddRange in InitializeComponent.
		/// </summary>
		public const int FILE_INDEX = 0;
		public const int EDIT_INDEX = 1;
		public const int PROJECT_INDEX = 2;
		public const int VIEW_INDEX = 3;
		public const int HELP_INDEX = 4;
		public const int REGISTRATION_INDEX = 5;

		/// <summary>
		/// Shared with every action object and read by both refresh methods on each update.
		/// </summary>
		protected IWebSpiderFamilyMember mainApplication;

		protected FileActions fileActions;
		protected EditActions editActions;
		protected ProjectActions projectActions;
		protected ViewActions viewActions;
		protected HelpActions helpAcitons;
		protected RegistrationActions registrationActions;

		public System.Windows.Forms.MenuItem menuItemFile;
		public System.Windows.Forms.MenuItem menuItemNewWindow;
		public System.Windows.Forms.MenuItem menuItemNewProject;
		public System.Windows.Forms.MenuItem menuItemOpenProject;
		public System.Windows.Forms.MenuItem menuItemCloseProject;
		private System.Windows.Forms.MenuItem menuItem6;
		public System.Windows.Forms.MenuItem menuItemSaveProject;
		public System.Windows.Forms.MenuItem menuItemSaveProjectAs;
		public System.Windows.Forms.MenuItem menuItemProjectPathSeperator;
		private System.Windows.Forms.MenuItem menuItem14;
		public System.Windows.Forms.MenuItem menuItemExit;
		public System.Windows.Forms.MenuItem menuItemEdit;
		public System.Windows.Forms.MenuItem menuItemFavorites;
		public System.Windows.Forms.MenuItem menuItemProxy;
		public System.Windows.Forms.MenuItem menuItemMemoryLimit;
		private System.Windows.Forms.MenuItem menuItem20;
		public System.Windows.Forms.MenuItem menuItemOptions;
		public System.Windows.Forms.MenuItem menuItemProject;
		public System.Windows.Forms.MenuItem menuItemRun;
		public System.Windows.Forms.MenuItem menuItemStop;
		private System.Windows.Forms.MenuItem menuItem27;
		public System.Windows.Forms.MenuItem menuItemRestart;
		public System.Windows.Forms.MenuItem menuItemRestartAll;
		private System.Windows.Forms.MenuItem menuItem30;
		public System.Windows.Forms.MenuItem menuItemUpdate;
		public System.Windows.Forms.MenuItem menuItemUpdateAll;
		private System.Windows.Forms.MenuItem menuItem31;
		/// <summary>
		/// The two queue parents are private, while their Pending, Completed and Failed children
		/// are public fields.
		/// </summary>
		private System.Windows.Forms.MenuItem menuItemPageQueued;
		public System.Windows.Forms.MenuItem menuItemPagePending;
		public System.Windows.Forms.MenuItem menuItemPageCompleted;
		public System.Windows.Forms.MenuItem menuItemPageFailed;
		private System.Windows.Forms.MenuItem menuItemDownloadQueued;
		public System.Windows.Forms.MenuItem menuItemDownloadPending;
		public System.Windows.Forms.MenuItem menuItemDownloadCompleted;
		public System.Windows.Forms.MenuItem menuItemDownloadFailed;
		private System.Windows.Forms.MenuItem menuItem33;
		public System.Windows.Forms.MenuItem menuItemProperties;
		public System.Windows.Forms.MenuItem menuItemView;
		public System.Windows.Forms.MenuItem menuItemToolbar;
		public System.Windows.Forms.MenuItem menuItemLinkStructureTree;
		public System.Windows.Forms.MenuItem menuItemStatusBar;
		private System.Windows.Forms.MenuItem menuItem40;
		public System.Windows.Forms.MenuItem menuItemDisplayModeWebSurfer;
		public System.Windows.Forms.MenuItem menuItemDisplayModeWebExplorer;
		private System.Windows.Forms.MenuItem menuItemDisplayMode;
		private System.Windows.Forms.MenuItem menuItem40a;
		public System.Windows.Forms.MenuItem menuItemMinimizeToSystemTray;
		public System.Windows.Forms.MenuItem menuItemHelp;
		public System.Windows.Forms.MenuItem menuItemHelpTopics;
		private System.Windows.Forms.MenuItem menuItem46;
		public System.Windows.Forms.MenuItem menuItemWeb;
		private System.Windows.Forms.MenuItem menuItem48;
		public System.Windows.Forms.MenuItem menuItemAbout;
		public System.Windows.Forms.MenuItem menuItemTellaFriend;
		public System.Windows.Forms.MenuItem menuItemPause;
		public System.Windows.Forms.MenuItem menuItemRecentProjects;
		public System.Windows.Forms.MenuItem menuItemProjectPath1;
		public System.Windows.Forms.MenuItem menuItemProjectPath2;
		public System.Windows.Forms.MenuItem menuItemProjectPath3;
		public System.Windows.Forms.MenuItem menuItemProjectPath4;
		private System.Windows.Forms.MenuItem menuItem1;
		public System.Windows.Forms.MenuItem menuItemRegistration;
		public System.Windows.Forms.MenuItem menuItemOrderOnline;
		public System.Windows.Forms.MenuItem menuItemRegister;
	}
}
