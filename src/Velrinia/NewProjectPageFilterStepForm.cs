/*
 * A wizard page that edits the crawl limits held in the shared project context: how deep to follow
 * links from each start page, whether to leave the starting server, and which description, URL and
 * filename filters apply. saveToBuffer copies the two combo boxes into parsingConstrains, and
 * loadFromBuffer copies them back, then marks the filter buttons. Each filter button opens a modal
 * dialog on that same context, and afterwards the button markers are recomputed so any filter
 * changes show at once.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Velrinia.WebSpider;
using Velrinia;
namespace Velrinia
{
	public class NewProjectPageFilterStepForm : UserControl,INewProjectActionControl
	{
		#region forms designer
		internal GroupBox groupBoxExplorationDepth;
		internal GroupBox groupBoxHost;
		internal Label labelExplorationDepthQuestion;
		internal ComboBox comboBoxExplorationDepth;
		internal Label labelLevel;
		internal Label labelHostQuestion;
		internal ComboBox comboBoxHosts;
		internal Label labelDescriptionFilter;
		internal Label labelURLFilter;
		internal Label labelFileNameFilter;
		internal Button buttonDescriptionFilter;
		internal Button buttonURLFilter;
		internal Button buttonFileNameFilter;
		
		internal ProjectContext projectContext;
		internal System.ComponentModel.Container components = null;
		internal GroupBox groupBoxAdditionalFilters;
		internal Label labelExplorationDepthInfo;
		internal PictureBox pictureBoxExploration;
		internal PictureBox pictureBoxServer;
		internal PictureBox pictureBoxFilter;
		#endregion
		public NewProjectPageFilterStepForm(ProjectContext projectContext)
		{
			this.projectContext=projectContext;
			InitializeComponent();
			CMisc.ChangeControlsToElementUI(this.Controls);
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Forms Designer generated code
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(NewProjectPageFilterStepForm));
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
			this.groupBoxExplorationDepth.Controls.AddRange(new System.Windows.Forms.Control[] {
			                                                	this.pictureBoxExploration,
			                                                	this.labelExplorationDepthInfo,
			                                                	this.labelLevel,
			                                                	this.comboBoxExplorationDepth,
			                                                	this.labelExplorationDepthQuestion});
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
			this.groupBoxHost.Controls.AddRange(new System.Windows.Forms.Control[] {
			                                    	this.pictureBoxServer,
			                                    	this.comboBoxHosts,
			                                    	this.labelHostQuestion});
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
			this.groupBoxAdditionalFilters.Controls.AddRange(new System.Windows.Forms.Control[] {
			                                                 	this.pictureBoxFilter,
			                                                 	this.buttonFileNameFilter,
			                                                 	this.buttonURLFilter,
			                                                 	this.buttonDescriptionFilter,
			                                                 	this.labelFileNameFilter,
			                                                 	this.labelURLFilter,
			                                                 	this.labelDescriptionFilter});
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
			// NewProjectPageFilterStepForm
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
			                       	this.groupBoxAdditionalFilters,
			                       	this.groupBoxHost,
			                       	this.groupBoxExplorationDepth});
			this.Name = "NewProjectPageFilterStepForm";
			this.Size = new System.Drawing.Size(416, 376);
			this.groupBoxExplorationDepth.ResumeLayout(false);
			this.groupBoxHost.ResumeLayout(false);
			this.groupBoxAdditionalFilters.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		private void buttonDescriptionFilter_Click(object sender, EventArgs e)
		{
			// The context is passed by ref, so the dialog edits the same object this page reads
			// back in refreshFilterButtons.
			AdditionalFilterForm form=new AdditionalFilterForm(AdditionalFilterForm.DESCRIPTION_FILTER,ref projectContext);
			form.ShowDialog(this);
			refreshFilterButtons();
		}
		private void buttonURLFilter_Click(object sender, EventArgs e)
		{
			AdditionalFilterForm form=new AdditionalFilterForm(AdditionalFilterForm.DESCRIPTION_FILTER,ref projectContext);
			// The page is switched before ShowDialog, so the dialog opens on the URL list rather
			// than its starting page.
			form.loadURLsPage();
			form.ShowDialog(this);
			refreshFilterButtons();
		}

		private void buttonFileNameFilter_Click(object sender, EventArgs e)
		{
			AdditionalFilterForm form=new AdditionalFilterForm(AdditionalFilterForm.DESCRIPTION_FILTER,ref projectContext);
			form.loadFilenamesPage();
			form.ShowDialog(this);
			refreshFilterButtons();
		}
		#region INewProjectActionControl Members

		public string getFormName()
		{
			return "Define the Page Filters";
		}

		public string getDescription()
		{
			return "What kind of Web pages would you like to lookup resources from?";
		}

		public bool isValidSource()
		{
			// saveToBuffer has no failing path, so this page never blocks the wizard.
			return this.saveToBuffer();
		}

		public System.Windows.Forms.Control getFocusControl()
		{
			return comboBoxExplorationDepth;
		}

		public void shown()
		{
			this.projectContext.getWebSpiderForms().refreshUI();
		}

		public void close()
		{
			((INewProjectActionControl)this).Dispose();
		}

		public bool saveToBuffer()
		{
			try
			{
				// Text such as "3" gives depth 3. "Unlimited", other non-numeric text, or a value
				// outside the short range throws and falls to -1.
				projectContext.parsingConstrains.depth=short.Parse(comboBoxExplorationDepth.Text);
			}
			catch
			{
				projectContext.parsingConstrains.depth=-1; //default value = Unlimited depth
			}
			// Only an exact "No" restricts the crawl to the main server; "Yes" or an empty
			// selection allows other servers.
			if(comboBoxHosts.Text.Equals("No"))
			{
				projectContext.parsingConstrains.isMainServerOnly=true;
			}
			else
			{
				projectContext.parsingConstrains.isMainServerOnly=false;
			}
			return true;
		}

		public void loadFromBuffer()
		{
			if(projectContext.parsingConstrains.depth==-1)
			{
				// -1 maps back to the "Unlimited" entry at index 0, mirroring the catch in
				// saveToBuffer.
				comboBoxExplorationDepth.SelectedIndex=0;
			}
			else
			{
				comboBoxExplorationDepth.Text=projectContext.parsingConstrains.depth.ToString();
			}

			if(projectContext.parsingConstrains.isMainServerOnly)
			{
				comboBoxHosts.Text="No";
			}
			else
			{
				comboBoxHosts.Text="Yes";
			}
			refreshFilterButtons();
		}

		public static void SetButtonVisited(Button button, object dynamicListBoxAction, object htmlElementCollection)
		{
			// The old marker is stripped first, so repeated refreshes never stack asterisks.
			button.Text=button.Text.TrimEnd(new char[]{'*'});
			// The asterisk shows when either the listed or the excluded collection exists.
			if(dynamicListBoxAction!=null||htmlElementCollection!=null)
				button.Text+='*';
			button.Refresh();
		}
		
	
		#endregion
		/// <summary>
		/// Each button is checked against its own pair of listed and excluded collections from
		/// parsingConstrains.
		/// </summary>
		public void refreshFilterButtons()
		{
			
			SetButtonVisited(buttonDescriptionFilter, projectContext.parsingConstrains.getListedDescriptions(),projectContext.parsingConstrains.getExcludedextDescriptions());
			
			SetButtonVisited(buttonURLFilter,  projectContext.parsingConstrains.getListedURLs(),projectContext.parsingConstrains.getExcludedURLs());
			
			SetButtonVisited(buttonFileNameFilter,  projectContext.parsingConstrains.getListedFileNames(),projectContext.parsingConstrains.getExcludedFileNames());

		}
	}
}
