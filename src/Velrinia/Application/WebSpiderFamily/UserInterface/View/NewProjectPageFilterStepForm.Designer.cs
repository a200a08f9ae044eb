using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Velrinia.WebSpider;

namespace Crawler
{
	/// <summary>
	/// Page of the project settings dialog that sets the exploration depth, whether other servers
	/// are followed, and the advanced page filters.
	/// </summary>
	public class ProxySettingsPanel : UserControl, IViewHost
	{
        private GroupBox groupBoxExplorationDepth;
        private GroupBox groupBoxHost;
        private Label labelExplorationDepthQuestion;
        private ComboBox comboBoxExplorationDepth;
        private Label labelLevel;
        private Label labelHostQuestion;
        private ComboBox comboBoxHosts;
        private Label labelDescriptionFilter;
        private Label labelURLFilter;
        private Label labelFileNameFilter;
        private Button buttonDescriptionFilter;
        private Button buttonURLFilter;
        private Button buttonFileNameFilter;
        private ProjectContext projectContext;
        private GroupBox groupBoxAdditionalFilters;
        private Label labelExplorationDepthInfo;
        private PictureBox pictureBoxExploration;
        private PictureBox pictureBoxServer;
        private PictureBox pictureBoxFilter;

        /// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        public ProxySettingsPanel(ProjectContext cc)
        {
          this.projectContext = cc;
          InitializeComponent();
          Velrinia.Tool.Windows.WinXPControlStyle.apply(this.Controls);
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ProxySettingsPanel));
            this.groupBoxExplorationDepth = new System.Windows.Forms.GroupBox();
            this.pictureBoxExploration = new System.Windows.Forms.PictureBox();
            this.labelExplorationDepthInfo = new System.Windows.Forms.Label();
            this.labelLevel = new System.Windows.Forms.Label();
            this.comboBoxExplorationDepth = new System.Windows.Forms.ComboBox();
            this.labelExplorationDepthQuestion = new System.Windows.Forms.Label();
            this.groupBoxHost = new System.Windows.Forms.GroupBox();
            this.pictureBoxServer = new System.Windows.Forms.PictureBox();
            this.comboBoxHosts = new System.Windows.Forms.ComboBox();
            this.labelHostQuestion = new System.Windows.Forms.Label();
            this.groupBoxAdditionalFilters = new System.Windows.Forms.GroupBox();
            this.pictureBoxFilter = new System.Windows.Forms.PictureBox();
            this.buttonFileNameFilter = new System.Windows.Forms.Button();
            this.buttonURLFilter = new System.Windows.Forms.Button();
            this.buttonDescriptionFilter = new System.Windows.Forms.Button();
            this.labelFileNameFilter = new System.Windows.Forms.Label();
            this.labelURLFilter = new System.Windows.Forms.Label();
            this.labelDescriptionFilter = new System.Windows.Forms.Label();
            this.groupBoxExplorationDepth.SuspendLayout();
            this.groupBoxHost.SuspendLayout();
            this.groupBoxAdditionalFilters.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxExplorationDepth
            // 
            this.groupBoxExplorationDepth.Controls.Add(this.pictureBoxExploration);
            this.groupBoxExplorationDepth.Controls.Add(this.labelExplorationDepthInfo);
            this.groupBoxExplorationDepth.Controls.Add(this.labelLevel);
            this.groupBoxExplorationDepth.Controls.Add(this.comboBoxExplorationDepth);
            this.groupBoxExplorationDepth.Controls.Add(this.labelExplorationDepthQuestion);
            this.groupBoxExplorationDepth.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBoxExplorationDepth.Location = new System.Drawing.Point(15, 20);
            this.groupBoxExplorationDepth.Name = "groupBoxExplorationDepth";
            this.groupBoxExplorationDepth.Size = new System.Drawing.Size(384, 100);
            this.groupBoxExplorationDepth.TabIndex = 0;
            this.groupBoxExplorationDepth.TabStop = false;
            this.groupBoxExplorationDepth.Text = "Exploration depth";
            // 
            // pictureBoxExploration
            // 
            this.pictureBoxExploration.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxExploration.Image")));
            this.pictureBoxExploration.Location = new System.Drawing.Point(8, 24);
            this.pictureBoxExploration.Name = "pictureBoxExploration";
            this.pictureBoxExploration.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxExploration.TabIndex = 4;
            this.pictureBoxExploration.TabStop = false;
            // 
            // labelExplorationDepthInfo
            // 
            this.labelExplorationDepthInfo.Location = new System.Drawing.Point(48, 24);
            this.labelExplorationDepthInfo.Name = "labelExplorationDepthInfo";
            this.labelExplorationDepthInfo.Size = new System.Drawing.Size(328, 32);
            this.labelExplorationDepthInfo.TabIndex = 3;
            this.labelExplorationDepthInfo.Text = "A depth level is a number of links away from a starting page to the deepest one.";
            // 
            // labelLevel
            // 
            this.labelLevel.Location = new System.Drawing.Point(264, 67);
            this.labelLevel.Name = "labelLevel";
            this.labelLevel.Size = new System.Drawing.Size(40, 16);
            this.labelLevel.TabIndex = 2;
            this.labelLevel.Text = "Level:";
            // 
            // comboBoxExplorationDepth
            // 
            this.comboBoxExplorationDepth.Items.AddRange(new object[] {
            "Unlimited",
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15"});
            this.comboBoxExplorationDepth.Location = new System.Drawing.Point(304, 64);
            this.comboBoxExplorationDepth.Name = "comboBoxExplorationDepth";
            this.comboBoxExplorationDepth.Size = new System.Drawing.Size(72, 21);
            this.comboBoxExplorationDepth.TabIndex = 1;
            this.comboBoxExplorationDepth.Text = "Unlimited";
            // 
            // labelExplorationDepthQuestion
            // 
            this.labelExplorationDepthQuestion.Location = new System.Drawing.Point(48, 64);
            this.labelExplorationDepthQuestion.Name = "labelExplorationDepthQuestion";
            this.labelExplorationDepthQuestion.Size = new System.Drawing.Size(200, 32);
            this.labelExplorationDepthQuestion.TabIndex = 0;
            this.labelExplorationDepthQuestion.Text = "How deeply would you like to explore from each of the starting addresses?";
            // 
            // groupBoxHost
            // 
            this.groupBoxHost.Controls.Add(this.pictureBoxServer);
            this.groupBoxHost.Controls.Add(this.comboBoxHosts);
            this.groupBoxHost.Controls.Add(this.labelHostQuestion);
            this.groupBoxHost.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBoxHost.Location = new System.Drawing.Point(15, 130);
            this.groupBoxHost.Name = "groupBoxHost";
            this.groupBoxHost.Size = new System.Drawing.Size(384, 72);
            this.groupBoxHost.TabIndex = 1;
            this.groupBoxHost.TabStop = false;
            this.groupBoxHost.Text = "Internet servers";
            // 
            // pictureBoxServer
            // 
            this.pictureBoxServer.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxServer.Image")));
            this.pictureBoxServer.Location = new System.Drawing.Point(8, 24);
            this.pictureBoxServer.Name = "pictureBoxServer";
            this.pictureBoxServer.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxServer.TabIndex = 2;
            this.pictureBoxServer.TabStop = false;
            // 
            // comboBoxHosts
            // 
            this.comboBoxHosts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxHosts.Items.AddRange(new object[] {
            "Yes",
            "No"});
            this.comboBoxHosts.Location = new System.Drawing.Point(328, 32);
            this.comboBoxHosts.Name = "comboBoxHosts";
            this.comboBoxHosts.Size = new System.Drawing.Size(48, 21);
            this.comboBoxHosts.TabIndex = 1;
            // 
            // labelHostQuestion
            // 
            this.labelHostQuestion.Location = new System.Drawing.Point(48, 24);
            this.labelHostQuestion.Name = "labelHostQuestion";
            this.labelHostQuestion.Size = new System.Drawing.Size(280, 32);
            this.labelHostQuestion.TabIndex = 0;
            this.labelHostQuestion.Text = "Do you prefer to search pages of other Internet servers if the starting ones link" +
                " to them?";
            // 
            // groupBoxAdditionalFilters
            // 
            this.groupBoxAdditionalFilters.Controls.Add(this.pictureBoxFilter);
            this.groupBoxAdditionalFilters.Controls.Add(this.buttonFileNameFilter);
            this.groupBoxAdditionalFilters.Controls.Add(this.buttonURLFilter);
            this.groupBoxAdditionalFilters.Controls.Add(this.buttonDescriptionFilter);
            this.groupBoxAdditionalFilters.Controls.Add(this.labelFileNameFilter);
            this.groupBoxAdditionalFilters.Controls.Add(this.labelURLFilter);
            this.groupBoxAdditionalFilters.Controls.Add(this.labelDescriptionFilter);
            this.groupBoxAdditionalFilters.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBoxAdditionalFilters.Location = new System.Drawing.Point(15, 212);
            this.groupBoxAdditionalFilters.Name = "groupBoxAdditionalFilters";
            this.groupBoxAdditionalFilters.Size = new System.Drawing.Size(384, 128);
            this.groupBoxAdditionalFilters.TabIndex = 2;
            this.groupBoxAdditionalFilters.TabStop = false;
            this.groupBoxAdditionalFilters.Text = "Advanced page filters";
            // 
            // pictureBoxFilter
            // 
            this.pictureBoxFilter.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxFilter.Image")));
            this.pictureBoxFilter.Location = new System.Drawing.Point(8, 24);
            this.pictureBoxFilter.Name = "pictureBoxFilter";
            this.pictureBoxFilter.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxFilter.TabIndex = 6;
            this.pictureBoxFilter.TabStop = false;
            // 
            // buttonFileNameFilter
            // 
            this.buttonFileNameFilter.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonFileNameFilter.Location = new System.Drawing.Point(268, 88);
            this.buttonFileNameFilter.Name = "buttonFileNameFilter";
            this.buttonFileNameFilter.Size = new System.Drawing.Size(108, 23);
            this.buttonFileNameFilter.TabIndex = 5;
            this.buttonFileNameFilter.Text = "File Filters";
            this.buttonFileNameFilter.Click += new System.EventHandler(this.buttonFileNameFilter_Click);
            // 
            // buttonURLFilter
            // 
            this.buttonURLFilter.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonURLFilter.Location = new System.Drawing.Point(268, 56);
            this.buttonURLFilter.Name = "buttonURLFilter";
            this.buttonURLFilter.Size = new System.Drawing.Size(108, 23);
            this.buttonURLFilter.TabIndex = 4;
            this.buttonURLFilter.Text = "URL Filters";
            this.buttonURLFilter.Click += new System.EventHandler(this.buttonURLFilter_Click);
            // 
            // buttonDescriptionFilter
            // 
            this.buttonDescriptionFilter.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonDescriptionFilter.Location = new System.Drawing.Point(268, 24);
            this.buttonDescriptionFilter.Name = "buttonDescriptionFilter";
            this.buttonDescriptionFilter.Size = new System.Drawing.Size(108, 23);
            this.buttonDescriptionFilter.TabIndex = 3;
            this.buttonDescriptionFilter.Text = "Description Filters";
            this.buttonDescriptionFilter.Click += new System.EventHandler(this.buttonDescriptionFilter_Click);
            // 
            // labelFileNameFilter
            // 
            this.labelFileNameFilter.Location = new System.Drawing.Point(48, 88);
            this.labelFileNameFilter.Name = "labelFileNameFilter";
            this.labelFileNameFilter.Size = new System.Drawing.Size(176, 16);
            this.labelFileNameFilter.TabIndex = 2;
            this.labelFileNameFilter.Text = "To filter links by filename:";
            // 
            // labelURLFilter
            // 
            this.labelURLFilter.Location = new System.Drawing.Point(48, 56);
            this.labelURLFilter.Name = "labelURLFilter";
            this.labelURLFilter.Size = new System.Drawing.Size(160, 16);
            this.labelURLFilter.TabIndex = 1;
            this.labelURLFilter.Text = "To filter links by URL:";
            // 
            // labelDescriptionFilter
            // 
            this.labelDescriptionFilter.Location = new System.Drawing.Point(48, 24);
            this.labelDescriptionFilter.Name = "labelDescriptionFilter";
            this.labelDescriptionFilter.Size = new System.Drawing.Size(192, 16);
            this.labelDescriptionFilter.TabIndex = 0;
            this.labelDescriptionFilter.Text = "To filter links by description:";
            // 
            // ProxySettingsPanel
            // 
            this.Controls.Add(this.groupBoxAdditionalFilters);
            this.Controls.Add(this.groupBoxHost);
            this.Controls.Add(this.groupBoxExplorationDepth);
            this.Name = "ProxySettingsPanel";
            this.Size = new System.Drawing.Size(416, 376);
            this.groupBoxExplorationDepth.ResumeLayout(false);
            this.groupBoxHost.ResumeLayout(false);
            this.groupBoxAdditionalFilters.ResumeLayout(false);
            this.ResumeLayout(false);
        }
		#endregion
        
        #region IViewHost Members

        public void Close()
        {
            Dispose(true);
        }

        public string GetTitle()
        {
            return "Define the Page Filters";
        }

        public string GetUrl()
        {
            return "What kind of Web pages would you like to lookup resources from?";
        }

        public bool IsBusy()
        {
            return CanNavigate();
        }

        #endregion

        #region NewProjectStepUserControl Members

        public bool CanNavigate()
        {
            try
            {
                projectContext.parsingConstrains.depth = Int16.Parse(comboBoxExplorationDepth.Text);
            }
            catch (Exception)
            {
                projectContext.parsingConstrains.depth = -1;
            }

            if (comboBoxHosts.Text.Equals("No"))
            {
                projectContext.parsingConstrains.isMainServerOnly = true;
            }
            else
            {
                projectContext.parsingConstrains.isMainServerOnly = false;
            }
            return true;
        }

        public Control GetHostControl()
        {
            return comboBoxExplorationDepth;
        }

        public void Refresh2()
        {
            this.projectContext.GetParsingConstrains().ResetConstraints();
        }

        public static void MaskButton(Button b, Object inclusion, Object exclusion)
        {
            b.Text = b.Text.TrimEnd(new char[] { '*' });
            if ((inclusion!=null) || (exclusion!=null))
            {
                b.Text += '*';
            }
            b.Refresh();
        }

        public void Reset()
        {
            if (projectContext.parsingConstrains.depth == -1)
            {
                comboBoxExplorationDepth.SelectedIndex = 0;
            }
            else
            {
                comboBoxExplorationDepth.Text = projectContext.parsingConstrains.depth.ToString();
            }

            if (projectContext.parsingConstrains.isMainServerOnly == true)
            {
                comboBoxHosts.Text = "No";
            }
            else
            {
                comboBoxHosts.Text = "Yes";
            }

            refreshAdvancedFilterKeywordIndicator();
        }

        public void refreshAdvancedFilterKeywordIndicator()
        {
           MaskButton(buttonDescriptionFilter, projectContext.parsingConstrains.GetIncludePatterns(), projectContext.parsingConstrains.GetExcludePatterns());
           MaskButton(buttonURLFilter, projectContext.parsingConstrains.GetStartUrls(), projectContext.parsingConstrains.GetAllowedHosts());
           MaskButton(buttonFileNameFilter, projectContext.parsingConstrains.GetBlockedHosts(), projectContext.parsingConstrains.GetMimeTypes());
        }

        #endregion

        #region Private Events Members

        private void buttonDescriptionFilter_Click(object sender, EventArgs e)
        {
          ConstraintsDialog frm = new ConstraintsDialog(ConstraintsDialog.KindParsing, ref projectContext);
          frm.ShowDialog(this);
          refreshAdvancedFilterKeywordIndicator();
        }

        private void buttonURLFilter_Click(object sender, EventArgs e)
        {
            ConstraintsDialog frm = new ConstraintsDialog(ConstraintsDialog.KindParsing, ref projectContext);
            frm.SelectFilesPage();
            frm.ShowDialog(this);
            refreshAdvancedFilterKeywordIndicator();
        }

        private void buttonFileNameFilter_Click(object sender, EventArgs e)
        {
            ConstraintsDialog frm = new ConstraintsDialog(ConstraintsDialog.KindParsing, ref projectContext);
            frm.SelectAdvancedPage();
            frm.ShowDialog(this);
            refreshAdvancedFilterKeywordIndicator();
        }

        #endregion

        internal static TreeNodeCollection GetTreeNodes(TreeNode node, int selectorA, int selectorB)
        {
            return node.Nodes;
        }

        internal static void SetControlVisibility(Control control, int selectorA, int selectorB)
        {
            control.Hide();
        }
    }
}
