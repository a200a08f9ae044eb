/*
 * Builds a six-part main menu (file, edit, project, view, help, toolbar) and keeps its items in
 * step with the application and project state held by the main view. The constructor creates and
 * arranges every item, sets their enabled, checked and text state from the view, then creates one
 * event sink per top-level menu and routes that menu's clicks to it. ProcessProject rebuilds the
 * state from the view. It fills view check marks and recent-project entries, enables project
 * commands by job state, and inserts or removes optional Project menu items. The static helpers at
 * the end each wrap a single Windows Forms call behind two integer arguments.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;


using Velrinia.WebSpider;
using Velrinia.Application.WebSpiderFamily.UserInterface.Model;

namespace Crawler
{
	/// <summary>
	/// Class describing main menu
	/// </summary>
	public class AppMainMenu : MainMenu, 
        IProjectProcessor
	{
        /// <summary>
        /// Main window reference
        /// </summary>
        protected IMainView controller;
		/// <summary>
		/// One event sink per top-level menu, each built on the main view in CreatePresenters and
		/// returned by the matching getter; they stay null until the constructor reaches that step.
		/// </summary>
		protected MainWindow fileMenuPresenter;
		protected PreferenceEventHandler editMenuPresenter;
		protected DownloadController projectMenuPresenter;
		protected MainMenuHandler viewMenuPresenter;
		protected BrowserSessionController helpMenuPresenter;
		protected StartupController toolBarPresenter;

		/// <summary>
		/// Public so that other code can reach individual items; each is created in CreateMenuItems
		/// and placed in a fixed position of its parent collection.
		/// </summary>
		public System.Windows.Forms.MenuItem FileMenu;
		public System.Windows.Forms.MenuItem NewWindowItem;
		public System.Windows.Forms.MenuItem NewProjectItem;
		public System.Windows.Forms.MenuItem OpenProjectItem;
		public System.Windows.Forms.MenuItem CloseProjectItem;
		public System.Windows.Forms.MenuItem SaveProjectItem;
		public System.Windows.Forms.MenuItem SaveProjectAsItem;
		public System.Windows.Forms.MenuItem RecentProjectsSeparator;
		public System.Windows.Forms.MenuItem ExitItem;
		public System.Windows.Forms.MenuItem EditMenu;
		public System.Windows.Forms.MenuItem MyFavoritesItem;
		public System.Windows.Forms.MenuItem ProxyServerItem;
		public System.Windows.Forms.MenuItem MemoryItem;
		public System.Windows.Forms.MenuItem OptionsItem;
		public System.Windows.Forms.MenuItem ProjectMenu;
		public System.Windows.Forms.MenuItem RunItem;
		public System.Windows.Forms.MenuItem StopItem;
		public System.Windows.Forms.MenuItem RestartItem;
		public System.Windows.Forms.MenuItem RestartAllItem;
		public System.Windows.Forms.MenuItem UpdateItem;
		public System.Windows.Forms.MenuItem UpdateAllItem;
		public System.Windows.Forms.MenuItem PendingPagesItem;
		public System.Windows.Forms.MenuItem CompletedPagesItem;
		public System.Windows.Forms.MenuItem FailedPagesItem;
		public System.Windows.Forms.MenuItem PendingDownloadsItem;
		public System.Windows.Forms.MenuItem CompletedDownloadsItem;
		public System.Windows.Forms.MenuItem FailedDownloadsItem;
		public System.Windows.Forms.MenuItem PropertiesItem;
		public System.Windows.Forms.MenuItem ViewMenu;
		public System.Windows.Forms.MenuItem ToolbarItem;
		public System.Windows.Forms.MenuItem LinkStructureTreeItem;
		public System.Windows.Forms.MenuItem StatusBarItem;
		public System.Windows.Forms.MenuItem BrowserModeItem;
		public System.Windows.Forms.MenuItem ProjectModeItem;
		public System.Windows.Forms.MenuItem MinimizeToTrayItem;
		public System.Windows.Forms.MenuItem HelpMenu;
		public System.Windows.Forms.MenuItem HelpItem;
		public System.Windows.Forms.MenuItem WebSiteItem;
		public System.Windows.Forms.MenuItem AboutItem;
		public System.Windows.Forms.MenuItem TellAFriendItem;
		public System.Windows.Forms.MenuItem PauseItem;
		public System.Windows.Forms.MenuItem RecentProjectListMenu;
		public System.Windows.Forms.MenuItem RecentProjectItem1;
		public System.Windows.Forms.MenuItem RecentProjectItem2;
		public System.Windows.Forms.MenuItem RecentProjectItem3;
		public System.Windows.Forms.MenuItem RecentProjectItem4;
		public System.Windows.Forms.MenuItem ToolBarMenu;
		public System.Windows.Forms.MenuItem ToolBarMenuItem1;
		public System.Windows.Forms.MenuItem ToolBarMenuItem2;
        /// <summary>
        /// Holds the items kept out of the public fields: the separators, the display submenu and
        /// the page and download queue submenus. UpdateMenuState inserts and removes the queue
        /// submenus from the Project menu.
        /// </summary>
        private ProxyServerOptions.MainMenuItems sharedItems;
		/// <summary>
		/// Positions of the top-level menus in this menu's collection, matching the Index values
		/// and AddRange order in CreateMenuItems; BindMenuEvents uses them to find each menu, so
		/// they must change together with that order.
		/// </summary>
		public readonly int FileMenuIndex = 0;
		public readonly int EditMenuIndex = 1;
		public readonly int ProjectMenuIndex = 2;
		public readonly int ViewMenuIndex = 3;
		public readonly int HelpMenuIndex = 4;
		public readonly int ToolBarIndex = 5;
        
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="mainView"></param>
        public AppMainMenu(IMainView mainView)
		{
			// Must be set first, because CreateMenuItems reads the application name from the view
			// for the web site item's text.
			this.controller = mainView;
			// Items must exist before the state pass reads and toggles them.
			this.CreateMenuItems();
			this.InitializeMenuState();
			// Runs after the state pass. BindMenuEvents only reaches items that are in the
			// collections at that moment, so an item removed by the state pass gets no handler
			// here.
			this.CreatePresenters();
		}
        /// <summary>
        /// Return file menu presenter.
        /// </summary>
        /// <returns></returns>
		public MainWindow GetFileMenuPresenter()
		{
			// These getters return the sinks created in CreatePresenters, so they return null only
			// if called before the constructor has finished.
			return fileMenuPresenter;
		}
        /// <summary>
        /// Return edit menu presenter.
        /// </summary>
        /// <returns></returns>
		public PreferenceEventHandler GetEditMenuPresenter()
		{
			return this.editMenuPresenter;
		}
        /// <summary>
        /// Return project menu presenter.
        /// </summary>
        /// <returns></returns>
		public DownloadController GetProjectMenuPresenter()
		{
			return this.projectMenuPresenter;
		}
        /// <summary>
        /// Return view menu presenter.
        /// </summary>
        /// <returns></returns>
		public MainMenuHandler GetViewMenuPresenter()
		{
			return this.viewMenuPresenter;
		}
        /// <summary>
        /// Return help menu presenter.
        /// </summary>
        /// <returns></returns>
		public BrowserSessionController GetHelpMenuPresenter()
		{
			return this.helpMenuPresenter;
		}
        /// <summary>
        /// Return toolbar presenter.
        /// </summary>
        /// <returns></returns>
		public StartupController GetToolBarPresenter()
		{
			return this.toolBarPresenter;
		}
        /// <summary>
        /// Bring the menu items in line with the current state.
        /// </summary>
		protected void InitializeMenuState()
		{
			// ProcessProject ignores its arguments and reads everything back from the main view,
			// so nulls are enough here.
			this.ProcessProject(null, null, null);
		}
        /// <summary>
        /// Update view options and recent project history menu items.
        /// </summary>
		protected void BuildMenuState()
		{
			// A null context means there is no application state yet; the method stops and leaves
			// the check marks and recent entries as CreateMenuItems set them.
			Velrinia.Application.WebSpiderFamily.UserInterface.Model.ApplicationContext appContext = this.controller.GetAppContext();
			if (appContext == null)
			{
				return;
			}
			
			// Passes each view option flag with its View menu item, so the initial Checked = true
			// set in CreateMenuItems is replaced by the stored options.
			StreamHelper.SetMenuItemChecked(this.ToolbarItem, appContext.viewOptions.toolbarVisible, 87, 125);
			StreamHelper.SetMenuItemChecked(this.LinkStructureTreeItem, appContext.viewOptions.linkStructureTreeVisible, 727, 765);

			StreamHelper.SetMenuItemChecked(this.StatusBarItem, appContext.viewOptions.statusBarVisible, 429, 391);
			StreamHelper.SetMenuItemChecked(this.MinimizeToTrayItem, appContext.viewOptions.minimizedToSystemTray, 30, 52);
			
			// Disables the recent list when history is off. The check below sets the list's
			// enabled state again either way.
			if (!appContext.generalOptions.recentProjectHistoryEnabled)
			{
				BrowserView.SetMenuItemEnabled(this.RecentProjectListMenu, false, 626, 604);
			}

			// The four fixed slots the history is shown in; entries at positions four and above
			// are never shown.
			System.Windows.Forms.MenuItem[] recentItems = new System.Windows.Forms.MenuItem[] {this.RecentProjectItem1, this.RecentProjectItem2, this.RecentProjectItem3, this.RecentProjectItem4};
			
			// The enabled state of the list menu is set here on every call, so it depends on the
			// history setting and the recent project count.
			if (appContext.generalOptions.recentProjectHistoryEnabled && appContext.GetRecentProjectCount() != 0)
			{
				BrowserView.SetMenuItemEnabled(this.RecentProjectListMenu, true, 887, 857);
			}
			else
			{
				BrowserView.SetMenuItemEnabled(this.RecentProjectListMenu, false, 777, 807);
			}
			
			// Slot index is zero-based, while the number in the item text is index + 1, so the
			// first slot shows 1 and the fourth shows 4.
			for (int index = 0; index < recentItems.Length; index++)
			{
				// A null name marks an empty history position, and the slot is disabled instead of
				// hidden.
				string projectName = appContext.GetRecentProject(index);
				if (projectName != null)
				{
					BrowserView.SetMenuItemEnabled(recentItems[index], true, 877, 835);
					// Text is the concatenation of a prefix, the slot number, a separator and the
					// project name; for index 2 with a stored project the number part is 3.
					recentItems[index].Text = string.Concat(new object[] { OptionsForm2.DecodeString(708809954, 0), index + 1, MainPresenter.StatusWorker.LookupText(61049876, 0), projectName });
				}
				else
				{
					BrowserView.SetMenuItemEnabled(recentItems[index], false, 900, 938);
					// Empty slots keep their number in the text, built from the same prefix and
					// index + 1, but end with fixed text rather than a project name.
					HelperMethods.SetMenuText(recentItems[index], StringTable.AsyncRequestState.ConcatStrings(OptionsForm2.DecodeString(708809954, 0), index + 1, SpiderResponse.DecodeString(1548445400, 6), 281, 330), 127, 55);
				}
			}
		}
        /// <summary>
        /// Update menu items on project load or unload and on job state changes.
        /// </summary>
		protected void UpdateMenuState()
		{
			// When HasProject returns false, the Project menu and the project items are disabled and
			// the job state checks below are skipped.
			if (!this.controller.HasProject())
			{
				BrowserView.SetMenuItemEnabled(this.ProjectMenu, false, 42, 4);
				BrowserView.SetMenuItemEnabled(this.CloseProjectItem, false, 395, 421);
				BrowserView.SetMenuItemEnabled(this.SaveProjectItem, false, 412, 434);
				BrowserView.SetMenuItemEnabled(this.SaveProjectAsItem, false, 87, 121);
				return;
			}

			// With a project loaded, Close and Save As are always available, while Save depends on
			// the modified flag below.
			BrowserView.SetMenuItemEnabled(this.ProjectMenu, true, 849, 895);
			BrowserView.SetMenuItemEnabled(this.CloseProjectItem, true, 406, 440);
			BrowserView.SetMenuItemEnabled(this.SaveProjectAsItem, true, 990, 1008);
			// The context is used without a null check here, so HasProject returning true must
			// mean the view has a project context.
			ProjectContext context = this.controller.GetProjectContext();
			
			// Save Project is enabled only while the project context reports it as modified.
			if (context.isModified)
			{
				BrowserView.SetMenuItemEnabled(this.SaveProjectItem, true, 186, 148);
			}
			else
			{
				BrowserView.SetMenuItemEnabled(this.SaveProjectItem, false, 70, 104);
			}

			// RunItem, PauseItem and StopItem are toggled as a group for each
			// job state. States -1 and 3 enable only the first item. States 0, 2, 4 and 5 enable
			// the second and third items. State 1 enables the first and third items. State 6
			// enables only the first. Any other value leaves all three unchanged.
			switch (context.currentState)
			{
				case -1:
				case 3:
					BrowserView.SetMenuItemEnabled(this.RunItem, true, 810, 772);
					BrowserView.SetMenuItemEnabled(this.PauseItem, false, 453, 491);
					BrowserView.SetMenuItemEnabled(this.StopItem, false, 514, 556);
					break;
				case 0:
				case 2:
				case 4:
				case 5:
					BrowserView.SetMenuItemEnabled(this.RunItem, false, 422, 392);
					BrowserView.SetMenuItemEnabled(this.PauseItem, true, 12, 34);
					BrowserView.SetMenuItemEnabled(this.StopItem, true, 358, 328);
					break;
				case 1:
					BrowserView.SetMenuItemEnabled(this.RunItem, true, 781, 803);
					this.PauseItem.Enabled = false;
					this.StopItem.Enabled = true;
					break;
				case 6:
					this.RunItem.Enabled = true;
					this.PauseItem.Enabled = false;
					this.StopItem.Enabled = false;
					break;
			}
			
			// RestartAllItem and UpdateAllItem are shown after their anchors only once the project
			// has at least two starting addresses.
			ShowMenuItemPair(this.controller, this.ProjectMenu.MenuItems, this.RestartItem, this.RestartAllItem, this.UpdateItem, this.UpdateAllItem);
			// Inserts the page queue submenu in front of the download queue submenu, or removes
			// it, depending on the project's download mode.
			InsertOrRemoveItem((IJobHost)this.controller, this.ProjectMenu.MenuItems, this.sharedItems.PageQueuedMenu, this.sharedItems.DownloadQueuedMenu);
		}
        /// <summary>
        /// Insert or remove a pair of items from a menu item collection.
        /// </summary>
        /// <param name="host"></param>
        /// <param name="items"></param>
        /// <param name="firstAnchor"></param>
        /// <param name="firstItem"></param>
        /// <param name="secondAnchor"></param>
        /// <param name="secondItem"></param>
		internal static void ShowMenuItemPair(IJobHost host, System.Collections.IList items, object firstAnchor, object firstItem, object secondAnchor, object secondItem)
		{
			// With no project context, or fewer than two starting addresses, both items are removed
			// from the collection. Only an item still in it is removed: Mono removes by the index an
			// item had, so removing it again would take out whichever item now holds that place.
			if (host.GetProjectContext() == null || host.GetProjectContext().mainJobAdapter.JobCount() < 2)
			{
				RemoveItem(items, firstItem);
				RemoveItem(items, secondItem);
			}
			else
			{
				// The Contains checks keep the items from being added twice when this runs on
				// every state update.
				if (!items.Contains(firstItem))
				{
					// Inserts just after the anchor. The first insertion happens before the second
					// anchor is looked up, so the second index already counts it. Starting from
					// both items removed, the Project menu has 12 items with RestartItem at 4 and
					// UpdateItem at 6. RestartAllItem goes in at 5, UpdateItem moves to 7, and
					// UpdateAllItem goes in at 8, which restores the layout built in
					// CreateMenuItems.
					items.Insert(items.IndexOf(firstAnchor) + 1, firstItem);
				}
				
				// IndexOf returns -1 for a missing anchor, which would put the item at the front
				// of the list, so the anchors are expected to stay in the collection.
				if (!items.Contains(secondItem))
				{
					items.Insert(items.IndexOf(secondAnchor) + 1, secondItem);
				}
			}
		}
        /// <summary>
        /// Insert or remove an item from a menu item collection.
        /// </summary>
        /// <param name="host"></param>
        /// <param name="items"></param>
        /// <param name="item"></param>
        /// <param name="anchor"></param>
		internal static void InsertOrRemoveItem(IJobHost host, System.Collections.IList items, object item, object anchor)
		{
			// The project context is fetched twice. A null context skips removal and falls through
			// to insertion, so the submenu is shown when there is no project.
			if (host.GetProjectContext() != null && host.GetProjectContext().IsKnownAddressDownloadMode())
			{
				RemoveItem(items, item);
			}
			else
			{
				if (!items.Contains(item))
				{
					// Unlike ShowMenuItemPair, this inserts at the anchor's own index, so the item
					// goes in front of the anchor. With the download queue submenu at 10 after the
					// page queue submenu has been removed, the page queue submenu returns to 10
					// and the download queue submenu moves to 11.
					items.Insert(items.IndexOf(anchor), item);
				}
			}
		}
		/// <summary>
		/// Removes an item by its place in the collection. Mono's menu collections remove by the
		/// item's own stored index, which is stale for an item already removed or moved.
		/// </summary>
		private static void RemoveItem(System.Collections.IList items, object item)
		{
			// Looks up the current position each time, so a repeated call or an item that was
			// never added is a no-op.
			int index = items.IndexOf(item);
			if (index != -1)
			{
				items.RemoveAt(index);
			}
		}
        /// <summary>
        /// Return main project context.
        /// </summary>
        /// <returns></returns>
		public ProjectContext GetProjectContext()
		{
			// Forwards to the main view; this menu holds no project context of its own.
			return this.controller.GetProjectContext();
		}
        /// <summary>
        /// Update menus on project load or unload.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="crawlController"></param>
        /// <param name="downloadManager"></param>
		public void ProcessProject(ProjectContext context, CrawlController crawlController, DownloadManager downloadManager)
		{
			// Both passes read from the main view. BuildMenuState returning early on a missing
			// application context does not stop UpdateMenuState from running.
			this.BuildMenuState();
			this.UpdateMenuState();
		}
        /// <summary>
        /// Create Menus
        /// </summary>
		protected void CreatePresenters()
		{
            // Each sink is created and bound in turn to the top-level menu at its index, so all
            // six menus get a sink.
            int fileIndex = this.FileMenuIndex;
            this.fileMenuPresenter = new MainWindow(this.controller);
			this.BindMenuEvents(fileIndex, this.fileMenuPresenter);
			int editIndex = this.EditMenuIndex;
			this.editMenuPresenter = new PreferenceEventHandler(this.controller);
			this.BindMenuEvents(editIndex, this.editMenuPresenter);
			int projectIndex = this.ProjectMenuIndex;
			this.projectMenuPresenter = new DownloadController(this.controller);
			this.BindMenuEvents(projectIndex, this.projectMenuPresenter);
			int viewIndex = this.ViewMenuIndex;
			this.viewMenuPresenter = new MainMenuHandler(this.controller);
			this.BindMenuEvents(viewIndex, this.viewMenuPresenter);
			int helpIndex = this.HelpMenuIndex;
			this.helpMenuPresenter = new BrowserSessionController(this.controller);
			this.BindMenuEvents(helpIndex, this.helpMenuPresenter);
			int toolBarIndex = this.ToolBarIndex;
			this.toolBarPresenter = new StartupController(this.controller);
			this.BindMenuEvents(toolBarIndex, this.toolBarPresenter);
		}
        /// <summary>
        /// <para>Routes the clicks of a top level menu and its sub items to an event sink</para>
        /// </summary>
		protected void BindMenuEvents(int menuIndex, IEventSink eventSink)
		{
			// A single delegate is shared by every item under this top-level menu, so the sink
			// receives all of its clicks.
			EventHandler handler = new EventHandler(eventSink.HandleEvent);
			
			// Picks the top-level item by position, so menuIndex must match the order in which
			// CreateMenuItems added the six menus.
			System.Windows.Forms.MenuItem topMenu = MenuAccessor.GetMenuItems(this, 358, 357)[menuIndex];
			// Walks two levels, the direct items and their children, which covers the queue
			// submenus' entries and the recent project slots; items nested any deeper would get no
			// handler.
			foreach (System.Windows.Forms.MenuItem menuItem in StreamHelper.ControlCollections.GetMenuItems(topMenu, 575, 561))
			{
				StreamHelper.MenuItemHelpers.AddClickHandler(menuItem, handler, 974, 973);
				foreach (System.Windows.Forms.MenuItem subItem in StreamHelper.ControlCollections.GetMenuItems(menuItem, 153, 151))
				{
					StreamHelper.MenuItemHelpers.AddClickHandler(subItem, handler, 232, 235);
				}
			}
		}
        /// <summary>
        /// Create menu items
        /// </summary>
		private void CreateMenuItems()
		{
			// Every item is created before any is arranged, because the AddRange calls below need
			// all children to exist.
			this.FileMenu = new System.Windows.Forms.MenuItem();
			this.NewWindowItem = new System.Windows.Forms.MenuItem();
			this.sharedItems.FileSeparator1 = new System.Windows.Forms.MenuItem();
			this.NewProjectItem = new System.Windows.Forms.MenuItem();
			this.OpenProjectItem = new System.Windows.Forms.MenuItem();
			this.CloseProjectItem = new System.Windows.Forms.MenuItem();
			this.sharedItems.FileSeparator2 = new System.Windows.Forms.MenuItem();
			this.SaveProjectItem = new System.Windows.Forms.MenuItem();
			this.SaveProjectAsItem = new System.Windows.Forms.MenuItem();
			this.RecentProjectsSeparator = new System.Windows.Forms.MenuItem();
			this.sharedItems.FileSeparator3 = new System.Windows.Forms.MenuItem();
			this.ExitItem = new System.Windows.Forms.MenuItem();
			this.EditMenu = new System.Windows.Forms.MenuItem();
			this.MyFavoritesItem = new System.Windows.Forms.MenuItem();
			this.ProxyServerItem = new System.Windows.Forms.MenuItem();
			this.MemoryItem = new System.Windows.Forms.MenuItem();
			this.sharedItems.EditSeparator = new System.Windows.Forms.MenuItem();
			this.OptionsItem = new System.Windows.Forms.MenuItem();
			this.ProjectMenu = new System.Windows.Forms.MenuItem();
			this.RunItem = new System.Windows.Forms.MenuItem();
			this.PauseItem = new System.Windows.Forms.MenuItem();
			this.StopItem = new System.Windows.Forms.MenuItem();
			this.sharedItems.ProjectSeparator1 = new System.Windows.Forms.MenuItem();
			this.RestartItem = new System.Windows.Forms.MenuItem();
			this.RestartAllItem = new System.Windows.Forms.MenuItem();
			this.sharedItems.ProjectSeparator2 = new System.Windows.Forms.MenuItem();
			this.UpdateItem = new System.Windows.Forms.MenuItem();
			this.UpdateAllItem = new System.Windows.Forms.MenuItem();
			this.sharedItems.ProjectSeparator3 = new System.Windows.Forms.MenuItem();
			this.sharedItems.PageQueuedMenu = new System.Windows.Forms.MenuItem();
			this.PendingPagesItem = new System.Windows.Forms.MenuItem();
			this.CompletedPagesItem = new System.Windows.Forms.MenuItem();
			this.FailedPagesItem = new System.Windows.Forms.MenuItem();
			this.sharedItems.DownloadQueuedMenu = new System.Windows.Forms.MenuItem();
			this.PendingDownloadsItem = new System.Windows.Forms.MenuItem();
			this.CompletedDownloadsItem = new System.Windows.Forms.MenuItem();
			this.FailedDownloadsItem = new System.Windows.Forms.MenuItem();
			this.sharedItems.ProjectSeparator4 = new System.Windows.Forms.MenuItem();
			this.PropertiesItem = new System.Windows.Forms.MenuItem();
			this.ViewMenu = new System.Windows.Forms.MenuItem();
			this.ToolbarItem = new System.Windows.Forms.MenuItem();
			this.LinkStructureTreeItem = new System.Windows.Forms.MenuItem();
			this.StatusBarItem = new System.Windows.Forms.MenuItem();
			this.sharedItems.ViewSeparator1 = new System.Windows.Forms.MenuItem();
			this.sharedItems.DisplayMenu = new System.Windows.Forms.MenuItem();
			this.BrowserModeItem = new System.Windows.Forms.MenuItem();
			this.ProjectModeItem = new System.Windows.Forms.MenuItem();
			this.sharedItems.ViewSeparator2 = new System.Windows.Forms.MenuItem();
			this.MinimizeToTrayItem = new System.Windows.Forms.MenuItem();
			this.HelpMenu = new System.Windows.Forms.MenuItem();
			this.HelpItem = new System.Windows.Forms.MenuItem();
			this.sharedItems.HelpSeparator1 = new System.Windows.Forms.MenuItem();
			this.WebSiteItem = new System.Windows.Forms.MenuItem();
			this.sharedItems.HelpSeparator2 = new System.Windows.Forms.MenuItem();
			this.AboutItem = new System.Windows.Forms.MenuItem();
			this.TellAFriendItem = new System.Windows.Forms.MenuItem();
			this.RecentProjectListMenu = new System.Windows.Forms.MenuItem();
			this.RecentProjectItem1 = new System.Windows.Forms.MenuItem();
			this.RecentProjectItem2 = new System.Windows.Forms.MenuItem();
			this.RecentProjectItem3 = new System.Windows.Forms.MenuItem();
			this.RecentProjectItem4 = new System.Windows.Forms.MenuItem();
			this.ToolBarMenu = new System.Windows.Forms.MenuItem();
			this.ToolBarMenuItem1 = new System.Windows.Forms.MenuItem();
			this.ToolBarMenuItem2 = new System.Windows.Forms.MenuItem();

			// This order fixes the positions that the Index fields and BindMenuEvents rely on.
			this.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.FileMenu,
				this.EditMenu,
				this.ProjectMenu,
				this.ViewMenu,
				this.HelpMenu,
				this.ToolBarMenu});

			// File menu
			this.FileMenu.Index = 0;
			// RecentProjectListMenu sits in position 9 of this list; its Index is assigned further
			// down with the rest of its own setup, which is why the index sequence here jumps from
			// 8 to 10.
			this.FileMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.NewWindowItem,
				this.sharedItems.FileSeparator1,
				this.NewProjectItem,
				this.OpenProjectItem,
				this.CloseProjectItem,
				this.sharedItems.FileSeparator2,
				this.SaveProjectItem,
				this.SaveProjectAsItem,
				this.RecentProjectsSeparator,
				this.RecentProjectListMenu,
				this.sharedItems.FileSeparator3,
				this.ExitItem});
			// All captions come from lookup calls with integer arguments rather than literals; the
			// separators get theirs the same way.
			this.FileMenu.Text = ProxyServerOptions.DecryptString(600300253, 4);
			this.NewWindowItem.Index = 0;
			this.NewWindowItem.Text = PrivacyPreference.DecodeString(540450116, 3);
			this.sharedItems.FileSeparator1.Index = 1;
			this.sharedItems.FileSeparator1.Text = StringTable.DecodeString(1548161428, 3);
			this.NewProjectItem.Index = 2;
			this.NewProjectItem.Text = DownloadManager.DecryptString(806474845, 6);
			this.OpenProjectItem.Index = 3;
			this.OpenProjectItem.Text = OptionsForm2.DecodeString(708810524, 2);
			this.CloseProjectItem.Index = 4;
			this.CloseProjectItem.Text = ProxyServerOptions.DecryptString(600300259, 2);
			this.sharedItems.FileSeparator2.Index = 5;
			this.sharedItems.FileSeparator2.Text = StringTable.DecodeString(1548161439, 8);
			this.SaveProjectItem.Index = 6;
			this.SaveProjectItem.Text = StringTable.DecodeString(1548161429, 6);
			this.SaveProjectAsItem.Index = 7;
			this.SaveProjectAsItem.Text = DownloadManager.DecryptString(806474857, 4);
			this.RecentProjectsSeparator.Index = 8;
			this.RecentProjectsSeparator.Text = StringTable.DecodeString(1548161425, 6);
			this.sharedItems.FileSeparator3.Index = 10;
			this.sharedItems.FileSeparator3.Text = StringTable.DecodeString(1548161429, 2);
			this.ExitItem.Index = 11;
			this.ExitItem.Text = ProxyServerOptions.DecryptString(600300272, 2);

			// Edit menu
			this.EditMenu.Index = 1;
			this.EditMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.MyFavoritesItem,
				this.ProxyServerItem,
				this.MemoryItem,
				this.sharedItems.EditSeparator,
				this.OptionsItem});
			this.EditMenu.Text = StartupController.DecodeString(527351819, 5);
			this.MyFavoritesItem.Index = 0;
			this.MyFavoritesItem.Text = SpiderResponse.DecodeString(1548445397, 0);
			this.ProxyServerItem.Index = 1;
			this.ProxyServerItem.Text = OptionsForm2.DecodeSecondString(338548327, 1);
			this.MemoryItem.Index = 2;
			this.MemoryItem.Text = MainPresenter.StatusWorker.LookupText(61049390, 5);
			this.sharedItems.EditSeparator.Index = 3;
			this.sharedItems.EditSeparator.Text = StringTable.DecodeString(1548161439, 8);
			this.OptionsItem.Index = 4;
			this.OptionsItem.Text = StartupController.DecodeString(527351814, 0);

			// Project menu
			this.ProjectMenu.Index = 2;
			// This is the full Project menu layout. UpdateMenuState later takes out
			// RestartAllItem, UpdateAllItem and the page queue submenu and puts them back next to
			// their anchors.
			this.ProjectMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.RunItem,
				this.PauseItem,
				this.StopItem,
				this.sharedItems.ProjectSeparator1,
				this.RestartItem,
				this.RestartAllItem,
				this.sharedItems.ProjectSeparator2,
				this.UpdateItem,
				this.UpdateAllItem,
				this.sharedItems.ProjectSeparator3,
				this.sharedItems.PageQueuedMenu,
				this.sharedItems.DownloadQueuedMenu,
				this.sharedItems.ProjectSeparator4,
				this.PropertiesItem});
			this.ProjectMenu.Text = MainPresenter.StatusWorker.LookupText(61049402, 6);
			this.RunItem.Index = 0;
			this.RunItem.Text = LoginForm.DecodeString(1304427930, 1);
			this.PauseItem.Index = 1;
			this.PauseItem.Text = StartupController.DecodeString(527352055, 3);
			this.StopItem.Index = 2;
			this.StopItem.Text = SpiderResponse.DecodeString(1548444991, 5);
			this.sharedItems.ProjectSeparator1.Index = 3;
			this.sharedItems.ProjectSeparator1.Text = StringTable.DecodeString(1548161427, 4);
			this.RestartItem.Index = 4;
			this.RestartItem.Text = MainPresenter.StatusWorker.LookupText(61049419, 8);
			this.RestartAllItem.Index = 5;
			this.RestartAllItem.Text = LoginForm.DecodeString(1304427924, 6);
			this.sharedItems.ProjectSeparator2.Index = 6;
			this.sharedItems.ProjectSeparator2.Text = StringTable.DecodeString(1548161439, 8);
			this.UpdateItem.Index = 7;
			this.UpdateItem.Text = SpiderResponse.DecodeString(1548444976, 2);
			this.UpdateAllItem.Index = 8;
			this.UpdateAllItem.Text = OptionsForm2.DecodeSecondString(338548289, 8);
			this.sharedItems.ProjectSeparator3.Index = 9;
			this.sharedItems.ProjectSeparator3.Text = StringTable.DecodeString(1548161426, 5);
			this.sharedItems.PageQueuedMenu.Index = 10;
			this.sharedItems.PageQueuedMenu.Text = MainPresenter.StatusWorker.LookupText(61049425, 7);
			// The queue submenus' entries are second-level items, so BindMenuEvents still reaches
			// them.
			this.sharedItems.PageQueuedMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.PendingPagesItem,
				this.CompletedPagesItem,
				this.FailedPagesItem});
			this.PendingPagesItem.Index = 0;
			this.PendingPagesItem.Text = ProxyServerOptions.DecryptString(600300281, 3);
			this.CompletedPagesItem.Index = 1;
			this.CompletedPagesItem.Text = PrivacyPreference.DecodeString(540450231, 2);
			this.FailedPagesItem.Index = 2;
			this.FailedPagesItem.Text = StringTable.DecodeString(1548161419, 8);
			this.sharedItems.DownloadQueuedMenu.Index = 11;
			this.sharedItems.DownloadQueuedMenu.Text = SpiderResponse.DecodeString(1548444941, 5);
			this.sharedItems.DownloadQueuedMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.PendingDownloadsItem,
				this.CompletedDownloadsItem,
				this.FailedDownloadsItem});
			this.PendingDownloadsItem.Index = 0;
			this.PendingDownloadsItem.Text = DownloadManager.DecryptString(806474865, 2);
			this.CompletedDownloadsItem.Index = 1;
			this.CompletedDownloadsItem.Text = OptionsForm2.DecodeString(708810508, 7);
			this.FailedDownloadsItem.Index = 2;
			this.FailedDownloadsItem.Text = ProxyServerOptions.DecryptString(600299790, 5);
			this.sharedItems.ProjectSeparator4.Index = 12;
			this.sharedItems.ProjectSeparator4.Text = StringTable.DecodeString(1548161430, 1);
			this.PropertiesItem.Index = 13;
			this.PropertiesItem.Text = PrivacyPreference.DecodeString(540450215, 1);

			// View menu
			this.ViewMenu.Index = 3;
			this.ViewMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.ToolbarItem,
				this.LinkStructureTreeItem,
				this.StatusBarItem,
				this.sharedItems.ViewSeparator1,
				this.sharedItems.DisplayMenu,
				this.sharedItems.ViewSeparator2,
				this.MinimizeToTrayItem});
			this.ViewMenu.Text = OptionsForm2.DecodeSecondString(338548292, 3);
			// These three check marks are only starting values; BuildMenuState replaces them with
			// the stored view options when an application context exists.
			this.ToolbarItem.Checked = true;
			this.ToolbarItem.Index = 0;
			this.ToolbarItem.Text = OptionsForm2.DecodeSecondString(338548314, 5);
			this.LinkStructureTreeItem.Checked = true;
			this.LinkStructureTreeItem.Index = 1;
			this.LinkStructureTreeItem.Text = OptionsForm2.DecodeSecondString(338548399, 5);
			this.StatusBarItem.Checked = true;
			this.StatusBarItem.Index = 2;
			this.StatusBarItem.Text = OptionsForm2.DecodeSecondString(338548407, 6);
			this.sharedItems.ViewSeparator1.Index = 3;
			this.sharedItems.ViewSeparator1.Text = StringTable.DecodeString(1548161426, 5);
			this.sharedItems.DisplayMenu.Index = 4;
			this.sharedItems.DisplayMenu.Text = LoginForm.DecodeString(1304427107, 6);
			// The display submenu's two entries are added with explicit positions instead of
			// AddRange, and their Index is not set separately.
			this.sharedItems.DisplayMenu.MenuItems.Add(0, this.BrowserModeItem);
			this.sharedItems.DisplayMenu.MenuItems.Add(1, this.ProjectModeItem);
			this.BrowserModeItem.Text = OptionsForm2.DecodeSecondString(338548359, 8);
			this.ProjectModeItem.Text = LoginForm.DecodeString(1304427128, 3);
			this.sharedItems.ViewSeparator2.Index = 5;
			this.sharedItems.ViewSeparator2.Text = StringTable.DecodeString(1548161425, 6);
			this.MinimizeToTrayItem.Index = 6;
			this.MinimizeToTrayItem.Text = SpiderResponse.DecodeString(1548444955, 6);

			// Help menu
			this.HelpMenu.Index = 4;
			this.HelpMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.HelpItem,
				this.sharedItems.HelpSeparator1,
				this.WebSiteItem,
				this.sharedItems.HelpSeparator2,
				this.AboutItem,
				this.TellAFriendItem});
			this.HelpMenu.Text = MainPresenter.StatusWorker.LookupText(61049439, 6);
			this.HelpItem.Index = 0;
			this.HelpItem.Text = LoginForm.DecodeString(1304427085, 7);
			this.sharedItems.HelpSeparator1.Index = 1;
			this.sharedItems.HelpSeparator1.Text = StringTable.DecodeString(1548161439, 8);
			this.WebSiteItem.Index = 2;
			// The caption starts with the application name reported by the main view, so the
			// controller field must already be assigned.
			this.WebSiteItem.Text = this.controller.GetApplicationName() + StringTable.DecodeString(1548161467, 8);
			this.sharedItems.HelpSeparator2.Index = 3;
			this.sharedItems.HelpSeparator2.Text = StringTable.DecodeString(1548161424, 7);
			this.AboutItem.Index = 4;
			this.AboutItem.Text = StartupController.DecodeString(527352043, 6);
			this.TellAFriendItem.Index = 5;
			this.TellAFriendItem.Text = SpiderResponse.DecodeString(1548445042, 8);

			// Recent project history
			this.RecentProjectListMenu.Index = 9;
			// The four recent slots get placeholder captions here; BuildMenuState rewrites them
			// with numbers and project names.
			this.RecentProjectListMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.RecentProjectItem1,
				this.RecentProjectItem2,
				this.RecentProjectItem3,
				this.RecentProjectItem4});
			this.RecentProjectListMenu.Text = DownloadManager.DecryptString(806474783, 7);
			this.RecentProjectItem1.Index = 0;
			this.RecentProjectItem1.Text = OptionsForm2.DecodeString(708810551, 3);
			this.RecentProjectItem2.Index = 1;
			this.RecentProjectItem2.Text = ProxyServerOptions.DecryptString(600299815, 0);
			this.RecentProjectItem3.Index = 2;
			this.RecentProjectItem3.Text = PrivacyPreference.DecodeString(540450199, 3);
			this.RecentProjectItem4.Index = 3;
			this.RecentProjectItem4.Text = StringTable.DecodeString(1548161450, 8);

			// Toolbar menu
			this.ToolBarMenu.Index = 5;
			// The sixth top-level menu, at ToolBarIndex, with two entries bound to the toolbar
			// sink.
			this.ToolBarMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.ToolBarMenuItem1,
				this.ToolBarMenuItem2});
			this.ToolBarMenu.Text = StringTable.DecodeString(1548161449, 0);
			this.ToolBarMenuItem1.Index = 0;
			this.ToolBarMenuItem1.Text = DownloadManager.DecryptString(806474794, 1);
			this.ToolBarMenuItem2.Index = 1;
			this.ToolBarMenuItem2.Text = OptionsForm2.DecodeString(708810543, 6);
		}
        /// <summary>
        /// Both branches return text.Length, so the result does not depend on the two integers; a
        /// null text throws NullReferenceException.
        /// </summary>
        internal static int GetStringLength(string text, int key1, int key2)
        {
            switch (key2 ^ key1)
            {
                case 28: return text.Length;
                default: return text.Length;
            }
        }
        /// <summary>
        /// Both branches call File.Create, which creates the file or truncates an existing one and
        /// returns an open stream the caller must dispose.
        /// </summary>
        internal static System.IO.FileStream CreateFileStream(string path, int key1, int key2)
        {
            switch (key2 ^ key1)
            {
                case 105: return System.IO.File.Create(path);
                default: return System.IO.File.Create(path);
            }
        }
        /// <summary>
        /// Assigns the image list only when key2 XOR key1 is 15, for example key1 = 1 and key2 =
        /// 14; any other pair leaves the toolbar unchanged.
        /// </summary>
        internal static void SetToolBarImageList(System.Windows.Forms.ToolBar toolBar, System.Windows.Forms.ImageList imageList, int key1, int key2)
        {
            switch (key2 ^ key1)
            {
                case 15: toolBar.ImageList = imageList; break;
            }
        }
        /// <summary>
        /// Sets the link behavior only when the XOR of the two integers is 7; any other pair does
        /// nothing.
        /// </summary>
        internal static void SetLinkBehavior(System.Windows.Forms.LinkLabel linkLabel, System.Windows.Forms.LinkBehavior behavior, int key1, int key2)
        {
            switch (key2 ^ key1)
            {
                case 7: linkLabel.LinkBehavior = behavior; break;
            }
        }
        /// <summary>
        /// Both branches read Control.Handle, which creates the window handle if it does not exist
        /// yet, so the integers do not change the result.
        /// </summary>
        internal static System.IntPtr GetControlHandle(System.Windows.Forms.Control control, int key1, int key2)
        {
            switch (key2 ^ key1)
            {
                case 126: return control.Handle;
                default: return control.Handle;
            }
        }
        /// <summary>
        /// Both branches return the button's ImageIndex, whatever the two integers are.
        /// </summary>
        internal static int GetToolBarButtonImageIndex(System.Windows.Forms.ToolBarButton button, int key1, int key2)
        {
            switch (key2 ^ key1)
            {
                case 64: return button.ImageIndex;
                default: return button.ImageIndex;
            }
        }
        /// <summary>
        /// Sets the grid's header font only when key2 XOR key1 is 40; any other pair does nothing.
        /// </summary>
        internal static void SetGridHeaderFont(System.Windows.Forms.DataGrid grid, System.Drawing.Font font, int key1, int key2)
        {
            switch (key2 ^ key1)
            {
                case 40: grid.HeaderFont = font; break;
            }
        }
        /// <summary>
        /// Assigns the column's format provider only when the XOR of the two integers is 126; any
        /// other pair does nothing.
        /// </summary>
        internal static void SetColumnFormatInfo(System.Windows.Forms.DataGridTextBoxColumn column, System.IFormatProvider formatInfo, int key1, int key2)
        {
            switch (key2 ^ key1)
            {
                case 126: column.FormatInfo = formatInfo; break;
            }
        }
        /// <summary>
        /// Both branches call GetNodeAt with the same client coordinates, which returns null when
        /// no node is at that point.
        /// </summary>
        internal static System.Windows.Forms.TreeNode GetTreeNodeAt(System.Windows.Forms.TreeView treeView, int x, int y, int key1, int key2)
        {
            switch (key2 ^ key1)
            {
                case 123: return treeView.GetNodeAt(x, y);
                default: return treeView.GetNodeAt(x, y);
            }
        }
    }
}
