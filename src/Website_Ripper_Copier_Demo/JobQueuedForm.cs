/*
 * Shows one project's job queues in a dialog with three tabs, Pending, Completed and Failed,
 * picking the parsing queues or the download queues by the flag given to the constructor. Each
 * tab's ListView is refilled by update from a JobQueue, and every row's Tag holds its JobType.
 * Only the pending list exists from the start; the other two are built and attached the first time
 * their tab is shown. The toolbar and a context menu shared by all three lists call the same
 * handlers. Both are enabled from one 20-entry status array whose positions match their item
 * order. Edits, updates, retries and deletions go to the main window through mWebSpider, and then
 * the current tab is refilled.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Velrinia.WebSpider;
using System.Text;

namespace Website_Ripper_Copier_Demo
{
	/// <summary>
	/// Lists the pending, completed and failed jobs of a project.
	/// </summary>
	public class JobQueuedForm : Form
	{
        #region Class variables

        /// <summary>
        /// Confirmation texts that the delete handlers pass to MsgForm.ShowConfirmDialog.
        /// </summary>
        public readonly static String DELETE_SELECTED_JOB = "Are you sure you want to delete the selected job(s)?";
        public readonly static String DELETE_ALL_JOB = "Are you sure you want to delete all the jobs?";
        public readonly String MSG_COPYURL = "Sorry, this trial version allows you to copy one URL at a time; however, the full version enables you to copy all selected URLs at once.";
        public readonly String MSG_DELETEALL = "Sorry, Delete All Jobs is a feature of the full version; you're still using the trial version.";
        /// <summary>
        /// Values of mJobQueueFlag: 0 makes the form show the parsing queues and 1 the download
        /// queues.
        /// </summary>
        public readonly static int INDEX_PENDINGJOBWORKS = 0;
        public readonly static int INDEX_PENDINGDOWNLOADS = 1;

        /// <summary>
        /// Tab positions, matching the order in which the tab pages are added to
        /// tabControlJobQueued: pending 0, completed 1, failed 2.
        /// </summary>
        public readonly int INDEX_TOP = 0;
        public readonly int INDEX_COMPLETEDJOB = 1;
        public readonly int INDEX_FAILEDJOB = 2;
		/// <summary>
		/// Position of the URL cell in each row, fixed by the cell order in update and the column
		/// order in setupListView.
		/// </summary>
		public readonly int INDEX_URL = 1;
        /// <summary>
        /// Modes for delete: 0 acts on the selected rows, 1 on every row of the current list.
        /// </summary>
        public readonly int TAG_DELETEJOB = 0;
        public readonly int TAG_DELETEALLJOBS = 1;
        
        /// <summary>
        /// Holds all six queues read by the refresh methods and getCurrentJobQueue; when it is null
        /// the refresh methods return without doing anything.
        /// </summary>
        protected ProjectContext mProject;
		/// <summary>
		/// Chooses the queue family; the refresh methods use the download queues only when this
		/// equals INDEX_PENDINGDOWNLOADS.
		/// </summary>
		protected int mJobQueueFlag;
        /// <summary>
        /// The main window, which the handlers below also cast to IWebSpiderMain,
        /// ISynchronizeInvoke and ISettingsMaintainer.
        /// </summary>
        protected IWebSpiderRip mWebSpider;

        internal ListView listViewPending;
        internal ColumnHeader urlHeader;
        internal ColumnHeader depthHeader;
        
        /// <summary>
        /// Built on demand by subscribeFailedTabs and subscribeCompleteTabs, so both stay null
        /// until their tab is first shown.
        /// </summary>
        internal ListView listViewFailed;
        internal ListView listViewComplete;

        internal ColumnHeader descriptionHeader;
        internal ColumnHeader sizeHeader;
        internal ColumnHeader typeHeader;

        internal Panel panelBottom;
        internal Button buttonOK;
        internal Panel panelCenter;
        internal TabControl tabControlJobQueued;
        internal TabPage tabJobPending;
        internal TabPage tabJobCompleted;
        internal TabPage tabJobFailed;
        internal ImageList imageList;
        internal ToolBar toolbar;
        internal ToolBarButton browseButton;
        internal ToolBarButton toolBarSeparator1;
        internal ToolBarButton copyButton;
        internal ToolBarButton toolBarSeparator2;
        internal ToolBarButton editButton;
        internal ToolBarButton toolBarSeparator3;
        internal ToolBarButton updateButton;
        internal ToolBarButton updateBranchButton;
        internal ToolBarButton updateAllButton;
        internal ToolBarButton updateAllBranchesButton;
        internal ToolBarButton toolBarSeparator4;
        internal ToolBarButton deleteButton;
        internal ToolBarButton deleteAllButton;
        internal ToolBarButton toolBarSeparator5;
        internal ToolBarButton retryButton;
        internal ToolBarButton retryAllButton;
        internal ToolBarButton toolBarSeparator6;
        internal ToolBarButton refreshButton;
        internal ToolBarButton toolBarSeparator7;
        internal ToolBarButton propertiesButton;

		#endregion

		/// <summary>
		/// Owns the image list and is disposed in Dispose.
		/// </summary>
		internal System.ComponentModel.IContainer components;

#region Constructors
		/// <summary>
		/// createMenu must come after InitializeComponent, because it attaches the menu to
		/// listViewPending, which InitializeComponent creates; the two later lists reuse that same
		/// menu. aWebSpider must not be null, since it supplies the icon.
		/// </summary>
		public JobQueuedForm(IWebSpiderRip aWebSpider, int aJobQueueFlag, ProjectContext aProject)
		{
            mWebSpider = aWebSpider;
			mJobQueueFlag = aJobQueueFlag;
			mProject=aProject;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.Icon = aWebSpider.GetApplicationIcon();

            createMenu(listViewPending);
                        
			// Any flag other than INDEX_PENDINGJOBWORKS gets the download title.
			if(aJobQueueFlag == INDEX_PENDINGJOBWORKS)
			{
				this.Text = "Page Queued";
			}
			else
			{
				this.Text = "Download Queued";
			}

            // The completed and failed lists are created when their tabs are first shown
            this.listViewComplete = null;
            this.listViewFailed = null;

			// Runs last, so the fonts reach every control built above.
			UIHelper.SetFonts(this.Controls);
		}
		#endregion

		/// <summary>
		/// Refills the pending list and then selects its tab. Selecting a different tab also raises
		/// SelectedIndexChanged, and that handler refreshes again.
		/// </summary>
		public void showPendingTab()
		{
			this.refreshListViewPending();
			this.tabControlJobQueued.SelectedTab = this.tabJobPending;
		}

		public void showCompletedTab()
		{
			// The list is built before the refresh, because update ignores a null ListView and the
			// tab would stay empty.
			if (this.listViewComplete == null)
			{
				this.subscribeCompleteTabs();
			}
			this.refreshListViewComplete();
			this.tabControlJobQueued.SelectedTab = this.tabJobCompleted;
		}

		public void showFailedTab()
		{
			if (this.listViewFailed == null)
			{
				this.subscribeFailedTabs();
			}
			this.refreshListViewFailed();
			this.tabControlJobQueued.SelectedTab = this.tabJobFailed;
		}

#region IDisposable implementation
		/// <summary>
		/// The designer container, and with it the image list, is disposed only when disposing is
		/// true.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
                if (components != null)
                {
                    components.Dispose();
                }
			}
			base.Dispose(disposing);
		}
#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// The tab pages are added in the order pending, completed, failed, which gives the indexes
		/// 0 to 2 used by INDEX_TOP and the others. The 20 toolbar buttons, separators included,
		/// are added in the order that the status array indexes. Only the pending list is created
		/// here.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(JobQueuedForm));
            this.tabControlJobQueued = new System.Windows.Forms.TabControl();
            this.tabJobPending = new System.Windows.Forms.TabPage();
            this.listViewPending = new System.Windows.Forms.ListView();
            this.depthHeader = new System.Windows.Forms.ColumnHeader();
            this.urlHeader = new System.Windows.Forms.ColumnHeader();
            this.typeHeader = new System.Windows.Forms.ColumnHeader();
            this.sizeHeader = new System.Windows.Forms.ColumnHeader();
            this.descriptionHeader = new System.Windows.Forms.ColumnHeader();
            this.tabJobCompleted = new System.Windows.Forms.TabPage();
            this.tabJobFailed = new System.Windows.Forms.TabPage();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.panelBottom = new System.Windows.Forms.Panel();
            this.toolbar = new System.Windows.Forms.ToolBar();
            this.browseButton = new System.Windows.Forms.ToolBarButton();
            this.toolBarSeparator1 = new System.Windows.Forms.ToolBarButton();
            this.copyButton = new System.Windows.Forms.ToolBarButton();
            this.toolBarSeparator2 = new System.Windows.Forms.ToolBarButton();
            this.editButton = new System.Windows.Forms.ToolBarButton();
            this.toolBarSeparator3 = new System.Windows.Forms.ToolBarButton();
            this.updateButton = new System.Windows.Forms.ToolBarButton();
            this.updateBranchButton = new System.Windows.Forms.ToolBarButton();
            this.updateAllButton = new System.Windows.Forms.ToolBarButton();
            this.updateAllBranchesButton = new System.Windows.Forms.ToolBarButton();
            this.toolBarSeparator4 = new System.Windows.Forms.ToolBarButton();
            this.deleteButton = new System.Windows.Forms.ToolBarButton();
            this.deleteAllButton = new System.Windows.Forms.ToolBarButton();
            this.toolBarSeparator5 = new System.Windows.Forms.ToolBarButton();
            this.retryButton = new System.Windows.Forms.ToolBarButton();
            this.retryAllButton = new System.Windows.Forms.ToolBarButton();
            this.toolBarSeparator6 = new System.Windows.Forms.ToolBarButton();
            this.refreshButton = new System.Windows.Forms.ToolBarButton();
            this.toolBarSeparator7 = new System.Windows.Forms.ToolBarButton();
            this.propertiesButton = new System.Windows.Forms.ToolBarButton();
            this.buttonOK = new System.Windows.Forms.Button();
            this.panelCenter = new System.Windows.Forms.Panel();
            this.tabControlJobQueued.SuspendLayout();
            this.tabJobPending.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.panelCenter.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlJobQueued
            // 
            this.tabControlJobQueued.Controls.Add(this.tabJobPending);
            this.tabControlJobQueued.Controls.Add(this.tabJobCompleted);
            this.tabControlJobQueued.Controls.Add(this.tabJobFailed);
            this.tabControlJobQueued.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlJobQueued.ImageList = this.imageList;
            this.tabControlJobQueued.Name = "tabControlJobQueued";
            this.tabControlJobQueued.SelectedIndex = 0;
            this.tabControlJobQueued.Size = new System.Drawing.Size(760, 479);
            this.tabControlJobQueued.TabIndex = 0;
            this.tabControlJobQueued.SelectedIndexChanged += new System.EventHandler(this.tabControlJobQueued_SelectedIndexChanged);
            // 
            // tabJobPending
            // 
            this.tabJobPending.Controls.Add(this.listViewPending);
            this.tabJobPending.ImageIndex = 0;
            this.tabJobPending.Location = new System.Drawing.Point(4, 23);
            this.tabJobPending.Name = "tabJobPending";
            this.tabJobPending.Size = new System.Drawing.Size(752, 452);
            this.tabJobPending.TabIndex = 0;
            this.tabJobPending.Text = "Pending";
            // 
            // listViewPending
            // 
            this.listViewPending.AllowColumnReorder = true;
            this.listViewPending.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewPending.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.depthHeader,
            this.urlHeader,
            this.typeHeader,
            this.sizeHeader,
            this.descriptionHeader});
            this.listViewPending.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewPending.FullRowSelect = true;
            this.listViewPending.GridLines = true;
            this.listViewPending.Name = "listViewPending";
            this.listViewPending.Size = new System.Drawing.Size(752, 452);
            this.listViewPending.TabIndex = 0;
            this.listViewPending.View = System.Windows.Forms.View.Details;
            this.listViewPending.SelectedIndexChanged += new System.EventHandler(this.listView_SelectedIndexChanged);
            // 
            // depthHeader
            // 
            this.depthHeader.Text = "Depth";
            this.depthHeader.Width = 42;
            // 
            // urlHeader
            // 
            this.urlHeader.Text = "URL";
            this.urlHeader.Width = 399;
            // 
            // typeHeader
            // 
            this.typeHeader.Text = "Type";
            this.typeHeader.Width = 62;
            // 
            // sizeHeader
            // 
            this.sizeHeader.Text = "Size (Byte)";
            this.sizeHeader.Width = 62;
            // 
            // descriptionHeader
            // 
            this.descriptionHeader.Text = "Description";
            this.descriptionHeader.Width = 186;
            // 
            // tabJobCompleted
            // 
            this.tabJobCompleted.ImageIndex = 1;
            this.tabJobCompleted.Location = new System.Drawing.Point(4, 23);
            this.tabJobCompleted.Name = "tabJobCompleted";
            this.tabJobCompleted.Size = new System.Drawing.Size(752, 452);
            this.tabJobCompleted.TabIndex = 1;
            this.tabJobCompleted.Text = "Completed";
            // 
            // tabJobFailed
            // 
            this.tabJobFailed.ImageIndex = 2;
            this.tabJobFailed.Location = new System.Drawing.Point(4, 23);
            this.tabJobFailed.Name = "tabJobFailed";
            this.tabJobFailed.Size = new System.Drawing.Size(752, 452);
            this.tabJobFailed.TabIndex = 2;
            this.tabJobFailed.Text = "Failed";
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
            this.imageList.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.toolbar);
            this.panelBottom.Controls.Add(this.buttonOK);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 479);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(760, 38);
            this.panelBottom.TabIndex = 1;
            // 
            // toolbar
            // 
            this.toolbar.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.toolbar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.toolbar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.browseButton,
            this.toolBarSeparator1,
            this.copyButton,
            this.toolBarSeparator2,
            this.editButton,
            this.toolBarSeparator3,
            this.updateButton,
            this.updateBranchButton,
            this.updateAllButton,
            this.updateAllBranchesButton,
            this.toolBarSeparator4,
            this.deleteButton,
            this.deleteAllButton,
            this.toolBarSeparator5,
            this.retryButton,
            this.retryAllButton,
            this.toolBarSeparator6,
            this.refreshButton,
            this.toolBarSeparator7,
            this.propertiesButton});
            this.toolbar.Divider = false;
            this.toolbar.Dock = System.Windows.Forms.DockStyle.None;
            this.toolbar.DropDownArrows = true;
            this.toolbar.ImageList = this.imageList;
            this.toolbar.Location = new System.Drawing.Point(208, 6);
            this.toolbar.Name = "toolbar";
            this.toolbar.ShowToolTips = true;
            this.toolbar.Size = new System.Drawing.Size(343, 23);
            this.toolbar.TabIndex = 4;
            this.toolbar.Wrappable = false;
            this.toolbar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolbar_ButtonClick);
            // 
            // browseButton
            // 
            this.browseButton.ImageIndex = 3;
            this.browseButton.ToolTipText = "Browse URL";
            // 
            // toolBarSeparator1
            // 
            this.toolBarSeparator1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // copyButton
            // 
            this.copyButton.ImageIndex = 4;
            this.copyButton.ToolTipText = "Copy URL(s) to clipboard";
            // 
            // toolBarSeparator2
            // 
            this.toolBarSeparator2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // editButton
            // 
            this.editButton.ImageIndex = 5;
            this.editButton.ToolTipText = "Edit selected job";
            // 
            // toolBarSeparator3
            // 
            this.toolBarSeparator3.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // updateButton
            // 
            this.updateButton.ImageIndex = 6;
            this.updateButton.ToolTipText = "Update selected job(s)";
            // 
            // updateBranchButton
            // 
            this.updateBranchButton.ImageIndex = 7;
            this.updateBranchButton.ToolTipText = "Update selected job branch(es)";
            // 
            // updateAllButton
            // 
            this.updateAllButton.ImageIndex = 8;
            this.updateAllButton.ToolTipText = "Update all jobs";
            // 
            // updateAllBranchesButton
            // 
            this.updateAllBranchesButton.ImageIndex = 9;
            this.updateAllBranchesButton.ToolTipText = "Update all job branches";
            // 
            // toolBarSeparator4
            // 
            this.toolBarSeparator4.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // deleteButton
            // 
            this.deleteButton.ImageIndex = 10;
            this.deleteButton.ToolTipText = "Delete selected job(s)";
            // 
            // deleteAllButton
            // 
            this.deleteAllButton.ImageIndex = 11;
            this.deleteAllButton.ToolTipText = "Delete all jobs";
            // 
            // toolBarSeparator5
            // 
            this.toolBarSeparator5.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // retryButton
            // 
            this.retryButton.ImageIndex = 12;
            this.retryButton.ToolTipText = "Retry selected job(s)";
            // 
            // retryAllButton
            // 
            this.retryAllButton.ImageIndex = 13;
            this.retryAllButton.ToolTipText = "Retry all jobs";
            // 
            // toolBarSeparator6
            // 
            this.toolBarSeparator6.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // refreshButton
            // 
            this.refreshButton.ImageIndex = 14;
            this.refreshButton.ToolTipText = "Refresh selected content";
            // 
            // toolBarSeparator7
            // 
            this.toolBarSeparator7.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // propertiesButton
            // 
            this.propertiesButton.ImageIndex = 15;
            this.propertiesButton.ToolTipText = "View properties of selected job";
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonOK.Location = new System.Drawing.Point(680, 8);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "Close";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // panelCenter
            // 
            this.panelCenter.Controls.Add(this.tabControlJobQueued);
            this.panelCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCenter.Name = "panelCenter";
            this.panelCenter.Size = new System.Drawing.Size(760, 479);
            this.panelCenter.TabIndex = 2;
            // 
            // JobQueuedForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(760, 517);
            this.Controls.Add(this.panelCenter);
            this.Controls.Add(this.panelBottom);
            this.MinimumSize = new System.Drawing.Size(511, 0);
            this.Name = "JobQueuedForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.tabControlJobQueued.ResumeLayout(false);
            this.tabJobPending.ResumeLayout(false);
            this.panelBottom.ResumeLayout(false);
            this.panelCenter.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

        /**
         * Create listview standard for each tab
         * */
        protected ListView setupListView()
        {
            // Builds a list with the same columns, widths and style as listViewPending, so rows
            // from update fit the completed and failed tabs in the same way.
            ListView listView = new ListView();

            ColumnHeader columnHeader1 = new System.Windows.Forms.ColumnHeader();
            ColumnHeader columnHeader2 = new System.Windows.Forms.ColumnHeader();
            ColumnHeader columnHeader3 = new System.Windows.Forms.ColumnHeader();
            ColumnHeader columnHeader4 = new System.Windows.Forms.ColumnHeader();
            ColumnHeader columnHeader5 = new System.Windows.Forms.ColumnHeader();

            // columnHeader2 (Depth) goes in before columnHeader1 (URL). That gives the order
            // Depth, URL, Type, Size, Description, which update's cell arrays and INDEX_URL rely
            // on.
            listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            columnHeader2,
            columnHeader1,
            columnHeader3,
            columnHeader4,
            columnHeader5});

            listView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            listView.AllowColumnReorder = true;
            listView.Dock = System.Windows.Forms.DockStyle.Fill;
            listView.FullRowSelect = true;
            listView.GridLines = true;
            listView.Name = "listView";
            // This size has no lasting effect, because Dock is Fill.
            listView.Size = new System.Drawing.Size(424, 308);
            listView.TabIndex = 0;
            listView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            columnHeader1.Text = "URL";
            columnHeader1.Width = 399;
            // 
            // columnHeader2
            // 
            columnHeader2.Text = "Depth";
            columnHeader2.Width = 42;
            // 
            // columnHeader5
            // 
            columnHeader5.Text = "Description";
            columnHeader5.Width = 186;
            // 
            // columnHeader4
            // 
            columnHeader4.Text = "Size (Byte)";
            columnHeader4.Width = 62;
            // 
            // columnHeader3
            // 
            columnHeader3.Text = "Type";
            columnHeader3.Width = 62;

            return listView;
        }

		// 
		// Refresh the list of JobQueues
		// 
		protected void update(JobQueue jobQueue, ListView listView)
		{
            // A null queue, or a list that has not been built yet, leaves the view unchanged.
            if (jobQueue != null && listView!=null)
            {

                // Keeps the selection drawn while the toolbar or a dialog has the focus.
                if (listView.HideSelection == true)
                {
                    listView.HideSelection = false;
                }

                // BeginUpdate and EndUpdate stop the control from repainting after each added row.
                listView.BeginUpdate();
                listView.Items.Clear();
                IEnumerator j;
                // Locks the queue, which is also its own enumerator, so other code that locks the
                // same object cannot change it during the walk. Reset is needed because the
                // enumerator's position is stored in the queue from one walk to the next.
                lock (j = jobQueue)
                {
                    j.Reset();
                    while (j.MoveNext())
                    {
                    	JobType job = (JobType)j.Current;
                        string content=null;
                        // Only Job2 jobs carry a type; the Type cell stays empty for any other
                        // job.
                        if(job is Job2)
                        {	
                        	content=((Job2)job).type;
                        }
                        
                        // The cells follow the column order. A size of -1 shows as an empty cell,
                        // so a job of size 2048 shows "2048" and a job of size -1 shows nothing.
                        string[] arr = { job.level.ToString(),
                                         job.url, 
                                         content,
                                         (job.size == -1 ? null: job.size.ToString()),
                                         job.description };
                        ListViewItem quickref = new ListViewItem(arr);
                        // Every handler gets from a row back to its job through this Tag.
                        quickref.Tag = job;

                        listView.Items.Add(quickref);
                    }
                }
                // Button states are worked out again from the new rows; Clear has already dropped
                // any earlier selection.
                refreshEditMenu();
                listView.EndUpdate();
            }
		}

		protected void refreshListViewPending()
		{
			if (mProject == null)
				return;

			// Flag 1 picks the download queue, and every other value keeps the parsing queue; the
			// two methods below choose in the same way.
			JobQueue jobQueue = mProject.pendingParsingJobQueue;
			
			if (mJobQueueFlag==INDEX_PENDINGDOWNLOADS)
			{
				jobQueue = mProject.pendingDownloadJobQueue;
			}
			update(jobQueue, this.listViewPending);
		}


		protected void refreshListViewComplete()
		{
			if (mProject == null)
				return;

			JobQueue jobQueue = mProject.completedParsingJobs;
			if (mJobQueueFlag==INDEX_PENDINGDOWNLOADS)
			{
				jobQueue = mProject.completedDownloadJobs;
			}
			// listViewComplete is null until subscribeCompleteTabs runs, and until then update
			// does nothing.
			update(jobQueue, this.listViewComplete);
		}

		protected void refreshListViewFailed()
		{
			if (mProject == null)
				return;
			
			JobQueue jobQueue = mProject.failedParsingJobs;
			if (mJobQueueFlag==INDEX_PENDINGDOWNLOADS)
			{
				jobQueue = mProject.failedDownloadJobs;
			}
			update(jobQueue, this.listViewFailed);
		}

        /**
         * Called by the constructor
         * */
        protected void createMenu( ListView listView )
        {
            // Builds 20 entries, separators included, whose positions must match the toolbar's 20
            // buttons, because ContextMenu_Popup and refreshEditMenu index the same status array.
            // Adding, removing or moving an entry in only one of the two shifts every enabled
            // state after it.
            MenuItem menuItemOpenPage;
            MenuItem menuItemCopyURL;
            MenuItem menuItemProperties;
            MenuItem menuItemDelete;
			MenuItem menuItemDeleteAll;
			MenuItem menuItemRefresh;  
            MenuItem menuItemEdit;
            MenuItem menuItemUpdateJob;
            MenuItem menuItemUpdateBranch;
            MenuItem menuItemUpdateAllJob;
            MenuItem menuItemUpdateAllBranch;
            MenuItem menuItemRetry;
            MenuItem menuItemRetryAll;

            ContextMenu CtxtMenu = new ContextMenu(       //Right Click Menu

                 new MenuItem[]{
                    menuItemOpenPage = new MenuItem("Browse", this.ontoolbarOpenURLClick),
                    new MenuItem("-"),  //Seperator
                    menuItemCopyURL = new MenuItem("Copy", this.ontoolbarCopyURLClick),
                    new MenuItem("-"),  //Seperator
                    menuItemEdit = new MenuItem("Edit", this.ontoolbarEditJobClick),
                    new MenuItem("-"),  //Seperator
					menuItemUpdateJob = new MenuItem("Update", this.ontoolbarUpdateJobClick),
					menuItemUpdateBranch = new MenuItem("Update Branch", this.ontoolbarUpdateJobBranchClick),
					menuItemUpdateAllJob = new MenuItem("Update All", this.ontoolbarUpdateAllJobClick),
					menuItemUpdateAllBranch = new MenuItem("Update All Branches", this.ontoolbarUpdateAllJobBranchClick),
                    new MenuItem("-"),  //Seperator
                    menuItemDelete = new MenuItem("Delete", this.ontoolbarDeleteJobClick),
					menuItemDeleteAll = new MenuItem("Delete All", this.ontoolbarDeleteAllClick),
					new MenuItem("-"),
					menuItemRetry = new MenuItem("Retry", this.ontoolbarRetryJobClick),
					menuItemRetryAll = new MenuItem("Retry All", this.ontoolbarRetryAllInFailedQueueClick),
					new MenuItem("-"),
					menuItemRefresh = new MenuItem("Refresh", this.ontoolbarRefreshClick),
					new MenuItem("-"),
                    menuItemProperties = new MenuItem("Properties", this.ontoolbarPropertyJobClick)
                }
            );

            // The same menu object is later given to the completed and failed lists, so this one
            // Popup handler serves all three.
            listView.ContextMenu = CtxtMenu;
            listView.ContextMenu.Popup +=new EventHandler(ContextMenu_Popup);
        }

        protected void ContextMenu_Popup(object sender, EventArgs e)
        {
            // Works on the currently selected tab, through toolbarButtonGetStatuses, and not on
            // the sender's list.
            Menu.MenuItemCollection men = ((ContextMenu)sender).MenuItems;
            bool[] shouldEnable = this.toolbarButtonGetStatuses();

            for (int i = 0; i < men.Count; i++){
                men[i].Enabled = shouldEnable[i];
            }
        }

        /**
         * Returns the enabled state of each menu item and toolbar button.
         * */
        protected bool[] toolbarButtonGetStatuses()
        {
            // Twenty entries, one for each toolbar button and menu item, separators included. All
            // start enabled, and the rules below switch entries off.
            bool[] mainflag = new bool[20];
			int i;
			for (i = 0; i < mainflag.Length; i++)
			{
				mainflag[i] = true;
			}
          
            ListView listView = this.getCurrentListView();
            // Completed is read from the current queue's jobStatus, so getCurrentJobQueue and
            // getCurrentListView must refer to the same tab.
            bool isCompleted = (getCurrentJobQueue().jobStatus == JobQueueStatusCodes.Completed);

            // With a selection, the per-job actions depend on the first selected job. On the
            // Completed tab, Retry (14), Update (6) and Update Branch (7) are off. A job that is
            // not updatable also turns off 6 and 7, and Update Branch stays on only for a job in
            // the pending parsing queue.
            if (listView.SelectedItems.Count > 0)
            {
                if (isCompleted)
                {
                    // Can not retry a job in the completed tab.
                    mainflag[14] = false;
                }

                JobType selectedJob = getCurrentJobQueue().getFirstSelectedListViewItem();
                if (isCompleted || (!selectedJob.isUpdatable() ))
                {
                    mainflag[6] = false;
                    mainflag[7] = false;
                }

                if (selectedJob.queue.jobType != JobQueueTypeCodes.PendingParsingJobQueue)
                {
                    mainflag[7] = false;
                }
            }
            else
            {
                // With no selection, Browse, Copy, Edit, Update, Update Branch, Delete, Retry and
                // Properties are off.
                mainflag[0] = false;
                mainflag[2] = false;
                mainflag[4] = false;
                mainflag[6] = false;
                mainflag[7] = false;
                mainflag[11] = false;
                mainflag[14] = false;
                mainflag[19] = false; // Job Properties
            }

            // With rows present, the list-wide actions follow matching rules. Completed turns off
            // Retry All (15), Update All (8) and Update All Branches (9). A first selected job
            // that is not updatable also turns off 8 and 9, and Update All Branches needs a job in
            // the pending parsing queue.
            if (listView.Items.Count != 0)
            {
                if (isCompleted)
                {
                    mainflag[15] = false;
                }

                JobType selectedJob = getCurrentJobQueue().getFirstSelectedListViewItem();
                if (isCompleted || (!selectedJob.isUpdatable() ))
                {
                    mainflag[8] = false;
                    mainflag[9] = false;
                }

                if ((selectedJob.queue != null) && (selectedJob.queue.jobType != JobQueueTypeCodes.PendingParsingJobQueue))
                {
                    mainflag[9] = false;
                }

            }
            else
            {
                // An empty list turns off Update All, Update All Branches, Delete All and Retry
                // All. Refresh (17) is never turned off, so an empty Failed tab enables only
                // Refresh and the separators.
                mainflag[8] = false;
                mainflag[9] = false;
                mainflag[12] = false;
                mainflag[15] = false;
            }

			return mainflag;
        }

		public int getSelectedListViewItemsCount()
		{
			// Reads the selection of whichever list getCurrentListView returns for the selected
			// tab.
			return this.getCurrentListView().SelectedItems.Count;
		}

        #region Event handlers for menus

        protected void ontoolbarCopyURLClick(object sender, EventArgs e)
        {
            // The main window does the copy, and this form is passed to it.
            mWebSpider.CopyURLOntoClipboard(this);
        }

		/// <summary>
		/// Copies the URLs of the selected jobs to the clipboard, one per line.
		/// </summary>
		/// <returns>Whether anything was selected</returns>
		public bool copyURLOntoClipboard()
		{
			ListView currentListView= this.getCurrentListView();
            if(currentListView.SelectedItems.Count> 0)
            {
                StringBuilder urlList=new StringBuilder();
                ListView.SelectedListViewItemCollection urls=currentListView.SelectedItems;
				int i;
				// Adds a line break after every URL except the last. Three selected rows give "a",
				// CRLF, "b", CRLF, "c" with no break at the end. With one row the loop is skipped
				// and i stays 0.
				for(i=0;i<urls.Count-1;i++)
				{
					urlList.Append(urls[i].SubItems[INDEX_URL].Text);
                    urlList.Append("\r\n"); //newline
				}
				urlList.Append(urls[i].SubItems[INDEX_URL].Text);

                // Passing true keeps the text on the clipboard after the application exits.
                System.Windows.Forms.Clipboard.SetDataObject(urlList.ToString(), true);
				urlList=null;
                return true;
            }
			return false;
		}


		protected void ontoolbarOpenURLClick(object sender, EventArgs e)
		{
			ListView listView = this.getCurrentListView();
			ListView.SelectedListViewItemCollection items = listView.SelectedItems;
			if (items.Count>0)
			{
				// Only the first selected job is opened.
				IWebSpiderMain mainIF = (IWebSpiderMain)mWebSpider;
				mainIF.viewBrowser((JobType)items[0].Tag);
			}
		}

        protected void ontoolbarEditJobClick(object sender, EventArgs e)
        {
            if( this.getCurrentListView().SelectedItems.Count>0 )
            {
                // Any dialog result other than Cancel counts as accepted.
                JobType selectedJob = (JobType)(this.getCurrentListView().SelectedItems[0].Tag);
                JobPropertiesForm frm = new JobPropertiesForm
                    (JobPropertiesForm.EDIT_JOB_MODE, selectedJob);

                frm.ShowDialog( this );
                bool dialogResultFlag = (frm.DialogResult != DialogResult.Cancel);
                frm.Dispose();//close that dialog
                
                if ( dialogResultFlag )
                {
                    // The row's URL cell is changed in place instead of refilling the list. The
                    // main window then updates its own item through Invoke, which runs the
                    // delegate on the thread that owns mWebSpider and waits for it to finish.
                    this.getCurrentListView().SelectedItems[0].SubItems[INDEX_URL].Text = selectedJob.url;
                    ((ISynchronizeInvoke)this.mWebSpider).Invoke( ((IWebSpiderMain)mWebSpider).get_UpdateSingleListViewItemDelegate(), new object[] { selectedJob } );
                    // Marks the project as changed, because the job's properties were edited.
                    mProject.isModified = true;
                }
            }
        }

		/// <summary>
		/// Updates the selected jobs.
		/// </summary>
		protected void ontoolbarUpdateJobClick(object sender, EventArgs e)
		{            
			if( this.getCurrentListView().SelectedItems.Count>0 )
			{
				// Each selected job goes to updateJob with false; the branch variant below differs
				// only in passing true.
				IWebSpiderMain anInterface = (IWebSpiderMain)mWebSpider;
				foreach( ListViewItem item in this.getCurrentListView().SelectedItems)
				{
					anInterface.updateJob((JobType)item.Tag, false );
				}
                // Refills the current tab so that changed jobs show their new state.
                this.refreshView();
			}      
		}

		/// <summary>
		/// Updates the selected jobs together with their branches.
		/// </summary>
		protected void ontoolbarUpdateJobBranchClick(object sender, EventArgs e)
		{            
			if( this.getCurrentListView().SelectedItems.Count>0 )
			{
				IWebSpiderMain anInterface = (IWebSpiderMain)mWebSpider;
				foreach( ListViewItem item in this.getCurrentListView().SelectedItems)
				{
					anInterface.updateJob((JobType)item.Tag, true );
				}
                this.refreshView();
			}      
		}

		/// <summary>
		/// Updates all jobs in the current list.
		/// </summary>
		protected void ontoolbarUpdateAllJobClick(object sender, EventArgs e)
		{            
			// Acts on every row of the current list, whether selected or not.
			if( this.getCurrentListView().Items.Count>0 )
			{
				IWebSpiderMain anInterface = (IWebSpiderMain)mWebSpider;
				foreach( ListViewItem item in this.getCurrentListView().Items)
				{
					anInterface.updateJob((JobType)item.Tag, false );
				}
                this.refreshView();
			}      
		}

		/// <summary>
		/// Updates all jobs in the current list together with their branches.
		/// </summary>
		protected void ontoolbarUpdateAllJobBranchClick(object sender, EventArgs e)
		{            
			if( this.getCurrentListView().Items.Count>0 )
			{
				IWebSpiderMain anInterface = (IWebSpiderMain)mWebSpider;
				foreach( ListViewItem item in this.getCurrentListView().Items)
				{
					anInterface.updateJob((JobType)item.Tag, true );
				}
                this.refreshView();
			}      
		}

        protected void ontoolbarPropertyJobClick(object sender, EventArgs e)
        {
            if( this.getCurrentListView().SelectedItems.Count>0 )
            {
                // View mode shows the job without changing it; the dialog is disposed as soon as
                // it closes.
                JobPropertiesForm aForm = new JobPropertiesForm
                    (JobPropertiesForm.VIEW_JOB_MODE, 
                    (JobType)(this.getCurrentListView().SelectedItems[0].Tag));

                aForm.ShowDialog( this );
                aForm.Dispose();//close that dialog
            }
        }

        /// <summary>
        /// Asks for confirmation, then deletes the selected jobs.
        /// </summary>
        protected void ontoolbarDeleteJobClick(object sender, EventArgs e)
        {
			// Deletes only when the answer is Yes; any other answer leaves the jobs in place.
			DialogResult result = MsgForm.ShowConfirmDialog(this, null, this.Text, DELETE_SELECTED_JOB, 
				null, "Delete");
			if(result == DialogResult.Yes)
			{
				this.delete(TAG_DELETEJOB);
			}
        }

		/// <summary>
		/// Prompt user for confirmation first.
		/// Call delete(TAG_DELETEALLJOBS)
		/// </summary>
		/// <returns>Whether user actually proceeded with the deletion</returns>
		internal bool ontoolbarDeleteAllClick()
		{
			// This overload, which takes no event arguments, asks for confirmation and deletes.
			// The event handler below passes the request to the main window instead.
			DialogResult result = MsgForm.ShowConfirmDialog(this, null, this.Text, DELETE_ALL_JOB, 
				null, "Delete All");
			if(result == DialogResult.Yes)
			{
				this.delete(TAG_DELETEALLJOBS);
				return true;
			}
			return false;
		}

        /// <summary>
        /// Lets the main window delete all jobs.
        /// </summary>
        protected void ontoolbarDeleteAllClick(object sender, EventArgs e)
        {
			// Delete All from the toolbar or the menu goes through the main window, and this form
			// is passed to it.
			this.mWebSpider.DeleteAllJobs(this);
        }

        /// <summary>
        /// Retries the selected jobs.
        /// </summary>
        protected void ontoolbarRetryJobClick(object sender, EventArgs e)
        {
			// SelectedItems and Items both implement ICollection, so one retry routine serves both
			// handlers.
			ICollection collection = this.getCurrentListView().SelectedItems;
			this.retryFailedJob(collection);
        }

        /// <summary>
        /// Retries all jobs in the current list.
        /// </summary>
        protected void ontoolbarRetryAllInFailedQueueClick(object sender, EventArgs e)
        {
			ICollection collection = this.getCurrentListView().Items;
			this.retryFailedJob(collection);
        }

        protected void retryFailedJob(ICollection anICollection)
        {
            // Chooses the pending queue that jobs other than Job2 are sent back to, by comparing
            // the flag with JobQueueTypeCodes.PendingParsingJobQueue.
            JobQueue aJobQueue = (this.mJobQueueFlag == JobQueueTypeCodes.PendingParsingJobQueue)?
                this.mProject.pendingParsingJobQueue : this.mProject.pendingDownloadJobQueue;
            foreach (ListViewItem item in anICollection)
            {
                JobType aJob = (JobType)item.Tag;
                // Job2 jobs are retried by the main window. Other jobs go to
                // RetryJob.retryWithStaticMethod with that pending queue and the main window's
                // settings.
                if (aJob is Job2 )
                {
                    ((IWebSpiderMain)mWebSpider).retryJob(aJob);
                }
                else
                {
                    RetryJob.retryWithStaticMethod( (JobType)item.Tag, null, aJobQueue, ((IWebSpiderMain)mWebSpider).getSettings());
                }
            }
            // Refills the current tab so the retried jobs show their new state.
            this.refreshView();
        }

        protected void ontoolbarRefreshClick(object sender, EventArgs e)
        {
            this.refreshView();
        }

        private void toolbar_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            // Buttons are matched by reference. Separators match no branch and do nothing. Every
            // handler gets a null sender and null arguments, and none of them reads either.
            if (e.Button == this.browseButton)  //Browse
                this.ontoolbarOpenURLClick(null, null);
            else if (e.Button == this.copyButton) //Copy URL 
                this.ontoolbarCopyURLClick(null, null);
            else if (e.Button == this.editButton) //Edit job 
                this.ontoolbarEditJobClick(null, null);
            else if (e.Button == this.updateButton) //Update selected job
                this.ontoolbarUpdateJobClick(null, null);
            else if (e.Button == this.updateBranchButton)	//Update job branch 
                this.ontoolbarUpdateJobBranchClick(null, null);
            else if (e.Button == this.updateAllButton) //Update all 
                this.ontoolbarUpdateAllJobClick(null, null);
            else if (e.Button == this.updateAllBranchesButton) //Update all job branch 
                this.ontoolbarUpdateAllJobBranchClick(null, null);
            else if (e.Button == this.deleteButton) //Delete selected job   
                this.ontoolbarDeleteJobClick(null, null);
            else if (e.Button == this.deleteAllButton) //Delete all job    
                this.ontoolbarDeleteAllClick(null, null);
            else if (e.Button == this.retryButton) //Retry selected job  
                this.ontoolbarRetryJobClick(null, null);
            else if (e.Button == this.retryAllButton) //Retry all failed job  
                this.ontoolbarRetryAllInFailedQueueClick(null, null);
            else if (e.Button == this.refreshButton)  //Refresh   
                this.ontoolbarRefreshClick(null, null);
            else if (e.Button == this.propertiesButton) //Properties
                this.ontoolbarPropertyJobClick(null, null);	
        }

        /**
         * Enables or disables the toolbar buttons according to the
         * status of the jobs in the current list.
         * */
		private void refreshEditMenu()
		{
			// Button i gets flags[i], so the toolbar must hold exactly the 20 buttons, in the
			// order the status array uses.
			ToolBar.ToolBarButtonCollection moz = this.toolbar.Buttons;
            bool[] flags = this.toolbarButtonGetStatuses();

            for( int i=0; i<moz.Count; i++)
            {
                moz[i].Enabled = flags[i];
            }
		}


        #endregion
		
		/// <summary>
		/// Refreshes the list of the selected tab.
		/// </summary>
		public void refreshView()
        {
            // Only the selected tab's list is refilled. An index outside 0 to 2, such as -1 when
            // no tab is selected, does nothing.
            int _index = this.tabControlJobQueued.SelectedIndex;
            if (_index == INDEX_TOP)
            {
                this.refreshListViewPending();
                return;
            }
            if (_index == INDEX_COMPLETEDJOB)
            {
                this.refreshListViewComplete();
                return;
            }
            if (_index == INDEX_FAILEDJOB)
            {
                this.refreshListViewFailed();
                return;
            }
        }


		protected void listView_SelectedIndexChanged(object sender, EventArgs e)
		{
			// A selection change in any of the three lists works out the toolbar states again.
			this.refreshEditMenu();
		}


		private void buttonOK_Click(object sender, System.EventArgs e)
		{
            // On a modal form, setting DialogResult closes it. When the form is shown modeless, it
            // is hidden and disposed here instead.
            DialogResult = DialogResult.OK;
            if (Modal == false)
            {
                this.Visible = false;
                Dispose(true);
            }
		}

        public void delete(int deleteAll)
        {
			// Locks the form, so two calls to this method cannot run at the same time.
			lock(this)
			{
			
            ListView listView = this.getCurrentListView();

			ICollection iCollection = null;
			// Any mode other than the two TAG values leaves the collection null, and the method
			// returns without change.
			if (deleteAll == TAG_DELETEJOB)
			{
				iCollection=listView.SelectedItems;
			}
			else if (deleteAll == TAG_DELETEALLJOBS)
			{
				iCollection=listView.Items;
			}
			
			if(iCollection==null)
			{
				return;
			}
                

            JobQueue jobQueue = this.getCurrentJobQueue();
            bool flag = false;

            // While the crawl is running, settings.currentState is set to 1 and saved through
            // MaintainSettings before any job is removed. After the removals it is set to 2 and
            // saved again; flag records that this second save is needed.
            if (((IWebSpiderMain)mWebSpider).getSettings().isRunning() == true)
            {
                ((IWebSpiderMain)mWebSpider).getSettings().currentState = 1;
                 ((ISettingsMaintainer)this.mWebSpider).MaintainSettings( ((IWebSpiderMain)mWebSpider).getSettings(),
                     ((IWebSpiderMain)mWebSpider).getIndexFileName(), ((IWebSpiderMain)mWebSpider).getAppDataDir() );
                flag = true;
            } 

			foreach(ListViewItem item in iCollection)
			{
				// Rows without a Tag are skipped. A job is removed only if it has a tree node and
				// still belongs to the current tab's queue. The removal, which also drops its tree
				// node, runs on the main window's thread through Invoke.
				if(item.Tag != null)
				{
					JobType aJobType = (JobType)item.Tag;
					JobType anotherJob = aJobType;
					if( aJobType.treeNode!=null && (jobQueue==anotherJob.queue))
					{
                        ((ISynchronizeInvoke)this.mWebSpider).Invoke(((IWebSpiderMain)mWebSpider).get_RemoveSingleJobAndItsTreeNodeDelegate(), 
							new object[] {(JobType)item.Tag} );
					}
				}
			}

            if (flag == true)
            {
                ((IWebSpiderMain)mWebSpider).getSettings().currentState = 2;
                ((ISettingsMaintainer)this.mWebSpider).MaintainSettings( ((IWebSpiderMain)mWebSpider).getSettings(),
                    ((IWebSpiderMain)mWebSpider).getIndexFileName(), ((IWebSpiderMain)mWebSpider).getAppDataDir());
            }

            // The list itself is not edited above; this refill is what drops the removed rows.
            this.refreshView();

			}
        }

		/// <summary>
		/// Index 0 gives the pending list, 1 the completed list, and any other index the failed
		/// list. The completed and failed lists can be null until their tab is first shown.
		/// </summary>
		private ListView getCurrentListView()
		{
			if(this.tabControlJobQueued.SelectedIndex == INDEX_TOP)
			{
				return listViewPending;
			}
			
			if(this.tabControlJobQueued.SelectedIndex == INDEX_COMPLETEDJOB)
			{
				return this.listViewComplete;
			}

			return this.listViewFailed;
		}

		/// <summary>
		/// Maps tab and flag to one of six queues. Flag 0 picks the parsing queues and any other
		/// value the download queues; any tab index other than 0 or 1 counts as Failed. For
		/// example, flag 1 on tab 1 gives completedDownloadJobs.
		/// </summary>
		private JobQueue getCurrentJobQueue()
		{
			if(this.tabControlJobQueued.SelectedIndex == INDEX_TOP)
			{
				if (this.mJobQueueFlag == INDEX_PENDINGJOBWORKS)
				{
					return mProject.pendingParsingJobQueue;
				}
				return mProject.pendingDownloadJobQueue;
			}


			if(this.tabControlJobQueued.SelectedIndex == INDEX_COMPLETEDJOB)
			{
				if (this.mJobQueueFlag == INDEX_PENDINGJOBWORKS)
				{
					return mProject.completedParsingJobs;
				}
				return mProject.completedDownloadJobs;
			}
			if (this.mJobQueueFlag == INDEX_PENDINGJOBWORKS)
			{
				return mProject.failedParsingJobs;
			}
			return mProject.failedDownloadJobs;
		}


		private void tabControlJobQueued_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int _index = this.tabControlJobQueued.SelectedIndex;
			switch (_index)
			{
				// The completed and failed lists are built on the first visit, before refreshView
				// fills them.
				case 1:
					if (this.listViewComplete == null)
					{
						this.subscribeCompleteTabs();
					}
					break;
				case 2:
					if (this.listViewFailed == null)
					{
						this.subscribeFailedTabs();
					}
					break;
			}
			refreshView();
            // Works out the toolbar states again even when refreshView returned without refilling,
            // for example when mProject is null.
            this.listView_SelectedIndexChanged(null,null);
		}

		private void subscribeCompleteTabs()
		{
            if (this.listViewComplete==null)
            {
                // The context menu is taken from listViewPending, so createMenu must already have
                // run; the constructor makes sure of that.
                this.listViewComplete = this.setupListView();

                this.listViewComplete.SelectedIndexChanged +=
                    new System.EventHandler(this.listView_SelectedIndexChanged);

                this.listViewComplete.ContextMenu = this.listViewPending.ContextMenu;

                this.tabJobCompleted.Controls.Add(this.listViewComplete);
            }
		}

		private void subscribeFailedTabs()
		{
            if (this.listViewFailed == null)
            {
                this.listViewFailed = this.setupListView();

                this.listViewFailed.SelectedIndexChanged +=
                    new System.EventHandler(this.listView_SelectedIndexChanged);

                // Shares the pending list's context menu, so the one Popup handler also covers
                // this list.
                this.listViewFailed.ContextMenu = this.listViewPending.ContextMenu;
                this.tabJobFailed.Controls.Add(this.listViewFailed);
            }
		}
	}
}
