/*
 * Lets the user edit one of a project's two filter settings: the parsing constraints when the
 * constructor's kind equals KindParsing, and the download constraints otherwise. The constructor
 * builds six multiline text boxes on three tabs, and then LoadConstraints copies each list from
 * the settings into its box through JoinLines. On OK, OnOkClick trims and lowercases every box,
 * splits each box back into lines with GetLines, writes them to the same settings object and sets
 * DialogResult. The kind, the project and all controls live in one ControlBag field that every
 * method reads.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Velrinia.Application.WebSpiderFamily.UserInterface.Model;
using Velrinia.WebSpider;

namespace Crawler
{
	public class ConstraintsDialog: Form
	{
		#region Data Members
		/// <summary>
		/// Holds the kind, the project, the components container and every control, so all methods
		/// share this one field.
		/// </summary>
		ProjectPanel.ControlBag controls;

		
		#endregion 
        public ConstraintsDialog(int kind, ref ProjectContext project)
		{
			System.ComponentModel.Container components = null;
            controls.components = components;
            int kindValue = kind;
            controls.kind = kindValue;
			ProjectContext projectValue = project;
            controls.project = projectValue;
            this.InitializeComponent ();
            // These boxes exist only after InitializeComponent, so the limit must be raised after
            // it; int.MaxValue lifts the TextBox default of 32767 characters, which would
            // otherwise cut long lists short.
            controls.includeTextBox.MaxLength = int.MaxValue;
            controls.excludeTextBox.MaxLength = int.MaxValue;
            controls.mimeTypesTextBox.MaxLength = int.MaxValue;
            controls.blockedHostsTextBox.MaxLength = int.MaxValue;
            controls.allowedHostsTextBox.MaxLength = int.MaxValue;
            controls.StringLookup.MaxLength = int.MaxValue;
            this.InitializeToolTips ();
			// Only KindParsing is tested, so any other kind value takes the download branch here,
			// in LoadConstraints and in OnOkClick.
			if (controls.kind == KindParsing)
			{
				this.Text = OptionsForm2.DecodeSecondString(338547625, 6);
			}
			else
			{
				this.Text = StringTable.DecodeString(1548163040, 2);
			}
			
			controls.generalDescriptionLabel.Text = this.GetGeneralDescription();
			controls.filesDescriptionLabel.Text = this.GetFilesDescription();
			controls.advancedDescriptionLabel.Text = this.GetAdvancedDescription();
            // The page is selected before loading, so focus lands on the include box whatever
            // LoadConstraints fills in.
            this.SelectGeneralPage ();
            this.LoadConstraints ();

			// Runs last so the style reaches every control that InitializeComponent added.
			Velrinia.Tool.Windows.WinXPControlStyle.apply(this.Controls);
		}
		protected  void InitializeToolTips ()
		{
            #region APP
			// One tooltip text is shared by all six boxes; the ToolTip is not added to the
			// components container.
			ToolTip toolTip = new ToolTip ();
			string text = ProxyServerOptions.DecryptString(600301421, 7);
			toolTip.SetToolTip(controls.includeTextBox, text);
			toolTip.SetToolTip(controls.excludeTextBox, text);
			toolTip.SetToolTip(controls.StringLookup, text);
			toolTip.SetToolTip(controls.allowedHostsTextBox, text);
			toolTip.SetToolTip(controls.blockedHostsTextBox, text);
			toolTip.SetToolTip(controls.mimeTypesTextBox, text);
            #endregion
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The constructor sets components to null, so this branch disposes nothing unless that
			// field is changed later.
			if( disposing )
			{
				if(controls.components != null )
				{
					controls.components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			controls.tabControl = new System.Windows.Forms.TabControl();
			controls.generalPage = new System.Windows.Forms.TabPage();
			controls.excludeTextBox = new System.Windows.Forms.TextBox();
			controls.includeTextBox = new System.Windows.Forms.TextBox();
			controls.excludeLabel = new System.Windows.Forms.Label();
			controls.includeLabel = new System.Windows.Forms.Label();
			controls.generalDescriptionLabel = new System.Windows.Forms.Label();
			controls.filesPage = new System.Windows.Forms.TabPage();
			controls.allowedHostsTextBox = new System.Windows.Forms.TextBox();
			controls.StringLookup = new System.Windows.Forms.TextBox();
			controls.allowedHostsLabel = new System.Windows.Forms.Label();
			controls.urlsLabel = new System.Windows.Forms.Label();
			controls.filesDescriptionLabel = new System.Windows.Forms.Label();
			controls.advancedPage = new System.Windows.Forms.TabPage();
			controls.mimeTypesTextBox = new System.Windows.Forms.TextBox();
			controls.blockedHostsTextBox = new System.Windows.Forms.TextBox();
			controls.mimeTypesLabel = new System.Windows.Forms.Label();
			controls.blockedHostsLabel = new System.Windows.Forms.Label();
			controls.advancedDescriptionLabel = new System.Windows.Forms.Label();
			controls.okButton = new System.Windows.Forms.Button();
			controls.cancelButton = new System.Windows.Forms.Button();
			controls.tabControl.SuspendLayout();
			controls.generalPage.SuspendLayout();
			controls.filesPage.SuspendLayout();
			controls.advancedPage.SuspendLayout();
			BrowserView.HideControl(this, 886, 837);
			// 
			// tabControl
			// 
			controls.tabControl.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                   controls.generalPage,
                                                                   controls.filesPage,
                                                                   controls.advancedPage});
			controls.tabControl.Location = new System.Drawing.Point(10, 10);
			controls.tabControl.Name = DownloadManager.DecryptString(806477211, 3);
			controls.tabControl.SelectedIndex = 0;
			controls.tabControl.Size = new System.Drawing.Size(414, 357);
			controls.tabControl.TabIndex = 0;
			// 
			// generalPage
			// 
			controls.generalPage.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                  controls.excludeTextBox,
                                                                  controls.includeTextBox,
                                                                  controls.excludeLabel,
                                                                  controls.includeLabel,
                                                                  controls.generalDescriptionLabel});
			controls.generalPage.Location = new System.Drawing.Point(4, 22);
			controls.generalPage.Name = PrivacyPreference.DecodeString(540449783, 1);
			controls.generalPage.Size = new System.Drawing.Size(406, 331);
			MainPresenter.SetTabImageIndex(controls.generalPage, 0, 745, 643);
			controls.generalPage.Text = OptionsForm2.DecodeString(708809058, 0);
			// 
			// excludeTextBox
			// 
			controls.excludeTextBox.AcceptsReturn = true;
			controls.excludeTextBox.Location = new System.Drawing.Point(48, 233);
			controls.excludeTextBox.Multiline = true;
			controls.excludeTextBox.Name = SpiderResponse.DecodeString(1548444441, 3);
			controls.excludeTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			controls.excludeTextBox.Size = new System.Drawing.Size(345, 87);
			controls.excludeTextBox.TabIndex = 4;
			controls.excludeTextBox.Text = SpiderResponse.DecodeString(1548444449, 6);
			controls.excludeTextBox.WordWrap = false;
			// 
			// includeTextBox
			// 
			controls.includeTextBox.AcceptsReturn = true;
			controls.includeTextBox.Location = new System.Drawing.Point(48, 111);
			controls.includeTextBox.Multiline = true;
			controls.includeTextBox.Name = ProxyServerOptions.DecryptString(600301495, 3);
			controls.includeTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			controls.includeTextBox.Size = new System.Drawing.Size(345, 87);
			controls.includeTextBox.TabIndex = 3;
			controls.includeTextBox.Text = SpiderResponse.DecodeString(1548444463, 8);
			controls.includeTextBox.WordWrap = false;
			// 
			// excludeLabel
			// 
			controls.excludeLabel.Location = new System.Drawing.Point(48, 210);
			controls.excludeLabel.Name = DownloadManager.DecryptString(806477226, 6);
			controls.excludeLabel.Size = new System.Drawing.Size(56, 23);
			controls.excludeLabel.TabIndex = 2;
			controls.excludeLabel.Text = OptionsForm2.DecodeString(708809101, 1);
			// 
			// includeLabel
			// 
			controls.includeLabel.Location = new System.Drawing.Point(48, 88);
			controls.includeLabel.Name = PrivacyPreference.DecodeString(540449751, 5);
			controls.includeLabel.Size = new System.Drawing.Size(56, 23);
			controls.includeLabel.TabIndex = 1;
			controls.includeLabel.Text = StringTable.DecodeString(1548162949, 3);
			// 
			// generalDescriptionLabel
			// 
			controls.generalDescriptionLabel.Location = new System.Drawing.Point(48, 16);
			controls.generalDescriptionLabel.Name = OptionsForm2.DecodeString(708809145, 6);
			controls.generalDescriptionLabel.Size = new System.Drawing.Size(344, 64);
			controls.generalDescriptionLabel.TabIndex = 0;
			// 
			// filesPage
			// 
			controls.filesPage.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                    controls.allowedHostsTextBox,
                                                                    controls.StringLookup,
                                                                    controls.allowedHostsLabel,
                                                                    controls.urlsLabel,
                                                                    controls.filesDescriptionLabel});
			controls.filesPage.Location = new System.Drawing.Point(4, 22);
			controls.filesPage.Name = MainPresenter.StatusWorker.LookupText(61050777, 0);
			controls.filesPage.Size = new System.Drawing.Size(406, 331);
			MainPresenter.SetTabImageIndex(controls.filesPage, 1, 420, 462);
			controls.filesPage.Text = SpiderResponse.DecodeString(1548444517, 7);
			// 
			// allowedHostsTextBox
			// 
			controls.allowedHostsTextBox.AcceptsReturn = true;
			controls.allowedHostsTextBox.Location = new System.Drawing.Point(48, 233);
			controls.allowedHostsTextBox.Multiline = true;
			controls.allowedHostsTextBox.Name = PrivacyPreference.DecodeString(540449735, 7);
			controls.allowedHostsTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			controls.allowedHostsTextBox.Size = new System.Drawing.Size(345, 87);
			controls.allowedHostsTextBox.TabIndex = 8;
			controls.allowedHostsTextBox.Text = SpiderResponse.DecodeString(1548444453, 2);
			controls.allowedHostsTextBox.WordWrap = false;
			// 
			// StringLookup
			// 
			controls.StringLookup.AcceptsReturn = true;
			controls.StringLookup.Location = new System.Drawing.Point(48, 111);
			controls.StringLookup.Multiline = true;
			controls.StringLookup.Name = OptionsForm2.DecodeSecondString(338547637, 2);
			controls.StringLookup.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			controls.StringLookup.Size = new System.Drawing.Size(345, 87);
			controls.StringLookup.TabIndex = 7;
			controls.StringLookup.Text = SpiderResponse.DecodeString(1548444453, 2);
			controls.StringLookup.WordWrap = false;
			// 
			// allowedHostsLabel
			// 
			controls.allowedHostsLabel.Location = new System.Drawing.Point(48, 210);
			controls.allowedHostsLabel.Name = StartupController.DecodeString(527353111, 2);
			controls.allowedHostsLabel.Size = new System.Drawing.Size(56, 23);
			controls.allowedHostsLabel.TabIndex = 6;
			controls.allowedHostsLabel.Text = OptionsForm2.DecodeString(708809103, 3);
			// 
			// urlsLabel
			// 
			controls.urlsLabel.Location = new System.Drawing.Point(48, 88);
			controls.urlsLabel.Name = MainPresenter.StatusWorker.LookupText(61050803, 6);
			controls.urlsLabel.Size = new System.Drawing.Size(56, 23);
			controls.urlsLabel.TabIndex = 5;
			controls.urlsLabel.Text = StringTable.DecodeString(1548162958, 8);
			// 
			// filesDescriptionLabel
			// 
			controls.filesDescriptionLabel.Location = new System.Drawing.Point(48, 16);
			controls.filesDescriptionLabel.Name = SpiderResponse.DecodeString(1548444539, 7);
			controls.filesDescriptionLabel.Size = new System.Drawing.Size(344, 64);
			controls.filesDescriptionLabel.TabIndex = 1;
			// 
			// advancedPage
			// 
			controls.advancedPage.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                  controls.mimeTypesTextBox,
                                                                  controls.blockedHostsTextBox,
                                                                  controls.mimeTypesLabel,
                                                                  controls.blockedHostsLabel,
                                                                  controls.advancedDescriptionLabel});
			controls.advancedPage.Location = new System.Drawing.Point(4, 22);
			controls.advancedPage.Name = DownloadManager.DecryptString(806477241, 3);
			controls.advancedPage.Size = new System.Drawing.Size(406, 331);
			MainPresenter.SetTabImageIndex(controls.advancedPage, 2, 678, 716);
			controls.advancedPage.Text = PrivacyPreference.DecodeString(540449336, 8);
			// 
			// mimeTypesTextBox
			// 
			controls.mimeTypesTextBox.AcceptsReturn = true;
			controls.mimeTypesTextBox.Location = new System.Drawing.Point(48, 233);
			controls.mimeTypesTextBox.Multiline = true;
			controls.mimeTypesTextBox.Name = MainPresenter.StatusWorker.LookupText(61050819, 4);
			controls.mimeTypesTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			controls.mimeTypesTextBox.Size = new System.Drawing.Size(345, 87);
			controls.mimeTypesTextBox.TabIndex = 12;
			controls.mimeTypesTextBox.Text = SpiderResponse.DecodeString(1548444452, 3);
			controls.mimeTypesTextBox.WordWrap = false;
			// 
			// blockedHostsTextBox
			// 
			controls.blockedHostsTextBox.AcceptsReturn = true;
			controls.blockedHostsTextBox.Location = new System.Drawing.Point(48, 111);
			controls.blockedHostsTextBox.Multiline = true;
			controls.blockedHostsTextBox.Name = StartupController.DecodeString(527353095, 4);
			controls.blockedHostsTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			controls.blockedHostsTextBox.Size = new System.Drawing.Size(345, 87);
			controls.blockedHostsTextBox.TabIndex = 11;
			controls.blockedHostsTextBox.Text = SpiderResponse.DecodeString(1548444452, 3);
			controls.blockedHostsTextBox.WordWrap = false;
			// 
			// mimeTypesLabel
			// 
			controls.mimeTypesLabel.Location = new System.Drawing.Point(48, 210);
			controls.mimeTypesLabel.Name = OptionsForm2.DecodeString(708809135, 7);
			controls.mimeTypesLabel.Size = new System.Drawing.Size(56, 23);
			controls.mimeTypesLabel.TabIndex = 10;
			controls.mimeTypesLabel.Text = OptionsForm2.DecodeString(708809098, 6);
			// 
			// blockedHostsLabel
			// 
			controls.blockedHostsLabel.Location = new System.Drawing.Point(48, 88);
			controls.blockedHostsLabel.Name = StartupController.DecodeString(527353327, 7);
			controls.blockedHostsLabel.Size = new System.Drawing.Size(56, 23);
			controls.blockedHostsLabel.TabIndex = 9;
			controls.blockedHostsLabel.Text = StringTable.DecodeString(1548162945, 7);
			// 
			// advancedDescriptionLabel
			// 
			controls.advancedDescriptionLabel.Location = new System.Drawing.Point(48, 16);
			controls.advancedDescriptionLabel.Name = OptionsForm2.DecodeString(708809175, 2);
			controls.advancedDescriptionLabel.Size = new System.Drawing.Size(344, 64);
			controls.advancedDescriptionLabel.TabIndex = 1;
			// 
			// okButton
			// 
			controls.okButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			controls.okButton.Location = new System.Drawing.Point(136, 379);
			controls.okButton.Name = MainPresenter.StatusWorker.LookupText(61050836, 4);
			controls.okButton.TabIndex = 1;
			controls.okButton.Text = MainPresenter.StatusWorker.LookupText(61050767, 0);
			controls.okButton.Click += new System.EventHandler(this.OnOkClick);
			// 
			// cancelButton
			// 
			controls.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			controls.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			controls.cancelButton.Location = new System.Drawing.Point(227, 379);
			controls.cancelButton.Name = PrivacyPreference.DecodeString(540449620, 8);
			controls.cancelButton.TabIndex = 2;
			controls.cancelButton.Text = StartupController.DecodeString(527353118, 2);
			controls.cancelButton.Click += new System.EventHandler(this.OnCancelClick);
			// 
			// ConstraintsDialog
			// 
			this.AcceptButton = controls.okButton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = controls.cancelButton;
			this.ClientSize = new System.Drawing.Size(432, 412);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                  controls.cancelButton,
                                                                  controls.okButton,
                                                                  controls.tabControl});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = StringTable.DecodeString(1548162947, 8);
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			controls.tabControl.ResumeLayout(false);
			controls.generalPage.ResumeLayout(false);
			controls.filesPage.ResumeLayout(false);
			controls.advancedPage.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// Joins the given entries into line-separated text.
		/// </summary>
		/// <param name="entries">Entries to join.</param>
		/// <returns>Text holding one entry per line.</returns>
		public string JoinLines(string[] entries)
		{
			// A null list yields null, which LoadConstraints then assigns to the box's Text.
			if (entries==null)
				return null;
			string result = SpiderResponse.DecodeString(1548444463, 8);
			foreach(string entry in entries)
			{
				// Entries equal to this decoded value are skipped and get no separator.
				if (entry==SpiderResponse.DecodeString(1548444449, 6))
					continue;
				result = string.Concat(result, entry, OptionsForm2.DecodeSecondString(338547587, 4));
			}
			// Only carriage returns and line feeds are stripped from the end; other trailing
			// characters stay.
			return result.TrimEnd("\r\n".ToCharArray());
		}
        public void LoadConstraints () {
            IFilterSettings constraints;

            // With no project, every box keeps the text that InitializeComponent set.
            if (controls.project == null) return;
            constraints = controls.kind == KindParsing ? controls.project.parsingConstrains : controls.project.downloadConstrains;

            // Each box is filled only when its own predicate on the settings is true; otherwise it
            // keeps its designer text.
            if (constraints.IsActive())
                controls.includeTextBox.Text = this.JoinLines(constraints.GetIncludePatterns());
            if (constraints.IsVisible())
                controls.excludeTextBox.Text = this.JoinLines(constraints.GetExcludePatterns());
            if (constraints.IsLocked())
                controls.StringLookup.Text = this.JoinLines(constraints.GetStartUrls());
            if (constraints.IsReadOnly())
                controls.allowedHostsTextBox.Text = this.JoinLines(constraints.GetAllowedHosts());
            if (constraints.IsHidden())
                controls.blockedHostsTextBox.Text = this.JoinLines(constraints.GetBlockedHosts());
            if (constraints.IsSelected())
                controls.mimeTypesTextBox.Text = this.JoinLines(constraints.GetMimeTypes());
        }
		/// <summary>
		/// Selects the first tab and makes its include field active.
		/// </summary>
		public void SelectGeneralPage()
		{
            controls.tabControl.SelectedTab = controls.generalPage;
			this.ActiveControl = controls.includeTextBox;
		}
		/// <summary>
		/// Selects the second tab and makes its address field active.
		/// </summary>
		public void SelectFilesPage()
		{
            controls.tabControl.SelectedTab = controls.filesPage;
			this.ActiveControl = controls.StringLookup;
		}
        /// <summary>
        /// Shows the third tab and focuses its blocked hosts box.
        /// </summary>
        public void SelectAdvancedPage()
        {
            controls.tabControl.SelectedTab = controls.advancedPage;
            this.ActiveControl = controls.blockedHostsTextBox;
        }
		/// <summary>
		/// The three description getters feed the labels at the top of each tab in the constructor.
		/// </summary>
		protected string GetGeneralDescription()
		{
			return OptionsForm2.DecodeString(708809156, 5);
		}
		protected string GetFilesDescription()
		{
			return OptionsForm2.DecodeSecondString(338547612, 0);
		}
		protected  string GetAdvancedDescription ()
		{
			return DownloadManager.DecryptString(806477133, 2);
		}
		/// <summary>
		/// OnOkClick calls this after TrimFields, so saved patterns, hosts and MIME types are
		/// always lowercase.
		/// </summary>
		protected void ToLowerCaseFields()
		{
			// force lower case
			controls.includeTextBox.Text = controls.includeTextBox.Text.ToLower();
			controls.excludeTextBox.Text = controls.excludeTextBox.Text.ToLower();
			controls.StringLookup.Text = controls.StringLookup.Text.ToLower();
			controls.allowedHostsTextBox.Text = controls.allowedHostsTextBox.Text.ToLower();
			controls.blockedHostsTextBox.Text = controls.blockedHostsTextBox.Text.ToLower();
			controls.mimeTypesTextBox.Text = controls.mimeTypesTextBox.Text.ToLower();
		}
		/// <summary>
		/// Trims only the whole text of each box, so inner lines keep their own spaces; "  a \r\n b
		/// " becomes "a \r\n b".
		/// </summary>
		protected  void TrimFields ()
		{
			// get rid of unnecessary leading and trailing spaces
			controls.includeTextBox.Text = controls.includeTextBox.Text.Trim();
			controls.excludeTextBox.Text = controls.excludeTextBox.Text.Trim();
			controls.StringLookup.Text = controls.StringLookup.Text.Trim();
			controls.allowedHostsTextBox.Text = controls.allowedHostsTextBox.Text.Trim();
			controls.blockedHostsTextBox.Text = controls.blockedHostsTextBox.Text.Trim();
			controls.mimeTypesTextBox.Text = controls.mimeTypesTextBox.Text.Trim();
		}
		protected string[] GetLines(TextBox textBox)
		{
			// A null text, or a text equal to this decoded value, is passed to the setter as null
			// instead of an array.
			if (textBox.Text == null || textBox.Text == SpiderResponse.DecodeString(1548444455, 0))
				return null;
			// The trimmed text is written back into the box before Lines splits it, so "a\r\nb\r\n
			// " gives {"a","b"}; blank lines in the middle still come back as empty entries.
			textBox.Text = textBox.Text.TrimEnd(new char[]{' ', '\r', '\n'});

			return textBox.Lines;
		}
		#region Event Handlers
		private void OnOkClick(object sender, System.EventArgs e)
		{
            IFilterSettings constraints;

            // Without a project the handler returns before setting DialogResult, so the form stays
            // open.
            if (controls.project == null) return;
            constraints = controls.kind == KindParsing ? controls.project.parsingConstrains : controls.project.downloadConstrains;

            // Trimming runs before lowercasing and both run before GetLines, so the setters
            // receive the normalized text.
            this.TrimFields();
            this.ToLowerCaseFields();

            constraints.SetIncludePatterns(this.GetLines(controls.includeTextBox));
            constraints.SetExcludePatterns(this.GetLines(controls.excludeTextBox));
            // The address box is saved through SetStartUrls, and LoadConstraints fills it from
            // GetStartUrls.
            constraints.SetStartUrls(this.GetLines(controls.StringLookup));
            constraints.SetAllowedHosts(this.GetLines(controls.allowedHostsTextBox));
            constraints.SetBlockedHosts(this.GetLines(controls.blockedHostsTextBox));
            constraints.SetMimeTypes(this.GetLines(controls.mimeTypesTextBox));

            // Setting DialogResult closes the form; the OK button has no DialogResult of its own.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
		}
		
		private void OnCancelClick(object sender, System.EventArgs e)
		{
            // The cancel button already carries DialogResult.Cancel, so this assignment repeats
            // that value.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		}
		#endregion
		/// <summary>
		/// The constructor's kind is compared with KindParsing only.
		/// </summary>
		public static readonly int KindParsing = 1;
		public static readonly int KindDownload = 2;
	}
}
