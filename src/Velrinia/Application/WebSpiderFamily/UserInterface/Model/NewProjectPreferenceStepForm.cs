/*
 * Lets a user view and edit one Preferences object across six tabs (save, parser, downloader,
 * mirroring, cookies, privacy) as a UserControl step of a wizard. Each constructor takes the
 * Preferences object from an application or project context, builds the controls and then copies
 * every preference section into them through the UpdatePreferenceUIFrom* methods. When the step is
 * validated, StepValid calls UpdateAllFromUI, which writes the controls back into that same
 * Preferences object one section at a time. A section with bad input switches to its tab, shows a
 * message box, focuses the offending field and throws, and StepValid turns that into false.
 * ModifyPreferenceUIForProject hides the tabs that do not apply to the project's mode.
 */
namespace Velrinia.Application.WebSpiderFamily.UserInterface.Model
{
	using System;
	using System.Threading;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Web;
	using Velrinia.WebSpider;

	public class NewProjectPreferenceStepForm : UserControl, IProjectStep
	{
		/// <summary>
		/// Error texts shown by the UpdateXxxFromUI methods just before they throw. The parser and
		/// downloader messages name the tab that is switched to.
		/// </summary>
		public readonly string ERRORMSG_PLEASE_ENTER_CORRECT_SAVE_DIR=					"Enter a correct save directory to continue.";
		public readonly string ERRORMSG_PLEASE_ENTER_CORRECT_TMP_DIR=						"Enter a correct temporary directory to continue.";
		public readonly string ERRORMSG_PLEASE_ENTER_NUMERICAL_CONNECTION_NUMBERS_DOWNLOAD=	"Enter numeric values into the connection-setting text fields on the Downloaders tab.";
		public readonly string ERRORMSG_PLEASE_ENTER_NUMERICAL_CONNECTION_NUMBERS_PARSE=	"Enter numeric values into the connection-setting text fields on the Parser tab.";
		public readonly string ERRORMSG_PLEASE_ENTER_VALID_FILE_EXTENSIONS=				"Enter at least one file extension into the file-extension text field on the Parser tab.";
		public readonly string ERRORMSG_PASSWORDS_DONT_MATCH=											"Enter the passwords again because they don't match.";

		/// <summary>
		/// Position in this array equals the item index in both priority combo boxes, which list
		/// the same five levels in the same order. For example, Normal is index 2 in both.
		/// </summary>
		public ThreadPriority[] threadPriority = {	ThreadPriority.Lowest,
													  ThreadPriority.BelowNormal,
													  ThreadPriority.Normal,
													  ThreadPriority.AboveNormal,
													  ThreadPriority.Highest};
	
		/// <summary>
		/// Both constructors leave container null, so Dispose(bool) has nothing extra to release.
		/// They differ only in where the Preferences object comes from.
		/// </summary>
		public NewProjectPreferenceStepForm(ApplicationContext appCtx)
			{
				container = null;

				this.preferences = appCtx.preferences;
				this.InitPreferenceUI();
			}

		public NewProjectPreferenceStepForm(ProjectContext projCtx)
		{
			container = null;

			this.preferences = projCtx.preferences;
			this.InitPreferenceUI();
		}

		/// <summary>
		/// InitializeComponent must run first because every later call writes to controls it
		/// creates. The default save directory is filled in before the preference load, so a
		/// non-null preferences object overwrites it and a null one leaves the default in place.
		/// </summary>
		protected void InitPreferenceUI()
		{
			this.InitializeComponent();

			this.OnCreatingProjectUpdatePreferenceUIFromApplicationPreference();
			this.UpdatePreferenceUIFromPreference();

			TextBoxHelper.SelectButton(textBoxDownloaderPause);
			TextBoxHelper.SelectButton(textBoxDownloaderRetries);
			TextBoxHelper.SelectButton(textBoxDownloaderTimeout);
			TextBoxHelper.SelectButton(textBoxParserPause);
			TextBoxHelper.SelectButton(textBoxParserRetries);
			TextBoxHelper.SelectButton(textBoxParserTimeout);

			ControlHelper.DefaultGoButton(this.Controls);
			this.textBoxSaveDirectory.Select();
		}

		// configures the save preference-UI to show only the UI elements relevant to a project type
		//
		public void ModifyPreferenceUIForProject(ProjectContext projCtx)
		{
			// A null mode leaves the tab set exactly as it is.
			object projMode = projCtx.GetAdditionalProperty(Velrinia.WebSpider.ProjectContext.ADDITIONAL_PROPERTY_ID_ENUM.PROJECT_MODE);

			if(projMode!=null)
			{
				// Remove all the tabpages, so they can be added in their correct order again
				this.tabControlPreferences.TabPages.Clear();
				// Re-adding all six pages in a fixed order makes repeated calls start from the
				// same state, whatever an earlier call removed. An unlisted mode keeps all six
				// pages.
				this.tabControlPreferences.TabPages.AddRange(new TabPage[6] {this.tabPageSave,
																				 this.tabPageParser,
																				 this.tabPageDownloader,
																				 this.tabPageMirroring,
																				 this.tabPageCookies,
																				 this.tabPagePrivacy});
				switch((Velrinia.WebSpider.ProjectContext.PROJECT_MODE_ENUM)projMode)
				{
					case Velrinia.WebSpider.ProjectContext.PROJECT_MODE_ENUM.CRAWL_WEBSITE_FOR_FILES:
						this.tabControlPreferences.TabPages.Remove(this.tabPageMirroring);
						break;
					case Velrinia.WebSpider.ProjectContext.PROJECT_MODE_ENUM.DOWNLOAD_FILES_AT_KNOWN_ADDRESSES:
						this.tabControlPreferences.TabPages.Remove(this.tabPageParser);
						this.tabControlPreferences.TabPages.Remove(this.tabPageMirroring);
						break;
					case Velrinia.WebSpider.ProjectContext.PROJECT_MODE_ENUM.CREATE_WEBSITE_MIRRORS:
						this.tabControlPreferences.TabPages.Remove(this.tabPageMirroring);
						break;
					case Velrinia.WebSpider.ProjectContext.PROJECT_MODE_ENUM.EXPLORE_WEBSITE_STRUCTURES:
						this.tabControlPreferences.SelectedTab = this.tabControlPreferences.TabPages[1];	// Select the 'Parser' tab
						this.tabControlPreferences.TabPages.Remove(this.tabPageSave);
						this.tabControlPreferences.TabPages.Remove(this.tabPageDownloader);
						this.tabControlPreferences.TabPages.Remove(this.tabPageMirroring);
						break;
				}
				// After the removals, index 0 is Save in the first three modes and Parser in the
				// explore mode, because Save and Downloader are gone there.
				this.tabControlPreferences.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Only the base class does real work here unless something assigns container, since both
		/// constructors set it to null.
		/// </summary>
		protected override void Dispose( bool disposing )
		{	
			if( disposing )
			{
				if(container != null)
				{
					container.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Sets the designer defaults that stay in place whenever a load switch has no matching
		/// case: save all in one directory, keep all files, temporary directory as save directory,
		/// process scripts, accept cookies, and 3 connections on a 0 to 50 track bar. No mirroring
		/// radio button starts checked.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(NewProjectPreferenceStepForm));
			this.tabControlPreferences = new System.Windows.Forms.TabControl();
			this.tabPageSave = new System.Windows.Forms.TabPage();
			this.groupBoxTmpDirectory = new System.Windows.Forms.GroupBox();
			this.pictureBoxTmpDir = new System.Windows.Forms.PictureBox();
			this.buttonTemporaryDirectoryBrowse = new System.Windows.Forms.Button();
			this.textBoxTemporaryDirectory = new System.Windows.Forms.TextBox();
			this.radioButtonTmpDirSelfSpecify = new System.Windows.Forms.RadioButton();
			this.radioButtonTmpDirAsSaveDir = new System.Windows.Forms.RadioButton();
			this.groupBoxFileNamePollutionControl = new System.Windows.Forms.GroupBox();
			this.pictureBoxSaveFileNamePolluction = new System.Windows.Forms.PictureBox();
			this.radioButtonFNPCKeepNew = new System.Windows.Forms.RadioButton();
			this.radioButtonFNPCKeepOld = new System.Windows.Forms.RadioButton();
			this.radioButtonFNPCKeepAll = new System.Windows.Forms.RadioButton();
			this.groupBoxSaveMethod = new System.Windows.Forms.GroupBox();
			this.pictureBoxSaveMethod = new System.Windows.Forms.PictureBox();
			this.radioButtonPreserveDirectoryStructure = new System.Windows.Forms.RadioButton();
			this.radioButtonSaveMethodByExtensions = new System.Windows.Forms.RadioButton();
			this.radioButtonSaveMethodByURLs = new System.Windows.Forms.RadioButton();
			this.radioButtonSaveMethodAllInOne = new System.Windows.Forms.RadioButton();
			this.groupBoxSaveDirectory = new System.Windows.Forms.GroupBox();
			this.pictureBoxSaveDir = new System.Windows.Forms.PictureBox();
			this.buttonSaveDirectoryBrowse = new System.Windows.Forms.Button();
			this.textBoxSaveDirectory = new System.Windows.Forms.TextBox();
			this.tabPageParser = new System.Windows.Forms.TabPage();
			this.groupBoxParserExploration = new System.Windows.Forms.GroupBox();
			this.pictureBoxParserExploration = new System.Windows.Forms.PictureBox();
			this.checkBoxParserProcessScriptAndEventCodes = new System.Windows.Forms.CheckBox();
			this.groupBoxParserReferences = new System.Windows.Forms.GroupBox();
			this.buttonParserFileExtCollectionDefault = new System.Windows.Forms.Button();
			this.pictureBoxParserReferences = new System.Windows.Forms.PictureBox();
			this.textBoxParserFileExtRef = new System.Windows.Forms.TextBox();
			this.labelParserFileExtRef = new System.Windows.Forms.Label();
			this.buttonParserLinkTagCollection = new System.Windows.Forms.Button();
			this.labelPageTagCollectInfo = new System.Windows.Forms.Label();
			this.groupBoxParserConnection = new System.Windows.Forms.GroupBox();
			this.pictureBoxParserConnectionSettings = new System.Windows.Forms.PictureBox();
			this.textBoxParserPause = new System.Windows.Forms.TextBox();
			this.labelParserPause = new System.Windows.Forms.Label();
			this.textBoxParserRetries = new System.Windows.Forms.TextBox();
			this.labelParserRetries = new System.Windows.Forms.Label();
			this.textBoxParserTimeout = new System.Windows.Forms.TextBox();
			this.labelParserTimeout = new System.Windows.Forms.Label();
			this.labelParserConnectionSettings = new System.Windows.Forms.Label();
			this.groupBoxThreadPriority = new System.Windows.Forms.GroupBox();
			this.comboBoxParserPriority = new System.Windows.Forms.ComboBox();
			this.pictureBoxParserPriority = new System.Windows.Forms.PictureBox();
			this.labelPagePriorityMsg = new System.Windows.Forms.Label();
			this.tabPageDownloader = new System.Windows.Forms.TabPage();
			this.groupBoxDownloaderConnectionSettings = new System.Windows.Forms.GroupBox();
			this.pictureBoxDownloaderConnectionSettings = new System.Windows.Forms.PictureBox();
			this.textBoxDownloaderPause = new System.Windows.Forms.TextBox();
			this.labelDownloaderPause = new System.Windows.Forms.Label();
			this.textBoxDownloaderRetries = new System.Windows.Forms.TextBox();
			this.labelDownloaderRetries = new System.Windows.Forms.Label();
			this.textBoxDownloaderTimeout = new System.Windows.Forms.TextBox();
			this.labelDownloaderTimeout = new System.Windows.Forms.Label();
			this.labelDownloaderConnectionSettings = new System.Windows.Forms.Label();
			this.groupBoxConnection = new System.Windows.Forms.GroupBox();
			this.pictureBoxDownloaderConnection = new System.Windows.Forms.PictureBox();
			this.labelConnectionMsg = new System.Windows.Forms.Label();
			this.trackBarDownloadConnections = new System.Windows.Forms.TrackBar();
			this.labelDownloadConnections = new System.Windows.Forms.Label();
			this.labelDownloadConnectionNumber = new System.Windows.Forms.Label();
			this.groupBoxDownloaderPriority = new System.Windows.Forms.GroupBox();
			this.comboBoxDownloaderPriority = new System.Windows.Forms.ComboBox();
			this.pictureBoxDownloaderPriority = new System.Windows.Forms.PictureBox();
			this.labelDownloadPriorities = new System.Windows.Forms.Label();
			this.tabPageMirroring = new System.Windows.Forms.TabPage();
			this.groupBoxLinks = new System.Windows.Forms.GroupBox();
			this.pictureBoxLinksAndFiles = new System.Windows.Forms.PictureBox();
			this.groupBoxFileNameConversions = new System.Windows.Forms.GroupBox();
			this.radioButtonFileNameConversionsConvertPageMediaFileNames = new System.Windows.Forms.RadioButton();
			this.radioButtonFileNameConversionsConvertMediaFileNames = new System.Windows.Forms.RadioButton();
			this.radioButtonFileNameConversionsConvertPageFileNames = new System.Windows.Forms.RadioButton();
			this.radioButtonFileNameConversionsDoNotConvert = new System.Windows.Forms.RadioButton();
			this.labelLinkConversions = new System.Windows.Forms.Label();
			this.groupBoxUnretrievedLinks = new System.Windows.Forms.GroupBox();
			this.radioButtonUnretrievedLinksLinkToFileLocation = new System.Windows.Forms.RadioButton();
			this.radioButtonUnretrievedLinksLinkToFileDirectory = new System.Windows.Forms.RadioButton();
			this.radioButtonUnretrievedLinksLinkToInternetLocation = new System.Windows.Forms.RadioButton();
			this.radioButtonUnretrievedLinksLinkToMsg = new System.Windows.Forms.RadioButton();
			this.checkBoxAppendHtmExtensionToPages = new System.Windows.Forms.CheckBox();
			this.checkBoxLocalizeRetrievedLinks = new System.Windows.Forms.CheckBox();
			this.tabPageCookies = new System.Windows.Forms.TabPage();
			this.groupBoxCookies = new System.Windows.Forms.GroupBox();
			this.pictureBoxCookies = new System.Windows.Forms.PictureBox();
			this.buttonCookiesRemove = new System.Windows.Forms.Button();
			this.buttonCookiesEdit = new System.Windows.Forms.Button();
			this.buttonCookiesAdd = new System.Windows.Forms.Button();
			this.listViewCookiesCustom = new System.Windows.Forms.ListView();
			this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderValue = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderDomain = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderPath = new System.Windows.Forms.ColumnHeader();
			this.checkBoxCookiesCustom = new System.Windows.Forms.CheckBox();
			this.checkBoxCookiesImportFromIE = new System.Windows.Forms.CheckBox();
			this.checkBoxCookiesAcceptAndReturn = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.tabPagePrivacy = new System.Windows.Forms.TabPage();
			this.groupBoxPasswordProtection = new System.Windows.Forms.GroupBox();
			this.pictureBoxPrivacy = new System.Windows.Forms.PictureBox();
			this.textBoxPasswordHint = new System.Windows.Forms.TextBox();
			this.textBoxPasswordConfirm = new System.Windows.Forms.TextBox();
			this.textBoxPassword = new System.Windows.Forms.TextBox();
			this.labelPasswordHintInfo = new System.Windows.Forms.Label();
			this.labelHint = new System.Windows.Forms.Label();
			this.labelConfirm = new System.Windows.Forms.Label();
			this.labelPassword = new System.Windows.Forms.Label();
			this.labelPasswordProtectionInfo = new System.Windows.Forms.Label();
			this.tabControlPreferences.SuspendLayout();
			this.tabPageSave.SuspendLayout();
			this.groupBoxTmpDirectory.SuspendLayout();
			this.groupBoxFileNamePollutionControl.SuspendLayout();
			this.groupBoxSaveMethod.SuspendLayout();
			this.groupBoxSaveDirectory.SuspendLayout();
			this.tabPageParser.SuspendLayout();
			this.groupBoxParserExploration.SuspendLayout();
			this.groupBoxParserReferences.SuspendLayout();
			this.groupBoxParserConnection.SuspendLayout();
			this.groupBoxThreadPriority.SuspendLayout();
			this.tabPageDownloader.SuspendLayout();
			this.groupBoxDownloaderConnectionSettings.SuspendLayout();
			this.groupBoxConnection.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarDownloadConnections)).BeginInit();
			this.groupBoxDownloaderPriority.SuspendLayout();
			this.tabPageMirroring.SuspendLayout();
			this.groupBoxLinks.SuspendLayout();
			this.groupBoxFileNameConversions.SuspendLayout();
			this.groupBoxUnretrievedLinks.SuspendLayout();
			this.tabPageCookies.SuspendLayout();
			this.groupBoxCookies.SuspendLayout();
			this.tabPagePrivacy.SuspendLayout();
			this.groupBoxPasswordProtection.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControlPreferences
			// 
			this.tabControlPreferences.Controls.AddRange(new System.Windows.Forms.Control[] {
																								this.tabPageSave,
																								this.tabPageParser,
																								this.tabPageDownloader,
																								this.tabPageMirroring,
																								this.tabPageCookies,
																								this.tabPagePrivacy});
			this.tabControlPreferences.Name = "tabControlPreferences";
			this.tabControlPreferences.SelectedIndex = 0;
			this.tabControlPreferences.Size = new System.Drawing.Size(390, 368);
			this.tabControlPreferences.TabIndex = 1;
			// 
			// tabPageSave
			// 
			this.tabPageSave.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.groupBoxTmpDirectory,
																					  this.groupBoxFileNamePollutionControl,
																					  this.groupBoxSaveMethod,
																					  this.groupBoxSaveDirectory});
			this.tabPageSave.DockPadding.All = 10;
			this.tabPageSave.Location = new System.Drawing.Point(4, 22);
			this.tabPageSave.Name = "tabPageSave";
			this.tabPageSave.Size = new System.Drawing.Size(382, 342);
			this.tabPageSave.TabIndex = 0;
			this.tabPageSave.Text = "Save";
			this.tabPageSave.ToolTipText = "Save Preference";
			// 
			// groupBoxTmpDirectory
			// 
			this.groupBoxTmpDirectory.Controls.AddRange(new System.Windows.Forms.Control[] {
																							   this.pictureBoxTmpDir,
																							   this.buttonTemporaryDirectoryBrowse,
																							   this.textBoxTemporaryDirectory,
																							   this.radioButtonTmpDirSelfSpecify,
																							   this.radioButtonTmpDirAsSaveDir});
			this.groupBoxTmpDirectory.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBoxTmpDirectory.Location = new System.Drawing.Point(10, 69);
			this.groupBoxTmpDirectory.Name = "groupBoxTmpDirectory";
			this.groupBoxTmpDirectory.Size = new System.Drawing.Size(362, 72);
			this.groupBoxTmpDirectory.TabIndex = 2;
			this.groupBoxTmpDirectory.TabStop = false;
			this.groupBoxTmpDirectory.Text = "Temporary directory";
			// 
			// pictureBoxTmpDir
			// 
			this.pictureBoxTmpDir.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxTmpDir.Image")));
			this.pictureBoxTmpDir.Location = new System.Drawing.Point(8, 20);
			this.pictureBoxTmpDir.Name = "pictureBoxTmpDir";
			this.pictureBoxTmpDir.Size = new System.Drawing.Size(32, 32);
			this.pictureBoxTmpDir.TabIndex = 4;
			this.pictureBoxTmpDir.TabStop = false;
			// 
			// buttonTemporaryDirectoryBrowse
			// 
			this.buttonTemporaryDirectoryBrowse.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.buttonTemporaryDirectoryBrowse.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonTemporaryDirectoryBrowse.Location = new System.Drawing.Point(330, 40);
			this.buttonTemporaryDirectoryBrowse.Name = "buttonTemporaryDirectoryBrowse";
			this.buttonTemporaryDirectoryBrowse.Size = new System.Drawing.Size(24, 20);
			this.buttonTemporaryDirectoryBrowse.TabIndex = 3;
			this.buttonTemporaryDirectoryBrowse.Text = "...";
			this.buttonTemporaryDirectoryBrowse.Click += new System.EventHandler(this.buttonTemporaryDirectoryBrowse_Click);
			// 
			// textBoxTemporaryDirectory
			// 
			this.textBoxTemporaryDirectory.Location = new System.Drawing.Point(104, 40);
			this.textBoxTemporaryDirectory.Name = "textBoxTemporaryDirectory";
			this.textBoxTemporaryDirectory.Size = new System.Drawing.Size(222, 20);
			this.textBoxTemporaryDirectory.TabIndex = 2;
			this.textBoxTemporaryDirectory.Text = "";
			// 
			// radioButtonTmpDirSelfSpecify
			// 
			this.radioButtonTmpDirSelfSpecify.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButtonTmpDirSelfSpecify.Location = new System.Drawing.Point(48, 40);
			this.radioButtonTmpDirSelfSpecify.Name = "radioButtonTmpDirSelfSpecify";
			this.radioButtonTmpDirSelfSpecify.Size = new System.Drawing.Size(64, 24);
			this.radioButtonTmpDirSelfSpecify.TabIndex = 1;
			this.radioButtonTmpDirSelfSpecify.Text = "Custom:";
			// 
			// radioButtonTmpDirAsSaveDir
			// 
			this.radioButtonTmpDirAsSaveDir.Checked = true;
			this.radioButtonTmpDirAsSaveDir.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButtonTmpDirAsSaveDir.Location = new System.Drawing.Point(48, 16);
			this.radioButtonTmpDirAsSaveDir.Name = "radioButtonTmpDirAsSaveDir";
			this.radioButtonTmpDirAsSaveDir.Size = new System.Drawing.Size(308, 24);
			this.radioButtonTmpDirAsSaveDir.TabIndex = 0;
			this.radioButtonTmpDirAsSaveDir.TabStop = true;
			this.radioButtonTmpDirAsSaveDir.Text = "As save directory";
			this.radioButtonTmpDirAsSaveDir.CheckedChanged += new System.EventHandler(this.radioButtonTmpDirAsSaveDir_CheckedChanged);
			// 
			// groupBoxFileNamePollutionControl
			// 
			this.groupBoxFileNamePollutionControl.Controls.AddRange(new System.Windows.Forms.Control[] {
																										   this.pictureBoxSaveFileNamePolluction,
																										   this.radioButtonFNPCKeepNew,
																										   this.radioButtonFNPCKeepOld,
																										   this.radioButtonFNPCKeepAll});
			this.groupBoxFileNamePollutionControl.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBoxFileNamePollutionControl.Location = new System.Drawing.Point(10, 252);
			this.groupBoxFileNamePollutionControl.Name = "groupBoxFileNamePollutionControl";
			this.groupBoxFileNamePollutionControl.Size = new System.Drawing.Size(362, 84);
			this.groupBoxFileNamePollutionControl.TabIndex = 4;
			this.groupBoxFileNamePollutionControl.TabStop = false;
			this.groupBoxFileNamePollutionControl.Text = "Filename pollution control";
			// 
			// pictureBoxSaveFileNamePolluction
			// 
			this.pictureBoxSaveFileNamePolluction.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxSaveFileNamePolluction.Image")));
			this.pictureBoxSaveFileNamePolluction.Location = new System.Drawing.Point(8, 20);
			this.pictureBoxSaveFileNamePolluction.Name = "pictureBoxSaveFileNamePolluction";
			this.pictureBoxSaveFileNamePolluction.Size = new System.Drawing.Size(32, 32);
			this.pictureBoxSaveFileNamePolluction.TabIndex = 3;
			this.pictureBoxSaveFileNamePolluction.TabStop = false;
			// 
			// radioButtonFNPCKeepNew
			// 
			this.radioButtonFNPCKeepNew.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButtonFNPCKeepNew.Location = new System.Drawing.Point(48, 56);
			this.radioButtonFNPCKeepNew.Name = "radioButtonFNPCKeepNew";
			this.radioButtonFNPCKeepNew.Size = new System.Drawing.Size(308, 24);
			this.radioButtonFNPCKeepNew.TabIndex = 2;
			this.radioButtonFNPCKeepNew.Text = "Keep new files only (by overwriting old files)";
			// 
			// radioButtonFNPCKeepOld
			// 
			this.radioButtonFNPCKeepOld.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButtonFNPCKeepOld.Location = new System.Drawing.Point(48, 40);
			this.radioButtonFNPCKeepOld.Name = "radioButtonFNPCKeepOld";
			this.radioButtonFNPCKeepOld.Size = new System.Drawing.Size(308, 16);
			this.radioButtonFNPCKeepOld.TabIndex = 1;
			this.radioButtonFNPCKeepOld.Text = "Keep old files only (by disregarding new files)";
			// 
			// radioButtonFNPCKeepAll
			// 
			this.radioButtonFNPCKeepAll.Checked = true;
			this.radioButtonFNPCKeepAll.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButtonFNPCKeepAll.Location = new System.Drawing.Point(48, 16);
			this.radioButtonFNPCKeepAll.Name = "radioButtonFNPCKeepAll";
			this.radioButtonFNPCKeepAll.Size = new System.Drawing.Size(308, 24);
			this.radioButtonFNPCKeepAll.TabIndex = 0;
			this.radioButtonFNPCKeepAll.TabStop = true;
			this.radioButtonFNPCKeepAll.Text = "Keep all files (by renaming conflicting filenames)";
			// 
			// groupBoxSaveMethod
			// 
			this.groupBoxSaveMethod.Controls.AddRange(new System.Windows.Forms.Control[] {
																							 this.pictureBoxSaveMethod,
																							 this.radioButtonPreserveDirectoryStructure,
																							 this.radioButtonSaveMethodByExtensions,
																							 this.radioButtonSaveMethodByURLs,
																							 this.radioButtonSaveMethodAllInOne});
			this.groupBoxSaveMethod.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBoxSaveMethod.Location = new System.Drawing.Point(10, 146);
			this.groupBoxSaveMethod.Name = "groupBoxSaveMethod";
			this.groupBoxSaveMethod.Size = new System.Drawing.Size(362, 101);
			this.groupBoxSaveMethod.TabIndex = 3;
			this.groupBoxSaveMethod.TabStop = false;
			this.groupBoxSaveMethod.Text = "Save method";
			// 
			// pictureBoxSaveMethod
			// 
			this.pictureBoxSaveMethod.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxSaveMethod.Image")));
			this.pictureBoxSaveMethod.Location = new System.Drawing.Point(8, 20);
			this.pictureBoxSaveMethod.Name = "pictureBoxSaveMethod";
			this.pictureBoxSaveMethod.Size = new System.Drawing.Size(32, 32);
			this.pictureBoxSaveMethod.TabIndex = 4;
			this.pictureBoxSaveMethod.TabStop = false;
			// 
			// radioButtonPreserveDirectoryStructure
			// 
			this.radioButtonPreserveDirectoryStructure.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButtonPreserveDirectoryStructure.Location = new System.Drawing.Point(48, 80);
			this.radioButtonPreserveDirectoryStructure.Name = "radioButtonPreserveDirectoryStructure";
			this.radioButtonPreserveDirectoryStructure.Size = new System.Drawing.Size(308, 16);
			this.radioButtonPreserveDirectoryStructure.TabIndex = 3;
			this.radioButtonPreserveDirectoryStructure.Text = "Preserve directory and subdirectory structure";
			// 
			// radioButtonSaveMethodByExtensions
			// 
			this.radioButtonSaveMethodByExtensions.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButtonSaveMethodByExtensions.Location = new System.Drawing.Point(48, 56);
			this.radioButtonSaveMethodByExtensions.Name = "radioButtonSaveMethodByExtensions";
			this.radioButtonSaveMethodByExtensions.Size = new System.Drawing.Size(308, 24);
			this.radioButtonSaveMethodByExtensions.TabIndex = 2;
			this.radioButtonSaveMethodByExtensions.Text = "Organize by file extension";
			// 
			// radioButtonSaveMethodByURLs
			// 
			this.radioButtonSaveMethodByURLs.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButtonSaveMethodByURLs.Location = new System.Drawing.Point(48, 40);
			this.radioButtonSaveMethodByURLs.Name = "radioButtonSaveMethodByURLs";
			this.radioButtonSaveMethodByURLs.Size = new System.Drawing.Size(308, 16);
			this.radioButtonSaveMethodByURLs.TabIndex = 1;
			this.radioButtonSaveMethodByURLs.Text = "Organize by server name";
			// 
			// radioButtonSaveMethodAllInOne
			// 
			this.radioButtonSaveMethodAllInOne.Checked = true;
			this.radioButtonSaveMethodAllInOne.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButtonSaveMethodAllInOne.Location = new System.Drawing.Point(48, 16);
			this.radioButtonSaveMethodAllInOne.Name = "radioButtonSaveMethodAllInOne";
			this.radioButtonSaveMethodAllInOne.Size = new System.Drawing.Size(308, 24);
			this.radioButtonSaveMethodAllInOne.TabIndex = 0;
			this.radioButtonSaveMethodAllInOne.TabStop = true;
			this.radioButtonSaveMethodAllInOne.Text = "Save all under one directory";
			// 
			// groupBoxSaveDirectory
			// 
			this.groupBoxSaveDirectory.Controls.AddRange(new System.Windows.Forms.Control[] {
																							   this.pictureBoxSaveDir,
																							   this.buttonSaveDirectoryBrowse,
																							   this.textBoxSaveDirectory});
			this.groupBoxSaveDirectory.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBoxSaveDirectory.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBoxSaveDirectory.Location = new System.Drawing.Point(10, 10);
			this.groupBoxSaveDirectory.Name = "groupBoxSaveDirectory";
			this.groupBoxSaveDirectory.Size = new System.Drawing.Size(362, 54);
			this.groupBoxSaveDirectory.TabIndex = 1;
			this.groupBoxSaveDirectory.TabStop = false;
			this.groupBoxSaveDirectory.Text = "Save directory";
			// 
			// pictureBoxSaveDir
			// 
			this.pictureBoxSaveDir.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxSaveDir.Image")));
			this.pictureBoxSaveDir.Location = new System.Drawing.Point(8, 20);
			this.pictureBoxSaveDir.Name = "pictureBoxSaveDir";
			this.pictureBoxSaveDir.Size = new System.Drawing.Size(32, 32);
			this.pictureBoxSaveDir.TabIndex = 2;
			this.pictureBoxSaveDir.TabStop = false;
			// 
			// buttonSaveDirectoryBrowse
			// 
			this.buttonSaveDirectoryBrowse.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.buttonSaveDirectoryBrowse.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonSaveDirectoryBrowse.Location = new System.Drawing.Point(330, 24);
			this.buttonSaveDirectoryBrowse.Name = "buttonSaveDirectoryBrowse";
			this.buttonSaveDirectoryBrowse.Size = new System.Drawing.Size(24, 20);
			this.buttonSaveDirectoryBrowse.TabIndex = 1;
			this.buttonSaveDirectoryBrowse.Text = "...";
			this.buttonSaveDirectoryBrowse.Click += new System.EventHandler(this.buttonSaveDirectoryBrowse_Click);
			// 
			// textBoxSaveDirectory
			// 
			this.textBoxSaveDirectory.Location = new System.Drawing.Point(48, 24);
			this.textBoxSaveDirectory.Name = "textBoxSaveDirectory";
			this.textBoxSaveDirectory.Size = new System.Drawing.Size(278, 20);
			this.textBoxSaveDirectory.TabIndex = 0;
			this.textBoxSaveDirectory.Text = "";
			// 
			// tabPageParser
			// 
			this.tabPageParser.Controls.AddRange(new System.Windows.Forms.Control[] {
																						this.groupBoxParserExploration,
																						this.groupBoxParserReferences,
																						this.groupBoxParserConnection,
																						this.groupBoxThreadPriority});
			this.tabPageParser.DockPadding.All = 10;
			this.tabPageParser.Location = new System.Drawing.Point(4, 22);
			this.tabPageParser.Name = "tabPageParser";
			this.tabPageParser.Size = new System.Drawing.Size(382, 342);
			this.tabPageParser.TabIndex = 2;
			this.tabPageParser.Text = "Parser";
			this.tabPageParser.Visible = false;
			// 
			// groupBoxParserExploration
			// 
			this.groupBoxParserExploration.Controls.AddRange(new System.Windows.Forms.Control[] {
																									 this.pictureBoxParserExploration,
																									 this.checkBoxParserProcessScriptAndEventCodes});
			this.groupBoxParserExploration.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBoxParserExploration.Location = new System.Drawing.Point(10, 144);
			this.groupBoxParserExploration.Name = "groupBoxParserExploration";
			this.groupBoxParserExploration.Size = new System.Drawing.Size(362, 54);
			this.groupBoxParserExploration.TabIndex = 6;
			this.groupBoxParserExploration.TabStop = false;
			this.groupBoxParserExploration.Text = "Exploration";
			// 
			// pictureBoxParserExploration
			// 
			this.pictureBoxParserExploration.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxParserExploration.Image")));
			this.pictureBoxParserExploration.Location = new System.Drawing.Point(8, 20);
			this.pictureBoxParserExploration.Name = "pictureBoxParserExploration";
			this.pictureBoxParserExploration.Size = new System.Drawing.Size(32, 27);
			this.pictureBoxParserExploration.TabIndex = 1;
			this.pictureBoxParserExploration.TabStop = false;
			// 
			// checkBoxParserProcessScriptAndEventCodes
			// 
			this.checkBoxParserProcessScriptAndEventCodes.Checked = true;
			this.checkBoxParserProcessScriptAndEventCodes.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxParserProcessScriptAndEventCodes.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxParserProcessScriptAndEventCodes.Location = new System.Drawing.Point(56, 16);
			this.checkBoxParserProcessScriptAndEventCodes.Name = "checkBoxParserProcessScriptAndEventCodes";
			this.checkBoxParserProcessScriptAndEventCodes.Size = new System.Drawing.Size(298, 24);
			this.checkBoxParserProcessScriptAndEventCodes.TabIndex = 0;
			this.checkBoxParserProcessScriptAndEventCodes.Text = "Process script and event code";
			// 
			// groupBoxParserReferences
			// 
			this.groupBoxParserReferences.Controls.AddRange(new System.Windows.Forms.Control[] {
																									this.buttonParserFileExtCollectionDefault,
																									this.pictureBoxParserReferences,
																									this.textBoxParserFileExtRef,
																									this.labelParserFileExtRef,
																									this.buttonParserLinkTagCollection,
																									this.labelPageTagCollectInfo});
			this.groupBoxParserReferences.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBoxParserReferences.Location = new System.Drawing.Point(10, 203);
			this.groupBoxParserReferences.Name = "groupBoxParserReferences";
			this.groupBoxParserReferences.Size = new System.Drawing.Size(362, 133);
			this.groupBoxParserReferences.TabIndex = 7;
			this.groupBoxParserReferences.TabStop = false;
			this.groupBoxParserReferences.Text = "References (advanced users only)";
			// 
			// buttonParserFileExtCollectionDefault
			// 
			this.buttonParserFileExtCollectionDefault.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonParserFileExtCollectionDefault.Location = new System.Drawing.Point(282, 56);
			this.buttonParserFileExtCollectionDefault.Name = "buttonParserFileExtCollectionDefault";
			this.buttonParserFileExtCollectionDefault.Size = new System.Drawing.Size(72, 23);
			this.buttonParserFileExtCollectionDefault.TabIndex = 3;
			this.buttonParserFileExtCollectionDefault.Text = "Default";
			this.buttonParserFileExtCollectionDefault.Click += new System.EventHandler(this.buttonParserFileExtCollectionDefault_Click);
			// 
			// pictureBoxParserReferences
			// 
			this.pictureBoxParserReferences.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxParserReferences.Image")));
			this.pictureBoxParserReferences.Location = new System.Drawing.Point(8, 24);
			this.pictureBoxParserReferences.Name = "pictureBoxParserReferences";
			this.pictureBoxParserReferences.Size = new System.Drawing.Size(32, 20);
			this.pictureBoxParserReferences.TabIndex = 5;
			this.pictureBoxParserReferences.TabStop = false;
			// 
			// textBoxParserFileExtRef
			// 
			this.textBoxParserFileExtRef.Location = new System.Drawing.Point(48, 56);
			this.textBoxParserFileExtRef.Name = "textBoxParserFileExtRef";
			this.textBoxParserFileExtRef.Size = new System.Drawing.Size(230, 20);
			this.textBoxParserFileExtRef.TabIndex = 2;
			this.textBoxParserFileExtRef.Text = "";
			// 
			// labelParserFileExtRef
			// 
			this.labelParserFileExtRef.Location = new System.Drawing.Point(48, 16);
			this.labelParserFileExtRef.Name = "labelParserFileExtRef";
			this.labelParserFileExtRef.Size = new System.Drawing.Size(308, 40);
			this.labelParserFileExtRef.TabIndex = 1;
			this.labelParserFileExtRef.Text = "The collection of file extensions is used to identify parsable page resources, se" +
				"parate file extensions by white space.  (For example:   htm html asp jsp php)";
			// 
			// buttonParserLinkTagCollection
			// 
			this.buttonParserLinkTagCollection.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonParserLinkTagCollection.Location = new System.Drawing.Point(282, 104);
			this.buttonParserLinkTagCollection.Name = "buttonParserLinkTagCollection";
			this.buttonParserLinkTagCollection.Size = new System.Drawing.Size(72, 23);
			this.buttonParserLinkTagCollection.TabIndex = 5;
			this.buttonParserLinkTagCollection.Text = "Link Tags";
			this.buttonParserLinkTagCollection.Click += new System.EventHandler(this.buttonParserLinkTagCollection_Click);
			// 
			// labelPageTagCollectInfo
			// 
			this.labelPageTagCollectInfo.Location = new System.Drawing.Point(48, 100);
			this.labelPageTagCollectInfo.Name = "labelPageTagCollectInfo";
			this.labelPageTagCollectInfo.Size = new System.Drawing.Size(240, 28);
			this.labelPageTagCollectInfo.TabIndex = 4;
			this.labelPageTagCollectInfo.Text = "The collection of link tags is used to identify links from parsable page resource" +
				"s.";
			// 
			// groupBoxParserConnection
			// 
			this.groupBoxParserConnection.Controls.AddRange(new System.Windows.Forms.Control[] {
																									this.pictureBoxParserConnectionSettings,
																									this.textBoxParserPause,
																									this.labelParserPause,
																									this.textBoxParserRetries,
																									this.labelParserRetries,
																									this.textBoxParserTimeout,
																									this.labelParserTimeout,
																									this.labelParserConnectionSettings});
			this.groupBoxParserConnection.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBoxParserConnection.Location = new System.Drawing.Point(10, 69);
			this.groupBoxParserConnection.Name = "groupBoxParserConnection";
			this.groupBoxParserConnection.Size = new System.Drawing.Size(362, 70);
			this.groupBoxParserConnection.TabIndex = 5;
			this.groupBoxParserConnection.TabStop = false;
			this.groupBoxParserConnection.Text = "Connection settings";
			// 
			// pictureBoxParserConnectionSettings
			// 
			this.pictureBoxParserConnectionSettings.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxParserConnectionSettings.Image")));
			this.pictureBoxParserConnectionSettings.Location = new System.Drawing.Point(8, 20);
			this.pictureBoxParserConnectionSettings.Name = "pictureBoxParserConnectionSettings";
			this.pictureBoxParserConnectionSettings.Size = new System.Drawing.Size(32, 32);
			this.pictureBoxParserConnectionSettings.TabIndex = 7;
			this.pictureBoxParserConnectionSettings.TabStop = false;
			// 
			// textBoxParserPause
			// 
			this.textBoxParserPause.Location = new System.Drawing.Point(320, 40);
			this.textBoxParserPause.Name = "textBoxParserPause";
			this.textBoxParserPause.Size = new System.Drawing.Size(34, 20);
			this.textBoxParserPause.TabIndex = 6;
			this.textBoxParserPause.Text = "";
			// 
			// labelParserPause
			// 
			this.labelParserPause.Location = new System.Drawing.Point(256, 40);
			this.labelParserPause.Name = "labelParserPause";
			this.labelParserPause.Size = new System.Drawing.Size(72, 16);
			this.labelParserPause.TabIndex = 5;
			this.labelParserPause.Text = "Pause (sec):";
			// 
			// textBoxParserRetries
			// 
			this.textBoxParserRetries.Location = new System.Drawing.Point(208, 40);
			this.textBoxParserRetries.Name = "textBoxParserRetries";
			this.textBoxParserRetries.Size = new System.Drawing.Size(34, 20);
			this.textBoxParserRetries.TabIndex = 4;
			this.textBoxParserRetries.Text = "";
			// 
			// labelParserRetries
			// 
			this.labelParserRetries.Location = new System.Drawing.Point(168, 40);
			this.labelParserRetries.Name = "labelParserRetries";
			this.labelParserRetries.Size = new System.Drawing.Size(48, 16);
			this.labelParserRetries.TabIndex = 3;
			this.labelParserRetries.Text = "Retries:";
			// 
			// textBoxParserTimeout
			// 
			this.textBoxParserTimeout.Location = new System.Drawing.Point(120, 40);
			this.textBoxParserTimeout.Name = "textBoxParserTimeout";
			this.textBoxParserTimeout.Size = new System.Drawing.Size(34, 20);
			this.textBoxParserTimeout.TabIndex = 2;
			this.textBoxParserTimeout.Text = "";
			// 
			// labelParserTimeout
			// 
			this.labelParserTimeout.Location = new System.Drawing.Point(48, 40);
			this.labelParserTimeout.Name = "labelParserTimeout";
			this.labelParserTimeout.Size = new System.Drawing.Size(80, 16);
			this.labelParserTimeout.TabIndex = 1;
			this.labelParserTimeout.Text = "Timeout (sec):";
			// 
			// labelParserConnectionSettings
			// 
			this.labelParserConnectionSettings.Location = new System.Drawing.Point(48, 16);
			this.labelParserConnectionSettings.Name = "labelParserConnectionSettings";
			this.labelParserConnectionSettings.Size = new System.Drawing.Size(308, 16);
			this.labelParserConnectionSettings.TabIndex = 0;
			this.labelParserConnectionSettings.Text = "The settings of making Web connections.";
			// 
			// groupBoxThreadPriority
			// 
			this.groupBoxThreadPriority.Controls.AddRange(new System.Windows.Forms.Control[] {
																								 this.comboBoxParserPriority,
																								 this.pictureBoxParserPriority,
																								 this.labelPagePriorityMsg});
			this.groupBoxThreadPriority.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBoxThreadPriority.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBoxThreadPriority.Location = new System.Drawing.Point(10, 10);
			this.groupBoxThreadPriority.Name = "groupBoxThreadPriority";
			this.groupBoxThreadPriority.Size = new System.Drawing.Size(362, 54);
			this.groupBoxThreadPriority.TabIndex = 4;
			this.groupBoxThreadPriority.TabStop = false;
			this.groupBoxThreadPriority.Text = "Priority";
			// 
			// comboBoxParserPriority
			// 
			this.comboBoxParserPriority.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxParserPriority.Items.AddRange(new object[] {
																		"Lowest",
																		"Below Normal",
																		"Normal",
																		"Above Normal",
																		"Highest"});
			this.comboBoxParserPriority.Location = new System.Drawing.Point(248, 20);
			this.comboBoxParserPriority.Name = "comboBoxParserPriority";
			this.comboBoxParserPriority.Size = new System.Drawing.Size(106, 21);
			this.comboBoxParserPriority.TabIndex = 5;
			// 
			// pictureBoxParserPriority
			// 
			this.pictureBoxParserPriority.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxParserPriority.Image")));
			this.pictureBoxParserPriority.Location = new System.Drawing.Point(8, 15);
			this.pictureBoxParserPriority.Name = "pictureBoxParserPriority";
			this.pictureBoxParserPriority.Size = new System.Drawing.Size(32, 32);
			this.pictureBoxParserPriority.TabIndex = 4;
			this.pictureBoxParserPriority.TabStop = false;
			// 
			// labelPagePriorityMsg
			// 
			this.labelPagePriorityMsg.Location = new System.Drawing.Point(48, 24);
			this.labelPagePriorityMsg.Name = "labelPagePriorityMsg";
			this.labelPagePriorityMsg.Size = new System.Drawing.Size(184, 16);
			this.labelPagePriorityMsg.TabIndex = 1;
			this.labelPagePriorityMsg.Text = "The priority of parsing Web pages:";
			// 
			// tabPageDownloader
			// 
			this.tabPageDownloader.Controls.AddRange(new System.Windows.Forms.Control[] {
																							this.groupBoxDownloaderConnectionSettings,
																							this.groupBoxConnection,
																							this.groupBoxDownloaderPriority});
			this.tabPageDownloader.DockPadding.All = 10;
			this.tabPageDownloader.Location = new System.Drawing.Point(4, 22);
			this.tabPageDownloader.Name = "tabPageDownloader";
			this.tabPageDownloader.Size = new System.Drawing.Size(382, 342);
			this.tabPageDownloader.TabIndex = 1;
			this.tabPageDownloader.Text = "Downloader(s)";
			this.tabPageDownloader.ToolTipText = "Download Preference";
			this.tabPageDownloader.Visible = false;
			// 
			// groupBoxDownloaderConnectionSettings
			// 
			this.groupBoxDownloaderConnectionSettings.Controls.AddRange(new System.Windows.Forms.Control[] {
																											   this.pictureBoxDownloaderConnectionSettings,
																											   this.textBoxDownloaderPause,
																											   this.labelDownloaderPause,
																											   this.textBoxDownloaderRetries,
																											   this.labelDownloaderRetries,
																											   this.textBoxDownloaderTimeout,
																											   this.labelDownloaderTimeout,
																											   this.labelDownloaderConnectionSettings});
			this.groupBoxDownloaderConnectionSettings.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBoxDownloaderConnectionSettings.Location = new System.Drawing.Point(10, 69);
			this.groupBoxDownloaderConnectionSettings.Name = "groupBoxDownloaderConnectionSettings";
			this.groupBoxDownloaderConnectionSettings.Size = new System.Drawing.Size(362, 70);
			this.groupBoxDownloaderConnectionSettings.TabIndex = 9;
			this.groupBoxDownloaderConnectionSettings.TabStop = false;
			this.groupBoxDownloaderConnectionSettings.Text = "Connection settings";
			// 
			// pictureBoxDownloaderConnectionSettings
			// 
			this.pictureBoxDownloaderConnectionSettings.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxDownloaderConnectionSettings.Image")));
			this.pictureBoxDownloaderConnectionSettings.Location = new System.Drawing.Point(8, 20);
			this.pictureBoxDownloaderConnectionSettings.Name = "pictureBoxDownloaderConnectionSettings";
			this.pictureBoxDownloaderConnectionSettings.Size = new System.Drawing.Size(32, 32);
			this.pictureBoxDownloaderConnectionSettings.TabIndex = 7;
			this.pictureBoxDownloaderConnectionSettings.TabStop = false;
			// 
			// textBoxDownloaderPause
			// 
			this.textBoxDownloaderPause.Location = new System.Drawing.Point(320, 40);
			this.textBoxDownloaderPause.Name = "textBoxDownloaderPause";
			this.textBoxDownloaderPause.Size = new System.Drawing.Size(34, 20);
			this.textBoxDownloaderPause.TabIndex = 6;
			this.textBoxDownloaderPause.Text = "";
			// 
			// labelDownloaderPause
			// 
			this.labelDownloaderPause.Location = new System.Drawing.Point(256, 40);
			this.labelDownloaderPause.Name = "labelDownloaderPause";
			this.labelDownloaderPause.Size = new System.Drawing.Size(72, 16);
			this.labelDownloaderPause.TabIndex = 5;
			this.labelDownloaderPause.Text = "Pause (sec):";
			// 
			// textBoxDownloaderRetries
			// 
			this.textBoxDownloaderRetries.Location = new System.Drawing.Point(208, 40);
			this.textBoxDownloaderRetries.Name = "textBoxDownloaderRetries";
			this.textBoxDownloaderRetries.Size = new System.Drawing.Size(34, 20);
			this.textBoxDownloaderRetries.TabIndex = 4;
			this.textBoxDownloaderRetries.Text = "";
			// 
			// labelDownloaderRetries
			// 
			this.labelDownloaderRetries.Location = new System.Drawing.Point(168, 40);
			this.labelDownloaderRetries.Name = "labelDownloaderRetries";
			this.labelDownloaderRetries.Size = new System.Drawing.Size(48, 16);
			this.labelDownloaderRetries.TabIndex = 3;
			this.labelDownloaderRetries.Text = "Retries:";
			// 
			// textBoxDownloaderTimeout
			// 
			this.textBoxDownloaderTimeout.Location = new System.Drawing.Point(120, 40);
			this.textBoxDownloaderTimeout.Name = "textBoxDownloaderTimeout";
			this.textBoxDownloaderTimeout.Size = new System.Drawing.Size(34, 20);
			this.textBoxDownloaderTimeout.TabIndex = 2;
			this.textBoxDownloaderTimeout.Text = "";
			// 
			// labelDownloaderTimeout
			// 
			this.labelDownloaderTimeout.Location = new System.Drawing.Point(48, 40);
			this.labelDownloaderTimeout.Name = "labelDownloaderTimeout";
			this.labelDownloaderTimeout.Size = new System.Drawing.Size(80, 16);
			this.labelDownloaderTimeout.TabIndex = 1;
			this.labelDownloaderTimeout.Text = "Timeout (sec):";
			// 
			// labelDownloaderConnectionSettings
			// 
			this.labelDownloaderConnectionSettings.Location = new System.Drawing.Point(48, 16);
			this.labelDownloaderConnectionSettings.Name = "labelDownloaderConnectionSettings";
			this.labelDownloaderConnectionSettings.Size = new System.Drawing.Size(308, 16);
			this.labelDownloaderConnectionSettings.TabIndex = 0;
			this.labelDownloaderConnectionSettings.Text = "The settings of making Web connections.";
			// 
			// groupBoxConnection
			// 
			this.groupBoxConnection.Controls.AddRange(new System.Windows.Forms.Control[] {
																							 this.pictureBoxDownloaderConnection,
																							 this.labelConnectionMsg,
																							 this.trackBarDownloadConnections,
																							 this.labelDownloadConnections,
																							 this.labelDownloadConnectionNumber});
			this.groupBoxConnection.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBoxConnection.Location = new System.Drawing.Point(10, 144);
			this.groupBoxConnection.Name = "groupBoxConnection";
			this.groupBoxConnection.Size = new System.Drawing.Size(362, 104);
			this.groupBoxConnection.TabIndex = 10;
			this.groupBoxConnection.TabStop = false;
			this.groupBoxConnection.Text = "Connection/downloader number";
			// 
			// pictureBoxDownloaderConnection
			// 
			this.pictureBoxDownloaderConnection.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxDownloaderConnection.Image")));
			this.pictureBoxDownloaderConnection.Location = new System.Drawing.Point(8, 20);
			this.pictureBoxDownloaderConnection.Name = "pictureBoxDownloaderConnection";
			this.pictureBoxDownloaderConnection.Size = new System.Drawing.Size(32, 32);
			this.pictureBoxDownloaderConnection.TabIndex = 6;
			this.pictureBoxDownloaderConnection.TabStop = false;
			// 
			// labelConnectionMsg
			// 
			this.labelConnectionMsg.Location = new System.Drawing.Point(48, 16);
			this.labelConnectionMsg.Name = "labelConnectionMsg";
			this.labelConnectionMsg.Size = new System.Drawing.Size(308, 40);
			this.labelConnectionMsg.TabIndex = 5;
			this.labelConnectionMsg.Text = "The number of connections (downloaders) to be used to download files.  Use less c" +
				"onnections to download small files and use more connections to download large f" +
				"iles.";
			// 
			// trackBarDownloadConnections
			// 
			this.trackBarDownloadConnections.LargeChange = 1;
			this.trackBarDownloadConnections.Location = new System.Drawing.Point(112, 56);
			this.trackBarDownloadConnections.Maximum = 50;
			this.trackBarDownloadConnections.Name = "trackBarDownloadConnections";
			this.trackBarDownloadConnections.Size = new System.Drawing.Size(224, 42);
			this.trackBarDownloadConnections.TabIndex = 0;
			this.trackBarDownloadConnections.Value = 3;
			this.trackBarDownloadConnections.Scroll += new System.EventHandler(this.trackBarDownloadConnections_Scroll);
			// 
			// labelDownloadConnections
			// 
			this.labelDownloadConnections.Location = new System.Drawing.Point(48, 64);
			this.labelDownloadConnections.Name = "labelDownloadConnections";
			this.labelDownloadConnections.Size = new System.Drawing.Size(72, 16);
			this.labelDownloadConnections.TabIndex = 1;
			this.labelDownloadConnections.Text = "Connections:";
			// 
			// labelDownloadConnectionNumber
			// 
			this.labelDownloadConnectionNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelDownloadConnectionNumber.Location = new System.Drawing.Point(336, 64);
			this.labelDownloadConnectionNumber.Name = "labelDownloadConnectionNumber";
			this.labelDownloadConnectionNumber.Size = new System.Drawing.Size(24, 16);
			this.labelDownloadConnectionNumber.TabIndex = 4;
			this.labelDownloadConnectionNumber.Text = "3";
			// 
			// groupBoxDownloaderPriority
			// 
			this.groupBoxDownloaderPriority.Controls.AddRange(new System.Windows.Forms.Control[] {
																									 this.comboBoxDownloaderPriority,
																									 this.pictureBoxDownloaderPriority,
																									 this.labelDownloadPriorities});
			this.groupBoxDownloaderPriority.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBoxDownloaderPriority.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBoxDownloaderPriority.Location = new System.Drawing.Point(10, 10);
			this.groupBoxDownloaderPriority.Name = "groupBoxDownloaderPriority";
			this.groupBoxDownloaderPriority.Size = new System.Drawing.Size(362, 54);
			this.groupBoxDownloaderPriority.TabIndex = 8;
			this.groupBoxDownloaderPriority.TabStop = false;
			this.groupBoxDownloaderPriority.Text = "Priority";
			// 
			// comboBoxDownloaderPriority
			// 
			this.comboBoxDownloaderPriority.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDownloaderPriority.Items.AddRange(new object[] {
																			"Lowest",
																			"Below Normal",
																			"Normal",
																			"Above Normal",
																			"Highest"});
			this.comboBoxDownloaderPriority.Location = new System.Drawing.Point(248, 20);
			this.comboBoxDownloaderPriority.Name = "comboBoxDownloaderPriority";
			this.comboBoxDownloaderPriority.Size = new System.Drawing.Size(106, 21);
			this.comboBoxDownloaderPriority.TabIndex = 8;
			// 
			// pictureBoxDownloaderPriority
			// 
			this.pictureBoxDownloaderPriority.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxDownloaderPriority.Image")));
			this.pictureBoxDownloaderPriority.Location = new System.Drawing.Point(8, 15);
			this.pictureBoxDownloaderPriority.Name = "pictureBoxDownloaderPriority";
			this.pictureBoxDownloaderPriority.Size = new System.Drawing.Size(32, 32);
			this.pictureBoxDownloaderPriority.TabIndex = 7;
			this.pictureBoxDownloaderPriority.TabStop = false;
			// 
			// labelDownloadPriorities
			// 
			this.labelDownloadPriorities.Location = new System.Drawing.Point(48, 24);
			this.labelDownloadPriorities.Name = "labelDownloadPriorities";
			this.labelDownloadPriorities.Size = new System.Drawing.Size(200, 16);
			this.labelDownloadPriorities.TabIndex = 2;
			this.labelDownloadPriorities.Text = "The priority of downloading Web files:";
			// 
			// tabPageMirroring
			// 
			this.tabPageMirroring.Controls.AddRange(new System.Windows.Forms.Control[] {
																						   this.groupBoxLinks});
			this.tabPageMirroring.Location = new System.Drawing.Point(4, 22);
			this.tabPageMirroring.Name = "tabPageMirroring";
			this.tabPageMirroring.Size = new System.Drawing.Size(382, 342);
			this.tabPageMirroring.TabIndex = 5;
			this.tabPageMirroring.Text = "Mirroring";
			// 
			// groupBoxLinks
			// 
			this.groupBoxLinks.Controls.AddRange(new System.Windows.Forms.Control[] {
																						this.pictureBoxLinksAndFiles,
																						this.groupBoxFileNameConversions,
																						this.groupBoxUnretrievedLinks,
																						this.checkBoxAppendHtmExtensionToPages,
																						this.checkBoxLocalizeRetrievedLinks});
			this.groupBoxLinks.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBoxLinks.Location = new System.Drawing.Point(10, 10);
			this.groupBoxLinks.Name = "groupBoxLinks";
			this.groupBoxLinks.Size = new System.Drawing.Size(360, 326);
			this.groupBoxLinks.TabIndex = 0;
			this.groupBoxLinks.TabStop = false;
			this.groupBoxLinks.Text = "Links and files";
			// 
			// pictureBoxLinksAndFiles
			// 
			this.pictureBoxLinksAndFiles.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxLinksAndFiles.Image")));
			this.pictureBoxLinksAndFiles.Location = new System.Drawing.Point(8, 20);
			this.pictureBoxLinksAndFiles.Name = "pictureBoxLinksAndFiles";
			this.pictureBoxLinksAndFiles.Size = new System.Drawing.Size(32, 32);
			this.pictureBoxLinksAndFiles.TabIndex = 4;
			this.pictureBoxLinksAndFiles.TabStop = false;
			// 
			// groupBoxFileNameConversions
			// 
			this.groupBoxFileNameConversions.Controls.AddRange(new System.Windows.Forms.Control[] {
																									  this.radioButtonFileNameConversionsConvertPageMediaFileNames,
																									  this.radioButtonFileNameConversionsConvertMediaFileNames,
																									  this.radioButtonFileNameConversionsConvertPageFileNames,
																									  this.radioButtonFileNameConversionsDoNotConvert,
																									  this.labelLinkConversions});
			this.groupBoxFileNameConversions.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBoxFileNameConversions.Location = new System.Drawing.Point(48, 175);
			this.groupBoxFileNameConversions.Name = "groupBoxFileNameConversions";
			this.groupBoxFileNameConversions.Size = new System.Drawing.Size(299, 139);
			this.groupBoxFileNameConversions.TabIndex = 3;
			this.groupBoxFileNameConversions.TabStop = false;
			this.groupBoxFileNameConversions.Text = "Filename conversions";
			// 
			// radioButtonFileNameConversionsConvertPageMediaFileNames
			// 
			this.radioButtonFileNameConversionsConvertPageMediaFileNames.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButtonFileNameConversionsConvertPageMediaFileNames.Location = new System.Drawing.Point(16, 118);
			this.radioButtonFileNameConversionsConvertPageMediaFileNames.Name = "radioButtonFileNameConversionsConvertPageMediaFileNames";
			this.radioButtonFileNameConversionsConvertPageMediaFileNames.Size = new System.Drawing.Size(272, 16);
			this.radioButtonFileNameConversionsConvertPageMediaFileNames.TabIndex = 4;
			this.radioButtonFileNameConversionsConvertPageMediaFileNames.Text = "Convert both page and media filenames";
			// 
			// radioButtonFileNameConversionsConvertMediaFileNames
			// 
			this.radioButtonFileNameConversionsConvertMediaFileNames.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButtonFileNameConversionsConvertMediaFileNames.Location = new System.Drawing.Point(16, 98);
			this.radioButtonFileNameConversionsConvertMediaFileNames.Name = "radioButtonFileNameConversionsConvertMediaFileNames";
			this.radioButtonFileNameConversionsConvertMediaFileNames.Size = new System.Drawing.Size(272, 16);
			this.radioButtonFileNameConversionsConvertMediaFileNames.TabIndex = 3;
			this.radioButtonFileNameConversionsConvertMediaFileNames.Text = "Convert only media filenames";
			// 
			// radioButtonFileNameConversionsConvertPageFileNames
			// 
			this.radioButtonFileNameConversionsConvertPageFileNames.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButtonFileNameConversionsConvertPageFileNames.Location = new System.Drawing.Point(16, 78);
			this.radioButtonFileNameConversionsConvertPageFileNames.Name = "radioButtonFileNameConversionsConvertPageFileNames";
			this.radioButtonFileNameConversionsConvertPageFileNames.Size = new System.Drawing.Size(272, 16);
			this.radioButtonFileNameConversionsConvertPageFileNames.TabIndex = 2;
			this.radioButtonFileNameConversionsConvertPageFileNames.Text = "Convert only page filenames";
			// 
			// radioButtonFileNameConversionsDoNotConvert
			// 
			this.radioButtonFileNameConversionsDoNotConvert.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButtonFileNameConversionsDoNotConvert.Location = new System.Drawing.Point(16, 58);
			this.radioButtonFileNameConversionsDoNotConvert.Name = "radioButtonFileNameConversionsDoNotConvert";
			this.radioButtonFileNameConversionsDoNotConvert.Size = new System.Drawing.Size(272, 16);
			this.radioButtonFileNameConversionsDoNotConvert.TabIndex = 1;
			this.radioButtonFileNameConversionsDoNotConvert.Text = "Do not convert any filenames";
			// 
			// labelLinkConversions
			// 
			this.labelLinkConversions.Location = new System.Drawing.Point(16, 16);
			this.labelLinkConversions.Name = "labelLinkConversions";
			this.labelLinkConversions.Size = new System.Drawing.Size(272, 42);
			this.labelLinkConversions.TabIndex = 0;
			this.labelLinkConversions.Text = "Converting filenames to have at most 10 characters in length may make these file" +
				"s readable on operating systems which use short filenames.";
			// 
			// groupBoxUnretrievedLinks
			// 
			this.groupBoxUnretrievedLinks.Controls.AddRange(new System.Windows.Forms.Control[] {
																								   this.radioButtonUnretrievedLinksLinkToFileLocation,
																								   this.radioButtonUnretrievedLinksLinkToFileDirectory,
																								   this.radioButtonUnretrievedLinksLinkToInternetLocation,
																								   this.radioButtonUnretrievedLinksLinkToMsg});
			this.groupBoxUnretrievedLinks.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBoxUnretrievedLinks.Location = new System.Drawing.Point(48, 72);
			this.groupBoxUnretrievedLinks.Name = "groupBoxUnretrievedLinks";
			this.groupBoxUnretrievedLinks.Size = new System.Drawing.Size(299, 98);
			this.groupBoxUnretrievedLinks.TabIndex = 2;
			this.groupBoxUnretrievedLinks.TabStop = false;
			this.groupBoxUnretrievedLinks.Text = "Unretrieved links";
			// 
			// radioButtonUnretrievedLinksLinkToFileLocation
			// 
			this.radioButtonUnretrievedLinksLinkToFileLocation.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButtonUnretrievedLinksLinkToFileLocation.Location = new System.Drawing.Point(16, 76);
			this.radioButtonUnretrievedLinksLinkToFileLocation.Name = "radioButtonUnretrievedLinksLinkToFileLocation";
			this.radioButtonUnretrievedLinksLinkToFileLocation.Size = new System.Drawing.Size(272, 16);
			this.radioButtonUnretrievedLinksLinkToFileLocation.TabIndex = 3;
			this.radioButtonUnretrievedLinksLinkToFileLocation.Text = "Link to the location where the file will be saved";
			// 
			// radioButtonUnretrievedLinksLinkToFileDirectory
			// 
			this.radioButtonUnretrievedLinksLinkToFileDirectory.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButtonUnretrievedLinksLinkToFileDirectory.Location = new System.Drawing.Point(16, 56);
			this.radioButtonUnretrievedLinksLinkToFileDirectory.Name = "radioButtonUnretrievedLinksLinkToFileDirectory";
			this.radioButtonUnretrievedLinksLinkToFileDirectory.Size = new System.Drawing.Size(272, 16);
			this.radioButtonUnretrievedLinksLinkToFileDirectory.TabIndex = 2;
			this.radioButtonUnretrievedLinksLinkToFileDirectory.Text = "Link to the directory where the file will be saved";
			// 
			// radioButtonUnretrievedLinksLinkToInternetLocation
			// 
			this.radioButtonUnretrievedLinksLinkToInternetLocation.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButtonUnretrievedLinksLinkToInternetLocation.Location = new System.Drawing.Point(16, 36);
			this.radioButtonUnretrievedLinksLinkToInternetLocation.Name = "radioButtonUnretrievedLinksLinkToInternetLocation";
			this.radioButtonUnretrievedLinksLinkToInternetLocation.Size = new System.Drawing.Size(272, 16);
			this.radioButtonUnretrievedLinksLinkToInternetLocation.TabIndex = 1;
			this.radioButtonUnretrievedLinksLinkToInternetLocation.Text = "Link to the Internet location for the file";
			// 
			// radioButtonUnretrievedLinksLinkToMsg
			// 
			this.radioButtonUnretrievedLinksLinkToMsg.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButtonUnretrievedLinksLinkToMsg.Location = new System.Drawing.Point(16, 16);
			this.radioButtonUnretrievedLinksLinkToMsg.Name = "radioButtonUnretrievedLinksLinkToMsg";
			this.radioButtonUnretrievedLinksLinkToMsg.Size = new System.Drawing.Size(272, 16);
			this.radioButtonUnretrievedLinksLinkToMsg.TabIndex = 0;
			this.radioButtonUnretrievedLinksLinkToMsg.Text = "Link to a message for explanation";
			// 
			// checkBoxAppendHtmExtensionToPages
			// 
			this.checkBoxAppendHtmExtensionToPages.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxAppendHtmExtensionToPages.Location = new System.Drawing.Point(48, 40);
			this.checkBoxAppendHtmExtensionToPages.Name = "checkBoxAppendHtmExtensionToPages";
			this.checkBoxAppendHtmExtensionToPages.Size = new System.Drawing.Size(308, 24);
			this.checkBoxAppendHtmExtensionToPages.TabIndex = 1;
			this.checkBoxAppendHtmExtensionToPages.Text = "Append .htm to page files where necessary";
			// 
			// checkBoxLocalizeRetrievedLinks
			// 
			this.checkBoxLocalizeRetrievedLinks.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxLocalizeRetrievedLinks.Location = new System.Drawing.Point(48, 16);
			this.checkBoxLocalizeRetrievedLinks.Name = "checkBoxLocalizeRetrievedLinks";
			this.checkBoxLocalizeRetrievedLinks.Size = new System.Drawing.Size(308, 24);
			this.checkBoxLocalizeRetrievedLinks.TabIndex = 0;
			this.checkBoxLocalizeRetrievedLinks.Text = "Localize all retrieved links for offline browsing";
			this.checkBoxLocalizeRetrievedLinks.CheckedChanged += new System.EventHandler(this.checkBoxLocalizeRetrievedLinks_CheckedChanged);
			// 
			// tabPageCookies
			// 
			this.tabPageCookies.Controls.AddRange(new System.Windows.Forms.Control[] {
																						 this.groupBoxCookies});
			this.tabPageCookies.Location = new System.Drawing.Point(4, 22);
			this.tabPageCookies.Name = "tabPageCookies";
			this.tabPageCookies.Size = new System.Drawing.Size(382, 342);
			this.tabPageCookies.TabIndex = 4;
			this.tabPageCookies.Text = "Cookies";
			// 
			// groupBoxCookies
			// 
			this.groupBoxCookies.Controls.AddRange(new System.Windows.Forms.Control[] {
																						  this.pictureBoxCookies,
																						  this.buttonCookiesRemove,
																						  this.buttonCookiesEdit,
																						  this.buttonCookiesAdd,
																						  this.listViewCookiesCustom,
																						  this.checkBoxCookiesCustom,
																						  this.checkBoxCookiesImportFromIE,
																						  this.checkBoxCookiesAcceptAndReturn,
																						  this.label1});
			this.groupBoxCookies.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBoxCookies.Location = new System.Drawing.Point(10, 10);
			this.groupBoxCookies.Name = "groupBoxCookies";
			this.groupBoxCookies.Size = new System.Drawing.Size(360, 326);
			this.groupBoxCookies.TabIndex = 0;
			this.groupBoxCookies.TabStop = false;
			this.groupBoxCookies.Text = "Cookies";
			// 
			// pictureBoxCookies
			// 
			this.pictureBoxCookies.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxCookies.Image")));
			this.pictureBoxCookies.Location = new System.Drawing.Point(8, 20);
			this.pictureBoxCookies.Name = "pictureBoxCookies";
			this.pictureBoxCookies.Size = new System.Drawing.Size(32, 32);
			this.pictureBoxCookies.TabIndex = 8;
			this.pictureBoxCookies.TabStop = false;
			// 
			// buttonCookiesRemove
			// 
			this.buttonCookiesRemove.Enabled = false;
			this.buttonCookiesRemove.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonCookiesRemove.Location = new System.Drawing.Point(256, 264);
			this.buttonCookiesRemove.Name = "buttonCookiesRemove";
			this.buttonCookiesRemove.Size = new System.Drawing.Size(98, 23);
			this.buttonCookiesRemove.TabIndex = 7;
			this.buttonCookiesRemove.Text = "Remove";
			this.buttonCookiesRemove.Click += new System.EventHandler(this.buttonCookiesRemove_Click);
			// 
			// buttonCookiesEdit
			// 
			this.buttonCookiesEdit.Enabled = false;
			this.buttonCookiesEdit.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonCookiesEdit.Location = new System.Drawing.Point(156, 264);
			this.buttonCookiesEdit.Name = "buttonCookiesEdit";
			this.buttonCookiesEdit.Size = new System.Drawing.Size(98, 23);
			this.buttonCookiesEdit.TabIndex = 6;
			this.buttonCookiesEdit.Text = "Edit...";
			this.buttonCookiesEdit.Click += new System.EventHandler(this.buttonCookiesEdit_Click);
			// 
			// buttonCookiesAdd
			// 
			this.buttonCookiesAdd.Enabled = false;
			this.buttonCookiesAdd.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonCookiesAdd.Location = new System.Drawing.Point(56, 264);
			this.buttonCookiesAdd.Name = "buttonCookiesAdd";
			this.buttonCookiesAdd.Size = new System.Drawing.Size(98, 23);
			this.buttonCookiesAdd.TabIndex = 5;
			this.buttonCookiesAdd.Text = "Add...";
			this.buttonCookiesAdd.Click += new System.EventHandler(this.buttonCookiesAdd_Click);
			// 
			// listViewCookiesCustom
			// 
			this.listViewCookiesCustom.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																									 this.columnHeaderName,
																									 this.columnHeaderValue,
																									 this.columnHeaderDomain,
																									 this.columnHeaderPath});
			this.listViewCookiesCustom.Enabled = false;
			this.listViewCookiesCustom.FullRowSelect = true;
			this.listViewCookiesCustom.GridLines = true;
			this.listViewCookiesCustom.HideSelection = false;
			this.listViewCookiesCustom.Location = new System.Drawing.Point(56, 160);
			this.listViewCookiesCustom.MultiSelect = false;
			this.listViewCookiesCustom.Name = "listViewCookiesCustom";
			this.listViewCookiesCustom.Size = new System.Drawing.Size(298, 104);
			this.listViewCookiesCustom.TabIndex = 4;
			this.listViewCookiesCustom.View = System.Windows.Forms.View.Details;
			// 
			// columnHeaderName
			// 
			this.columnHeaderName.Text = "Name";
			this.columnHeaderName.Width = 72;
			// 
			// columnHeaderValue
			// 
			this.columnHeaderValue.Text = "Value";
			this.columnHeaderValue.Width = 72;
			// 
			// columnHeaderDomain
			// 
			this.columnHeaderDomain.Text = "Domain";
			this.columnHeaderDomain.Width = 72;
			// 
			// columnHeaderPath
			// 
			this.columnHeaderPath.Text = "Path";
			this.columnHeaderPath.Width = 68;
			// 
			// checkBoxCookiesCustom
			// 
			this.checkBoxCookiesCustom.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxCookiesCustom.Location = new System.Drawing.Point(48, 136);
			this.checkBoxCookiesCustom.Name = "checkBoxCookiesCustom";
			this.checkBoxCookiesCustom.Size = new System.Drawing.Size(308, 24);
			this.checkBoxCookiesCustom.TabIndex = 3;
			this.checkBoxCookiesCustom.Text = "Use your own cookies:";
			this.checkBoxCookiesCustom.CheckedChanged += new System.EventHandler(this.checkBoxCookiesCustom_CheckedChanged);
			// 
			// checkBoxCookiesImportFromIE
			// 
			this.checkBoxCookiesImportFromIE.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxCookiesImportFromIE.Location = new System.Drawing.Point(48, 104);
			this.checkBoxCookiesImportFromIE.Name = "checkBoxCookiesImportFromIE";
			this.checkBoxCookiesImportFromIE.Size = new System.Drawing.Size(308, 24);
			this.checkBoxCookiesImportFromIE.TabIndex = 2;
			this.checkBoxCookiesImportFromIE.Text = "Import cookies from Internet Explorer";
			// 
			// checkBoxCookiesAcceptAndReturn
			// 
			this.checkBoxCookiesAcceptAndReturn.Checked = true;
			this.checkBoxCookiesAcceptAndReturn.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxCookiesAcceptAndReturn.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxCookiesAcceptAndReturn.Location = new System.Drawing.Point(48, 72);
			this.checkBoxCookiesAcceptAndReturn.Name = "checkBoxCookiesAcceptAndReturn";
			this.checkBoxCookiesAcceptAndReturn.Size = new System.Drawing.Size(308, 24);
			this.checkBoxCookiesAcceptAndReturn.TabIndex = 1;
			this.checkBoxCookiesAcceptAndReturn.Text = "Directly accept and return cookies";
			this.checkBoxCookiesAcceptAndReturn.CheckedChanged += new System.EventHandler(this.checkBoxCookiesAcceptAndReturn_CheckedChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(48, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(308, 56);
			this.label1.TabIndex = 0;
			this.label1.Text = "Cookies are small pieces of information which are used by Web sites to identify " +
				"and track their Web clients.  Some sites require the correct cookies to be sent" +
				" in order to retrieve their files.";
			// 
			// tabPagePrivacy
			// 
			this.tabPagePrivacy.Controls.AddRange(new System.Windows.Forms.Control[] {
																						 this.groupBoxPasswordProtection});
			this.tabPagePrivacy.Location = new System.Drawing.Point(4, 22);
			this.tabPagePrivacy.Name = "tabPagePrivacy";
			this.tabPagePrivacy.Size = new System.Drawing.Size(382, 342);
			this.tabPagePrivacy.TabIndex = 3;
			this.tabPagePrivacy.Text = "Privacy";
			this.tabPagePrivacy.Visible = false;
			// 
			// groupBoxPasswordProtection
			// 
			this.groupBoxPasswordProtection.Controls.AddRange(new System.Windows.Forms.Control[] {
																									 this.pictureBoxPrivacy,
																									 this.textBoxPasswordHint,
																									 this.textBoxPasswordConfirm,
																									 this.textBoxPassword,
																									 this.labelPasswordHintInfo,
																									 this.labelHint,
																									 this.labelConfirm,
																									 this.labelPassword,
																									 this.labelPasswordProtectionInfo});
			this.groupBoxPasswordProtection.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBoxPasswordProtection.Location = new System.Drawing.Point(10, 10);
			this.groupBoxPasswordProtection.Name = "groupBoxPasswordProtection";
			this.groupBoxPasswordProtection.Size = new System.Drawing.Size(360, 222);
			this.groupBoxPasswordProtection.TabIndex = 0;
			this.groupBoxPasswordProtection.TabStop = false;
			this.groupBoxPasswordProtection.Text = "Password protection (optional)";
			// 
			// pictureBoxPrivacy
			// 
			this.pictureBoxPrivacy.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxPrivacy.Image")));
			this.pictureBoxPrivacy.Location = new System.Drawing.Point(8, 20);
			this.pictureBoxPrivacy.Name = "pictureBoxPrivacy";
			this.pictureBoxPrivacy.Size = new System.Drawing.Size(32, 44);
			this.pictureBoxPrivacy.TabIndex = 8;
			this.pictureBoxPrivacy.TabStop = false;
			// 
			// textBoxPasswordHint
			// 
			this.textBoxPasswordHint.Location = new System.Drawing.Point(48, 160);
			this.textBoxPasswordHint.Name = "textBoxPasswordHint";
			this.textBoxPasswordHint.Size = new System.Drawing.Size(306, 20);
			this.textBoxPasswordHint.TabIndex = 7;
			this.textBoxPasswordHint.Text = "";
			// 
			// textBoxPasswordConfirm
			// 
			this.textBoxPasswordConfirm.Location = new System.Drawing.Point(48, 112);
			this.textBoxPasswordConfirm.Name = "textBoxPasswordConfirm";
			this.textBoxPasswordConfirm.PasswordChar = '*';
			this.textBoxPasswordConfirm.Size = new System.Drawing.Size(306, 20);
			this.textBoxPasswordConfirm.TabIndex = 6;
			this.textBoxPasswordConfirm.Text = "";
			// 
			// textBoxPassword
			// 
			this.textBoxPassword.Location = new System.Drawing.Point(48, 72);
			this.textBoxPassword.Name = "textBoxPassword";
			this.textBoxPassword.PasswordChar = '*';
			this.textBoxPassword.Size = new System.Drawing.Size(306, 20);
			this.textBoxPassword.TabIndex = 5;
			this.textBoxPassword.Text = "";
			// 
			// labelPasswordHintInfo
			// 
			this.labelPasswordHintInfo.Location = new System.Drawing.Point(48, 184);
			this.labelPasswordHintInfo.Name = "labelPasswordHintInfo";
			this.labelPasswordHintInfo.Size = new System.Drawing.Size(308, 32);
			this.labelPasswordHintInfo.TabIndex = 4;
			this.labelPasswordHintInfo.Text = "A password hint may help you recall your password.  It\'s visible to all users.";
			// 
			// labelHint
			// 
			this.labelHint.Location = new System.Drawing.Point(48, 144);
			this.labelHint.Name = "labelHint";
			this.labelHint.Size = new System.Drawing.Size(308, 23);
			this.labelHint.TabIndex = 3;
			this.labelHint.Text = "Hint (optional):";
			// 
			// labelConfirm
			// 
			this.labelConfirm.Location = new System.Drawing.Point(48, 96);
			this.labelConfirm.Name = "labelConfirm";
			this.labelConfirm.Size = new System.Drawing.Size(308, 23);
			this.labelConfirm.TabIndex = 2;
			this.labelConfirm.Text = "Confirm:";
			// 
			// labelPassword
			// 
			this.labelPassword.Location = new System.Drawing.Point(48, 56);
			this.labelPassword.Name = "labelPassword";
			this.labelPassword.Size = new System.Drawing.Size(308, 23);
			this.labelPassword.TabIndex = 1;
			this.labelPassword.Text = "Password:";
			// 
			// labelPasswordProtectionInfo
			// 
			this.labelPasswordProtectionInfo.Location = new System.Drawing.Point(48, 16);
			this.labelPasswordProtectionInfo.Name = "labelPasswordProtectionInfo";
			this.labelPasswordProtectionInfo.Size = new System.Drawing.Size(308, 32);
			this.labelPasswordProtectionInfo.TabIndex = 0;
			this.labelPasswordProtectionInfo.Text = "Password protection may prevent unauthorized users from running password-protect" +
				"ed projects.";
			// 
			// NewProjectPreferenceStepForm
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.tabControlPreferences});
			this.DockPadding.Bottom = 35;
			this.DockPadding.Left = 5;
			this.DockPadding.Right = 5;
			this.DockPadding.Top = 5;
			this.Name = "NewProjectPreferenceStepForm";
			this.Size = new System.Drawing.Size(392, 368);
			this.tabControlPreferences.ResumeLayout(false);
			this.tabPageSave.ResumeLayout(false);
			this.groupBoxTmpDirectory.ResumeLayout(false);
			this.groupBoxFileNamePollutionControl.ResumeLayout(false);
			this.groupBoxSaveMethod.ResumeLayout(false);
			this.groupBoxSaveDirectory.ResumeLayout(false);
			this.tabPageParser.ResumeLayout(false);
			this.groupBoxParserExploration.ResumeLayout(false);
			this.groupBoxParserReferences.ResumeLayout(false);
			this.groupBoxParserConnection.ResumeLayout(false);
			this.groupBoxThreadPriority.ResumeLayout(false);
			this.tabPageDownloader.ResumeLayout(false);
			this.groupBoxDownloaderConnectionSettings.ResumeLayout(false);
			this.groupBoxConnection.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.trackBarDownloadConnections)).EndInit();
			this.groupBoxDownloaderPriority.ResumeLayout(false);
			this.tabPageMirroring.ResumeLayout(false);
			this.groupBoxLinks.ResumeLayout(false);
			this.groupBoxFileNameConversions.ResumeLayout(false);
			this.groupBoxUnretrievedLinks.ResumeLayout(false);
			this.tabPageCookies.ResumeLayout(false);
			this.groupBoxCookies.ResumeLayout(false);
			this.tabPagePrivacy.ResumeLayout(false);
			this.groupBoxPasswordProtection.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Stays null through both constructors; Dispose(bool) checks it before use.
		/// </summary>
		internal System.ComponentModel.Container container;
		internal System.Windows.Forms.TabControl tabControlPreferences;
		internal System.Windows.Forms.TabPage tabPageSave;
		internal System.Windows.Forms.RadioButton radioButtonFNPCKeepNew;
		internal System.Windows.Forms.RadioButton radioButtonFNPCKeepOld;
		internal System.Windows.Forms.RadioButton radioButtonFNPCKeepAll;
		internal System.Windows.Forms.GroupBox groupBoxSaveMethod;
		internal System.Windows.Forms.RadioButton radioButtonSaveMethodByExtensions;
		internal System.Windows.Forms.RadioButton radioButtonSaveMethodByURLs;
		internal System.Windows.Forms.RadioButton radioButtonSaveMethodAllInOne;
		internal System.Windows.Forms.GroupBox groupBoxSaveDirectory;
		internal System.Windows.Forms.Button buttonSaveDirectoryBrowse;
		internal System.Windows.Forms.TextBox textBoxSaveDirectory;
		internal System.Windows.Forms.TabPage tabPageParser;
		internal System.Windows.Forms.GroupBox groupBoxParserReferences;
		internal System.Windows.Forms.Button buttonParserLinkTagCollection;
		internal System.Windows.Forms.Label labelPageTagCollectInfo;
		internal System.Windows.Forms.GroupBox groupBoxParserConnection;
		internal System.Windows.Forms.TextBox textBoxParserPause;
		internal System.Windows.Forms.Label labelParserPause;
		internal System.Windows.Forms.TextBox textBoxParserRetries;
		internal System.Windows.Forms.Label labelParserRetries;
		internal System.Windows.Forms.TextBox textBoxParserTimeout;
		internal System.Windows.Forms.Label labelParserTimeout;
		internal System.Windows.Forms.Label labelParserConnectionSettings;
		internal System.Windows.Forms.GroupBox groupBoxThreadPriority;
		internal System.Windows.Forms.Label labelPagePriorityMsg;
		internal System.Windows.Forms.TabPage tabPageDownloader;
		internal System.Windows.Forms.GroupBox groupBoxDownloaderConnectionSettings;
		internal System.Windows.Forms.TextBox textBoxDownloaderPause;
		internal System.Windows.Forms.Label labelDownloaderPause;
		internal System.Windows.Forms.TextBox textBoxDownloaderRetries;
		internal System.Windows.Forms.Label labelDownloaderRetries;
		internal System.Windows.Forms.TextBox textBoxDownloaderTimeout;
		internal System.Windows.Forms.Label labelDownloaderTimeout;
		internal System.Windows.Forms.Label labelDownloaderConnectionSettings;
		internal System.Windows.Forms.GroupBox groupBoxConnection;
		internal System.Windows.Forms.Label labelConnectionMsg;
		internal System.Windows.Forms.TrackBar trackBarDownloadConnections;
		internal System.Windows.Forms.Label labelDownloadConnections;
		internal System.Windows.Forms.Label labelDownloadConnectionNumber;
		internal System.Windows.Forms.Label labelDownloadPriorities;
		internal System.Windows.Forms.TabPage tabPagePrivacy;
		internal System.Windows.Forms.GroupBox groupBoxPasswordProtection;
		internal System.Windows.Forms.TextBox textBoxPasswordHint;
		internal System.Windows.Forms.TextBox textBoxPasswordConfirm;
		internal System.Windows.Forms.TextBox textBoxPassword;
		internal System.Windows.Forms.Label labelPasswordHintInfo;
		internal System.Windows.Forms.Label labelHint;
		internal System.Windows.Forms.Label labelConfirm;
		internal System.Windows.Forms.Label labelPassword;
		internal System.Windows.Forms.Label labelPasswordProtectionInfo;
		internal System.Windows.Forms.Label labelParserFileExtRef;
		internal System.Windows.Forms.TextBox textBoxParserFileExtRef;
		internal System.Windows.Forms.GroupBox groupBoxTmpDirectory;
		internal System.Windows.Forms.TextBox textBoxTemporaryDirectory;
		internal System.Windows.Forms.Button buttonTemporaryDirectoryBrowse;
		internal System.Windows.Forms.RadioButton radioButtonTmpDirAsSaveDir;
		internal System.Windows.Forms.RadioButton radioButtonTmpDirSelfSpecify;
		internal System.Windows.Forms.GroupBox groupBoxFileNamePollutionControl;
		internal System.Windows.Forms.PictureBox pictureBoxSaveDir;
		internal System.Windows.Forms.PictureBox pictureBoxTmpDir;
		internal System.Windows.Forms.PictureBox pictureBoxParserPriority;
		internal System.Windows.Forms.PictureBox pictureBoxParserConnectionSettings;
		internal System.Windows.Forms.PictureBox pictureBoxParserReferences;
		internal System.Windows.Forms.PictureBox pictureBoxDownloaderPriority;
		internal System.Windows.Forms.PictureBox pictureBoxDownloaderConnectionSettings;
		internal System.Windows.Forms.PictureBox pictureBoxPrivacy;
		internal System.Windows.Forms.Button buttonParserFileExtCollectionDefault;
		internal System.Windows.Forms.RadioButton radioButtonPreserveDirectoryStructure;
		internal System.Windows.Forms.TabPage tabPageCookies;
		internal System.Windows.Forms.GroupBox groupBoxCookies;
		internal System.Windows.Forms.Label label1;
		internal System.Windows.Forms.ColumnHeader columnHeaderName;
		internal System.Windows.Forms.ColumnHeader columnHeaderValue;
		internal System.Windows.Forms.ColumnHeader columnHeaderDomain;
		internal System.Windows.Forms.ColumnHeader columnHeaderPath;
		internal System.Windows.Forms.ListView listViewCookiesCustom;
		internal System.Windows.Forms.CheckBox checkBoxCookiesCustom;
		internal System.Windows.Forms.CheckBox checkBoxCookiesImportFromIE;
		internal System.Windows.Forms.CheckBox checkBoxCookiesAcceptAndReturn;
		internal System.Windows.Forms.Button buttonCookiesAdd;
		internal System.Windows.Forms.Button buttonCookiesEdit;
		internal System.Windows.Forms.Button buttonCookiesRemove;
		internal System.Windows.Forms.GroupBox groupBoxDownloaderPriority;
		internal System.Windows.Forms.ComboBox comboBoxParserPriority;
		internal System.Windows.Forms.GroupBox groupBoxParserExploration;
		internal System.Windows.Forms.CheckBox checkBoxParserProcessScriptAndEventCodes;
		internal System.Windows.Forms.ComboBox comboBoxDownloaderPriority;
		internal System.Windows.Forms.PictureBox pictureBoxDownloaderConnection;
		internal System.Windows.Forms.PictureBox pictureBoxSaveMethod;
		internal System.Windows.Forms.PictureBox pictureBoxSaveFileNamePolluction;
		internal System.Windows.Forms.PictureBox pictureBoxParserExploration;
		internal System.Windows.Forms.PictureBox pictureBoxCookies;
		internal System.Windows.Forms.TabPage tabPageMirroring;
		internal System.Windows.Forms.GroupBox groupBoxLinks;
		internal System.Windows.Forms.CheckBox checkBoxAppendHtmExtensionToPages;
		internal System.Windows.Forms.GroupBox groupBoxUnretrievedLinks;
		internal System.Windows.Forms.RadioButton radioButtonUnretrievedLinksLinkToMsg;
		internal System.Windows.Forms.RadioButton radioButtonUnretrievedLinksLinkToInternetLocation;
		internal System.Windows.Forms.RadioButton radioButtonUnretrievedLinksLinkToFileDirectory;
		internal System.Windows.Forms.Label labelLinkConversions;
		internal System.Windows.Forms.RadioButton radioButtonUnretrievedLinksLinkToFileLocation;
		internal System.Windows.Forms.CheckBox checkBoxLocalizeRetrievedLinks;
		internal System.Windows.Forms.GroupBox groupBoxFileNameConversions;
		internal System.Windows.Forms.RadioButton radioButtonFileNameConversionsDoNotConvert;
		internal System.Windows.Forms.RadioButton radioButtonFileNameConversionsConvertPageMediaFileNames;
		internal System.Windows.Forms.RadioButton radioButtonFileNameConversionsConvertMediaFileNames;
		internal System.Windows.Forms.RadioButton radioButtonFileNameConversionsConvertPageFileNames;
		internal System.Windows.Forms.PictureBox pictureBoxLinksAndFiles;
		/// <summary>
		/// Shared by every load and store method. The UpdateXxxFromUI methods change this object in
		/// place, so a partly failed validation leaves the sections written before the failure
		/// already updated.
		/// </summary>
		internal Velrinia.WebSpider.Preferences preferences;

		#region implementation IProjectStep

		/// <summary>
		/// The cast binds the call to the base class's public Dispose, which calls the
		/// Dispose(bool) override with disposing true. Calling Dispose() on this type directly
		/// would resolve back to this method and recurse forever.
		/// </summary>
		public void Dispose()
		{
			((UserControl)this).Dispose();
		}

		public System.Windows.Forms.Control FocusControl()
		{
			return this.textBoxSaveDirectory;
		}

		#endregion

		/// <summary>
		/// Save preference methods
		/// </summary>
		protected void UpdatePreferenceUIFromSavePreference(SavePreference savePreference)
		{
			// Codes 0 to 3 map to the four save-method buttons in the same order that
			// GetSaveMethod returns them. Any other code leaves whichever button was already
			// checked.
			switch(savePreference.saveMethod)
			{
				case 0:
					radioButtonSaveMethodAllInOne.Checked=true;
					break;
				case 1:
					radioButtonSaveMethodByURLs.Checked=true;
					break;
				case 2:
					radioButtonSaveMethodByExtensions.Checked=true;
					break;
				case 3:
					radioButtonPreserveDirectoryStructure.Checked=true;
					break;
			}
			this.textBoxSaveDirectory.Text=savePreference.saveDirectory;
			// Setting Enabled explicitly matters when the radio button is already checked:
			// assigning the same Checked value raises no CheckedChanged event, so the handler
			// would not update the text box and browse button.
			if(savePreference.tmpDirectory.Equals(savePreference.saveDirectory))
			{
				this.radioButtonTmpDirAsSaveDir.Checked=true;
				this.textBoxTemporaryDirectory.Enabled=false;
				this.buttonTemporaryDirectoryBrowse.Enabled=false;
			}
			else
			{
				this.radioButtonTmpDirSelfSpecify.Checked=true;
				this.textBoxTemporaryDirectory.Enabled=true;
				this.buttonTemporaryDirectoryBrowse.Enabled=true;
				this.textBoxTemporaryDirectory.Text=savePreference.tmpDirectory;
			}
			// 0 is keep all, 1 is keep old and 2 is keep new. GetFileNamePollutionControlMethod
			// uses the same numbers.
			switch(savePreference.fileNamePollutionControlMethod)
			{
				case 0:
					this.radioButtonFNPCKeepAll.Checked=true;
					break;
				case 1:
					this.radioButtonFNPCKeepOld.Checked=true;
					break;
				case 2:
					this.radioButtonFNPCKeepNew.Checked=true;
					break;
			}
		}

		/// <summary>
		/// Download preference methods
		/// </summary>
		protected void UpdatePreferenceUIFromDownloadPreference(DownloadPreference downloadPreference)
		{
			// TrackBar.Value only accepts 0 to 50 here and throws outside that range. The label is
			// set by hand because the Scroll handler runs only when the user moves the bar, not
			// when code sets Value.
			trackBarDownloadConnections.Value=downloadPreference.connectionNumber;
			this.labelDownloadConnectionNumber.Text=downloadPreference.connectionNumber+"";
			int i=0;
			// The stored priority must be one of the five entries of threadPriority. The loop
			// stops at its position, which is also the combo box index; for example, AboveNormal
			// stops at i = 3.
			while(threadPriority[i]!=downloadPreference.threadPriority)
			{
				i++;
			}
			this.comboBoxDownloaderPriority.SelectedIndex=i;
			this.textBoxDownloaderTimeout.Text=downloadPreference.connectionTimeoutSec+"";
			this.textBoxDownloaderRetries.Text=downloadPreference.connectionRetries+"";
			this.textBoxDownloaderPause.Text=downloadPreference.connectionPauseSec+"";
		}

		/// <summary>
		/// Page preference methods
		/// </summary>
		protected void UpdatePreferenceUIFromParsingPreference(ParsingPreference parsingPreference)
		{
			// Uses the same array-to-combo-index lookup as the downloader priority.
			int i=0;
			while(threadPriority[i]!=parsingPreference.threadPriority)
			{
				i++;
			}
			this.comboBoxParserPriority.SelectedIndex=i;
			this.textBoxParserTimeout.Text=parsingPreference.connectionTimeoutSec+"";
			this.textBoxParserRetries.Text=parsingPreference.connectionRetries+"";
			this.textBoxParserPause.Text=parsingPreference.connectionPauseSec+"";
			this.checkBoxParserProcessScriptAndEventCodes.Checked=parsingPreference.shouldParseScripts;
			// Turns the stored extension list into the text form;
			// UpdatePageParsingPreferenceFromUI turns it back with StringToArray.
			this.textBoxParserFileExtRef.Text=NewProjectDownloadFilterStepForm.ParseMultipleItemText(parsingPreference.pageInfo.GetPageFileExtRef());
		}

		/// <summary>
		/// Privacy preference methods
		/// </summary>
		protected void UpdatePreferenceUIFromPrivacyPreference(PrivacyPreference privacyPreference)
		{
			// With no authentication object the password boxes keep their current text.
			if(privacyPreference.projectAuthentication == null)
				return;

			// The password is unhashed on the preference object itself, not on a copy, before it
			// is read into the boxes.
			if(privacyPreference.projectAuthentication.IsPasswordHashed())
				privacyPreference.projectAuthentication.UnHashPassword();

			this.textBoxPassword.Text=privacyPreference.projectAuthentication.GetPassword();
			// Filling both boxes with the same value lets an unchanged reload pass the match check
			// in UpdatePrivacyPreferenceFromUI.
			this.textBoxPasswordConfirm.Text=privacyPreference.projectAuthentication.GetPassword();
			this.textBoxPasswordHint.Text=privacyPreference.projectAuthentication.hint;
		}

		protected void UpdatePreferenceUIFromCookiePreference()
		{
			if(this.preferences==null)
				return;

			CookiePreference cookiePref=this.preferences.GetCookiePreference();
			
			if(cookiePref==null)				// No pref at all, update the app preference to include the default one
				this.preferences.GetPreference(Preferences.PreferenceType.PT_COOKIE);

			// Fetched again because the GetPreference call above may have created the cookie
			// section.
			cookiePref=this.preferences.GetCookiePreference();
			this.checkBoxCookiesAcceptAndReturn.Checked=cookiePref.shouldAcceptAndReturnCookies;
			this.checkBoxCookiesImportFromIE.Checked=cookiePref.shouldImportInternetExplorerCookies;
			this.checkBoxCookiesCustom.Checked=cookiePref.shouldUseCustomCookies;
			// Clearing first keeps rows from being duplicated when PutBackUIState reloads the same
			// preferences.
			this.listViewCookiesCustom.Items.Clear();
			if(cookiePref.customCookies!=null)
			{
				foreach(System.Net.Cookie cookie in cookiePref.customCookies)
				{
					AddCookieToListView(cookie);
				}
			}
			// Called directly because assigning a Checked value equal to the current one raises no
			// event, and the dependent controls' enabled state must still match the loaded values.
			this.checkBoxCookiesAcceptAndReturn_CheckedChanged(null,null);
			this.checkBoxCookiesCustom_CheckedChanged(null,null);
		}

		protected void UpdatePreferenceUIFromMirroringPreference()
		{
			if(this.preferences==null)
				return;

			MirroringPreference mirroringPref=this.preferences.GetMirroringPreference();
			
			if(mirroringPref==null)				// No pref at all, update the app preference to include the default one
				this.preferences.GetPreference(Preferences.PreferenceType.PT_MIRROR);

			// Fetched again for the same reason as the cookie section: the call above may have
			// created it.
			mirroringPref=this.preferences.GetMirroringPreference();
			this.checkBoxLocalizeRetrievedLinks.Checked=mirroringPref.shouldLocalizeLinks;
			this.checkBoxAppendHtmExtensionToPages.Checked=mirroringPref.shouldAppendDefaultPageFileExtension;
			switch(mirroringPref.unretrievedLinkPreference)
			{
				case MirroringPreference.UnretrievedLinkPreference.LinkToMessageForExplanation:
					this.radioButtonUnretrievedLinksLinkToMsg.Checked=true;
					break;
				case MirroringPreference.UnretrievedLinkPreference.LinkToInternetAddress:
					this.radioButtonUnretrievedLinksLinkToInternetLocation.Checked=true;
					break;
				case MirroringPreference.UnretrievedLinkPreference.LinkToFileDirectory:
					this.radioButtonUnretrievedLinksLinkToFileDirectory.Checked=true;
					break;
				case MirroringPreference.UnretrievedLinkPreference.LinkToFileLocation:
					this.radioButtonUnretrievedLinksLinkToFileLocation.Checked=true;
					break;
				default:
					// Every enum value must map to a button; an unlisted value throws rather than
					// leaving the group without a choice.
					throw new Exception("Unkown unretrieved link option!");
			}
			// Matches what checkBoxLocalizeRetrievedLinks_CheckedChanged would do, in case Checked
			// did not change and no event fired.
			this.groupBoxUnretrievedLinks.Enabled=mirroringPref.shouldLocalizeLinks;

			switch(mirroringPref.fileNameConversionPreference)
			{
				case MirroringPreference.FileNameConversionPreference.DoNotConvertAnyFileNames:
					this.radioButtonFileNameConversionsDoNotConvert.Checked=true;
					break;
				case MirroringPreference.FileNameConversionPreference.ConvertOnlyPageFileNames:
					this.radioButtonFileNameConversionsConvertPageFileNames.Checked=true;
					break;
				case MirroringPreference.FileNameConversionPreference.ConvertOnlyMediaFileNames:
					this.radioButtonFileNameConversionsConvertMediaFileNames.Checked=true;
					break;
				case MirroringPreference.FileNameConversionPreference.ConvertBothPageAndMediaFileNames:
					this.radioButtonFileNameConversionsConvertPageMediaFileNames.Checked=true;
					break;
				default:
					throw new Exception("Unkown link conversion option!");
			}
		}

		/// <summary>
		/// These UI methods use the current project preference to set UI, which is used when
		/// under the project mode.
		/// </summary>
		protected void UpdatePreferenceUIFromPreference()
		{
			// With no preferences object the controls keep their designer defaults and the default
			// save directory.
			if(preferences==null)
				return;

			UpdatePreferenceUIFromSavePreference(this.preferences.savePreference);
			UpdatePreferenceUIFromDownloadPreference(this.preferences.downloadPreference);
			UpdatePreferenceUIFromParsingPreference(this.preferences.parsingPreference);
			UpdatePreferenceUIFromPrivacyPreference(this.preferences.privacyPreference);
			UpdatePreferenceUIFromCookiePreference();
			UpdatePreferenceUIFromMirroringPreference();
		}

		/// <summary>
		/// Trims the path and makes sure it ends with a backslash, so " C:\Data " becomes
		/// "C:\Data\". A blank path throws when the last character is read, and
		/// UpdateSavePreferenceFromUI reports that as a bad save directory.
		/// </summary>
		public static string DirFormat(string directory)
		{
			directory=directory.Trim();
			if(directory[directory.Length-1]!='\\')
			{
				directory=directory+'\\';
			}
			return directory;
		}

		/// <summary>
		/// Writes the normalized path back into the text box and creates the directory if it is
		/// missing. CreateDirectory throws on an invalid path, and the caller turns that into the
		/// save-directory error.
		/// </summary>
		public string GetSaveDirectoryString()
		{
			this.textBoxSaveDirectory.Text=NewProjectPreferenceStepForm.DirFormat(this.textBoxSaveDirectory.Text);
			if(!System.IO.Directory.Exists(this.textBoxSaveDirectory.Text))
				System.IO.Directory.CreateDirectory(this.textBoxSaveDirectory.Text);
			return this.textBoxSaveDirectory.Text;
		}

		public string GetTemporaryDirectoryString()
		{
			// Returns the save box text as it stands. It is already normalized only if
			// GetSaveDirectoryString ran first, which UpdateSavePreferenceFromUI guarantees.
			if(radioButtonTmpDirAsSaveDir.Checked)
				return this.textBoxSaveDirectory.Text;
			this.textBoxTemporaryDirectory.Text=NewProjectPreferenceStepForm.DirFormat(this.textBoxTemporaryDirectory.Text);
			if(!System.IO.Directory.Exists(this.textBoxTemporaryDirectory.Text))
				System.IO.Directory.CreateDirectory(this.textBoxTemporaryDirectory.Text);
			return this.textBoxTemporaryDirectory.Text;
		}
		
		/// <summary>
		/// When no earlier button is checked the result is 3, the preserve-structure choice.
		/// </summary>
		public int GetSaveMethod()
		{
			if(this.radioButtonSaveMethodAllInOne.Checked)
				return 0;
			else if(this.radioButtonSaveMethodByURLs.Checked)
				return 1;
			else if(this.radioButtonSaveMethodByExtensions.Checked)
				return 2;
			else
				return 3;
		}

		/// <summary>
		/// The checks run out of numeric order, but the codes still match the load switch: keep all
		/// 0, keep new 2, and otherwise keep old 1.
		/// </summary>
		public int GetFileNamePollutionControlMethod()
		{
			if(radioButtonFNPCKeepAll.Checked)
				return 0;
			else if(radioButtonFNPCKeepNew.Checked)
				return 2;
			else
				return 1;
		}

		/// <summary>
		/// Puts the library's default save directory in the box. InitPreferenceUI calls this before
		/// loading the preferences, so loaded values override it.
		/// </summary>
		public void OnCreatingProjectUpdatePreferenceUIFromApplicationPreference()
		{
			this.textBoxSaveDirectory.Text=Velrinia.WebSpider.SavePreference.GetDefaultSaveDirectory();
		}

		public TabControl GetTabControl()
		{
			return tabControlPreferences;
		}



		#region Event handler

		private void trackBarDownloadConnections_Scroll(object sender, System.EventArgs e)
		{
			this.labelDownloadConnectionNumber.Text=this.trackBarDownloadConnections.Value+"";
		}
		
		/// <summary>
		/// The current text seeds the dialog, and the box changes only if the dialog returns OK.
		/// </summary>
		private void buttonSaveDirectoryBrowse_Click(object sender, System.EventArgs e)
		{
			NewProjectFolderSelectToolForm folderSelectForm=new NewProjectFolderSelectToolForm();
			folderSelectForm.prevSelectedFolderPath=this.textBoxSaveDirectory.Text;
			if(DialogResult.OK==folderSelectForm.ShowDialog(this))
			{
				this.textBoxSaveDirectory.Text=folderSelectForm.selectedFolder;
			}
		}
		
		protected void UpdateSavePreferenceFromUI(SavePreference savePreference)
		{
			// The message and focus are moved forward after each step, so the catch block reports
			// whichever directory failed. For example, a valid save path with a bad temporary path
			// reports the temporary directory and focuses its box.
			string message=this.ERRORMSG_PLEASE_ENTER_CORRECT_SAVE_DIR;
			Control focus=this.textBoxSaveDirectory;
			try	{
				savePreference.saveDirectory=GetSaveDirectoryString();
				message=this.ERRORMSG_PLEASE_ENTER_CORRECT_TMP_DIR;
				focus=this.textBoxTemporaryDirectory;
				savePreference.tmpDirectory=GetTemporaryDirectoryString();
			}
			catch(Exception ex)
			{
				tabControlPreferences.SelectedTab=this.tabPageSave;
				MessageBox.Show(this, message,NewProjectCreatorForm.GetCreator(this).Text,MessageBoxButtons.OK);
				this.ActiveControl=focus;
				if(this.ActiveControl is TextBox)
					((TextBox)this.ActiveControl).SelectAll();
				// Rethrown so UpdateAllFromUI and StepValid stop. The save method and pollution
				// control below are stored only when both directories succeed.
				throw ex;
			}
			savePreference.saveMethod=GetSaveMethod();
			savePreference.fileNamePollutionControlMethod=GetFileNamePollutionControlMethod();
		}
		
		protected void UpdateDownloadPreferenceFromUI(DownloadPreference downloadPreference)
		{
			Control focus=this.textBoxDownloaderTimeout;
			// The connection count and priority are stored before parsing, so they are kept even
			// if a number below fails. A priority index of -1 (nothing chosen) keeps the existing
			// priority.
			downloadPreference.connectionNumber=this.trackBarDownloadConnections.Value;
			if(this.comboBoxDownloaderPriority.SelectedIndex!=-1)
				downloadPreference.threadPriority=threadPriority[this.comboBoxDownloaderPriority.SelectedIndex];
			try
			{
				// Int32.Parse throws on "", "abc" or a value past the int range, and all of these
				// land in the catch. With timeout "30" and retries "x", the timeout is already
				// stored when focus moves to the retries box.
				downloadPreference.connectionTimeoutSec=Int32.Parse(this.textBoxDownloaderTimeout.Text);
				focus=this.textBoxDownloaderRetries;
				downloadPreference.connectionRetries=Int32.Parse(this.textBoxDownloaderRetries.Text);
				focus=this.textBoxDownloaderPause;
				downloadPreference.connectionPauseSec=Int32.Parse(this.textBoxDownloaderPause.Text);
			}
			catch(Exception ex)
			{
				tabControlPreferences.SelectedTab=this.tabPageDownloader;
				MessageBox.Show(this, this.ERRORMSG_PLEASE_ENTER_NUMERICAL_CONNECTION_NUMBERS_DOWNLOAD,NewProjectCreatorForm.GetCreator(this).Text,MessageBoxButtons.OK);
				this.ActiveControl=focus;
				if(focus is TextBox)
					((TextBox)focus).SelectAll();
				throw ex;
			}
		}
		
		protected void UpdatePageParsingPreferenceFromUI(ParsingPreference parsingPreference)
		{
			Control focus=this.textBoxParserTimeout;
			// Same order and failure handling as the downloader settings, followed by an extra
			// check for the extension list.
			if(this.comboBoxParserPriority.SelectedIndex!=-1)
				parsingPreference.threadPriority=threadPriority[this.comboBoxParserPriority.SelectedIndex];
			try
			{
				parsingPreference.connectionTimeoutSec=Int32.Parse(this.textBoxParserTimeout.Text);
				focus=this.textBoxParserRetries;
				parsingPreference.connectionRetries=Int32.Parse(this.textBoxParserRetries.Text);
				focus=this.textBoxParserPause;
				parsingPreference.connectionPauseSec=Int32.Parse(this.textBoxParserPause.Text);
			}
			catch(Exception ex)
			{
				tabControlPreferences.SelectedTab=this.tabPageParser;
				MessageBox.Show(this, this.ERRORMSG_PLEASE_ENTER_NUMERICAL_CONNECTION_NUMBERS_PARSE,NewProjectCreatorForm.GetCreator(this).Text,MessageBoxButtons.OK);
				this.ActiveControl=focus;
				if(this.ActiveControl is TextBox)
					((TextBox)this.ActiveControl).SelectAll();
				throw ex;
			}
			parsingPreference.shouldParseScripts=this.checkBoxParserProcessScriptAndEventCodes.Checked;
			// Only an all-whitespace list is rejected here; the text is otherwise split by
			// StringToArray without further checks.
			if(textBoxParserFileExtRef.Text.Trim().Equals(""))
			{
				tabControlPreferences.SelectedTab=this.tabPageParser;
				MessageBox.Show(this, this.ERRORMSG_PLEASE_ENTER_VALID_FILE_EXTENSIONS, NewProjectCreatorForm.GetCreator(this).Text,MessageBoxButtons.OK);
				this.ActiveControl=this.textBoxParserFileExtRef;
				if(this.ActiveControl is TextBox)
					((TextBox)this.ActiveControl).SelectAll();
				throw (new Exception("Invalid Parser File Extension Exception"));
			}
			parsingPreference.pageInfo.SetPageFileExtRef(NewProjectDownloadFilterStepForm.StringToArray(this.textBoxParserFileExtRef.Text));
		}
		
		protected void UpdatePrivacyPreferenceFromUI(PrivacyPreference privacyPreference)
		{
			string pwd=this.textBoxPassword.Text.Trim();
			// Both boxes blank, after trimming, means no password, and any existing authentication
			// object is removed.
			if(pwd.Equals("")&&this.textBoxPasswordConfirm.Text.Trim().Equals(""))	// No password
			{
				privacyPreference.projectAuthentication=null;
				return;
			}
			// The comparison uses trimmed text, so " abc" and "abc " match. On a mismatch both
			// boxes are cleared before the user types again.
			if(!pwd.Equals(this.textBoxPasswordConfirm.Text.Trim()))		// Passwords don't match
			{
				tabControlPreferences.SelectedTab=this.tabPagePrivacy;
				MessageBox.Show(this, this.ERRORMSG_PASSWORDS_DONT_MATCH, NewProjectCreatorForm.GetCreator(this).Text,MessageBoxButtons.OK);
				this.textBoxPassword.Text="";
				this.textBoxPasswordConfirm.Text="";
				this.ActiveControl=this.textBoxPassword;
				if(this.ActiveControl is TextBox)
					((TextBox)this.ActiveControl).SelectAll();
				throw (new Exception("The passwords failed to match."));
			}
			else													// The passwords match: set an Authentication
			{
				// Stores the trimmed password and hint with an empty user name.
				privacyPreference.projectAuthentication=new Authentication("",	// The off-line username is set to ""
					pwd,
					this.textBoxPasswordHint.Text.Trim());
			}
		}

		public void UpdateCookiePreferenceFromUI(CookiePreference cookiePreference)
		{
			cookiePreference.shouldAcceptAndReturnCookies=this.checkBoxCookiesAcceptAndReturn.Checked;
			cookiePreference.shouldImportInternetExplorerCookies=this.checkBoxCookiesImportFromIE.Checked;
			cookiePreference.shouldUseCustomCookies=this.checkBoxCookiesCustom.Checked;

			// Rows are copied back in list order from the Cookie objects kept in each row's Tag.
			// An empty list gives a zero-length array, never null.
			if(this.listViewCookiesCustom.Items.Count!=0)
			{
				cookiePreference.customCookies=new System.Net.Cookie[(uint)this.listViewCookiesCustom.Items.Count];
				for(int i=0; i<this.listViewCookiesCustom.Items.Count; i++)
				{
					cookiePreference.customCookies[i]=(System.Net.Cookie)this.listViewCookiesCustom.Items[i].Tag;
				}
			}
			else
			{
				cookiePreference.customCookies=new System.Net.Cookie[0];
			}
		}
		
		public void UpdateMirroringPreferenceFromUI(MirroringPreference mirroringPreference)
		{
			mirroringPreference.shouldLocalizeLinks=this.checkBoxLocalizeRetrievedLinks.Checked;
			mirroringPreference.shouldAppendDefaultPageFileExtension=this.checkBoxAppendHtmExtensionToPages.Checked;

			// Exactly one button in the group must be checked; with none checked this throws, and
			// StepValid reports the step as invalid.
			if(radioButtonUnretrievedLinksLinkToMsg.Checked)
				mirroringPreference.unretrievedLinkPreference=MirroringPreference.UnretrievedLinkPreference.LinkToMessageForExplanation;
			else if(radioButtonUnretrievedLinksLinkToInternetLocation.Checked)
				mirroringPreference.unretrievedLinkPreference=MirroringPreference.UnretrievedLinkPreference.LinkToInternetAddress;
			else if(radioButtonUnretrievedLinksLinkToFileDirectory.Checked)
				mirroringPreference.unretrievedLinkPreference=MirroringPreference.UnretrievedLinkPreference.LinkToFileDirectory;
			else if(radioButtonUnretrievedLinksLinkToFileLocation.Checked)
				mirroringPreference.unretrievedLinkPreference=MirroringPreference.UnretrievedLinkPreference.LinkToFileLocation;
			else
				throw new Exception("Unkown unretrieved link option!");

			if(radioButtonFileNameConversionsDoNotConvert.Checked)
				mirroringPreference.fileNameConversionPreference=MirroringPreference.FileNameConversionPreference.DoNotConvertAnyFileNames;
			else if(radioButtonFileNameConversionsConvertPageFileNames.Checked)
				mirroringPreference.fileNameConversionPreference=MirroringPreference.FileNameConversionPreference.ConvertOnlyPageFileNames;
			else if(radioButtonFileNameConversionsConvertMediaFileNames.Checked)
				mirroringPreference.fileNameConversionPreference=MirroringPreference.FileNameConversionPreference.ConvertOnlyMediaFileNames;
			else if(radioButtonFileNameConversionsConvertPageMediaFileNames.Checked)
				mirroringPreference.fileNameConversionPreference=MirroringPreference.FileNameConversionPreference.ConvertBothPageAndMediaFileNames;
			else
				throw new Exception("Unkown link conversion option!");
		}

		/// <summary>
		/// Writes every section into the shared preferences in this order: save, parsing, download,
		/// privacy, cookies, mirroring. The first section to throw stops the rest, and the sections
		/// before it stay written. A null preferences object fails here with an exception, which
		/// StepValid turns into false.
		/// </summary>
		public void UpdateAllFromUI()
		{
			Preferences tempPref=this.preferences;
			this.UpdateSavePreferenceFromUI(tempPref.savePreference);
			try	{
				this.UpdatePageParsingPreferenceFromUI(tempPref.parsingPreference);
				this.UpdateDownloadPreferenceFromUI(tempPref.downloadPreference);
				this.UpdatePrivacyPreferenceFromUI(tempPref.privacyPreference);
				this.UpdateCookiePreferenceFromUI(tempPref.GetCookiePreference());
				this.UpdateMirroringPreferenceFromUI(tempPref.GetMirroringPreference());
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}
		
		// This method gives the instruction to be given for the user before he goes on to the following wizard
		public string StepMessage()
		{
			return "Select the Project Configuration";
		}

		// This message may be displayed at the bottom of this step of the wizard
		public string StepNote()
		{
			return "How would you like to configure this project?";
		}

		// This method is responsible for restoring the UI in a project step to the corresponding
		// states saved in a project context.
		public void ReloadUistate()
		{
			// Only the preferences object is reloaded; the controls catch up when PutBackUIState
			// copies it back into them.
			preferences.LoadState();
		}

		/// <summary>
		/// Copies the current preferences into every control, overwriting whatever the user typed.
		/// </summary>
		public void PutBackUIState()
		{
			UpdatePreferenceUIFromPreference();
		}

		// Each Form should have 'stepValid()' method, which checks the validity of the step.
		public bool stepValid()
		{
			// Both spellings run the same check, so either can be called.
			return StepValid();
		}

		/// <summary>
		/// Any exception from UpdateAllFromUI means invalid. The user has already seen the message
		/// box from the section that failed.
		/// </summary>
		public bool StepValid()
		{
			try
			{
				UpdateAllFromUI();
			}
			catch
			{
				return false;
			}
			return true;
		}
		#endregion

		/// <summary>
		/// Hands the dialog the link tag collection object from the current preferences, not a copy
		/// made here. The dialog result is not checked.
		/// </summary>
		private void buttonParserLinkTagCollection_Click(object sender, System.EventArgs e)
		{
			(new LinkTagCollectionForm(preferences.parsingPreference.linkTagCollection)).ShowDialog(this);
		}

		private void buttonTemporaryDirectoryBrowse_Click(object sender, System.EventArgs e)
		{
			NewProjectFolderSelectToolForm folderSelectForm=new NewProjectFolderSelectToolForm();
			folderSelectForm.prevSelectedFolderPath=this.textBoxTemporaryDirectory.Text;
			if(DialogResult.OK==folderSelectForm.ShowDialog(this))
			{
				this.textBoxTemporaryDirectory.Text=folderSelectForm.selectedFolder;
			}
		}

		/// <summary>
		/// The handler is wired only to the "as save directory" button, but both buttons share one
		/// group, so choosing either one changes this button's Checked state and runs this handler.
		/// </summary>
		private void radioButtonTmpDirAsSaveDir_CheckedChanged(object sender, System.EventArgs e)
		{
			if(this.radioButtonTmpDirAsSaveDir.Checked)
			{
				this.textBoxTemporaryDirectory.Enabled=false;
				this.buttonTemporaryDirectoryBrowse.Enabled=false;
			}
			else
			{
				this.textBoxTemporaryDirectory.Enabled=true;
				this.buttonTemporaryDirectoryBrowse.Enabled=true;
			}
		}

		/// <summary>
		/// Replaces the box text with the library's default extensions in the same text form used
		/// on load.
		/// </summary>
		private void buttonParserFileExtCollectionDefault_Click(object sender, System.EventArgs e)
		{
			this.textBoxParserFileExtRef.Text=NewProjectDownloadFilterStepForm.ParseMultipleItemText(Velrinia.WebSpider.PageInfo.GetDefaultPageFileExtRef());
		}

		/// <summary>
		/// The list and its buttons are usable only when both custom cookies and accept-and-return
		/// are checked, so turning off accept-and-return also locks the list.
		/// </summary>
		private void checkBoxCookiesCustom_CheckedChanged(object sender, System.EventArgs e)
		{
			this.listViewCookiesCustom.Enabled=this.checkBoxCookiesCustom.Checked && this.checkBoxCookiesAcceptAndReturn.Checked;
			this.buttonCookiesAdd.Enabled=this.checkBoxCookiesCustom.Checked && this.checkBoxCookiesAcceptAndReturn.Checked;
			this.buttonCookiesEdit.Enabled=this.checkBoxCookiesCustom.Checked && this.checkBoxCookiesAcceptAndReturn.Checked;
			this.buttonCookiesRemove.Enabled=this.checkBoxCookiesCustom.Checked && this.checkBoxCookiesAcceptAndReturn.Checked;
		}

		/// <summary>
		/// Chains into the custom-cookie handler because the list's enabled state depends on both
		/// check boxes.
		/// </summary>
		private void checkBoxCookiesAcceptAndReturn_CheckedChanged(object sender, System.EventArgs e)
		{
			this.checkBoxCookiesImportFromIE.Enabled=this.checkBoxCookiesAcceptAndReturn.Checked;
			this.checkBoxCookiesCustom.Enabled=this.checkBoxCookiesAcceptAndReturn.Checked;
			checkBoxCookiesCustom_CheckedChanged(null,null);
		}

		/// <summary>
		/// The cell order matches the Name, Value, Domain and Path columns. Tag keeps the Cookie
		/// object that UpdateCookiePreferenceFromUI and the edit handler read back.
		/// </summary>
		private void AddCookieToListView(System.Net.Cookie cookie)
		{
			string[] cells=new string[]{cookie.Name, cookie.Value, cookie.Domain, cookie.Path};
			System.Windows.Forms.ListViewItem item=new ListViewItem(cells);
			item.Tag=cookie;
			this.listViewCookiesCustom.Items.Add(item);
		}

		private void buttonCookiesAdd_Click(object sender, System.EventArgs e)
		{
			// A null argument opens the dialog for a new cookie; the row is added only on OK, and
			// the dialog is disposed either way.
			CookieForm cookieForm=new CookieForm(null);
			if(cookieForm.ShowDialog(this)==DialogResult.OK)
			{
				AddCookieToListView(cookieForm.GetCookie());
			}
			cookieForm.Hide();
			cookieForm.Dispose();
		}

		private void buttonCookiesEdit_Click(object sender, System.EventArgs e)
		{
			if(this.listViewCookiesCustom.SelectedItems.Count==0)
				return;

			// MultiSelect is off, so the first selected item is the only one.
			System.Windows.Forms.ListViewItem item=this.listViewCookiesCustom.SelectedItems[0];
			System.Net.Cookie cookie=(System.Net.Cookie)item.Tag;
			CookieForm cookieForm=new CookieForm(cookie);
			if(cookieForm.ShowDialog(this)==DialogResult.OK)
			{
				// The row text is re-read from the same Cookie object that was passed to the
				// dialog and kept in the Tag.
				item.SubItems[0].Text=cookie.Name;
				item.SubItems[1].Text=cookie.Value;
				item.SubItems[2].Text=cookie.Domain;
				item.SubItems[3].Text=cookie.Path;
			}
		}

		private void buttonCookiesRemove_Click(object sender, System.EventArgs e)
		{
			if(this.listViewCookiesCustom.SelectedItems.Count==0)
				return;
			// Removing the row also drops its Cookie from the next UpdateCookiePreferenceFromUI,
			// which rebuilds the array from the remaining rows.
			this.listViewCookiesCustom.Items.Remove(this.listViewCookiesCustom.SelectedItems[0]);
		}

		private void checkBoxLocalizeRetrievedLinks_CheckedChanged(object sender, System.EventArgs e)
		{
			// The unretrieved-link choice is editable only while links are localized; the filename
			// conversion group stays enabled either way.
			this.groupBoxUnretrievedLinks.Enabled=this.checkBoxLocalizeRetrievedLinks.Checked;
		}
	}
}
