/*
 * Shows the pending, completed and failed job queues of one project in a tabbed window, either the
 * page-parsing queues or the download queues depending on the jobType given to the constructor.
 * Each tab holds a ListView. The pending one comes from the designer code, while the completed and
 * failed ones are created on first use. Every load clears the list, copies the chosen JobQueue
 * into rows whose Tag is the job, and then recomputes which toolbar buttons are enabled.
 * Context-menu items and toolbar buttons share one array of enabled flags by position. Their
 * actions work on the current tab's list, are mostly carried out by mainApp, and then the tab is
 * reloaded.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;

using Velrinia.Tool.Windows;
using Velrinia.WebSpider;
using Velrinia.Application.WebSpiderFamily.UserInterface;
using Velrinia.Application.WebSpiderFamily.UserInterface.Controller;

namespace Velrinia.Application.WebSpiderFamily.UserInterface.View
{
	public class JobQueuedForm : Form
	{
		#region Constants
		public const String MSG_TRIAL_COPY = "Sorry, this trial version allows you to copy one URL "
			+"at a time; however, the full version enables you to copy all selected URLs at once.";
		public const String MSG_DELETE_SELECTED_JOBS = "Are you sure you want to delete the selected job(s)?";
		public const String MSG_DELETE_ALL_JOBS = "Are you sure you want to delete all the jobs?";

		/// <summary>
		/// PAGE_JOB_TYPE selects the parsing queues of projectContext and DOWNLOAD_JOB_TYPE selects
		/// the download queues.
		/// </summary>
		public const int PAGE_JOB_TYPE = 0;
		public const int DOWNLOAD_JOB_TYPE = 1;

		/// <summary>
		/// Positions of the Pending, Completed and Failed pages in tabControlJobQueued, in the
		/// order the designer code adds them; the lookup methods compare SelectedIndex against
		/// these.
		/// </summary>
		public const int PENDING_TAB_PAGE_INDEX = 0;
		public const int COMPLETED_TAB_PAGE_INDEX = 1;
		public const int FAILED_TAB_PAGE_INDEX = 2;

		/// <summary>
		/// Sub-item position of the URL in each row. It matches the column order Depth, URL, Type,
		/// Size, Description used by both the designer list and createListView.
		/// </summary>
		public const int LISTVIEW_URL_COLUMN_INDEX = 1;

		/// <summary>
		/// Options for deleteListViewItems; any other value makes it return without deleting
		/// anything.
		/// </summary>
		public const int DELETE_SELECTED = 0;
		public const int DELETE_ALL = 1;
		#endregion



		#region Data Members
		private ListView listViewPending;
		private System.Windows.Forms.ColumnHeader columnHeaderURL;
		private System.Windows.Forms.ColumnHeader columnHeaderDepth;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Panel panelBottom;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Panel panelCenter;
		private System.Windows.Forms.TabControl tabControlJobQueued;
		private System.Windows.Forms.TabPage tabJobPending;
		private System.Windows.Forms.TabPage tabJobCompleted;
		private System.Windows.Forms.TabPage tabJobFailed;
		/// <summary>
		/// Built by createListViewComplete and createListViewFailed, and null until the Completed
		/// or Failed tab is first opened.
		/// </summary>
		private System.Windows.Forms.ListView listViewComplected;
		private System.Windows.Forms.ListView listViewFailed;
		private System.Windows.Forms.ColumnHeader columnHeaderDescription;
		private System.Windows.Forms.ColumnHeader columnHeaderSize;
		private System.Windows.Forms.ToolBarButton toolBarButtonBrowse;
		private System.Windows.Forms.ToolBarButton toolBarButtonSep;
		private System.Windows.Forms.ToolBarButton toolBarButtonCopy;
		private System.Windows.Forms.ToolBarButton toolBarButtonEdit;
		private System.Windows.Forms.ToolBarButton toolBarButtonDelete;
		private System.Windows.Forms.ToolBarButton toolBarButtonDeleteAll;
		private System.Windows.Forms.ToolBarButton toolBarButtonSep2;
		private System.Windows.Forms.ToolBarButton toolBarButtonRefresh;
		private System.Windows.Forms.ToolBarButton toolBarButtonSep3;
		private System.Windows.Forms.ToolBarButton toolBarButtonProperties;
		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.ToolBar toolbar;
		private System.Windows.Forms.ToolBarButton toolBarButtonSep1;
		/// <summary>
		/// Source of every queue this form lists; when it is null the load methods return and leave
		/// the lists unchanged.
		/// </summary>
		protected Velrinia.WebSpider.ProjectContext projectContext;
		protected int jobType;
		private System.Windows.Forms.ToolBarButton toolBarButtonSep1a;
		private System.Windows.Forms.ToolBarButton toolBarButtonRetry;
		private System.Windows.Forms.ToolBarButton toolBarButtonRetryAll;
		private System.Windows.Forms.ToolBarButton toolBarButtonSep2a;
		/// <summary>
		/// Host application that performs deletes, edits, updates, browsing and retries, and
		/// supplies the window icon.
		/// </summary>
		protected IWebSpiderFamilyMember mainApp;
		private System.Windows.Forms.ColumnHeader columnHeaderType;
		private System.Windows.Forms.ToolBarButton toolBarButtonUpdate;
		private System.Windows.Forms.ToolBarButton toolBarButtonUpdateBranch;
		private System.Windows.Forms.ToolBarButton toolBarButtonUpdateAll;
		private System.Windows.Forms.ToolBarButton toolBarButtonUpdateAllBranches;
		private System.Windows.Forms.ToolBarButton toolBarButtonSep1b;
		#endregion

		#region Constructors
		/// <summary>
		/// The context menu is attached only to the pending list here. The lists built later reuse
		/// that same ContextMenu object, so all three share one menu and one popup handler.
		/// </summary>
		public JobQueuedForm(IWebSpiderFamilyMember mainApp,
			int jobType, Velrinia.WebSpider.ProjectContext projectContext)
		{
			this.mainApp = mainApp;
			this.jobType = jobType;
			this.projectContext = projectContext;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.Icon = mainApp.getIcon();
			addContextMenuToListView(listViewPending);

			// Any jobType other than PAGE_JOB_TYPE gets the download title.
			if (jobType == JobQueuedForm.PAGE_JOB_TYPE)
			{
				this.Text = "Page Queued";
			}
			else
			{
				this.Text = "Download Queued";
			}

			this.listViewComplected = null;
			this.listViewFailed = null;

			// Applied after InitializeComponent so it reaches the controls the designer code
			// created.
			WinXPControlStyle.apply(this.Controls);
		}
		#endregion

		/// <summary>
		/// Loads before switching. When the switch actually changes the tab,
		/// tabControlJobQueued_SelectedIndexChanged reloads the same list once more.
		/// </summary>
		public void selectPendingQueue()
		{
			loadPendingData();
			tabControlJobQueued.SelectedTab = tabJobPending;
		}

		/// <summary>
		/// The list must exist before loadCompletedData runs, because loadDataToListView does
		/// nothing when given a null ListView.
		/// </summary>
		public void selectCompletedQueue()
		{
			if (listViewComplected == null)
			{
				createListViewComplete();
			}

			loadCompletedData();
			tabControlJobQueued.SelectedTab = tabJobCompleted;
		}

		public void selectFailedQueue()
		{
			if (listViewFailed == null)
			{
				createListViewFailed();
			}

			loadFailedData();
			tabControlJobQueued.SelectedTab = tabJobFailed;
		}

		/// <summary>
		/// Deletes jobs shown in the current tab, either the selected rows or all rows, by asking
		/// mainApp to run its delete delegate for each job. Rows whose job has no treeNode, or
		/// whose job belongs to a queue other than the tab's queue, are skipped. The method runs
		/// under a lock on the form so that concurrent calls do not interleave.
		/// </summary>
		public void deleteListViewItems(int DELETE_OPTION)
		{
			lock(this)
			{
				ListView listView = getSelectedListView();

				ICollection itemCollection = null;
				if (DELETE_OPTION == DELETE_SELECTED)
				{
					itemCollection = listView.SelectedItems;
				}
				else if (DELETE_OPTION == DELETE_ALL)
				{
					itemCollection = listView.Items;
				}

				if (itemCollection == null)
				{
					return;
				}

				JobQueue selectedQueue = getSelectedJobQueue();
				// Records whether this call changed the state, so the state is set back only in
				// that case.
				bool toPause = false;

				// If currentState is RUNNING, pause it first
				if (mainApp.getProjectContext().isRunning())
				{
					// The changed state is pushed to the parsing and download controllers through
					// updateContexts before any job is removed.
					mainApp.getProjectContext().currentState = 1;
					mainApp.updateContexts(mainApp.getProjectContext(),
						mainApp.getParsingController(), mainApp.getDownloadController());
					toPause = true;
				}

				JobType jobTypeTemp;
				// Rows are read from the live ListView collection; the list itself is rebuilt only
				// afterwards, by refresh.
				foreach (ListViewItem item in itemCollection)
				{
					if (item.Tag != null)
					{
						jobTypeTemp = (JobType)item.Tag;
						if (jobTypeTemp.treeNode != null
							&& selectedQueue == jobTypeTemp.queue)
						{
							mainApp.Invoke(mainApp.getDelegateDeleteJob(),
								new object[] { (JobType)item.Tag });
						}
					}
				}

				if (toPause)
				{
					// Applied with the same updateContexts call as above, once every delete has
					// been dispatched.
					mainApp.getProjectContext().currentState = 2;
					mainApp.updateContexts(mainApp.getProjectContext(),
						mainApp.getParsingController(), mainApp.getDownloadController());
				}

				// Rebuilds the tab's list from its queue so that deleted jobs disappear.
				refresh();
			}
		}



		#region System Automatic Code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Owned components are released only when disposing is true; base.Dispose runs in both
			// cases.
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(JobQueuedForm));
			this.tabControlJobQueued = new System.Windows.Forms.TabControl();
			this.tabJobPending = new System.Windows.Forms.TabPage();
			this.listViewPending = new System.Windows.Forms.ListView();
			this.columnHeaderDepth = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderURL = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderType = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderSize = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderDescription = new System.Windows.Forms.ColumnHeader();
			this.tabJobCompleted = new System.Windows.Forms.TabPage();
			this.tabJobFailed = new System.Windows.Forms.TabPage();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.panelBottom = new System.Windows.Forms.Panel();
			this.toolbar = new System.Windows.Forms.ToolBar();
			this.toolBarButtonBrowse = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonSep = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonCopy = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonSep1 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonEdit = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonSep1a = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonUpdate = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonUpdateBranch = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonUpdateAll = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonUpdateAllBranches = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonSep1b = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonDelete = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonDeleteAll = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonSep2 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonRetry = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonRetryAll = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonSep2a = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonRefresh = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonSep3 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonProperties = new System.Windows.Forms.ToolBarButton();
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
			this.tabControlJobQueued.Controls.AddRange(new System.Windows.Forms.Control[] {
																							  this.tabJobPending,
																							  this.tabJobCompleted,
																							  this.tabJobFailed});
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
			this.tabJobPending.Controls.AddRange(new System.Windows.Forms.Control[] {
																						this.listViewPending});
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
																							  this.columnHeaderDepth,
																							  this.columnHeaderURL,
																							  this.columnHeaderType,
																							  this.columnHeaderSize,
																							  this.columnHeaderDescription});
			this.listViewPending.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewPending.FullRowSelect = true;
			this.listViewPending.GridLines = true;
			this.listViewPending.Name = "listViewPending";
			this.listViewPending.Size = new System.Drawing.Size(752, 452);
			this.listViewPending.TabIndex = 0;
			this.listViewPending.View = System.Windows.Forms.View.Details;
			this.listViewPending.SelectedIndexChanged += new System.EventHandler(this.onListViewSelectedIndexChanged);
			// 
			// columnHeaderDepth
			// 
			this.columnHeaderDepth.Text = "Depth";
			this.columnHeaderDepth.Width = 42;
			// 
			// columnHeaderURL
			// 
			this.columnHeaderURL.Text = "URL";
			this.columnHeaderURL.Width = 399;
			// 
			// columnHeaderType
			// 
			this.columnHeaderType.Text = "Type";
			this.columnHeaderType.Width = 62;
			// 
			// columnHeaderSize
			// 
			this.columnHeaderSize.Text = "Size (Byte)";
			this.columnHeaderSize.Width = 62;
			// 
			// columnHeaderDescription
			// 
			this.columnHeaderDescription.Text = "Description";
			this.columnHeaderDescription.Width = 186;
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
			this.panelBottom.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.toolbar,
																					   this.buttonOK});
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
																					   this.toolBarButtonBrowse,
																					   this.toolBarButtonSep,
																					   this.toolBarButtonCopy,
																					   this.toolBarButtonSep1,
																					   this.toolBarButtonEdit,
																					   this.toolBarButtonSep1a,
																					   this.toolBarButtonUpdate,
																					   this.toolBarButtonUpdateBranch,
																					   this.toolBarButtonUpdateAll,
																					   this.toolBarButtonUpdateAllBranches,
																					   this.toolBarButtonSep1b,
																					   this.toolBarButtonDelete,
																					   this.toolBarButtonDeleteAll,
																					   this.toolBarButtonSep2,
																					   this.toolBarButtonRetry,
																					   this.toolBarButtonRetryAll,
																					   this.toolBarButtonSep2a,
																					   this.toolBarButtonRefresh,
																					   this.toolBarButtonSep3,
																					   this.toolBarButtonProperties});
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
			// toolBarButtonBrowse
			// 
			this.toolBarButtonBrowse.ImageIndex = 3;
			this.toolBarButtonBrowse.ToolTipText = "Browse URL";
			// 
			// toolBarButtonSep
			// 
			this.toolBarButtonSep.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// toolBarButtonCopy
			// 
			this.toolBarButtonCopy.ImageIndex = 4;
			this.toolBarButtonCopy.ToolTipText = "Copy URL(s) to clipboard";
			// 
			// toolBarButtonSep1
			// 
			this.toolBarButtonSep1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// toolBarButtonEdit
			// 
			this.toolBarButtonEdit.ImageIndex = 5;
			this.toolBarButtonEdit.ToolTipText = "Edit selected job";
			// 
			// toolBarButtonSep1a
			// 
			this.toolBarButtonSep1a.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// toolBarButtonUpdate
			// 
			this.toolBarButtonUpdate.ImageIndex = 6;
			this.toolBarButtonUpdate.ToolTipText = "Update selected job(s)";
			// 
			// toolBarButtonUpdateBranch
			// 
			this.toolBarButtonUpdateBranch.ImageIndex = 7;
			this.toolBarButtonUpdateBranch.ToolTipText = "Update selected job branch(es)";
			// 
			// toolBarButtonUpdateAll
			// 
			this.toolBarButtonUpdateAll.ImageIndex = 8;
			this.toolBarButtonUpdateAll.ToolTipText = "Update all jobs";
			// 
			// toolBarButtonUpdateAllBranches
			// 
			this.toolBarButtonUpdateAllBranches.ImageIndex = 9;
			this.toolBarButtonUpdateAllBranches.ToolTipText = "Update all job branches";
			// 
			// toolBarButtonSep1b
			// 
			this.toolBarButtonSep1b.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// toolBarButtonDelete
			// 
			this.toolBarButtonDelete.ImageIndex = 10;
			this.toolBarButtonDelete.ToolTipText = "Delete selected job(s)";
			// 
			// toolBarButtonDeleteAll
			// 
			this.toolBarButtonDeleteAll.ImageIndex = 11;
			this.toolBarButtonDeleteAll.ToolTipText = "Delete all jobs";
			// 
			// toolBarButtonSep2
			// 
			this.toolBarButtonSep2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// toolBarButtonRetry
			// 
			this.toolBarButtonRetry.ImageIndex = 12;
			this.toolBarButtonRetry.ToolTipText = "Retry selected job(s)";
			// 
			// toolBarButtonRetryAll
			// 
			this.toolBarButtonRetryAll.ImageIndex = 13;
			this.toolBarButtonRetryAll.ToolTipText = "Retry all jobs";
			// 
			// toolBarButtonSep2a
			// 
			this.toolBarButtonSep2a.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// toolBarButtonRefresh
			// 
			this.toolBarButtonRefresh.ImageIndex = 14;
			this.toolBarButtonRefresh.ToolTipText = "Refresh selected content";
			// 
			// toolBarButtonSep3
			// 
			this.toolBarButtonSep3.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// toolBarButtonProperties
			// 
			this.toolBarButtonProperties.ImageIndex = 15;
			this.toolBarButtonProperties.ToolTipText = "View properties of selected job";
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
			this.panelCenter.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.tabControlJobQueued});
			this.panelCenter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelCenter.Name = "panelCenter";
			this.panelCenter.Size = new System.Drawing.Size(760, 479);
			this.panelCenter.TabIndex = 2;
			// 
			// JobQueuedForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(760, 517);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.panelCenter,
																		  this.panelBottom});
			this.MinimumSize = new System.Drawing.Size(511, 0);
			this.Name = "JobQueuedForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.tabControlJobQueued.ResumeLayout(false);
			this.tabJobPending.ResumeLayout(false);
			this.panelBottom.ResumeLayout(false);
			this.panelCenter.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion



		#region Utils
		/// <summary>
		/// Builds a details-view list with the same five columns and widths as listViewPending.
		/// This keeps rows from loadDataToListView lined up, and keeps LISTVIEW_URL_COLUMN_INDEX
		/// pointing at the URL in every tab.
		/// </summary>
		protected ListView createListView()
		{
			ListView listView = new ListView();
			ColumnHeader columnHeaderURL = new ColumnHeader();
			ColumnHeader columnHeaderDepth = new ColumnHeader();
			ColumnHeader columnHeaderDescription = new ColumnHeader();
			ColumnHeader columnHeaderSize = new ColumnHeader();
			ColumnHeader columnHeaderType = new ColumnHeader();

			listView.Columns.AddRange(new ColumnHeader[] {
															 columnHeaderDepth,
															 columnHeaderURL,
															 columnHeaderType,
															 columnHeaderSize,
															 columnHeaderDescription});
			listView.BorderStyle = BorderStyle.FixedSingle;

			listView.AllowColumnReorder = true;
			listView.Dock = DockStyle.Fill;
			listView.FullRowSelect = true;
			listView.GridLines = true;
			listView.Name = "listView";
			listView.Size = new System.Drawing.Size(424, 308);
			listView.TabIndex = 0;
			listView.View = System.Windows.Forms.View.Details;

			columnHeaderURL.Text = "URL";
			columnHeaderURL.Width = 399;

			columnHeaderDepth.Text = "Depth";
			columnHeaderDepth.Width = 42;

			columnHeaderDescription.Text = "Description";
			columnHeaderDescription.Width = 186;

			columnHeaderSize.Text = "Size (Byte)";
			columnHeaderSize.Width = 62;

			columnHeaderType.Text = "Type";
			columnHeaderType.Width = 62;

			return listView;
		}



		/// <summary>
		/// Replaces the list contents with one row per job in the queue, in the queue's enumeration
		/// order. Enumeration runs under a lock on the queue and uses the queue itself as the
		/// enumerator after Reset, so the read is serialized with other code that locks the same
		/// queue. BeginUpdate and EndUpdate suppress redraws while rows are added. A null queue or
		/// list leaves everything untouched, including the toolbar state.
		/// </summary>
		protected void loadDataToListView(JobQueue queue, ListView listView)
		{
			if (queue == null || listView == null)
			{
				return;
			}

			listView.BeginUpdate();
			
			listView.Items.Clear();

			lock(queue)
			{
				IEnumerator queueIter = queue;
				queueIter.Reset();

				JobType item = null;
				string jobType;

				while (queueIter.MoveNext())
				{
					item = (JobType)queueIter.Current;
					// Only Job2 jobs carry a type string; other jobs leave the Type cell empty.
					jobType = item is Job2 ? ((Job2)item).type : null;

					// A size of -1 shows as an empty cell. For example, a job with level 2 and
					// size 5120 gives the cells 2, its url, its type, 5120 and its description.
					ListViewItem listViewItem = new ListViewItem(new string [] {
						item.level.ToString(),
						item.url,
						jobType,
						item.size == -1 ? null : item.size.ToString(),
						item.description
					});
					// Every handler reads the job back from Tag, so each row must keep it.
					listViewItem.Tag = item;
					listView.Items.Add(listViewItem);

				}
			}

			// Recomputed here because the row count just changed, and the row count decides
			// whether the list-wide actions are enabled.
			updateToolBarButtonProperties();

			listView.EndUpdate();
		}



		/// <summary>
		/// Picks the parsing queue unless jobType is DOWNLOAD_JOB_TYPE; the completed and failed
		/// loaders below follow the same pattern.
		/// </summary>
		protected void loadPendingData()
		{
			if (projectContext == null)
			{
				return;
			}

			JobQueue queue = projectContext.pendingParsingJobQueue;
			if (jobType == JobQueuedForm.DOWNLOAD_JOB_TYPE)
			{
				queue = projectContext.pendingDownloadJobQueue;
			}
			loadDataToListView(queue, this.listViewPending);
		}

		

		protected void loadCompletedData()
		{
			if (projectContext == null)
			{
				return;
			}

			JobQueue queue = projectContext.completedParsingJobs;
			if (jobType == JobQueuedForm.DOWNLOAD_JOB_TYPE)
			{
				queue = projectContext.completedDownloadJobs;
			}
			loadDataToListView(queue, this.listViewComplected);
		}

		

		protected void loadFailedData()
		{
			if (projectContext == null)
			{
				return;
			}

			JobQueue queue = projectContext.failedParsingJobs;
			if (jobType == JobQueuedForm.DOWNLOAD_JOB_TYPE)
			{
				queue = projectContext.failedDownloadJobs;
			}
			loadDataToListView(queue, this.listViewFailed);
		}

		/// <summary>
		/// Creates the list once, hooks the same selection handler as the pending list, reuses its
		/// context menu object, and then places the list on the Completed page.
		/// </summary>
		private void createListViewComplete()
		{
			if (listViewComplected == null)
			{
				listViewComplected = createListView();
				listViewComplected.SelectedIndexChanged += new EventHandler(onListViewSelectedIndexChanged);
				listViewComplected.ContextMenu = listViewPending.ContextMenu;
			
				tabJobCompleted.Controls.Add(listViewComplected);
			}
		}

		/// <summary>
		/// Same as createListViewComplete, for the Failed page.
		/// </summary>
		private void createListViewFailed()
		{
			if (listViewFailed == null)
			{
				listViewFailed = createListView();
				listViewFailed.SelectedIndexChanged += new EventHandler(onListViewSelectedIndexChanged);
				listViewFailed.ContextMenu = listViewPending.ContextMenu;
			
				tabJobFailed.Controls.Add(listViewFailed);
			}
		}



		/// <summary>
		/// Makes sure the newly shown tab has a list and reloads it. It then recomputes the enabled
		/// states, passing null arguments because that handler ignores them.
		/// </summary>
		private void tabControlJobQueued_SelectedIndexChanged(
			object sender, EventArgs e)
		{
			int tabIndex = tabControlJobQueued.SelectedIndex;

			if (tabIndex == PENDING_TAB_PAGE_INDEX) {}
			else if (tabIndex == COMPLETED_TAB_PAGE_INDEX)
			{
				if (listViewComplected == null)
				{
					createListViewComplete();
				}
			}
			else if (tabIndex == FAILED_TAB_PAGE_INDEX)
			{
				if (listViewFailed == null)
				{
					createListViewFailed();
				}
			}
			refresh();
			onListViewSelectedIndexChanged(null, null);
		}



		/// <summary>
		/// Reloads only the list of the current tab; an index outside the three known pages loads
		/// nothing.
		/// </summary>
		public void refresh()
		{
			int tabIndex = tabControlJobQueued.SelectedIndex;

			if (tabIndex == PENDING_TAB_PAGE_INDEX)
			{
				loadPendingData();
			}
			else if (tabIndex == COMPLETED_TAB_PAGE_INDEX)
			{
				loadCompletedData();
			}
			else if (tabIndex == FAILED_TAB_PAGE_INDEX)
			{
				loadFailedData();
            }		
		}

		/// <summary>
		/// Any index other than Pending or Completed yields the failed list, which is null until it
		/// is created.
		/// </summary>
		private ListView getSelectedListView()
		{
			switch (tabControlJobQueued.SelectedIndex)
			{
				case PENDING_TAB_PAGE_INDEX:
					return listViewPending;
				case COMPLETED_TAB_PAGE_INDEX:
					return listViewComplected;
				default:
					return listViewFailed;
			}
		}

		/// <summary>
		/// Maps the current tab to its queue in projectContext, using the same tab-to-queue pairing
		/// as the load methods; projectContext must not be null here.
		/// </summary>
		private JobQueue getSelectedJobQueue()
		{
			if (jobType == JobQueuedForm.PAGE_JOB_TYPE)
			{
				switch (tabControlJobQueued.SelectedIndex)
				{
					case PENDING_TAB_PAGE_INDEX:
						return projectContext.pendingParsingJobQueue;
					case COMPLETED_TAB_PAGE_INDEX:
						return projectContext.completedParsingJobs;
					default:
						return projectContext.failedParsingJobs;
				}
			}
			else
			{
				switch (tabControlJobQueued.SelectedIndex)
				{
					case PENDING_TAB_PAGE_INDEX:
						return projectContext.pendingDownloadJobQueue;
					case COMPLETED_TAB_PAGE_INDEX:
						return projectContext.completedDownloadJobs;
					default:
						return projectContext.failedDownloadJobs;
				}
			}
		}
		#endregion



		#region ListView
		/// <summary>
		/// The menu items are laid out so that position i matches toolbar button i, with separators
		/// at the same places. getControlEnabledStates relies on this to drive both from one array
		/// of 20 flags, so reordering either one breaks the mapping.
		/// </summary>
		protected void addContextMenuToListView(ListView listView)
		{
			MenuItem menuBrowse = new MenuItem(
					"Browse", new System.EventHandler(this.onListViewBrowseClicked));
			MenuItem menuCopy = new MenuItem(
					"Copy", new System.EventHandler(this.onListViewCopyClicked));
			MenuItem menuEdit = new MenuItem(
					"Edit", new System.EventHandler(this.onListViewEditClicked));
			MenuItem menuUpdate = new MenuItem(
					"Update", new System.EventHandler(this.onListViewUpdateClicked));
			MenuItem menuUpdateWithChildren = new MenuItem(
					"Update Branch", new System.EventHandler(this.onListViewUpdateWithChildrenClicked));
			MenuItem menuUpdateAll = new MenuItem(
					"Update All", new System.EventHandler(this.onListViewUpdateAllClicked));
			MenuItem menuUpdateAllWithChildren = new MenuItem(
					"Update All Branches", new System.EventHandler(this.onListViewUpdateAllWithChildrenClicked));
			MenuItem menuProperties = new MenuItem(
					"Properties", new System.EventHandler(this.onListViewPropertiesClicked));
			MenuItem menuDeleteAll = new MenuItem(
					"Delete All", new System.EventHandler(this.onListViewDeleteAll_Click));
			MenuItem menuDelete = new MenuItem(
					"Delete", new System.EventHandler(this.onListViewDelete_Click));
			MenuItem menuRefresh = new MenuItem(
					"Refresh", new System.EventHandler(this.onListViewRefresh_Click));
			MenuItem menuRetry = new MenuItem(
					"Retry", new System.EventHandler(this.onListViewRetry_Click));
			MenuItem menuRetryAll = new MenuItem(
					"Retry All", new System.EventHandler(this.onListViewRetryAll_Click));
			listView.ContextMenu = new System.Windows.Forms.ContextMenu(new MenuItem[] {
																							menuBrowse,
																							new MenuItem("-"),
																							menuCopy,
																							new MenuItem("-"),
																							menuEdit,
																							new MenuItem("-"),
																							menuUpdate,
																							menuUpdateWithChildren,
																							menuUpdateAll,
																							menuUpdateAllWithChildren,
																							new MenuItem("-"),
																							menuDelete,
																							menuDeleteAll,
																							new MenuItem("-"),
																							menuRetry,
																							menuRetryAll,
																							new MenuItem("-"),
																							menuRefresh,
																							new MenuItem("-"),
																							menuProperties});

			listView.ContextMenu.Popup += new System.EventHandler(
				this.onListViewContextMenuPopup);
		}



		/// <summary>
		/// Just before the menu is shown, each item is enabled from the flag at the same index, so
		/// the menu reflects the current tab and selection.
		/// </summary>
		protected void onListViewContextMenuPopup(object sender, System.EventArgs e)
		{
			Menu.MenuItemCollection menuItems = ((ContextMenu)sender).MenuItems;
			bool[] enabled = getControlEnabledStates();
			for (int i = 0; i < menuItems.Count; i++)
			{
				menuItems[i].Enabled = enabled[i];
			}
		}


		/// <summary>
		/// Starts with all 20 flags true and switches off actions that don't fit. Selection-based
		/// actions go off when nothing is selected, and list-wide actions go off when the list is
		/// empty. Retries go off when the queue's jobStatus is 10, and updates go off when the
		/// queue's head job from peek is not updatable. The update checks use the queue's first
		/// job, not the selected rows. For an empty list with no selection, only Refresh (17) and
		/// the separators stay enabled.
		/// </summary>
		protected bool[] getControlEnabledStates()
		{
			bool[] enabled = new bool[20];
			int i;
			for (i = 0; i < enabled.Length; i++)
			{
				enabled[i] = true;
			}

			ListView selectedListView = getSelectedListView();
			
			bool isSelectedJobQueueRunning
				= getSelectedJobQueue().jobStatus == 10;
			// With rows selected, Retry (14) is off while the queue is running, and Update (6) and
			// Update Branch (7) are off when the head job can't be updated.
			if (selectedListView.SelectedItems.Count > 0)
			{
				if (isSelectedJobQueueRunning)
				{
					enabled[14] = false;	// Retry
				}

				JobType item = getSelectedJobQueue().peek();
				if (isSelectedJobQueueRunning || !item.isUpdatable())
				{
					enabled[6] = false;
					enabled[7] = false;
				}

				JobQueue itemQueue = item.queue;
				// Branch updates are disabled when the head job's queue has a jobType other than 0.
				if (itemQueue != null
					&& itemQueue.jobType != 0)
				{
					enabled[7] = false;	// update branch
				}
			}
			else
			{
				// With no selection, Browse, Copy, Edit, Update, Update Branch, Delete, Retry and
				// Properties are turned off, since each of them needs a selected row.
				enabled[0] = false;
				enabled[2] = false;
				enabled[4] = false;
				enabled[6] = false;
				enabled[7] = false;
				enabled[11] = false;
				enabled[14] = false;
				enabled[19] = false;
			}



			// The same checks are repeated for the list-wide actions at 8, 9 and 15, keyed on
			// whether the list has any rows.
			if (selectedListView.Items.Count > 0)
			{
				if (isSelectedJobQueueRunning)
				{
					enabled[15] = false;	// Retry All
				}

				JobType item = getSelectedJobQueue().peek();
				if (isSelectedJobQueueRunning || !item.isUpdatable())
				{
					enabled[8] = false;			// Update All
					enabled[9] = false;	// Update All With Children
				}

				JobQueue itemQueue = item.queue;
				// Like the selection branch above, this one tolerates a head job with no queue.
				if (itemQueue != null
					&& itemQueue.jobType != 0)
				{
					enabled[9] = false;	// Update All With Children
				}
			}
			else
			{
				// With an empty list, Update All, Update All Branches, Delete All and Retry All
				// have nothing to act on.
				enabled[8] = false;
				enabled[9] = false;
				enabled[12] = false;
				enabled[15] = false;
			}

			return enabled;
		}



		public int getSelectedItemCount()
		{
			return getSelectedListView().SelectedItems.Count;
		}



		/// <summary>
		/// The copy is handed to mainApp along with this form, and mainApp decides how it proceeds.
		/// </summary>
		protected void onListViewCopyClicked(object sender, System.EventArgs e)
		{
			this.mainApp.handleCommandUrlCopy(this);
		}



		/// <summary>
		/// Joins the URL cell of every selected row with CRLF and places the text on the clipboard;
		/// the true argument keeps it there after the application exits. With three selected rows,
		/// the loop adds the first two, each followed by CRLF, and the last is appended after the
		/// loop with no trailing break. Returns false and leaves the clipboard alone when nothing
		/// is selected.
		/// </summary>
		public bool onListViewCopyClickedFullVersion()
		{
			ListView selectedListView = getSelectedListView();
			if (selectedListView.SelectedItems.Count > 0)
			{
				StringBuilder buf = new StringBuilder();
				
				ListView.SelectedListViewItemCollection items
					= selectedListView.SelectedItems;
				int i = 0;
				for (; i < items.Count - 1; i++)
				{
					buf.Append(items[i].SubItems[LISTVIEW_URL_COLUMN_INDEX].Text);
					buf.Append("\r\n");
				}
				buf.Append(items[i].SubItems[LISTVIEW_URL_COLUMN_INDEX].Text);

				Clipboard.SetDataObject(buf.ToString(), true);
				buf = null;

				return true;
			}
			return false;
		}



		/// <summary>
		/// Only the first selected row is browsed, even when several are selected.
		/// </summary>
		protected void onListViewBrowseClicked(object sender, System.EventArgs e)
		{
			ListView.SelectedListViewItemCollection items
				= getSelectedListView().SelectedItems;
			if (items.Count > 0)
			{
				this.mainApp.browse((JobType)items[0].Tag);
			}
		}



		/// <summary>
		/// Opens the job dialog on the first selected job, with 1 as its first argument. It then
		/// copies the job's url back into the row's URL cell so the list shows any change without a
		/// reload, and finally runs mainApp's edit delegate with the job.
		/// </summary>
		protected void onListViewEditClicked(object sender, System.EventArgs e)
		{
			ListView selectedListView = getSelectedListView();
			if (selectedListView.SelectedItems.Count > 0)
			{
				JobType job = (JobType)selectedListView.SelectedItems[0].Tag;

				JobPropertiesForm jobProperties = new JobPropertiesForm(1, job);
				jobProperties.ShowDialog(this);
				jobProperties.Dispose();

				selectedListView.SelectedItems[0].SubItems[LISTVIEW_URL_COLUMN_INDEX].Text
					= job.url;

				mainApp.Invoke(mainApp.getDelegateEditJob(),
					new object[] { job });
			}
		}



		/// <summary>
		/// Passes false to mainApp.update for each selected job, while the branch variant below
		/// passes true. The list is reloaded once, after all the updates.
		/// </summary>
		protected void onListViewUpdateClicked(
			object sender, System.EventArgs args)
		{
			ListView selectedListView = getSelectedListView();
			if (selectedListView.SelectedItems.Count > 0)
			{
				foreach (ListViewItem item in selectedListView.SelectedItems)
				{
					this.mainApp.update((JobType)item.Tag, false);
				}

				refresh();
			}
		}



		protected void onListViewUpdateWithChildrenClicked(
			object sender, System.EventArgs args)
		{
			ListView selectedListView = getSelectedListView();
			if (selectedListView.SelectedItems.Count > 0)
			{
				foreach (ListViewItem item in selectedListView.SelectedItems)
				{
					this.mainApp.update((JobType)item.Tag, true);
				}

				refresh();
			}
		}



		/// <summary>
		/// Same as the update handlers above, but over every row of the tab rather than just the
		/// selection.
		/// </summary>
		protected void onListViewUpdateAllClicked(
			object sender, System.EventArgs args)
		{
			ListView selectedListView = getSelectedListView();
			if (selectedListView.Items.Count > 0)
			{
				foreach (ListViewItem item in selectedListView.Items)
				{
					this.mainApp.update((JobType)item.Tag, false);
				}

				refresh();
			}
		}



		protected void onListViewUpdateAllWithChildrenClicked(
			object sender, System.EventArgs args)
		{
			ListView selectedListView = getSelectedListView();
			if (selectedListView.Items.Count > 0)
			{
				foreach (ListViewItem item in selectedListView.Items)
				{
					this.mainApp.update((JobType)item.Tag, true);
				}

				refresh();
			}
		}



		/// <summary>
		/// Shows the job dialog for the first selected job, with 0 as its first argument. Unlike
		/// Edit, nothing is written back afterwards.
		/// </summary>
		protected void onListViewPropertiesClicked(
			object sender, System.EventArgs e)
		{
			ListView selectedListView = getSelectedListView();
			if (selectedListView.SelectedItems.Count > 0)
			{
				JobPropertiesForm jobProperties = new JobPropertiesForm(
					0,
					(JobType)selectedListView.SelectedItems[0].Tag);
				jobProperties.ShowDialog(this);

				jobProperties.Dispose();
			}
		}



		/// <summary>
		/// Deletion happens only when the user answers Yes; the dialog takes the form's caption as
		/// its title.
		/// </summary>
		protected void onListViewDelete_Click(object sender, System.EventArgs e)
		{
			if (DialogResult.Yes == MessageBox.Show(this,
				MSG_DELETE_SELECTED_JOBS, this.Text, MessageBoxButtons.YesNo,
				MessageBoxIcon.Warning))
			{
				deleteListViewItems(DELETE_SELECTED);
			}
		}



		protected void onListViewDeleteAll_Click(object sender, System.EventArgs e)
		{
			if (DialogResult.Yes == MessageBox.Show(this,
				MSG_DELETE_ALL_JOBS, this.Text, MessageBoxButtons.YesNo,
				MessageBoxIcon.Warning))
			{
				deleteListViewItems(DELETE_ALL);
			}
		}



		protected void onListViewRetry_Click(object sender, System.EventArgs e)
		{
			ICollection selectedItems = getSelectedListView().SelectedItems;
			retryJobs(selectedItems);
		}



		protected void onListViewRetryAll_Click(object sender, System.EventArgs e)
		{
			ICollection allItems = getSelectedListView().Items;
			retryJobs(allItems);
		}



		/// <summary>
		/// Retries each row's job. Job2 jobs go through mainApp.retry, and other jobs go through
		/// RetryJob.retry with the pending queue that matches jobType and mainApp's project
		/// context. The tab is reloaded once at the end.
		/// </summary>
		protected void retryJobs(ICollection jobCollection)
		{
			JobQueue queue = (jobType == PAGE_JOB_TYPE) ?
				projectContext.pendingParsingJobQueue : projectContext.pendingDownloadJobQueue;
			JobType temp;
			foreach (ListViewItem item in jobCollection)
			{
				temp = (JobType)item.Tag;
				if (temp is Job2)
				{
					mainApp.retry(temp);
				}
				else
				{
					RetryJob.retry((JobType)item.Tag, null, queue, mainApp.getProjectContext());
				}
			}
			refresh();
		}



		protected void onListViewRefresh_Click(object sender, System.EventArgs e)
		{
			refresh();
		}
		#endregion



		#region ToolBar
		/// <summary>
		/// Routes each toolbar button to the context-menu handler for the same action; separators
		/// match no branch and do nothing.
		/// </summary>
		private void toolbar_ButtonClick(object sender,
			System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			if (e.Button == toolBarButtonBrowse)
			{
				this.onListViewBrowseClicked(null, null);
			}
			else if (e.Button == toolBarButtonCopy)
			{
				this.onListViewCopyClicked(null, null);
			}
			else if (e.Button == toolBarButtonEdit)
			{
				this.onListViewEditClicked(null, null);
			}
			else if (e.Button == toolBarButtonUpdate)
			{
				this.onListViewUpdateClicked(null, null);
			}
			else if (e.Button == toolBarButtonUpdateBranch)
			{
				this.onListViewUpdateWithChildrenClicked(null, null);
			}
			else if (e.Button == toolBarButtonUpdateAll)
			{
				this.onListViewUpdateAllClicked(null, null);
			}
			else if (e.Button == toolBarButtonUpdateAllBranches)
			{
				this.onListViewUpdateAllWithChildrenClicked(null, null);
			}
			else if (e.Button == toolBarButtonDelete)
			{
				this.onListViewDelete_Click(null, null);
			}
			else if (e.Button == toolBarButtonDeleteAll)
			{
				this.onListViewDeleteAll_Click(null, null);
			}
			else if (e.Button == toolBarButtonRetry)
			{
				this.onListViewRetry_Click(null, null);
			}
			else if (e.Button == toolBarButtonRetryAll)
			{
				this.onListViewRetryAll_Click(null, null);
			}
			else if (e.Button == toolBarButtonRefresh)
			{
				this.onListViewRefresh_Click(null, null);
			}
			else if (e.Button == toolBarButtonProperties)
			{
				this.onListViewPropertiesClicked(null, null);
			}
		}



		/// <summary>
		/// Applies the shared flags by position, so toolbar button i gets the same enabled state as
		/// menu item i.
		/// </summary>
		private void updateToolBarButtonProperties()
		{
			ToolBar.ToolBarButtonCollection tempToolBarButtons
				= toolbar.Buttons;

			bool[] enabled = getControlEnabledStates();
			for (int i = 0; i < tempToolBarButtons.Count; i++)
			{
				tempToolBarButtons[i].Enabled = enabled[i];
			}
		}
		#endregion



		/// <summary>
		/// Called on each selection change in any of the three lists, and directly after a tab
		/// switch.
		/// </summary>
		protected void onListViewSelectedIndexChanged(
			object sender, System.EventArgs e)
		{
			updateToolBarButtonProperties();
		}



		/// <summary>
		/// For a modal form, setting DialogResult closes it; when the form is shown modeless, it is
		/// hidden and disposed instead.
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			if (!this.Modal)
			{
				this.Visible = false;
				this.Dispose();
			}
		}
	}
}
