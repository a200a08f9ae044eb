/*
 * Shows the jobs of one crawl project in three tabs (pending, completed and failed), for either
 * the parsing queues or the download queues, chosen by the view mode passed to the constructor.
 * Each tab's list view is filled from the matching JobQueue in the ProjectContext while that queue
 * is locked, and every row's Tag holds its job so that command handlers can act on it. A context
 * menu and a toolbar share one array of 20 enable flags from GetCommandStates, and position i in
 * the menu and button i on the toolbar stand for the same command. Most commands pass the selected
 * jobs, or all jobs, to the IMainView presenter and then refill the visible tab.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Velrinia.Application.WebSpiderFamily.UserInterface.Model;
using Velrinia.WebSpider;


namespace Crawler
{
    /// <summary>
    /// Window listing one project's jobs; the completed and failed list views are built only when
    /// first needed, so code touching them must allow for null.
    /// </summary>
    public class JobListForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Title of the confirmation shown by OnProcessSelectedClick before the selected jobs are
        /// dispatched.
        /// </summary>
        public static readonly string StopConfirmTitle = SpiderResponse.DecodeString(1548446254, 7);
        /// <summary>
        /// Title of the confirmation shown by ConfirmProcessAll before every listed job is
        /// dispatched.
        /// </summary>
        public static readonly string CloseConfirmTitle = SpiderResponse.DecodeString(1548446230, 4);
        /// <summary>
        /// Compared with viewMode: 0 makes the form read the parsing queues of the ProjectContext.
        /// </summary>
        public static readonly int ParsingViewMode = 0;
        /// <summary>
        /// Compared with viewMode: 1 makes the form read the download queues of the ProjectContext.
        /// </summary>
        public static readonly int DownloadViewMode = 1;

        public readonly string DownloadLabelText = DownloadManager.DecryptString(806474058, 6);
        public readonly string ParsingLabelText = SpiderResponse.DecodeString(1548446557, 7);
        /// <summary>
        /// StateNone, StateSucceeded and StateFailed are compared with mainTabs.SelectedIndex: 0 is
        /// the pending tab, 1 the completed tab and 2 the failed tab.
        /// </summary>
        public readonly int StateNone = 0;
        public readonly int StateSucceeded = 1;
        public readonly int StateFailed = 2;
        /// <summary>
        /// Sub-item index of the URL cell, valid for MainListView and for views from
        /// CreateJobListView, because both put the URL in the second column.
        /// </summary>
        public readonly int UrlColumnIndex = 1;
        /// <summary>
        /// LeftToolbarIndex and RightToolbarIndex are the source codes DispatchJobs accepts: 0 acts
        /// on the selected rows, 1 on every row.
        /// </summary>
        public readonly int LeftToolbarIndex = 0;
        public readonly int RightToolbarIndex = 1;


        #region Fields
        #region Protected Fields
        /// <summary>
        /// this holds the reference to the project's context
        /// </summary>
        protected ProjectContext projectContext;

        /// <summary>
        /// Either ParsingViewMode or DownloadViewMode; it decides which set of three queues every
        /// tab reads.
        /// </summary>
        protected int viewMode;

        /// <summary>
        /// Receives the job commands and supplies the icon, the shared project context and the
        /// handlers invoked on jobs.
        /// </summary>
        protected IMainView presenter;

        #endregion
        #region Private Fields
        /// <summary>
        /// Holds every control of the form, including the two list views created on demand.
        /// </summary>
        private LinkStructureTreeSavedObject.SpiderViewControls ui;
        #endregion
        #endregion

        #region Constructors and initializers

        /// <summary>
        /// InitializeComponent must run first, because the icon and the context menu are attached
        /// to controls it creates.
        /// </summary>
        public JobListForm(IMainView presenter, int viewMode, ProjectContext projectContext)
        {
            this.presenter = presenter;
            this.viewMode = viewMode;
            this.projectContext = projectContext;
            this.InitializeComponent();
            this.Icon = presenter.GetIcon();
            // Only the pending list gets its own menu; the completed and failed views reuse this
            // same ContextMenu object when they are created.
            BuildContextMenu(this.ui.MainListView);
            // The window title depends on the mode, so the same form class serves both parsing and
            // download jobs.
            if (viewMode == ParsingViewMode)
            {
                this.Text = OptionsForm2.DecodeSecondString(338549041, 3);
            }
            else
            {
                this.Text = StringTable.DecodeString(1548165048, 2);
            }
            // Clearing both views makes the first ShowCompletedJobs, ShowFailedJobs or tab switch
            // create them.
            this.ui.linksListView = null;
            this.ui.logListView = null;
            // Styling applies to the controls present now; list views added later to the tabs are
            // not passed through it.
            Velrinia.Tool.Windows.WinXPControlStyle.apply(base.Controls);
        }

        #endregion

        /// <summary>
        /// Fills the pending list and switches to tab 0; if the index changes,
        /// OnTabSelectionChanged also runs and refills the same list.
        /// </summary>
        public void ShowPendingJobs()
        {
            this.FillPendingList();
            this.ui.mainTabs.SelectedTab = this.ui.tabLinks;
        }

        /// <summary>
        /// The view must exist before filling, because FillListView returns silently when given a
        /// null list view.
        /// </summary>
        public void ShowCompletedJobs()
        {
            if (this.ui.linksListView == null)
            {
                this.CreateCompletedListView();
            }
            this.FillCompletedList();
            this.ui.mainTabs.SelectedTab = this.ui.tabStatistics;
        }

        /// <summary>
        /// Same pattern as ShowCompletedJobs, for the failed queue and tab 2.
        /// </summary>
        public void ShowFailedJobs()
        {
            if (this.ui.logListView == null)
            {
                this.CreateFailedListView();
            }
            this.FillFailedList();
            this.ui.mainTabs.SelectedTab = this.ui.tabLog;
        }

        /// <summary>
        /// The component container owns toolbarImages, so disposing it releases the image list
        /// together with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.ui.componentContainer != null)
                {
                    ((System.IDisposable)this.ui.componentContainer).Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed layout: a panel docked at the bottom holding the toolbar and a button
        /// wired to OnCloseButtonClick, and a filling panel with three tabs, of which only the
        /// pending tab gets a list view here. Tab images use indexes 0 to 2 and button images 3 to
        /// 15. The 20 toolbar buttons, separators included, are added in the same order as the
        /// context menu entries, so each index of GetCommandStates matches both. Layout is
        /// suspended during setup and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.ui.componentContainer = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(JobListForm));
            this.ui.mainTabs = new System.Windows.Forms.TabControl();
            this.ui.tabLinks = new System.Windows.Forms.TabPage();
            this.ui.MainListView = new System.Windows.Forms.ListView();
            this.ui.SizeColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.ui.UrlColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.ui.ThirdColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.ui.LogMessageColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.ui.LogTimeColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.ui.tabStatistics = new System.Windows.Forms.TabPage();
            this.ui.tabLog = new System.Windows.Forms.TabPage();
            this.ui.toolbarImages = new System.Windows.Forms.ImageList(this.ui.componentContainer);
            this.ui.toolbarPanel = new System.Windows.Forms.Panel();
            this.ui.mainToolBar = new System.Windows.Forms.ToolBar();
            this.ui.toolBarStart = new System.Windows.Forms.ToolBarButton();
            this.ui.toolBarStop = new System.Windows.Forms.ToolBarButton();
            this.ui.toolBarPause = new System.Windows.Forms.ToolBarButton();
            this.ui.toolBarSeparatorOne = new System.Windows.Forms.ToolBarButton();
            this.ui.toolBarResume = new System.Windows.Forms.ToolBarButton();
            this.ui.toolBarSeparatorTwo = new System.Windows.Forms.ToolBarButton();
            this.ui.toolBarFilter = new System.Windows.Forms.ToolBarButton();
            this.ui.toolBarCancel = new System.Windows.Forms.ToolBarButton();
            this.ui.toolBarReport = new System.Windows.Forms.ToolBarButton();
            this.ui.toolBarLog = new System.Windows.Forms.ToolBarButton();
            this.ui.toolBarExit = new System.Windows.Forms.ToolBarButton();
            this.ui.toolBarExport = new System.Windows.Forms.ToolBarButton();
            this.ui.toolBarOpen = new System.Windows.Forms.ToolBarButton();
            this.ui.toolBarSave = new System.Windows.Forms.ToolBarButton();
            this.ui.toolBarSeparatorThree = new System.Windows.Forms.ToolBarButton();
            this.ui.toolBarBrowse = new System.Windows.Forms.ToolBarButton();
            this.ui.toolBarRefresh = new System.Windows.Forms.ToolBarButton();
            this.ui.toolBarClear = new System.Windows.Forms.ToolBarButton();
            this.ui.toolBarSettings = new System.Windows.Forms.ToolBarButton();
            this.ui.toolBarHelp = new System.Windows.Forms.ToolBarButton();
            this.ui.startButton = new System.Windows.Forms.Button();
            this.ui.statusPanel = new System.Windows.Forms.Panel();
            this.ui.mainTabs.SuspendLayout();
            this.ui.tabLinks.SuspendLayout();
            this.ui.toolbarPanel.SuspendLayout();
            this.ui.statusPanel.SuspendLayout();
            this.SuspendLayout();

            this.ui.mainTabs.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.ui.tabLinks,
                this.ui.tabStatistics,
                this.ui.tabLog});
            this.ui.mainTabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ui.mainTabs.ImageList = this.ui.toolbarImages;
            this.ui.mainTabs.Name = OptionsForm2.DecodeString(708811231, 4);
            this.ui.mainTabs.SelectedIndex = 0;
            this.ui.mainTabs.Size = new System.Drawing.Size(760, 479);
            this.ui.mainTabs.TabIndex = 0;
            this.ui.mainTabs.SelectedIndexChanged += new System.EventHandler(this.OnTabSelectionChanged);

            this.ui.tabLinks.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.ui.MainListView});
            this.ui.tabLinks.ImageIndex = 0;
            this.ui.tabLinks.Location = new System.Drawing.Point(4, 23);
            this.ui.tabLinks.Name = SpiderResponse.DecodeString(1548446717, 4);
            this.ui.tabLinks.Size = new System.Drawing.Size(752, 452);
            this.ui.tabLinks.TabIndex = 0;
            this.ui.tabLinks.Text = LoginForm.DecodeString(1304426102, 3);

            this.ui.MainListView.AllowColumnReorder = true;
            this.ui.MainListView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ui.MainListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                this.ui.SizeColumnHeader,
                this.ui.UrlColumnHeader,
                this.ui.ThirdColumnHeader,
                this.ui.LogMessageColumnHeader,
                this.ui.LogTimeColumnHeader});
            this.ui.MainListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ui.MainListView.FullRowSelect = true;
            this.ui.MainListView.GridLines = true;
            this.ui.MainListView.Name = DownloadManager.DecryptString(806473921, 6);
            this.ui.MainListView.Size = new System.Drawing.Size(752, 452);
            this.ui.MainListView.TabIndex = 0;
            this.ui.MainListView.View = System.Windows.Forms.View.Details;
            this.ui.MainListView.SelectedIndexChanged += new System.EventHandler(this.OnSelectionChanged);

            this.ui.SizeColumnHeader.Text = StringTable.DecodeString(1548161174, 2);
            this.ui.SizeColumnHeader.Width = 42;
            this.ui.UrlColumnHeader.Text = ProxyServerOptions.DecryptString(600301394, 0);
            this.ui.UrlColumnHeader.Width = 399;
            this.ui.ThirdColumnHeader.Text = OptionsForm2.DecodeSecondString(338548508, 4);
            this.ui.ThirdColumnHeader.Width = 62;
            this.ui.LogMessageColumnHeader.Text = OptionsForm2.DecodeString(708810188, 6);
            this.ui.LogMessageColumnHeader.Width = 62;
            this.ui.LogTimeColumnHeader.Text = PrivacyPreference.DecodeString(540450736, 7);
            this.ui.LogTimeColumnHeader.Width = 186;

            this.ui.tabStatistics.ImageIndex = 1;
            this.ui.tabStatistics.Location = new System.Drawing.Point(4, 23);
            this.ui.tabStatistics.Name = SpiderResponse.DecodeString(1548446670, 7);
            this.ui.tabStatistics.Size = new System.Drawing.Size(752, 452);
            this.ui.tabStatistics.TabIndex = 1;
            this.ui.tabStatistics.Text = LoginForm.DecodeString(1304426057, 2);

            this.ui.tabLog.ImageIndex = 2;
            this.ui.tabLog.Location = new System.Drawing.Point(4, 23);
            this.ui.tabLog.Name = StringTable.DecodeString(1548165024, 8);
            this.ui.tabLog.Size = new System.Drawing.Size(752, 452);
            this.ui.tabLog.TabIndex = 2;
            this.ui.tabLog.Text = ProxyServerOptions.DecryptString(600298755, 5);

            this.ui.toolbarImages.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
            this.ui.toolbarImages.ImageSize = new System.Drawing.Size(16, 16);
            this.ui.toolbarImages.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject(StartupController.DecodeString(527355223, 3));
            this.ui.toolbarImages.TransparentColor = System.Drawing.Color.Transparent;

            this.ui.toolbarPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.ui.mainToolBar,
                this.ui.startButton});
            this.ui.toolbarPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ui.toolbarPanel.Location = new System.Drawing.Point(0, 479);
            this.ui.toolbarPanel.Name = PrivacyPreference.DecodeString(540447242, 3);
            this.ui.toolbarPanel.Size = new System.Drawing.Size(760, 38);
            this.ui.toolbarPanel.TabIndex = 1;

            this.ui.mainToolBar.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ui.mainToolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.ui.mainToolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
                this.ui.toolBarStart,
                this.ui.toolBarStop,
                this.ui.toolBarPause,
                this.ui.toolBarSeparatorOne,
                this.ui.toolBarResume,
                this.ui.toolBarSeparatorTwo,
                this.ui.toolBarFilter,
                this.ui.toolBarCancel,
                this.ui.toolBarReport,
                this.ui.toolBarLog,
                this.ui.toolBarExit,
                this.ui.toolBarExport,
                this.ui.toolBarOpen,
                this.ui.toolBarSave,
                this.ui.toolBarSeparatorThree,
                this.ui.toolBarBrowse,
                this.ui.toolBarRefresh,
                this.ui.toolBarClear,
                this.ui.toolBarSettings,
                this.ui.toolBarHelp});
            this.ui.mainToolBar.Divider = false;
            this.ui.mainToolBar.Dock = System.Windows.Forms.DockStyle.None;
            this.ui.mainToolBar.DropDownArrows = true;
            this.ui.mainToolBar.ImageList = this.ui.toolbarImages;
            this.ui.mainToolBar.Location = new System.Drawing.Point(208, 6);
            this.ui.mainToolBar.Name = DownloadManager.DecryptString(806473967, 6);
            this.ui.mainToolBar.ShowToolTips = true;
            this.ui.mainToolBar.Size = new System.Drawing.Size(343, 23);
            this.ui.mainToolBar.TabIndex = 4;
            this.ui.mainToolBar.Wrappable = false;
            this.ui.mainToolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.OnToolBarButtonClick);

            this.ui.toolBarStart.ImageIndex = 3;
            this.ui.toolBarStart.ToolTipText = DownloadManager.DecryptString(806473956, 7);
            this.ui.toolBarStop.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            this.ui.toolBarPause.ImageIndex = 4;
            this.ui.toolBarPause.ToolTipText = DownloadManager.DecryptString(806473974, 6);
            this.ui.toolBarSeparatorOne.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            this.ui.toolBarResume.ImageIndex = 5;
            this.ui.toolBarResume.ToolTipText = DownloadManager.DecryptString(806473880, 3);
            this.ui.toolBarSeparatorTwo.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            this.ui.toolBarFilter.ImageIndex = 6;
            this.ui.toolBarFilter.ToolTipText = DownloadManager.DecryptString(806473897, 6);
            this.ui.toolBarCancel.ImageIndex = 7;
            this.ui.toolBarCancel.ToolTipText = OptionsForm2.DecodeString(708811200, 5);
            this.ui.toolBarReport.ImageIndex = 8;
            this.ui.toolBarReport.ToolTipText = ProxyServerOptions.DecryptString(600298764, 3);
            this.ui.toolBarLog.ImageIndex = 9;
            this.ui.toolBarLog.ToolTipText = LoginForm.DecodeString(1304426076, 3);
            this.ui.toolBarExit.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            this.ui.toolBarExport.ImageIndex = 10;
            this.ui.toolBarExport.ToolTipText = ProxyServerOptions.DecryptString(600298778, 3);
            this.ui.toolBarOpen.ImageIndex = 11;
            this.ui.toolBarOpen.ToolTipText = LoginForm.DecodeString(1304426016, 5);
            this.ui.toolBarSave.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            this.ui.toolBarSeparatorThree.ImageIndex = 12;
            this.ui.toolBarSeparatorThree.ToolTipText = ProxyServerOptions.DecryptString(600298805, 7);
            this.ui.toolBarBrowse.ImageIndex = 13;
            this.ui.toolBarBrowse.ToolTipText = LoginForm.DecodeString(1304426039, 4);
            this.ui.toolBarRefresh.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            this.ui.toolBarClear.ImageIndex = 14;
            this.ui.toolBarClear.ToolTipText = ProxyServerOptions.DecryptString(600298824, 2);
            this.ui.toolBarSettings.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            this.ui.toolBarHelp.ImageIndex = 15;
            this.ui.toolBarHelp.ToolTipText = MainPresenter.StatusWorker.LookupText(61048728, 8);

            this.ui.startButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.ui.startButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ui.startButton.Location = new System.Drawing.Point(680, 8);
            this.ui.startButton.Name = MainPresenter.StatusWorker.LookupText(61050835, 3);
            this.ui.startButton.TabIndex = 3;
            this.ui.startButton.Text = ProxyServerOptions.DecryptString(600300670, 0);
            this.ui.startButton.Click += new System.EventHandler(this.OnCloseButtonClick);

            this.ui.statusPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.ui.mainTabs});
            this.ui.statusPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ui.statusPanel.Name = SpiderResponse.DecodeString(1548446682, 5);
            this.ui.statusPanel.Size = new System.Drawing.Size(760, 479);
            this.ui.statusPanel.TabIndex = 2;

            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(760, 517);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.ui.statusPanel,
                this.ui.toolbarPanel});
            this.MinimumSize = new System.Drawing.Size(511, 0);
            this.Name = OptionsForm2.DecodeSecondString(338548999, 7);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ui.mainTabs.ResumeLayout(false);
            this.ui.tabLinks.ResumeLayout(false);
            this.ui.toolbarPanel.ResumeLayout(false);
            this.ui.statusPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Creates a detail list view with the same five columns and widths as MainListView, for
        /// the completed and failed tabs.
        /// </summary>
        protected System.Windows.Forms.ListView CreateJobListView()
        {
            System.Windows.Forms.ListView listView = new System.Windows.Forms.ListView();
            System.Windows.Forms.ColumnHeader urlColumn = new System.Windows.Forms.ColumnHeader();
            System.Windows.Forms.ColumnHeader levelColumn = new System.Windows.Forms.ColumnHeader();
            System.Windows.Forms.ColumnHeader typeColumn = new System.Windows.Forms.ColumnHeader();
            System.Windows.Forms.ColumnHeader sizeColumn = new System.Windows.Forms.ColumnHeader();
            System.Windows.Forms.ColumnHeader descriptionColumn = new System.Windows.Forms.ColumnHeader();
            // The AddRange order fixes the column positions (level, URL, type, size, description),
            // which FillListView's cell order and UrlColumnIndex rely on.
            listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                levelColumn,
                urlColumn,
                typeColumn,
                sizeColumn,
                descriptionColumn});
            listView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            listView.AllowColumnReorder = true;
            listView.Dock = System.Windows.Forms.DockStyle.Fill;
            listView.FullRowSelect = true;
            listView.GridLines = true;
            listView.Name = MainPresenter.StatusWorker.LookupText(61048764, 2);
            listView.Size = new System.Drawing.Size(424, 308);
            listView.TabIndex = 0;
            listView.View = System.Windows.Forms.View.Details;
            urlColumn.Text = ProxyServerOptions.DecryptString(600301393, 3);
            urlColumn.Width = 399;
            levelColumn.Text = StringTable.DecodeString(1548161172, 0);
            levelColumn.Width = 42;
            descriptionColumn.Text = PrivacyPreference.DecodeString(540450743, 0);
            descriptionColumn.Width = 186;
            sizeColumn.Text = OptionsForm2.DecodeString(708810184, 2);
            sizeColumn.Width = 62;
            typeColumn.Text = OptionsForm2.DecodeSecondString(338548496, 8);
            typeColumn.Width = 62;
            return listView;
        }

        /// <summary>
        /// Replaces every row of listView with the jobs of queue; either argument being null leaves
        /// the list untouched.
        /// </summary>
        protected void FillListView(JobQueue queue, System.Windows.Forms.ListView listView)
        {
            if (queue == null)
            {
                return;
            }
            if (listView == null)
            {
                return;
            }
            // Keeps selected rows highlighted while focus is on the toolbar or on a dialog.
            if (listView.HideSelection)
            {
                listView.HideSelection = false;
            }
            // Suppresses repainting while the list is cleared and rebuilt, so the user never sees
            // a partly filled list.
            listView.BeginUpdate();
            listView.Items.Clear();
            // Locks the queue object during the walk, so other code that locks the same queue
            // cannot change it midway.
            lock (queue)
            {
                // The queue is its own enumerator, so its shared position is rewound before
                // walking; otherwise a previous walk would leave nothing to read.
                IEnumerator enumerator = queue;
                enumerator.Reset();
                JobType job = null;
                while (enumerator.MoveNext())
                {
                    job = (JobType)enumerator.Current;
                    // Only Job2 jobs carry a type, so the type cell stays empty for other jobs.
                    string type = job is Job2 ? ((Job2)job).type : null;
                    string[] cells = new string[5];
                    cells[0] = job.level.ToString();
                    cells[1] = job.url;
                    cells[2] = type;
                    // A size of -1 leaves the cell blank; a size of 2048 is shown as "2048".
                    cells[3] = job.size == -1 ? null : job.size.ToString();
                    cells[4] = job.description;
                    ListViewItem item = new ListViewItem(cells);
                    // The Tag links the row to its job; every command handler casts it back to
                    // JobType.
                    item.Tag = job;
                    listView.Items.Add(item);
                }
            }
            // Enable flags depend on the item count, so they are recomputed once the list has been
            // rebuilt.
            this.UpdateToolBarButtons();
            listView.EndUpdate();
        }

        /// <summary>
        /// Parsing pending queue by default, download pending queue in DownloadViewMode; without a
        /// context nothing is filled.
        /// </summary>
        protected void FillPendingList()
        {
            if (projectContext == null)
            {
                return;
            }
            JobQueue queue = projectContext.pendingParsingJobQueue;
            if (viewMode == DownloadViewMode)
            {
                queue = projectContext.pendingDownloadJobQueue;
            }
            this.FillListView(queue, this.ui.MainListView);
        }

        protected void FillCompletedList()
        {
            if (projectContext == null)
            {
                return;
            }
            JobQueue queue = projectContext.completedParsingJobs;
            if (viewMode == DownloadViewMode)
            {
                queue = projectContext.completedDownloadJobs;
            }
            // Before the completed view exists this target is null and FillListView does nothing.
            this.FillListView(queue, this.ui.linksListView);
        }

        protected void FillFailedList()
        {
            if (projectContext == null)
            {
                return;
            }
            JobQueue queue = projectContext.failedParsingJobs;
            if (viewMode == DownloadViewMode)
            {
                queue = projectContext.failedDownloadJobs;
            }
            this.FillListView(queue, this.ui.logListView);
        }

        /// <summary>
        /// Creates the completed view once, attaches it to tab 1 and shares MainListView's menu, so
        /// the same Popup handler recomputes its entries.
        /// </summary>
        private void CreateCompletedListView()
        {
            if (this.ui.linksListView != null)
            {
                return;
            }
            this.ui.linksListView = this.CreateJobListView();
            // Selection changes here must also refresh the toolbar, just as they do for
            // MainListView.
            this.ui.linksListView.SelectedIndexChanged += new System.EventHandler(OnSelectionChanged);
            this.ui.linksListView.ContextMenu = this.ui.MainListView.ContextMenu;
            this.ui.tabStatistics.Controls.Add(this.ui.linksListView);
        }

        /// <summary>
        /// Counterpart of CreateCompletedListView for the failed view on tab 2.
        /// </summary>
        private void CreateFailedListView()
        {
            if (this.ui.logListView != null)
            {
                return;
            }
            this.ui.logListView = this.CreateJobListView();
            this.ui.logListView.SelectedIndexChanged += new System.EventHandler(OnSelectionChanged);
            this.ui.logListView.ContextMenu = this.ui.MainListView.ContextMenu;
            this.ui.tabLog.Controls.Add(this.ui.logListView);
        }

        /// <summary>
        /// Creates the target tab's view if it is missing, refills the tab, then recomputes toolbar
        /// flags for the newly visible list.
        /// </summary>
        private void OnTabSelectionChanged(object sender, System.EventArgs e)
        {
            int index = this.ui.mainTabs.SelectedIndex;
            if (index != this.StateNone)
            {
                if (index == StateSucceeded)
                {
                    if (this.ui.linksListView == null)
                    {
                        this.CreateCompletedListView();
                    }
                }
                else if (index == this.StateFailed)
                {
                    if (this.ui.logListView == null)
                    {
                        this.CreateFailedListView();
                    }
                }
            }
            this.RefreshCurrentTab();
            // Null arguments are fine because OnSelectionChanged only calls UpdateToolBarButtons.
            OnSelectionChanged(null, null);
        }

        /// <summary>
        /// Refills only the visible tab; an index outside 0 to 2 refills nothing.
        /// </summary>
        public void RefreshCurrentTab()
        {
            int index = this.ui.mainTabs.SelectedIndex;
            if (index == this.StateNone)
            {
                this.FillPendingList();
                return;
            }
            if (index == StateSucceeded)
            {
                this.FillCompletedList();
                return;
            }
            if (index == this.StateFailed)
            {
                this.FillFailedList();
                return;
            }
        }

        /// <summary>
        /// Any index other than 0 or 1 yields the failed view, which is null until created.
        /// </summary>
        private System.Windows.Forms.ListView GetCurrentListView()
        {
            if (this.ui.mainTabs.SelectedIndex == this.StateNone)
            {
                return this.ui.MainListView;
            }
            if (this.ui.mainTabs.SelectedIndex == StateSucceeded)
            {
                return this.ui.linksListView;
            }
            return this.ui.logListView;
        }

        /// <summary>
        /// Chooses among the six queues using the tab index and the view mode, with the same tab
        /// mapping as GetCurrentListView.
        /// </summary>
        private JobQueue GetCurrentQueue()
        {
            if (this.ui.mainTabs.SelectedIndex == this.StateNone)
            {
                if (viewMode == ParsingViewMode)
                {
                    return projectContext.pendingParsingJobQueue;
                }
                return projectContext.pendingDownloadJobQueue;
            }
            if (this.ui.mainTabs.SelectedIndex == StateSucceeded)
            {
                if (viewMode == ParsingViewMode)
                {
                    return projectContext.completedParsingJobs;
                }
                return projectContext.completedDownloadJobs;
            }
            if (viewMode == ParsingViewMode)
            {
                return projectContext.failedParsingJobs;
            }
            return projectContext.failedDownloadJobs;
        }

        /// <summary>
        /// Builds the shared context menu. Entries created only from text, with no handler, sit at
        /// positions 1, 3, 5, 10, 13, 16 and 18 of the 20 entries.
        /// </summary>
        protected void BuildContextMenu(System.Windows.Forms.ListView listView)
        {
            System.Windows.Forms.MenuItem startItem = new System.Windows.Forms.MenuItem(PrivacyPreference.DecodeString(540450000, 7), new System.EventHandler(this.OnStartJobClick));
            System.Windows.Forms.MenuItem executeItem = new System.Windows.Forms.MenuItem(MainPresenter.StatusWorker.LookupText(61049228, 6), new System.EventHandler(this.OnExecuteClick));
            System.Windows.Forms.MenuItem editItem = new System.Windows.Forms.MenuItem(ProxyServerOptions.DecryptString(600299542, 0), new System.EventHandler(this.OnEditJobClick));
            System.Windows.Forms.MenuItem runSelectedItem = new System.Windows.Forms.MenuItem(StartupController.DecodeString(527352947, 8), new System.EventHandler(this.OnRunSelectedClick));
            System.Windows.Forms.MenuItem runSelectedForcedItem = new System.Windows.Forms.MenuItem(StartupController.DecodeString(527352590, 1), new System.EventHandler(this.OnRunSelectedForcedClick));
            System.Windows.Forms.MenuItem runAllItem = new System.Windows.Forms.MenuItem(SpiderResponse.DecodeString(1548444671, 7), new System.EventHandler(this.OnRunAllClick));
            System.Windows.Forms.MenuItem runAllForcedItem = new System.Windows.Forms.MenuItem(ProxyServerOptions.DecryptString(600298859, 6), new System.EventHandler(this.OnRunAllForcedClick));
            System.Windows.Forms.MenuItem detailsItem = new System.Windows.Forms.MenuItem(SpiderResponse.DecodeString(1548445577, 5), new System.EventHandler(this.OnDetailsClick));
            System.Windows.Forms.MenuItem saveItem = new System.Windows.Forms.MenuItem(PrivacyPreference.DecodeString(540447348, 3), new System.EventHandler(this.OnSaveClick));
            System.Windows.Forms.MenuItem processSelectedItem = new System.Windows.Forms.MenuItem(StringTable.DecodeString(1548164784, 0), new System.EventHandler(this.OnProcessSelectedClick));
            System.Windows.Forms.MenuItem refreshItem = new System.Windows.Forms.MenuItem(StringTable.DecodeString(1548164947, 8), new System.EventHandler(OnRefreshClick));
            System.Windows.Forms.MenuItem removeSelectedItem = new System.Windows.Forms.MenuItem(ProxyServerOptions.DecryptString(600299551, 2), new System.EventHandler(OnRemoveSelectedClick));
            System.Windows.Forms.MenuItem removeAllItem = new System.Windows.Forms.MenuItem(DownloadManager.DecryptString(806473792, 8), new System.EventHandler(OnRemoveAllClick));
            // The entry order is an invariant: GetCommandStates and the toolbar use the same
            // indexes, so inserting or moving an entry shifts every flag.
            listView.ContextMenu = new System.Windows.Forms.ContextMenu(new System.Windows.Forms.MenuItem[] {
                startItem,
                new System.Windows.Forms.MenuItem(StringTable.DecodeString(1548161427, 4)),
                executeItem,
                new System.Windows.Forms.MenuItem(StringTable.DecodeString(1548161426, 5)),
                editItem,
                new System.Windows.Forms.MenuItem(StringTable.DecodeString(1548161426, 5)),
                runSelectedItem,
                runSelectedForcedItem,
                runAllItem,
                runAllForcedItem,
                new System.Windows.Forms.MenuItem(StringTable.DecodeString(1548161430, 1)),
                processSelectedItem,
                saveItem,
                new System.Windows.Forms.MenuItem(StringTable.DecodeString(1548161431, 0)),
                removeSelectedItem,
                removeAllItem,
                new System.Windows.Forms.MenuItem(StringTable.DecodeString(1548161431, 0)),
                refreshItem,
                new System.Windows.Forms.MenuItem(StringTable.DecodeString(1548161430, 1)),
                detailsItem});
            // Flags are recomputed each time the menu opens rather than kept in sync continuously.
            listView.ContextMenu.Popup += new System.EventHandler(this.OnContextMenuPopup);
        }

        /// <summary>
        /// Applies flag i to menu entry i, for whichever list view opened the shared menu.
        /// </summary>
        protected void OnContextMenuPopup(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Menu.MenuItemCollection items = ((System.Windows.Forms.ContextMenu)sender).MenuItems;
            bool[] states = this.GetCommandStates();
            for (int i = 0; i < items.Count; i++)
            {
                items[i].Enabled = states[i];
            }
        }

        /// <summary>
        /// Returns 20 flags, all true unless a rule below clears them. Example: on the pending
        /// download tab with 3 rows and one selected, a queue that is not running and a runnable
        /// head job, only flags 7 and 9 end false, because the head job's queue is not a parsing
        /// queue.
        /// </summary>
        protected bool[] GetCommandStates()
        {
            bool[] states = new bool[20];
            for (int i = 0; i < states.Length; i++)
            {
                states[i] = true;
            }
            System.Windows.Forms.ListView listView = this.GetCurrentListView();
            // A running queue blocks removal and running, so the list is not changed under the
            // worker.
            bool busy = this.GetCurrentQueue().jobStatus == JobQueueStatus.Running;
            // Flags tied to a selection: 14 (remove selected), 6 (run selected) and 7 (forced run
            // of the selection).
            if (listView.SelectedItems.Count > 0)
            {
                if (busy)
                {
                    states[14] = false;
                }
                // Runnability is judged from the head job returned by Peek, not from the selected
                // row.
                JobType job = this.GetCurrentQueue().Peek();
                if (busy || !job.IsRunnable())
                {
                    states[6] = false;
                    states[7] = false;
                }
                // Like the check further down, this one tolerates a head job with no queue.
                if (job.queue != null && job.queue.jobType != JobKind.Parsing)
                {
                    // The forced run of the selection is offered only when the head job's queue is
                    // a parsing queue.
                    states[7] = false;
                }
            }
            else
            {
                // With nothing selected, every selection command is off: start (0), execute (2),
                // edit (4), both run-selected entries (6, 7), process selected (11), remove
                // selected (14) and details (19).
                states[0] = false;
                states[2] = false;
                states[4] = false;
                states[6] = false;
                states[7] = false;
                states[11] = false;
                states[14] = false;
                states[19] = false;
            }
            // An empty list turns off run all (8), forced run all (9), save (12) and remove all
            // (15).
            if (listView.Items.Count == 0)
            {
                states[8] = false;
                states[9] = false;
                states[12] = false;
                states[15] = false;
            }
            else
            {
                if (busy)
                {
                    // Remove all is refused while the current queue is running.
                    states[15] = false;
                }
                JobType job = this.GetCurrentQueue().Peek();
                if (busy || !job.IsRunnable())
                {
                    states[8] = false;
                    states[9] = false;
                }
                // Forced run of all rows follows the same parsing-only rule as flag 7.
                if (job.queue != null && job.queue.jobType != JobKind.Parsing)
                {
                    states[9] = false;
                }
            }
            return states;
        }

        /// <summary>
        /// Counts the selection of the visible tab, which GetCurrentListView must return as an
        /// existing view.
        /// </summary>
        public int GetSelectedCount()
        {
            return this.GetCurrentListView().SelectedItems.Count;
        }

        /// <summary>
        /// Passes the form to the presenter rather than copying here.
        /// </summary>
        protected void OnExecuteClick(object sender, System.EventArgs e)
        {
            presenter.CopyUrl(this);
        }

        /// <summary>
        /// Joins the URL cells of the selected rows with a separator between them and puts the text
        /// on the clipboard; returns false when nothing is selected.
        /// </summary>
        public bool CopySelectedUrls()
        {
            if (this.GetCurrentListView().SelectedItems.Count <= 0)
            {
                return false;
            }
            StringBuilder builder = new StringBuilder();
            System.Windows.Forms.ListView.SelectedListViewItemCollection selected = this.GetCurrentListView().SelectedItems;
            int i = 0;
            // With 3 rows selected, the loop adds rows 0 and 1, each followed by the separator,
            // and row 2 is appended after it, so no separator trails the text.
            while (i < selected.Count - 1)
            {
                builder.Append(selected[i].SubItems[UrlColumnIndex].Text);
                builder.Append(OptionsForm2.DecodeSecondString(338547588, 3));
                i++;
            }
            builder.Append(selected[i].SubItems[UrlColumnIndex].Text);
            // The true argument keeps the text on the clipboard after the application exits.
            System.Windows.Forms.Clipboard.SetDataObject((object)builder.ToString(), true);
            return true;
        }

        /// <summary>
        /// Hands only the first selected job to presenter.BrowseJob; with no selection it does
        /// nothing.
        /// </summary>
        protected void OnStartJobClick(object sender, System.EventArgs e)
        {
            System.Windows.Forms.ListView.SelectedListViewItemCollection selected = this.GetCurrentListView().SelectedItems;
            if (selected.Count > 0)
            {
                presenter.BrowseJob((JobType)selected[0].Tag);
            }
        }

        /// <summary>
        /// Edits the first selected job in place through JobEditForm in edit mode.
        /// </summary>
        protected void OnEditJobClick(object sender, System.EventArgs e)
        {
            if (this.GetCurrentListView().SelectedItems.Count <= 0)
            {
                return;
            }
            JobType job = (JobType)this.GetCurrentListView().SelectedItems[0].Tag;
            JobEditForm dialog = new JobEditForm(JobEditForm.ModeEdit, job);
            dialog.ShowDialog(this);
            // Any result other than Cancel counts as accepted.
            bool accepted = !(dialog.DialogResult == System.Windows.Forms.DialogResult.Cancel);
            dialog.Dispose();
            if (accepted)
            {
                // Only the URL cell is updated here instead of refilling the whole list; the other
                // cells keep their old text.
                this.GetCurrentListView().SelectedItems[0].SubItems[UrlColumnIndex].Text = job.url;
                presenter.Invoke(presenter.GetRefreshJobHandler(), new object[] { job });
                // Flags the project as changed after the presenter's refresh handler has been
                // invoked for the job.
                projectContext.isModified = true;
            }
        }

        /// <summary>
        /// Passes every selected job to UpdateJob with false, then refills the tab to show the
        /// moved jobs.
        /// </summary>
        protected void OnRunSelectedClick(object sender, System.EventArgs e)
        {
            if (this.GetCurrentListView().SelectedItems.Count <= 0)
            {
                return;
            }
            foreach (ListViewItem item in this.GetCurrentListView().SelectedItems)
            {
                presenter.UpdateJob((JobType)item.Tag, false);
            }
            this.RefreshCurrentTab();
        }

        /// <summary>
        /// Same as OnRunSelectedClick but passes true to UpdateJob.
        /// </summary>
        protected void OnRunSelectedForcedClick(object sender, System.EventArgs e)
        {
            if (this.GetCurrentListView().SelectedItems.Count <= 0)
            {
                return;
            }
            foreach (ListViewItem item in this.GetCurrentListView().SelectedItems)
            {
                presenter.UpdateJob((JobType)item.Tag, true);
            }
            this.RefreshCurrentTab();
        }

        /// <summary>
        /// Passes every row's job, not only the selected ones, to UpdateJob with false.
        /// </summary>
        protected void OnRunAllClick(object sender, System.EventArgs e)
        {
            if (this.GetCurrentListView().Items.Count <= 0)
            {
                return;
            }
            foreach (ListViewItem item in this.GetCurrentListView().Items)
            {
                presenter.UpdateJob((JobType)item.Tag, false);
            }
            this.RefreshCurrentTab();
        }

        /// <summary>
        /// Same as OnRunAllClick but passes true to UpdateJob.
        /// </summary>
        protected void OnRunAllForcedClick(object sender, System.EventArgs e)
        {
            if (this.GetCurrentListView().Items.Count <= 0)
            {
                return;
            }
            foreach (ListViewItem item in this.GetCurrentListView().Items)
            {
                presenter.UpdateJob((JobType)item.Tag, true);
            }
            this.RefreshCurrentTab();
        }

        /// <summary>
        /// Shows the first selected job in JobEditForm created with ModeCreate; the dialog result
        /// is not used and the job row is not refreshed.
        /// </summary>
        protected void OnDetailsClick(object sender, System.EventArgs e)
        {
            if (this.GetCurrentListView().SelectedItems.Count <= 0)
            {
                return;
            }
            JobEditForm dialog = new JobEditForm(JobEditForm.ModeCreate, (JobType)this.GetCurrentListView().SelectedItems[0].Tag);
            dialog.ShowDialog((System.Windows.Forms.IWin32Window)this);
            dialog.Dispose();
        }

        /// <summary>
        /// Asks for a Yes before dispatching only the selected rows (source 0).
        /// </summary>
        protected void OnProcessSelectedClick(object sender, System.EventArgs e)
        {
            if (System.Windows.Forms.DialogResult.Yes == MessageDialog.Show((System.Windows.Forms.IWin32Window)this, (System.Drawing.Icon)null, this.Text, JobListForm.StopConfirmTitle, (string)null, StringTable.DecodeString(1548164788, 4)))
            {
                this.DispatchJobs(this.LeftToolbarIndex);
            }
        }

        /// <summary>
        /// Returns true only after a Yes, having then dispatched every row of the visible list
        /// (source 1).
        /// </summary>
        internal bool ConfirmProcessAll()
        {
            if (System.Windows.Forms.DialogResult.Yes != MessageDialog.Show((System.Windows.Forms.IWin32Window)this, (System.Drawing.Icon)null, this.Text, CloseConfirmTitle, (string)null, PrivacyPreference.DecodeString(540447350, 1)))
            {
                return false;
            }
            this.DispatchJobs(this.RightToolbarIndex);
            return true;
        }

        /// <summary>
        /// Passes the form to presenter.DeleteAllJobs.
        /// </summary>
        protected void OnSaveClick(object sender, System.EventArgs e)
        {
            presenter.DeleteAllJobs(this);
        }

        /// <summary>
        /// Selected rows only; RemoveJobs works the same for either collection.
        /// </summary>
        protected void OnRemoveSelectedClick(object sender, System.EventArgs e)
        {
            ICollection items = this.GetCurrentListView().SelectedItems;
            this.RemoveJobs(items);
        }

        protected void OnRemoveAllClick(object sender, System.EventArgs e)
        {
            ICollection items = this.GetCurrentListView().Items;
            this.RemoveJobs(items);
        }

        /// <summary>
        /// Sends each listed job back for retry: Job2 jobs go through the presenter, other jobs
        /// through RetryJob.TryEnqueueRetry into the pending queue of this mode.
        /// </summary>
        protected void RemoveJobs(ICollection items)
        {
            // The pending queue is chosen by comparing viewMode with JobKind.Parsing rather than
            // with ParsingViewMode.
            JobQueue queue = viewMode == JobKind.Parsing ? projectContext.pendingParsingJobQueue : projectContext.pendingDownloadJobQueue;
            foreach (ListViewItem item in items)
            {
                JobType job = (JobType)item.Tag;
                if (job is Job2)
                {
                    presenter.RetryJob(job);
                }
                else
                {
                    RetryJob.TryEnqueueRetry((JobType)item.Tag, null, queue, presenter.GetProjectContext());
                }
            }
            // Refills the tab so that jobs moved by the retry calls disappear from the list.
            this.RefreshCurrentTab();
        }

        protected void OnRefreshClick(object sender, System.EventArgs e)
        {
            this.RefreshCurrentTab();
        }

        /// <summary>
        /// Routes each button to the menu handler at the same index; separator buttons match no
        /// branch.
        /// </summary>
        private void OnToolBarButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            if (e.Button == this.ui.toolBarStart)
            {
                this.OnStartJobClick((object)null, (System.EventArgs)null);
            }
            else if (e.Button == this.ui.toolBarPause)
            {
                this.OnExecuteClick((object)null, (System.EventArgs)null);
            }
            else if (e.Button == this.ui.toolBarResume)
            {
                this.OnEditJobClick((object)null, (System.EventArgs)null);
            }
            else if (e.Button == this.ui.toolBarFilter)
            {
                this.OnRunSelectedClick((object)null, (System.EventArgs)null);
            }
            else if (e.Button == this.ui.toolBarCancel)
            {
                this.OnRunSelectedForcedClick((object)null, (System.EventArgs)null);
            }
            else if (e.Button == this.ui.toolBarReport)
            {
                this.OnRunAllClick((object)null, (System.EventArgs)null);
            }
            else if (e.Button == this.ui.toolBarLog)
            {
                this.OnRunAllForcedClick((object)null, (System.EventArgs)null);
            }
            else if (e.Button == this.ui.toolBarExport)
            {
                this.OnProcessSelectedClick((object)null, (System.EventArgs)null);
            }
            else if (e.Button == this.ui.toolBarOpen)
            {
                this.OnSaveClick((object)null, (System.EventArgs)null);
            }
            else if (e.Button == this.ui.toolBarSeparatorThree)
            {
                OnRemoveSelectedClick(null, null);
            }
            else if (e.Button == this.ui.toolBarBrowse)
            {
                OnRemoveAllClick(null, null);
            }
            else if (e.Button == this.ui.toolBarClear)
            {
                OnRefreshClick(null, null);
            }
            else if (e.Button == this.ui.toolBarHelp)
            {
                this.OnDetailsClick((object)null, (System.EventArgs)null);
            }
        }

        /// <summary>
        /// Applies flag i to button i; the positions line up because buttons and menu entries were
        /// added in the same order.
        /// </summary>
        private void UpdateToolBarButtons()
        {
            System.Windows.Forms.ToolBar.ToolBarButtonCollection buttons = this.ui.mainToolBar.Buttons;
            bool[] states = this.GetCommandStates();
            for (int i = 0; i < buttons.Count; i++)
            {
                buttons[i].Enabled = states[i];
            }
        }

        /// <summary>
        /// Shared by every list view, so selection changes in any tab update the toolbar.
        /// </summary>
        protected void OnSelectionChanged(object sender, System.EventArgs e)
        {
            this.UpdateToolBarButtons();
        }

        /// <summary>
        /// Closes the window. For a modal dialog, setting DialogResult ends ShowDialog; a modeless
        /// form is hidden and disposed here.
        /// </summary>
        private void OnCloseButtonClick(object sender, System.EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            if (!this.Modal)
            {
                base.Visible = false;
                this.Dispose(true);
            }
        }

        /// <summary>
        /// Invokes the presenter's delete handler on the selected rows (source 0) or all rows
        /// (source 1) of the visible tab, and ignores any other source.
        /// </summary>
        public void DispatchJobs(int source)
        {
            // Locking the form serialises dispatches that lock on the same object.
            lock (this)
            {
                System.Windows.Forms.ListView listView = this.GetCurrentListView();
                ICollection items = null;
                if (source == this.LeftToolbarIndex)
                {
                    items = listView.SelectedItems;
                }
                else if (source == this.RightToolbarIndex)
                {
                    items = listView.Items;
                }
                // Reached only with an unknown source code, in which case nothing changes.
                if (items == null)
                {
                    return;
                }
                JobQueue queue = this.GetCurrentQueue();
                bool restarted = false;
                // When the project has active job state, currentState is set to 1 and
                // ProcessProject runs before the deletions, then currentState is set to 2 and
                // ProcessProject runs again afterwards.
                if (presenter.GetProjectContext().HasActiveJobState())
                {
                    presenter.GetProjectContext().currentState = 1;
                    presenter.ProcessProject(presenter.GetProjectContext(), presenter.GetCrawlController(), presenter.GetDownloadManager());
                    restarted = true;
                }
                foreach (ListViewItem item in items)
                {
                    // Rows without a Tag are skipped, since there is no job to delete.
                    if (item.Tag == null)
                    {
                        continue;
                    }
                    JobType job = (JobType)item.Tag;
                    // Only jobs attached to a tree node and still in the queue shown by this tab
                    // are deleted; jobs that have moved to another queue are left alone.
                    if (job.treeNode != null && queue == job.queue)
                    {
                        presenter.Invoke(presenter.GetDeleteJobHandler(), new object[] { (JobType)item.Tag });
                    }
                }
                if (restarted)
                {
                    presenter.GetProjectContext().currentState = 2;
                    presenter.ProcessProject(presenter.GetProjectContext(), presenter.GetCrawlController(), presenter.GetDownloadManager());
                }
                // Refills the tab so that deleted jobs no longer appear.
                this.RefreshCurrentTab();
            }
        }
    }
}
