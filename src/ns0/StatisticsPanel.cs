/*
 * A Windows Forms control that shows crawl progress in three sections: the page being parsed, one
 * grid row per download connection, and project-wide totals. The constructor builds the designer
 * controls and records the starting X positions of the three statistics panels. It then creates
 * the two DataTables bound to the grids, overrides the colours, and creates a
 * StatisticsPanelUpdater with this panel and the host. ProcessProject stores the project, matches
 * the download rows to the connection count, passes the runtime objects to that updater, and
 * starts or stops its updates by project state. Public setters format values into the labels, and
 * SizeChanged stretches the Retrieving column and spreads out the statistics panels.
 */
namespace ns0
{
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Drawing;
	using System.Windows.Forms;
	using Crawler;
	using Velrinia.WebSpider;
	using Velrinia.Application.WebSpiderFamily.UserInterface.Controller;

	public class StatisticsPanel : UserControl, IJobController, IProjectProcessor
	{
		public readonly int int_0;

		public readonly int int_1;

		/// <summary>
		/// Group-box width (636) up to which the three statistics panels keep their designer
		/// positions; ArrangeOverallPanels spreads them out only when the box is wider.
		/// </summary>
		public readonly int int_2;

		/// <summary>
		/// Pages/Downloads integer table bound to dataGridOverall; ResetOverallRows keeps it at
		/// four blank rows.
		/// </summary>
		protected DataTable overallTable;

		protected StatisticsPanelUpdater controller;

		/// <summary>
		/// One row per download connection, bound to dataGridDownloads; AdjustDownloadRows keeps
		/// the row count equal to the project's connectionNumber.
		/// </summary>
		protected DataTable downloadsTable;

		/// <summary>
		/// Set only by a non-null ProcessProject call; a null project clears the display but leaves
		/// this field unchanged.
		/// </summary>
		protected ProjectContext project;

		protected IMainView host;

		/// <summary>
		/// Designer X positions read once in the constructor; ArrangeOverallPanels always offsets
		/// from these baselines, never from the current locations, so repeated resizes do not
		/// drift.
		/// </summary>
		internal int leftPanelX;

		internal int centerPanelX;

		internal int rightPanelX;

		internal Panel mainPanel;

		internal GroupBox groupBoxParsingPage;

		internal Label labelTask;

		internal Label labelTaskURL;

		internal Label labelURL;

		internal Label labelBytes;

		internal Label labelDepth;

		internal Label labelParsingPageDepth;

		internal Label labelProgress;

		internal ProgressBar progressBarParsingPage;

		internal GroupBox groupBoxDownloads;

		internal GroupBox groupBoxOverallStatistics;

		internal Container components;

		internal Label labelParsingPageBytes;

		internal Label labelParsingPageSizeText;

		internal Label labelParsingPageSize;

		internal DataGrid dataGridDownloads;

		internal DataGridTableStyle downloadsTableStyle;

		internal DataGridTextBoxColumn columnRetrieving;

		internal DataGridTextBoxColumn columnDepth;

		internal DataGridTextBoxColumn columnSize;

		internal DataGridTextBoxColumn columnBytes;

		internal DataGridTextBoxColumn columnProgress;

		internal DataGridTextBoxColumn columnPadding;

		internal TextBox textBoxParsingPageURL;

		internal Panel panelProjectInfo;

		internal Panel panelParsingInfo;

		internal Panel panelDownloadingInfo;

		internal Panel panelOverallStatistics;

		internal Panel panelTop;

		internal Panel panelDownloadInfoInner;

		internal Label labelAverageSpeed;

		internal Label labelAverageSpeedText;

		internal Label labelCurrentSpeed;

		internal Label labelCurrentSpeedText;

		internal Label labelElapsedTime;

		internal Label labelElapsedTimeText;

		internal DataGrid dataGridOverall;

		internal Label labelTotal;

		internal Label labelFailed;

		internal Label labelCompleted;

		internal Label labelPending;

		internal Label labelOverallTotalSize;

		internal Label labelOverallDownloadSize;

		internal Label labelOverallPageSize;

		internal Label labelOverallTotalSizeText;

		internal Label labelOverallDownloadSizeText;

		internal Label labelOverallPageSizeText;

		internal Panel panelOverallStatisticsLeft;

		internal Panel panelOverallStatisticsCenter;

		internal Panel panelOverallStatisticsRight;
		
		/// <summary>
		/// Order matters here: the panel locations exist only after InitializeComponent, and
		/// ResetOverallRows needs the table from CreateOverallTable. method_0 indexes
		/// TableStyles[0], which CreateOverallTableStyle adds, and the updater is created last so
		/// it receives a fully built panel.
		/// </summary>
		public StatisticsPanel(IMainView host)
		{
			this.int_0 = 1;
			this.int_1 = 2;
			this.int_2 = 636;
			this.components = null;
			this.overallTable = null;
			this.downloadsTable = null;
			this.host = host;
			this.InitializeComponent();
			int x = this.panelOverallStatisticsLeft.Location.X;
			this.leftPanelX = x;
			x = this.panelOverallStatisticsCenter.Location.X;
			this.centerPanelX = x;
			x = this.panelOverallStatisticsRight.Location.X;
			this.rightPanelX = x;
			this.CreateDownloadsTable();
			this.CreateOverallTable();
			this.ResetOverallRows();
			this.method_0();
			this.controller = new StatisticsPanelUpdater(this, host);
			this.Dock = DockStyle.Fill;
			Velrinia.Tool.Windows.WinXPControlStyle.apply(this.Controls);
		}
		
		/// <summary>
		/// Replaces the designer colours with the final scheme and copies the downloads grid style
		/// onto the overall grid; it requires CreateOverallTable to have added that grid's first
		/// table style.
		/// </summary>
		public void method_0()
		{
			this.mainPanel.BackColor = Color.FromArgb(49, 101, 156);
			this.panelParsingInfo.BackColor = Color.FromArgb(255, 255, 255);
			this.textBoxParsingPageURL.BackColor = this.panelParsingInfo.BackColor;
			this.panelDownloadingInfo.BackColor = this.panelParsingInfo.BackColor;
			this.panelOverallStatistics.BackColor = this.panelParsingInfo.BackColor;
			this.groupBoxParsingPage.ForeColor = Color.FromArgb(0, 48, 99);
			this.groupBoxDownloads.ForeColor = this.groupBoxParsingPage.ForeColor;
			this.groupBoxOverallStatistics.ForeColor = this.groupBoxParsingPage.ForeColor;
			this.dataGridDownloads.FlatMode = true;
			this.dataGridDownloads.BackgroundColor = this.panelParsingInfo.BackColor;
			this.downloadsTableStyle.GridLineStyle = DataGridLineStyle.Solid;
			this.downloadsTableStyle.GridLineColor = Color.FromArgb(198, 195, 198);
			this.downloadsTableStyle.BackColor = this.dataGridDownloads.BackgroundColor;
			this.downloadsTableStyle.AlternatingBackColor = Color.FromArgb(247, 247, 247);
			this.downloadsTableStyle.HeaderBackColor = Color.FromArgb(206, 219, 239);
			this.dataGridOverall.FlatMode = this.dataGridDownloads.FlatMode;
			this.dataGridOverall.BackgroundColor = this.dataGridDownloads.BackgroundColor;
			this.dataGridOverall.TableStyles[0].BackColor = this.dataGridDownloads.BackgroundColor;
			this.dataGridOverall.TableStyles[0].AlternatingBackColor = this.downloadsTableStyle.AlternatingBackColor;
			this.dataGridOverall.TableStyles[0].HeaderBackColor = this.downloadsTableStyle.HeaderBackColor;
			this.dataGridOverall.TableStyles[0].GridLineStyle = this.downloadsTableStyle.GridLineStyle;
			this.dataGridOverall.TableStyles[0].GridLineColor = this.downloadsTableStyle.GridLineColor;
		}
		
		/// <summary>
		/// Disposes the designer container only on an explicit dispose, then lets the base class
		/// release the child controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Designer-style layout: layout is suspended for every container while properties are set
		/// and resumed at the end. It also wires SizeChanged to the resize handler.
		/// </summary>
		private void InitializeComponent()
		{
			this.mainPanel = new Panel();
			this.panelDownloadingInfo = new Panel();
			this.groupBoxDownloads = new GroupBox();
			this.panelDownloadInfoInner = new Panel();
			this.dataGridDownloads = new DataGrid();
			this.downloadsTableStyle = new DataGridTableStyle();
			this.columnRetrieving = new DataGridTextBoxColumn();
			this.columnDepth = new DataGridTextBoxColumn();
			this.columnSize = new DataGridTextBoxColumn();
			this.columnBytes = new DataGridTextBoxColumn();
			this.columnProgress = new DataGridTextBoxColumn();
			this.columnPadding = new DataGridTextBoxColumn();
			this.panelTop = new Panel();
			this.panelProjectInfo = new Panel();
			this.labelTaskURL = new Label();
			this.labelTask = new Label();
			this.panelParsingInfo = new Panel();
			this.groupBoxParsingPage = new GroupBox();
			this.textBoxParsingPageURL = new TextBox();
			this.labelParsingPageSize = new Label();
			this.labelParsingPageSizeText = new Label();
			this.progressBarParsingPage = new ProgressBar();
			this.labelProgress = new Label();
			this.labelParsingPageDepth = new Label();
			this.labelDepth = new Label();
			this.labelParsingPageBytes = new Label();
			this.labelBytes = new Label();
			this.labelURL = new Label();
			this.panelOverallStatistics = new Panel();
			this.groupBoxOverallStatistics = new GroupBox();
			this.panelOverallStatisticsRight = new Panel();
			this.labelOverallTotalSize = new Label();
			this.labelOverallDownloadSize = new Label();
			this.labelOverallPageSize = new Label();
			this.labelOverallTotalSizeText = new Label();
			this.labelOverallDownloadSizeText = new Label();
			this.labelOverallPageSizeText = new Label();
			this.panelOverallStatisticsCenter = new Panel();
			this.dataGridOverall = new DataGrid();
			this.labelTotal = new Label();
			this.labelFailed = new Label();
			this.labelCompleted = new Label();
			this.labelPending = new Label();
			this.panelOverallStatisticsLeft = new Panel();
			this.labelAverageSpeed = new Label();
			this.labelAverageSpeedText = new Label();
			this.labelCurrentSpeed = new Label();
			this.labelCurrentSpeedText = new Label();
			this.labelElapsedTime = new Label();
			this.labelElapsedTimeText = new Label();
			this.mainPanel.SuspendLayout();
			this.panelDownloadingInfo.SuspendLayout();
			this.groupBoxDownloads.SuspendLayout();
			this.panelDownloadInfoInner.SuspendLayout();
			((ISupportInitialize)(this.dataGridDownloads)).BeginInit();
			this.panelTop.SuspendLayout();
			this.panelProjectInfo.SuspendLayout();
			this.panelParsingInfo.SuspendLayout();
			this.groupBoxParsingPage.SuspendLayout();
			this.panelOverallStatistics.SuspendLayout();
			this.groupBoxOverallStatistics.SuspendLayout();
			this.panelOverallStatisticsRight.SuspendLayout();
			this.panelOverallStatisticsCenter.SuspendLayout();
			((ISupportInitialize)(this.dataGridOverall)).BeginInit();
			this.panelOverallStatisticsLeft.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainPanel
			// 
			this.mainPanel.AutoScroll = true;
			this.mainPanel.AutoScrollMinSize = new Size(640, 250);
			this.mainPanel.BackColor = Color.FromArgb(255, 204, 0);
			this.mainPanel.Controls.AddRange(new Control[] {
																 this.panelDownloadingInfo,
																 this.panelTop,
																 this.panelOverallStatistics});
			this.mainPanel.Dock = DockStyle.Fill;
			this.mainPanel.DockPadding.All = 5;
			this.mainPanel.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
			this.mainPanel.Name = "mainPanel";
			this.mainPanel.Size = new Size(650, 536);
			this.mainPanel.TabIndex = 0;
			// 
			// panelDownloadingInfo
			// 
			this.panelDownloadingInfo.BackColor = Color.FromArgb(255, 255, 204);
			this.panelDownloadingInfo.Controls.AddRange(new Control[] {
																		   this.groupBoxDownloads});
			this.panelDownloadingInfo.Dock = DockStyle.Fill;
			this.panelDownloadingInfo.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
			this.panelDownloadingInfo.Location = new Point(5, 141);
			this.panelDownloadingInfo.Name = "panelDownloadingInfo";
			this.panelDownloadingInfo.Size = new Size(640, 254);
			this.panelDownloadingInfo.TabIndex = 7;
			// 
			// groupBoxDownloads
			// 
			this.groupBoxDownloads.Controls.AddRange(new Control[] {
																	   this.panelDownloadInfoInner});
			this.groupBoxDownloads.Dock = DockStyle.Fill;
			this.groupBoxDownloads.FlatStyle = FlatStyle.Flat;
			this.groupBoxDownloads.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
			this.groupBoxDownloads.ForeColor = Color.FromArgb(255, 153, 0);
			this.groupBoxDownloads.Name = "groupBoxDownloads";
			this.groupBoxDownloads.Size = new Size(640, 254);
			this.groupBoxDownloads.TabIndex = 3;
			this.groupBoxDownloads.TabStop = false;
			this.groupBoxDownloads.Text = "Media downloading:";
			// 
			// panelDownloadInfoInner
			// 
			this.panelDownloadInfoInner.Controls.AddRange(new Control[] {
																			this.dataGridDownloads});
			this.panelDownloadInfoInner.Dock = DockStyle.Fill;
			this.panelDownloadInfoInner.DockPadding.All = 5;
			this.panelDownloadInfoInner.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
			this.panelDownloadInfoInner.ForeColor = Color.Blue;
			this.panelDownloadInfoInner.Location = new Point(3, 17);
			this.panelDownloadInfoInner.Name = "panelDownloadInfoInner";
			this.panelDownloadInfoInner.Size = new Size(634, 234);
			this.panelDownloadInfoInner.TabIndex = 1;
			// 
			// dataGridDownloads
			// 
			this.dataGridDownloads.AllowNavigation = false;
			this.dataGridDownloads.AllowSorting = false;
			this.dataGridDownloads.AlternatingBackColor = Color.White;
			this.dataGridDownloads.BackColor = Color.FromArgb(254, 250, 239);
			this.dataGridDownloads.BackgroundColor = Color.FromArgb(254, 250, 239);
			this.dataGridDownloads.BorderStyle = BorderStyle.None;
			this.dataGridDownloads.CaptionVisible = false;
			this.dataGridDownloads.CausesValidation = false;
			this.dataGridDownloads.DataMember = "";
			this.dataGridDownloads.Dock = DockStyle.Fill;
			this.dataGridDownloads.ForeColor = Color.Blue;
			this.dataGridDownloads.HeaderFont = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
			this.dataGridDownloads.HeaderForeColor = SystemColors.ControlText;
			this.dataGridDownloads.Location = new Point(5, 5);
			this.dataGridDownloads.Name = "dataGridDownloads";
			this.dataGridDownloads.ParentRowsBackColor = Color.FromArgb(254, 250, 239);
			this.dataGridDownloads.ReadOnly = true;
			this.dataGridDownloads.RowHeadersVisible = false;
			this.dataGridDownloads.Size = new Size(624, 224);
			this.dataGridDownloads.TabIndex = 0;
			this.dataGridDownloads.TableStyles.AddRange(new DataGridTableStyle[] {
																					 this.downloadsTableStyle});
			this.dataGridDownloads.TabStop = false;
			// 
			// downloadsTableStyle
			// 
			this.downloadsTableStyle.AllowSorting = false;
			this.downloadsTableStyle.AlternatingBackColor = Color.FromArgb(254, 250, 239);
			this.downloadsTableStyle.BackColor = Color.FromArgb(254, 250, 239);
			this.downloadsTableStyle.DataGrid = this.dataGridDownloads;
			this.downloadsTableStyle.ForeColor = Color.Blue;
			this.downloadsTableStyle.GridColumnStyles.AddRange(new DataGridColumnStyle[] {
																							  this.columnRetrieving,
																							  this.columnDepth,
																							  this.columnSize,
																							  this.columnBytes,
																							  this.columnProgress,
																							  this.columnPadding});
			this.downloadsTableStyle.GridLineStyle = DataGridLineStyle.None;
			this.downloadsTableStyle.HeaderBackColor = Color.FromArgb(254, 250, 239);
			this.downloadsTableStyle.HeaderForeColor = SystemColors.ControlText;
			this.downloadsTableStyle.MappingName = "";
			this.downloadsTableStyle.ReadOnly = true;
			this.downloadsTableStyle.RowHeadersVisible = false;
			// 
			// columnRetrieving
			// 
			this.columnRetrieving.Format = "";
			this.columnRetrieving.FormatInfo = null;
			this.columnRetrieving.HeaderText = "Retrieving";
			this.columnRetrieving.MappingName = "Retrieving";
			this.columnRetrieving.NullText = "";
			this.columnRetrieving.Width = 305;
			// 
			// columnDepth
			// 
			this.columnDepth.Alignment = HorizontalAlignment.Right;
			this.columnDepth.Format = "";
			this.columnDepth.FormatInfo = null;
			this.columnDepth.HeaderText = "Depth";
			this.columnDepth.MappingName = "Depth";
			this.columnDepth.NullText = "";
			this.columnDepth.Width = 40;
			// 
			// columnSize
			// 
			this.columnSize.Alignment = HorizontalAlignment.Right;
			this.columnSize.Format = "";
			this.columnSize.FormatInfo = null;
			this.columnSize.HeaderText = "Size";
			this.columnSize.MappingName = "Size";
			this.columnSize.NullText = "";
			this.columnSize.Width = 75;
			// 
			// columnBytes
			// 
			this.columnBytes.Alignment = HorizontalAlignment.Right;
			this.columnBytes.Format = "";
			this.columnBytes.FormatInfo = null;
			this.columnBytes.HeaderText = "Bytes";
			this.columnBytes.MappingName = "Bytes";
			this.columnBytes.NullText = "";
			this.columnBytes.Width = 75;
			// 
			// columnProgress
			// 
			this.columnProgress.Alignment = HorizontalAlignment.Right;
			this.columnProgress.Format = "";
			this.columnProgress.FormatInfo = null;
			this.columnProgress.HeaderText = "Progress";
			this.columnProgress.MappingName = "Progress";
			this.columnProgress.NullText = "";
			this.columnProgress.Width = 58;
			// 
			// columnPadding
			// 
			this.columnPadding.Format = "";
			this.columnPadding.FormatInfo = null;
			this.columnPadding.MappingName = "";
			this.columnPadding.NullText = "";
			this.columnPadding.Width = 15;
			// 
			// panelTop
			// 
			this.panelTop.Controls.AddRange(new Control[] {
															   this.panelProjectInfo,
															   this.panelParsingInfo});
			this.panelTop.Dock = DockStyle.Top;
			this.panelTop.Location = new Point(5, 5);
			this.panelTop.Name = "panelTop";
			this.panelTop.Size = new Size(640, 136);
			this.panelTop.TabIndex = 9;
			// 
			// panelProjectInfo
			// 
			this.panelProjectInfo.Controls.AddRange(new Control[] {
																	  this.labelTaskURL,
																	  this.labelTask});
			this.panelProjectInfo.Dock = DockStyle.Top;
			this.panelProjectInfo.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
			this.panelProjectInfo.ForeColor = Color.White;
			this.panelProjectInfo.Name = "panelProjectInfo";
			this.panelProjectInfo.Size = new Size(640, 48);
			this.panelProjectInfo.TabIndex = 5;
			// 
			// labelTaskURL
			// 
			this.labelTaskURL.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.labelTaskURL.Location = new Point(65, 13);
			this.labelTaskURL.Name = "labelTaskURL";
			this.labelTaskURL.Size = new Size(552, 18);
			this.labelTaskURL.TabIndex = 2;
			// 
			// labelTask
			// 
			this.labelTask.Location = new Point(16, 13);
			this.labelTask.Name = "labelTask";
			this.labelTask.Size = new Size(40, 18);
			this.labelTask.TabIndex = 1;
			this.labelTask.Text = "URL:";
			// 
			// panelParsingInfo
			// 
			this.panelParsingInfo.BackColor = Color.FromArgb(255, 255, 204);
			this.panelParsingInfo.Controls.AddRange(new Control[] {
																	  this.groupBoxParsingPage});
			this.panelParsingInfo.Dock = DockStyle.Bottom;
			this.panelParsingInfo.Location = new Point(0, 48);
			this.panelParsingInfo.Name = "panelParsingInfo";
			this.panelParsingInfo.Size = new Size(640, 88);
			this.panelParsingInfo.TabIndex = 6;
			// 
			// groupBoxParsingPage
			// 
			this.groupBoxParsingPage.Controls.AddRange(new Control[] {
																		 this.textBoxParsingPageURL,
																		 this.labelParsingPageSize,
																		 this.labelParsingPageSizeText,
																		 this.progressBarParsingPage,
																		 this.labelProgress,
																		 this.labelParsingPageDepth,
																		 this.labelDepth,
																		 this.labelParsingPageBytes,
																		 this.labelBytes,
																		 this.labelURL});
			this.groupBoxParsingPage.Dock = DockStyle.Fill;
			this.groupBoxParsingPage.FlatStyle = FlatStyle.Flat;
			this.groupBoxParsingPage.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
			this.groupBoxParsingPage.ForeColor = Color.FromArgb(255, 153, 0);
			this.groupBoxParsingPage.Name = "groupBoxParsingPage";
			this.groupBoxParsingPage.Size = new Size(640, 88);
			this.groupBoxParsingPage.TabIndex = 0;
			this.groupBoxParsingPage.TabStop = false;
			this.groupBoxParsingPage.Text = "Page parsing:";
			// 
			// textBoxParsingPageURL
			// 
			this.textBoxParsingPageURL.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.textBoxParsingPageURL.BackColor = Color.FromArgb(255, 255, 204);
			this.textBoxParsingPageURL.BorderStyle = BorderStyle.None;
			this.textBoxParsingPageURL.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
			this.textBoxParsingPageURL.ForeColor = Color.Blue;
			this.textBoxParsingPageURL.HideSelection = false;
			this.textBoxParsingPageURL.Location = new Point(56, 24);
			this.textBoxParsingPageURL.Name = "textBoxParsingPageURL";
			this.textBoxParsingPageURL.ReadOnly = true;
			this.textBoxParsingPageURL.Size = new Size(566, 13);
			this.textBoxParsingPageURL.TabIndex = 10;
			this.textBoxParsingPageURL.TabStop = false;
			this.textBoxParsingPageURL.Text = "";
			// 
			// labelParsingPageSize
			// 
			this.labelParsingPageSize.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
			this.labelParsingPageSize.ForeColor = Color.Blue;
			this.labelParsingPageSize.Location = new Point(144, 56);
			this.labelParsingPageSize.Name = "labelParsingPageSize";
			this.labelParsingPageSize.Size = new Size(88, 16);
			this.labelParsingPageSize.TabIndex = 9;
			// 
			// labelParsingPageSizeText
			// 
			this.labelParsingPageSizeText.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
			this.labelParsingPageSizeText.ForeColor = SystemColors.ControlText;
			this.labelParsingPageSizeText.Location = new Point(104, 56);
			this.labelParsingPageSizeText.Name = "labelParsingPageSizeText";
			this.labelParsingPageSizeText.Size = new Size(32, 16);
			this.labelParsingPageSizeText.TabIndex = 8;
			this.labelParsingPageSizeText.Text = "Size:";
			// 
			// progressBarParsingPage
			// 
			this.progressBarParsingPage.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.progressBarParsingPage.Location = new Point(504, 57);
			this.progressBarParsingPage.Name = "progressBarParsingPage";
			this.progressBarParsingPage.Size = new Size(126, 16);
			this.progressBarParsingPage.TabIndex = 7;
			// 
			// labelProgress
			// 
			this.labelProgress.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
			this.labelProgress.ForeColor = SystemColors.ControlText;
			this.labelProgress.Location = new Point(440, 56);
			this.labelProgress.Name = "labelProgress";
			this.labelProgress.Size = new Size(56, 16);
			this.labelProgress.TabIndex = 6;
			this.labelProgress.Text = "Progress:";
			// 
			// labelParsingPageDepth
			// 
			this.labelParsingPageDepth.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
			this.labelParsingPageDepth.ForeColor = Color.Blue;
			this.labelParsingPageDepth.Location = new Point(56, 56);
			this.labelParsingPageDepth.Name = "labelParsingPageDepth";
			this.labelParsingPageDepth.Size = new Size(40, 16);
			this.labelParsingPageDepth.TabIndex = 5;
			// 
			// labelDepth
			// 
			this.labelDepth.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
			this.labelDepth.ForeColor = SystemColors.ControlText;
			this.labelDepth.Location = new Point(16, 56);
			this.labelDepth.Name = "labelDepth";
			this.labelDepth.Size = new Size(40, 16);
			this.labelDepth.TabIndex = 4;
			this.labelDepth.Text = "Depth:";
			// 
			// labelParsingPageBytes
			// 
			this.labelParsingPageBytes.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
			this.labelParsingPageBytes.ForeColor = Color.Blue;
			this.labelParsingPageBytes.Location = new Point(288, 56);
			this.labelParsingPageBytes.Name = "labelParsingPageBytes";
			this.labelParsingPageBytes.Size = new Size(96, 16);
			this.labelParsingPageBytes.TabIndex = 3;
			// 
			// labelBytes
			// 
			this.labelBytes.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
			this.labelBytes.ForeColor = SystemColors.ControlText;
			this.labelBytes.Location = new Point(240, 56);
			this.labelBytes.Name = "labelBytes";
			this.labelBytes.Size = new Size(40, 16);
			this.labelBytes.TabIndex = 2;
			this.labelBytes.Text = "Bytes:";
			// 
			// labelURL
			// 
			this.labelURL.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
			this.labelURL.ForeColor = SystemColors.ControlText;
			this.labelURL.Location = new Point(16, 24);
			this.labelURL.Name = "labelURL";
			this.labelURL.Size = new Size(32, 23);
			this.labelURL.TabIndex = 0;
			this.labelURL.Text = "URL:";
			// 
			// panelOverallStatistics
			// 
			this.panelOverallStatistics.BackColor = Color.FromArgb(255, 255, 204);
			this.panelOverallStatistics.Controls.AddRange(new Control[] {
																			this.groupBoxOverallStatistics});
			this.panelOverallStatistics.Dock = DockStyle.Bottom;
			this.panelOverallStatistics.Location = new Point(5, 395);
			this.panelOverallStatistics.Name = "panelOverallStatistics";
			this.panelOverallStatistics.Size = new Size(640, 136);
			this.panelOverallStatistics.TabIndex = 8;
			// 
			// groupBoxOverallStatistics
			// 
			this.groupBoxOverallStatistics.Controls.AddRange(new Control[] {
																			   this.panelOverallStatisticsRight,
																			   this.panelOverallStatisticsCenter,
																			   this.panelOverallStatisticsLeft});
			this.groupBoxOverallStatistics.Dock = DockStyle.Fill;
			this.groupBoxOverallStatistics.FlatStyle = FlatStyle.Flat;
			this.groupBoxOverallStatistics.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
			this.groupBoxOverallStatistics.ForeColor = Color.FromArgb(255, 153, 0);
			this.groupBoxOverallStatistics.Name = "groupBoxOverallStatistics";
			this.groupBoxOverallStatistics.Size = new Size(640, 136);
			this.groupBoxOverallStatistics.TabIndex = 4;
			this.groupBoxOverallStatistics.TabStop = false;
			this.groupBoxOverallStatistics.Text = "Project statistics:";
			// 
			// panelOverallStatisticsRight
			// 
			this.panelOverallStatisticsRight.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.panelOverallStatisticsRight.Controls.AddRange(new Control[] {
																				 this.labelOverallTotalSize,
																				 this.labelOverallDownloadSize,
																				 this.labelOverallPageSize,
																				 this.labelOverallTotalSizeText,
																				 this.labelOverallDownloadSizeText,
																				 this.labelOverallPageSizeText});
			this.panelOverallStatisticsRight.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
			this.panelOverallStatisticsRight.ForeColor = Color.Blue;
			this.panelOverallStatisticsRight.Location = new Point(422, 17);
			this.panelOverallStatisticsRight.Name = "panelOverallStatisticsRight";
			this.panelOverallStatisticsRight.Size = new Size(208, 117);
			this.panelOverallStatisticsRight.TabIndex = 20;
			// 
			// labelOverallTotalSize
			// 
			this.labelOverallTotalSize.ForeColor = Color.Blue;
			this.labelOverallTotalSize.Location = new Point(95, 86);
			this.labelOverallTotalSize.Name = "labelOverallTotalSize";
			this.labelOverallTotalSize.Size = new Size(110, 23);
			this.labelOverallTotalSize.TabIndex = 29;
			this.labelOverallTotalSize.Text = "0 KB";
			// 
			// labelOverallDownloadSize
			// 
			this.labelOverallDownloadSize.ForeColor = Color.Blue;
			this.labelOverallDownloadSize.Location = new Point(95, 54);
			this.labelOverallDownloadSize.Name = "labelOverallDownloadSize";
			this.labelOverallDownloadSize.Size = new Size(110, 23);
			this.labelOverallDownloadSize.TabIndex = 28;
			this.labelOverallDownloadSize.Text = "0 KB";
			// 
			// labelOverallPageSize
			// 
			this.labelOverallPageSize.ForeColor = Color.Blue;
			this.labelOverallPageSize.Location = new Point(95, 22);
			this.labelOverallPageSize.Name = "labelOverallPageSize";
			this.labelOverallPageSize.Size = new Size(110, 23);
			this.labelOverallPageSize.TabIndex = 27;
			this.labelOverallPageSize.Text = "0 KB";
			// 
			// labelOverallTotalSizeText
			// 
			this.labelOverallTotalSizeText.ForeColor = SystemColors.ControlText;
			this.labelOverallTotalSizeText.Location = new Point(8, 86);
			this.labelOverallTotalSizeText.Name = "labelOverallTotalSizeText";
			this.labelOverallTotalSizeText.RightToLeft = RightToLeft.Yes;
			this.labelOverallTotalSizeText.Size = new Size(80, 16);
			this.labelOverallTotalSizeText.TabIndex = 26;
			this.labelOverallTotalSizeText.Text = ":Total Size";
			// 
			// labelOverallDownloadSizeText
			// 
			this.labelOverallDownloadSizeText.ForeColor = SystemColors.ControlText;
			this.labelOverallDownloadSizeText.Location = new Point(8, 54);
			this.labelOverallDownloadSizeText.Name = "labelOverallDownloadSizeText";
			this.labelOverallDownloadSizeText.RightToLeft = RightToLeft.Yes;
			this.labelOverallDownloadSizeText.Size = new Size(80, 16);
			this.labelOverallDownloadSizeText.TabIndex = 25;
			this.labelOverallDownloadSizeText.Text = ":Downloaded";
			// 
			// labelOverallPageSizeText
			// 
			this.labelOverallPageSizeText.ForeColor = SystemColors.ControlText;
			this.labelOverallPageSizeText.Location = new Point(8, 22);
			this.labelOverallPageSizeText.Name = "labelOverallPageSizeText";
			this.labelOverallPageSizeText.RightToLeft = RightToLeft.Yes;
			this.labelOverallPageSizeText.Size = new Size(80, 16);
			this.labelOverallPageSizeText.TabIndex = 24;
			this.labelOverallPageSizeText.Text = ":Parsed";
			// 
			// panelOverallStatisticsCenter
			// 
			this.panelOverallStatisticsCenter.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.panelOverallStatisticsCenter.Controls.AddRange(new Control[] {
																				  this.dataGridOverall,
																				  this.labelTotal,
																				  this.labelFailed,
																				  this.labelCompleted,
																				  this.labelPending});
			this.panelOverallStatisticsCenter.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
			this.panelOverallStatisticsCenter.ForeColor = SystemColors.ControlText;
			this.panelOverallStatisticsCenter.Location = new Point(207, 17);
			this.panelOverallStatisticsCenter.Name = "panelOverallStatisticsCenter";
			this.panelOverallStatisticsCenter.Size = new Size(210, 117);
			this.panelOverallStatisticsCenter.TabIndex = 19;
			// 
			// dataGridOverall
			// 
			this.dataGridOverall.AllowNavigation = false;
			this.dataGridOverall.AllowSorting = false;
			this.dataGridOverall.AlternatingBackColor = Color.FromArgb(254, 250, 239);
			this.dataGridOverall.BackColor = Color.FromArgb(254, 250, 239);
			this.dataGridOverall.BackgroundColor = Color.FromArgb(254, 250, 239);
			this.dataGridOverall.BorderStyle = BorderStyle.None;
			this.dataGridOverall.CaptionForeColor = SystemColors.ActiveCaptionText;
			this.dataGridOverall.CaptionVisible = false;
			this.dataGridOverall.DataMember = "";
			this.dataGridOverall.HeaderForeColor = SystemColors.ControlText;
			this.dataGridOverall.Location = new Point(60, 13);
			this.dataGridOverall.Name = "dataGridOverall";
			this.dataGridOverall.ParentRowsBackColor = Color.FromArgb(254, 250, 239);
			this.dataGridOverall.ReadOnly = true;
			this.dataGridOverall.RowHeadersVisible = false;
			this.dataGridOverall.Size = new Size(150, 87);
			this.dataGridOverall.TabIndex = 16;
			this.dataGridOverall.TabStop = false;
			// 
			// labelTotal
			// 
			this.labelTotal.Location = new Point(-2, 84);
			this.labelTotal.Name = "labelTotal";
			this.labelTotal.RightToLeft = RightToLeft.Yes;
			this.labelTotal.Size = new Size(64, 23);
			this.labelTotal.TabIndex = 15;
			this.labelTotal.Text = "Total";
			// 
			// labelFailed
			// 
			this.labelFailed.Location = new Point(-2, 68);
			this.labelFailed.Name = "labelFailed";
			this.labelFailed.RightToLeft = RightToLeft.Yes;
			this.labelFailed.Size = new Size(64, 23);
			this.labelFailed.TabIndex = 14;
			this.labelFailed.Text = "Failed";
			// 
			// labelCompleted
			// 
			this.labelCompleted.Location = new Point(-2, 52);
			this.labelCompleted.Name = "labelCompleted";
			this.labelCompleted.RightToLeft = RightToLeft.Yes;
			this.labelCompleted.Size = new Size(64, 23);
			this.labelCompleted.TabIndex = 13;
			this.labelCompleted.Text = "Completed";
			// 
			// labelPending
			// 
			this.labelPending.Location = new Point(-2, 36);
			this.labelPending.Name = "labelPending";
			this.labelPending.RightToLeft = RightToLeft.Yes;
			this.labelPending.Size = new Size(64, 23);
			this.labelPending.TabIndex = 12;
			this.labelPending.Text = "Pending";
			// 
			// panelOverallStatisticsLeft
			// 
			this.panelOverallStatisticsLeft.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.panelOverallStatisticsLeft.Controls.AddRange(new Control[] {
																				this.labelAverageSpeed,
																				this.labelAverageSpeedText,
																				this.labelCurrentSpeed,
																				this.labelCurrentSpeedText,
																				this.labelElapsedTime,
																				this.labelElapsedTimeText});
			this.panelOverallStatisticsLeft.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
			this.panelOverallStatisticsLeft.ForeColor = Color.Blue;
			this.panelOverallStatisticsLeft.Location = new Point(10, 17);
			this.panelOverallStatisticsLeft.Name = "panelOverallStatisticsLeft";
			this.panelOverallStatisticsLeft.Size = new Size(192, 117);
			this.panelOverallStatisticsLeft.TabIndex = 18;
			// 
			// labelAverageSpeed
			// 
			this.labelAverageSpeed.Location = new Point(87, 86);
			this.labelAverageSpeed.Name = "labelAverageSpeed";
			this.labelAverageSpeed.Size = new Size(98, 23);
			this.labelAverageSpeed.TabIndex = 16;
			this.labelAverageSpeed.Text = "0 KB/Sec";
			// 
			// labelAverageSpeedText
			// 
			this.labelAverageSpeedText.ForeColor = SystemColors.ControlText;
			this.labelAverageSpeedText.Location = new Point(8, 86);
			this.labelAverageSpeedText.Name = "labelAverageSpeedText";
			this.labelAverageSpeedText.RightToLeft = RightToLeft.Yes;
			this.labelAverageSpeedText.Size = new Size(72, 16);
			this.labelAverageSpeedText.TabIndex = 15;
			this.labelAverageSpeedText.Text = ":Avg. Speed";
			// 
			// labelCurrentSpeed
			// 
			this.labelCurrentSpeed.Location = new Point(87, 54);
			this.labelCurrentSpeed.Name = "labelCurrentSpeed";
			this.labelCurrentSpeed.Size = new Size(98, 23);
			this.labelCurrentSpeed.TabIndex = 14;
			this.labelCurrentSpeed.Text = "0 KB/Sec";
			// 
			// labelCurrentSpeedText
			// 
			this.labelCurrentSpeedText.ForeColor = SystemColors.ControlText;
			this.labelCurrentSpeedText.Location = new Point(8, 54);
			this.labelCurrentSpeedText.Name = "labelCurrentSpeedText";
			this.labelCurrentSpeedText.RightToLeft = RightToLeft.Yes;
			this.labelCurrentSpeedText.Size = new Size(72, 23);
			this.labelCurrentSpeedText.TabIndex = 13;
			this.labelCurrentSpeedText.Text = ":Speed";
			// 
			// labelElapsedTime
			// 
			this.labelElapsedTime.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
			this.labelElapsedTime.ForeColor = Color.FromArgb(49, 156, 0);
			this.labelElapsedTime.Location = new Point(87, 22);
			this.labelElapsedTime.Name = "labelElapsedTime";
			this.labelElapsedTime.Size = new Size(98, 24);
			this.labelElapsedTime.TabIndex = 12;
			this.labelElapsedTime.Text = "00:00:00";
			// 
			// labelElapsedTimeText
			// 
			this.labelElapsedTimeText.ForeColor = SystemColors.ControlText;
			this.labelElapsedTimeText.Location = new Point(8, 22);
			this.labelElapsedTimeText.Name = "labelElapsedTimeText";
			this.labelElapsedTimeText.RightToLeft = RightToLeft.Yes;
			this.labelElapsedTimeText.Size = new Size(72, 16);
			this.labelElapsedTimeText.TabIndex = 11;
			this.labelElapsedTimeText.Text = ":Elapsed";
			// 
			// StatisticsPanel
			// 
			this.AutoScroll = true;
			this.Controls.AddRange(new Control[] {
													 this.mainPanel});
			this.Name = "StatisticsPanel";
			this.Size = new Size(650, 536);
			this.SizeChanged += new EventHandler(this.StatisticsPanel_SizeChanged);
			this.mainPanel.ResumeLayout(false);
			this.panelDownloadingInfo.ResumeLayout(false);
			this.groupBoxDownloads.ResumeLayout(false);
			this.panelDownloadInfoInner.ResumeLayout(false);
			((ISupportInitialize)(this.dataGridDownloads)).EndInit();
			this.panelTop.ResumeLayout(false);
			this.panelProjectInfo.ResumeLayout(false);
			this.panelParsingInfo.ResumeLayout(false);
			this.groupBoxParsingPage.ResumeLayout(false);
			this.panelOverallStatistics.ResumeLayout(false);
			this.groupBoxOverallStatistics.ResumeLayout(false);
			this.panelOverallStatisticsRight.ResumeLayout(false);
			this.panelOverallStatisticsCenter.ResumeLayout(false);
			((ISupportInitialize)(this.dataGridOverall)).EndInit();
			this.panelOverallStatisticsLeft.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		
		/// <summary>
		/// Null until ProcessProject receives a non-null project.
		/// </summary>
		public ProjectContext method_1()
		{
			return this.project;
		}
		
		/// <summary>
		/// Blanks the page-parsing section and resets its progress bar to 0.
		/// </summary>
		public void method_2()
		{
			this.textBoxParsingPageURL.Text = "";
			this.labelParsingPageBytes.Text = "";
			this.labelParsingPageDepth.Text = "";
			this.labelParsingPageSize.Text = "";
			this.progressBarParsingPage.Value = 0;
		}
		
		/// <summary>
		/// Removes every download row; the next non-null ProcessProject adds rows again through
		/// AdjustDownloadRows.
		/// </summary>
		public void method_3()
		{
			this.method_11().Rows.Clear();
		}
		
		/// <summary>
		/// Restores four blank statistics rows and empties the labels, which then show nothing
		/// instead of the designer's "0 KB" text.
		/// </summary>
		public void method_4()
		{
			this.ResetOverallRows();
			this.labelAverageSpeed.Text = "";
			this.labelCurrentSpeed.Text = "";
			this.labelElapsedTime.Text = "";
			this.labelOverallPageSize.Text = "";
			this.labelOverallDownloadSize.Text = "";
			this.labelOverallTotalSize.Text = "";
		}

		/// <summary>
		/// Full reset of all sections; passing null to method_16 also blanks the task URL.
		/// </summary>
		public void method_5()
		{
			this.method_16(null);
			this.method_2();
			this.method_3();
			this.method_4();
		}

		/// <summary>
		/// A null project stops the controller through Stop and blanks every part of the
		/// panel.
		/// </summary>
		public void ProcessProject(ProjectContext projectContext, CrawlController source, DownloadManager options)
		{
			if (projectContext == null)
			{
				this.Stop();
				this.method_5();
				return;
			}
			this.project = projectContext;
			this.method_16(projectContext);
			// Must follow the assignment above, because AdjustDownloadRows reads the connection
			// count from this.project.
			this.AdjustDownloadRows();
			this.controller.updateRuntimeContextsSafe(projectContext, source, options);
			// Autosave settings are read again from the host's general options on every call.
			this.controller.autoSaveProjectEnabled(this.host.GetAppContext().generalOptions.autoSaveProject);
			this.controller.autoSaveProjectInterval(this.host.GetAppContext().generalOptions.autoSaveProjectMinutes);
			// State -1 only shows statistics once, without starting updates; 0, 2, 4 and 5 start
			// updates; 1, 3 and 6 stop them. Any other value leaves the update state as it was.
			switch (projectContext.currentState)
			{
				case -1:
					this.controller.displayProjectStatistics();
					return;
				case 0:
				case 4:
				case 5:
					this.Start();
					return;
				case 2:
					this.Start();
					return;
				case 1:
				case 3:
				case 6:
					this.Stop();
					return;
			}
		}
		
		/// <summary>
		/// Replaces the updater; a null value turns Start and Stop into no-ops.
		/// </summary>
		public void method_6(StatisticsPanelUpdater controller)
		{
			this.controller = controller;
		}
		
		/// <summary>
		/// Does nothing until a controller is present.
		/// </summary>
		public void Start()
		{
			if (this.controller == null)
			{
				return;
			}
			this.controller.startUpdates();
		}
		
		public void Stop()
		{
			if (this.controller == null)
			{
				return;
			}
			this.controller.stopUpdates();
		}
		
		/// <summary>
		/// The first five column names must match the MappingName values of the designer column
		/// styles, or the grid will not show those columns.
		/// </summary>
		protected void CreateDownloadsTable()
		{
			this.downloadsTable = new DataTable();
			DataColumn retrievingColumn = new DataColumn("Retrieving", typeof(string));
			DataColumn depthColumn = new DataColumn("Depth", typeof(string));
			DataColumn sizeColumn = new DataColumn("Size", typeof(string));
			DataColumn bytesColumn = new DataColumn("Bytes", typeof(string));
			DataColumn progressColumn = new DataColumn("Progress", typeof(string));
			DataColumn paddingColumn = new DataColumn(" ", typeof(string));
			this.downloadsTable.Columns.AddRange(new DataColumn[]
			{
				retrievingColumn,
				depthColumn,
				sizeColumn,
				bytesColumn,
				progressColumn,
				paddingColumn
			});
			this.dataGridDownloads.DataSource = this.downloadsTable;
			this.dataGridDownloads.ReadOnly = true;
		}
		
		public StatisticsPanelUpdater method_8()
		{
			return this.controller;
		}
		
		/// <summary>
		/// Grows or trims the table from its end. For example, 6 rows with 4 connections gives a
		/// difference of -2, so rows 5 and then 4 are removed. With 2 rows and 5 connections, three
		/// new rows are added. AcceptChanges runs only when the count changed.
		/// </summary>
		protected void AdjustDownloadRows()
		{
			int difference = this.project.preferences.downloadPreference.connectionNumber - this.downloadsTable.Rows.Count;
			if (difference == 0)
			{
				return;
			}
			if (difference > 0)
			{
				for (int i = 0; i < difference; i++)
				{
					this.method_11().Rows.Add(this.downloadsTable.NewRow());
				}
			}
			else
			{
				DataRowCollection rows = this.method_11().Rows;
				int lastIndex = rows.Count - 1;
				for (int j = difference; j < 0; j++)
				{
					rows.RemoveAt(lastIndex);
					lastIndex--;
				}
			}
			this.method_11().AcceptChanges();
		}
		
		/// <summary>
		/// Rebuilds all rows from scratch instead of adjusting them, and does nothing when no
		/// project is set.
		/// </summary>
		protected void ResetDownloadRows()
		{
			if (this.project == null)
			{
				return;
			}
			this.downloadsTable.Rows.Clear();
			int connectionNumber = this.project.preferences.downloadPreference.connectionNumber;
			for (int i = 0; i < connectionNumber; i++)
			{
				this.downloadsTable.Rows.Add(this.downloadsTable.NewRow());
			}
		}
		
		public DataTable method_11()
		{
			return this.downloadsTable;
		}
		
		public DataTable method_12()
		{
			return this.overallTable;
		}
		
		/// <summary>
		/// Builds the overall grid's only table style in code. The two columns of 75 pixels add up
		/// to the grid's designer width of 150.
		/// </summary>
		protected void CreateOverallTableStyle()
		{
			DataGridTableStyle tableStyle = new DataGridTableStyle();
			DataGridColumnStyle pagesColumn = new DataGridTextBoxColumn();
			DataGridColumnStyle downloadsColumn = new DataGridTextBoxColumn();
			this.dataGridOverall.TableStyles.Add(tableStyle);
			this.dataGridOverall.TabStop = false;
			tableStyle.AllowSorting = false;
			tableStyle.AlternatingBackColor = Color.FromArgb(254, 250, 239);
			tableStyle.BackColor = Color.FromArgb(254, 250, 239);
			tableStyle.DataGrid = this.dataGridOverall;
			tableStyle.GridColumnStyles.AddRange(new DataGridColumnStyle[]
			{
				pagesColumn,
				downloadsColumn
			});
			tableStyle.GridLineStyle = DataGridLineStyle.None;
			tableStyle.HeaderBackColor = Color.FromArgb(254, 250, 239);
			tableStyle.HeaderForeColor = SystemColors.ControlText;
			tableStyle.MappingName = "";
			tableStyle.ReadOnly = true;
			tableStyle.RowHeadersVisible = false;
			tableStyle.ForeColor = Color.Blue;
			pagesColumn.HeaderText = "Pages";
			pagesColumn.MappingName = "Pages";
			pagesColumn.NullText = "";
			pagesColumn.ReadOnly = true;
			pagesColumn.Width = 75;
			pagesColumn.Alignment = HorizontalAlignment.Right;
			downloadsColumn.HeaderText = "Downloads";
			downloadsColumn.MappingName = "Downloads";
			downloadsColumn.NullText = "";
			downloadsColumn.ReadOnly = true;
			downloadsColumn.Width = 75;
			downloadsColumn.Alignment = HorizontalAlignment.Right;
		}
		
		/// <summary>
		/// Columns are typed int, so these rows accept only numbers or DBNull, which shows as empty
		/// text through NullText.
		/// </summary>
		protected void CreateOverallTable()
		{
			this.overallTable = new DataTable();
			this.CreateOverallTableStyle();
			DataColumn pagesColumn = new DataColumn("Pages", typeof(int));
			DataColumn downloadsColumn = new DataColumn("Downloads", typeof(int));
			this.overallTable.Columns.AddRange(new DataColumn[]
			{
				pagesColumn,
				downloadsColumn
			});
			DataView view = new DataView(this.overallTable);
			view.AllowEdit = false;
			this.dataGridOverall.DataSource = this.overallTable;
			this.dataGridOverall.ReadOnly = true;
		}
		
		/// <summary>
		/// Clears the table and adds four rows with all values null.
		/// </summary>
		protected void ResetOverallRows()
		{
			this.overallTable.Rows.Clear();
			for (int i = 0; i < 4; i++)
			{
				this.overallTable.Rows.Add(this.overallTable.NewRow());
			}
		}
		
		/// <summary>
		/// Shows an empty task URL when there is no project or it has no current job.
		/// </summary>
		public void method_16(ProjectContext projectContext)
		{
			if (projectContext != null && projectContext.GetCurrentJob() != null)
			{
				this.labelTaskURL.Text = projectContext.GetCurrentJob().url;
				return;
			}
			this.labelTaskURL.Text = "";
		}
		
		public void method_17(string url)
		{
			this.textBoxParsingPageURL.Text = url;
		}
		
		public void method_18(int depth)
		{
			this.labelParsingPageDepth.Text = "" + depth.ToString();
		}
		
		public void method_19(long bytes)
		{
			this.labelParsingPageBytes.Text = bytes.ToString();
		}
		
		/// <summary>
		/// A size of -1 is shown as "???"; every other value, including other negatives, is printed
		/// as it is.
		/// </summary>
		public void method_20(long size)
		{
			if (size != -1L)
			{
				this.labelParsingPageSize.Text = size.ToString();
				return;
			}
			this.labelParsingPageSize.Text = "???";
		}
		
		/// <summary>
		/// Call this before method_22, because the progress bar rejects a Value above its Maximum.
		/// </summary>
		public void method_21(int maximum)
		{
			this.progressBarParsingPage.Maximum = maximum;
		}
		
		/// <summary>
		/// Zero and negative values set the bar to 0; positive values are passed on unchanged, so
		/// they must not exceed the Maximum set through method_21.
		/// </summary>
		public void method_22(int value)
		{
			if (value > 0)
			{
				this.progressBarParsingPage.Value = value;
				return;
			}
			this.progressBarParsingPage.Value = 0;
		}
		
		/// <summary>
		/// Uses the default TimeSpan format, so days and fractional seconds appear when present.
		/// </summary>
		public void method_23(TimeSpan elapsed)
		{
			this.labelElapsedTime.Text = elapsed.ToString();
		}
		
		/// <summary>
		/// Converts to kilobytes rounded to one decimal in the current culture; for example, 1536
		/// bytes per second shows "1.5 KB/Sec".
		/// </summary>
		public void method_24(int bytesPerSecond)
		{
			this.labelCurrentSpeed.Text = Math.Round((double)bytesPerSecond / 1024.0, 1).ToString() + " KB/Sec";
		}
		
		public void method_25(long bytesPerSecond)
		{
			this.labelAverageSpeed.Text = Math.Round((double)bytesPerSecond / 1024.0, 1).ToString() + " KB/Sec";
		}
		
		/// <summary>
		/// The same kilobyte rounding as the speed labels; for example, 1048576 bytes shows "1024
		/// KB".
		/// </summary>
		public void method_26(long bytes)
		{
			this.labelOverallPageSize.Text = Math.Round((double)bytes / 1024.0, 1).ToString() + " KB";
		}
		
		public void method_27(long bytes)
		{
			this.labelOverallDownloadSize.Text = Math.Round((double)bytes / 1024.0, 1).ToString() + " KB";
		}
		
		public void method_28(long bytes)
		{
			this.labelOverallTotalSize.Text = Math.Round((double)bytes / 1024.0, 1).ToString() + " KB";
		}
		
		public Panel method_29()
		{
			return this.mainPanel;
		}
		
		/// <summary>
		/// Gives the Retrieving column the width left over after the four fixed columns; the
		/// 15-pixel padding column is not subtracted. For example, a grid 624 wide gives
		/// 624-40-75-75-58 = 376. Results of 108 or less keep the previous width.
		/// </summary>
		protected void ResizeRetrievingColumn()
		{
			int width = this.dataGridDownloads.Width - this.columnDepth.Width - this.columnBytes.Width - this.columnSize.Width - this.columnProgress.Width;
			if (width <= 108)
			{
				return;
			}
			this.columnRetrieving.Width = width;
		}
		
		/// <summary>
		/// The left panel stays in place; the extra width beyond 636 is split so that the center
		/// panel moves by half of it and the right panel by all of it. For example, a width of 736
		/// gives an offset of 50, so center moves by 50 and right by 100. Y is always set to 16.
		/// </summary>
		protected void ArrangeOverallPanels()
		{
			int left = this.leftPanelX;
			int center = this.centerPanelX;
			int right = this.rightPanelX;
			if (this.groupBoxOverallStatistics.Width > this.int_2)
			{
				int offset = (this.groupBoxOverallStatistics.Width - this.int_2) / 2;
				center += offset;
				right += 2 * offset;
			}
			this.panelOverallStatisticsLeft.Location = new Point(left, 16);
			this.panelOverallStatisticsCenter.Location = new Point(center, 16);
			this.panelOverallStatisticsRight.Location = new Point(right, 16);
		}
		
		/// <summary>
		/// Runs on every size change of this control, including the docking resize after
		/// construction.
		/// </summary>
		private void StatisticsPanel_SizeChanged(object sender, EventArgs e)
		{
			this.ResizeRetrievingColumn();
			this.ArrangeOverallPanels();
		}
	}
}
