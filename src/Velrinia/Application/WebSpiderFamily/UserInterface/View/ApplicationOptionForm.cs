/*
 * Shows the application's options dialog and moves settings between its controls and the host's
 * live application context. The constructor clones the context before anything is loaded, so
 * Cancel can hand that copy back. The load methods copy each section of the context into the tabs.
 * The set methods write the controls straight back into the same live context, check the free-text
 * fields, and on a bad value switch to the right tab, focus the field, warn and return false. OK
 * chains the set methods, then asks the host to refresh its contexts.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Velrinia.Application.WebSpiderFamily;
using Velrinia.Application.WebSpiderFamily.UserInterface.Controller;
using Velrinia.Application.WebSpiderFamily.UserInterface.Model;
using Velrinia.Tool.Windows;
using Velrinia.WebSpider;
using Velrinia.WebSpider.DownloadConstrains;

namespace Velrinia.Application.WebSpiderFamily.UserInterface.View
{
	public class ApplicationOptionForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Warning texts shown by the set methods, each naming the field that failed to parse or
		/// was left blank.
		/// </summary>
		public const string MSG_INVALID_AUTOSAVE_MINUTES = "Enter a numeric value into the autosave-minute text field to continue.  The value must be non-negative and greater than zero.";
		public const string MSG_INVALID_PROXY_SERVER_ADDRESS = "Enter the address of your proxy server to continue.";
		public const string MSG_INVALID_PROXY_SERVER_PORT = "Enter the port number of your proxy server to continue.";
		public const string MSG_INVALID_FREE_SPACE_LIMIT_MB = "Enter a numeric value into the free-space-limit text field to continue.  The value must be non-negative.";

		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage tabPageGeneral;
		private System.Windows.Forms.TabPage tabPageFavorites;
		private System.Windows.Forms.TabPage tabPageProxy;
		private System.Windows.Forms.TabPage tabPageMemory;
		private System.Windows.Forms.TabPage tabPageConfiguration;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.GroupBox groupBoxAutomation;
		private System.Windows.Forms.CheckBox checkBoxAutoRunOpenedProject;
		private System.Windows.Forms.CheckBox checkBoxAutoExitOnCompletion;
		private System.Windows.Forms.CheckBox checkBoxAutoShutdownOnCompletion;
		private System.Windows.Forms.CheckBox checkBoxAutoSaveProject;
		private System.Windows.Forms.TextBox textBoxAutoSaveProjectMinutes;
		private System.Windows.Forms.Label labelMinutes;
		private System.Windows.Forms.GroupBox groupBoxPrivacy;
		private System.Windows.Forms.CheckBox checkBoxRecentProjectHistoryEnabled;
		private System.Windows.Forms.Button buttonClearRecentProjectHistory;
		private System.Windows.Forms.GroupBox groupBoxFavoriteURLs;
		private System.Windows.Forms.GroupBox groupBoxFavoriteFileTypes;
		private System.Windows.Forms.Label labelFavoriteURLHint;
		private System.Windows.Forms.TextBox textBoxFavoriteURLs;
		private System.Windows.Forms.Label labelFavoriteFileTypeHint;
		private System.Windows.Forms.GroupBox groupBoxProxyServer;
		private System.Windows.Forms.CheckBox checkBoxProxyServerEnabled;
		private System.Windows.Forms.Label labelProxyServerAddress;
		private System.Windows.Forms.Label labelProxyServerPort;
		private System.Windows.Forms.Label labelProxyServerColon;
		private System.Windows.Forms.Label labelProxyServerUserName;
		private System.Windows.Forms.Label labelProxyServerPassword;
		private System.Windows.Forms.Label labelProxyServerAuthentication;
		private System.Windows.Forms.TextBox textBoxProxyServerAddress;
		private System.Windows.Forms.TextBox textBoxProxyServerPort;
		private System.Windows.Forms.TextBox textBoxProxyServerUserName;
		private System.Windows.Forms.TextBox textBoxProxyServerPassword;
		private System.Windows.Forms.GroupBox groupBoxFreeMemoryLimit;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox textBoxFreeMemoryLimit;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label labelProjectConfigurationHint;

		/// <summary>
		/// Host the dialog works on: source of the live context, the menu bar and the controllers
		/// passed on after OK.
		/// </summary>
		private IWebSpiderFamilyMember mainApp;
		/// <summary>
		/// Embedded step form on the configuration tab, built from the live context. Its
		/// nextButtonActionPerformed result is the last check OK makes.
		/// </summary>
		private NewProjectPreferenceStepForm projectConfiguration;
		private System.Windows.Forms.Button buttonFavoriteFileTypeRemove;
		private System.Windows.Forms.Button buttonFavoriteFileTypeEdit;
		private System.Windows.Forms.Button buttonFavoriteFileTypeAdd;
		private System.Windows.Forms.ListView listViewFavoriteFileTypeAndSize;
		private System.Windows.Forms.ColumnHeader columnHeaderCategory;
		private System.Windows.Forms.ColumnHeader columnHeaderExtension;
		private System.Windows.Forms.ColumnHeader columnHeaderMinSize;
		private System.Windows.Forms.ColumnHeader columnHeaderMaxSize;
		private System.Windows.Forms.Button buttonFavoriteFileTypeDefaults;
		private System.Windows.Forms.PictureBox pictureBoxAutomation;
		private System.Windows.Forms.PictureBox pictureBoxPrivacy;
		private System.Windows.Forms.PictureBox pictureBoxFavoirteURLs;
		private System.Windows.Forms.PictureBox pictureBoxFavoriteFileTypes;
		private System.Windows.Forms.PictureBox pictureBoxFreeDiskSpace;
		private System.Windows.Forms.PictureBox pictureBoxProxyServer;
		private System.Windows.Forms.PictureBox pictureBoxProjConfig;
		/// <summary>
		/// Snapshot of the context as it was when the dialog opened; Cancel gives it back to the
		/// host in place of the live one.
		/// </summary>
		private Velrinia.Application.WebSpiderFamily.UserInterface.Model.ApplicationContext applicationContextSaved;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ApplicationOptionForm(IWebSpiderFamilyMember mainApp)
		{
			//
			// Required for Windows Form Designer support
			//
			this.mainApp = mainApp;
			// Taken before any load or set call, so it holds the settings from before the dialog
			// could change anything.
			this.applicationContextSaved = (Velrinia.Application.WebSpiderFamily.UserInterface.Model.ApplicationContext) mainApp.getApplicationContext().Clone();
			InitializeComponent();
			// The default TextBox limit is 32767 characters; lifting it keeps long URL lists from
			// being cut off.
			this.textBoxFavoriteURLs.MaxLength = Int32.MaxValue;

			this.Text = mainApp.getApplicationName() + " Options";
			loadApplicationOptions(mainApp);
			// Runs after loadApplicationOptions, so the configuration step form is already in the
			// control tree when styles are applied.
			WinXPControlStyle.apply(this.Controls);
		}

		/// <summary>
		/// These selectors let a caller open the dialog straight on one tab; call them before
		/// showing the form.
		/// </summary>
		public void selectMyFavoritesTabPage()
		{
			this.tabControl.SelectedTab = this.tabPageFavorites;
		}

		public void selectMemoryTabPage()
		{
			this.tabControl.SelectedTab = this.tabPageMemory;
		}
		
		public void selectProxyServerTabPage()
		{
			this.tabControl.SelectedTab = this.tabPageProxy;
		}

		/// <summary>
		/// Fills the Automation and Privacy controls. The minutes box is enabled only while
		/// autosave is on, the same rule the CheckedChanged handler keeps.
		/// </summary>
		public void loadGeneralOptions(IWebSpiderFamilyMember mainApp)
		{
			GeneralOptions generalOptions = mainApp.getApplicationContext().generalOptions;
			this.checkBoxAutoRunOpenedProject.Checked = generalOptions.autoRunOpenedProject;
			this.checkBoxAutoExitOnCompletion.Checked = generalOptions.autoExitProgramOnCompletion;
			this.checkBoxAutoShutdownOnCompletion.Checked = generalOptions.autoShutdownSystemOnCompletion;
			this.checkBoxAutoSaveProject.Checked = generalOptions.autoSaveProject;
			this.textBoxAutoSaveProjectMinutes.Text = generalOptions.autoSaveProjectMinutes.ToString();
			// Setting Checked raises CheckedChanged only when the value changes, so this line
			// keeps the box right when the checkbox already had that value.
			this.textBoxAutoSaveProjectMinutes.Enabled = generalOptions.autoSaveProject;
			this.checkBoxRecentProjectHistoryEnabled.Checked = generalOptions.recentProjectHistoryEnabled;
		}

		/// <summary>
		/// Appends one row per entry without clearing first, so callers that replace the list must
		/// clear it themselves. A null or empty array adds nothing. Columns go category,
		/// extensions, min size, max size, the same order setMyFavoriteFileTypes reads back by
		/// SubItems index.
		/// </summary>
		protected void loadMyFavoriteFileTypes(FileTypeSizeInfo[] fileTypes)
		{
			if(fileTypes == null || fileTypes.Length < 1)return;
			// BeginUpdate/EndUpdate stop the list from redrawing after every added row.
			this.listViewFavoriteFileTypeAndSize.BeginUpdate();
			foreach(FileTypeSizeInfo fileType in fileTypes)
			{
				this.listViewFavoriteFileTypeAndSize.Items.Add(
					new ListViewItem(new string[]{
													 fileType.category, 
													 NewProjectDownloadFilterStepForm.getFileExtensionString(fileType.extensions), 
													 NewProjectDownloadFilterStepForm.getFileSizeRangeMinString(fileType.sizeRange),
													 NewProjectDownloadFilterStepForm.getFileSizeRangeMaxString(fileType.sizeRange)}));
			}
			this.listViewFavoriteFileTypeAndSize.EndUpdate();
		}

		public void loadMyFavoritesOptions(IWebSpiderFamilyMember mainApp)
		{
			MyFavoritesOptions favorites = mainApp.getApplicationContext().myFavoritesOptions;
			// A null URL array leaves the box empty. setMyFavoritesOptions stores null for empty
			// text, so "no URLs" survives a round trip.
			if(favorites.myFavoriteURLs != null)
			{
				this.textBoxFavoriteURLs.Lines = favorites.myFavoriteURLs;
			}
			loadMyFavoriteFileTypes(favorites.myFavoriteFileTypes);
		}

		/// <summary>
		/// Fields are filled only when the proxy is enabled. Otherwise they keep the designer
		/// defaults (port "80", other boxes empty) and are disabled until the checkbox is ticked.
		/// </summary>
		public void loadProxyServerOptions(IWebSpiderFamilyMember mainApp)
		{
			ProxyServerOptions proxyServerOptions = mainApp.getApplicationContext().proxyServerOptions;
			checkBoxProxyServerEnabled.Checked = proxyServerOptions.proxyServerEnabled;
			if(proxyServerOptions.proxyServerEnabled)
			{
				textBoxProxyServerAddress.Text = proxyServerOptions.address;
				textBoxProxyServerPort.Text = proxyServerOptions.port.ToString();
				Authentication authentication = proxyServerOptions.authentication;
				// With no authentication object, the user name and password boxes stay empty.
				if(authentication != null)
				{
					textBoxProxyServerUserName.Text = authentication.getName();
					textBoxProxyServerPassword.Text = authentication.getPassword();
				}
			}
			else
			{
				textBoxProxyServerAddress.Enabled = false;
				textBoxProxyServerPort.Enabled = false;
				textBoxProxyServerUserName.Enabled = false;
				textBoxProxyServerPassword.Enabled = false;
			}			
		}

		public void loadMemoryOptions(IWebSpiderFamilyMember mainApp)
		{
			MemoryOptions memoryOptions = mainApp.getApplicationContext().memoryOptions;
			// Shows bytes as whole megabytes; integer division truncates, e.g. 104857600 gives
			// "100" and 1572864 (1.5 MB) gives "1".
			textBoxFreeMemoryLimit.Text = (memoryOptions.freeDiskSpaceLimitBytes / 1024 / 1024).ToString();
		}

		/// <summary>
		/// Must run before setApplicationOptions, which calls into projectConfiguration; the
		/// constructor ensures this.
		/// </summary>
		public void loadApplicationOptions(IWebSpiderFamilyMember mainApp)
		{
			loadGeneralOptions(mainApp);
			loadMyFavoritesOptions(mainApp);
			loadProxyServerOptions(mainApp);
			loadMemoryOptions(mainApp);

			this.projectConfiguration = new NewProjectPreferenceStepForm(mainApp.getApplicationContext());
			// Places the step form below the hint label inside the configuration tab.
			this.projectConfiguration.Location= new Point(10, 46);
			this.tabPageConfiguration.Controls.Add(this.projectConfiguration);
		}

		/// <summary>
		/// The checkbox values are written into the live context at once, even if the minutes field
		/// then fails; only the return value reports the failure. With autosave off, the minutes
		/// box is ignored and the stored minutes stay as they were.
		/// </summary>
		public bool setGeneralOptions(IWebSpiderFamilyMember mainApp)
		{
			bool validTextBox = true;
			GeneralOptions generalOptions = mainApp.getApplicationContext().generalOptions;
			generalOptions.autoRunOpenedProject = checkBoxAutoRunOpenedProject.Checked;
			generalOptions.autoExitProgramOnCompletion = checkBoxAutoExitOnCompletion.Checked;
			generalOptions.autoShutdownSystemOnCompletion = checkBoxAutoShutdownOnCompletion.Checked;
			generalOptions.autoSaveProject = checkBoxAutoSaveProject.Checked;
			if(checkBoxAutoSaveProject.Checked)
			{
				try 
				{
					// uint.Parse throws on empty, negative or non-numeric text, e.g. "-5" or
					// "abc". Zero parses, so it is rejected below by throwing into the same catch,
					// giving every bad input one warning path.
					generalOptions.autoSaveProjectMinutes = uint.Parse(textBoxAutoSaveProjectMinutes.Text);
					if(generalOptions.autoSaveProjectMinutes == 0)// when autoSaveProject is enabled, autoSaveProjectMinutes cannot be zero.
						throw new Exception("Autosave minutes field must be greater than zero."); 
				}
				catch 
				{
					validTextBox = false;
					this.tabControl.SelectedTab = this.tabPageGeneral;
					this.ActiveControl = this.textBoxAutoSaveProjectMinutes;
					MessageBox.Show(this, MSG_INVALID_AUTOSAVE_MINUTES, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				};
			}
			generalOptions.recentProjectHistoryEnabled = checkBoxRecentProjectHistoryEnabled.Checked;
			// The Recent Projects menu item follows the checkbox right away, before later sections
			// are checked.
			mainApp.getMenuBarView().menuItemRecentProjects.Enabled = checkBoxRecentProjectHistoryEnabled.Checked;
			return validTextBox;
		}

		/// <summary>
		/// An empty list stores an empty array, not null. Each row is parsed back from its display
		/// strings, so these helpers must accept the exact text loadMyFavoriteFileTypes produced.
		/// </summary>
		protected void setMyFavoriteFileTypes(MyFavoritesOptions favorites)
		{
			if(this.listViewFavoriteFileTypeAndSize.Items.Count < 1)
			{
				favorites.myFavoriteFileTypes = new FileTypeSizeInfo[0];
				return;
			}
			FileTypeSizeInfo[] fileTypes = new FileTypeSizeInfo[this.listViewFavoriteFileTypeAndSize.Items.Count];
			for(int i = 0; i < this.listViewFavoriteFileTypeAndSize.Items.Count; i ++)
			{
				ListViewItem item = this.listViewFavoriteFileTypeAndSize.Items[i];
				fileTypes[i] = new FileTypeSizeInfo(item.Text, 
					NewProjectDownloadFilterStepForm.getFileExtensionStringArray(item.SubItems[1].Text),
					FileTypeSizeCustomizationForm.getSizeRange(item.SubItems[2].Text, item.SubItems[3].Text));
			}
			favorites.myFavoriteFileTypes = fileTypes;

		}

		public bool setMyFavoritesOptions(IWebSpiderFamilyMember mainApp)
		{
			MyFavoritesOptions favorites = mainApp.getApplicationContext().myFavoritesOptions;
			// Trimming the whole text drops leading and trailing blank lines. Writing it back into
			// the box makes Lines return the trimmed lines; blank lines in the middle are kept.
			this.textBoxFavoriteURLs.Text = this.textBoxFavoriteURLs.Text.Trim();
			if(this.textBoxFavoriteURLs.Text.Equals(""))
				favorites.myFavoriteURLs = null;
			else favorites.myFavoriteURLs = textBoxFavoriteURLs.Lines;
			
			setMyFavoriteFileTypes(favorites);
			// Nothing here can fail, so this section always lets the OK chain go on.
			return true;
		}

		/// <summary>
		/// Nothing is checked or written beyond the enabled flag when the proxy is off; address,
		/// port and authentication keep their stored values.
		/// </summary>
		public bool setProxyServerOptions(IWebSpiderFamilyMember mainApp)
		{
			bool validTextBox = true;
			string message = null;
			ProxyServerOptions proxyServerOptions = mainApp.getApplicationContext().proxyServerOptions;
			proxyServerOptions.proxyServerEnabled = checkBoxProxyServerEnabled.Checked;
			if(checkBoxProxyServerEnabled.Checked)
			{
				// The address is required and stored trimmed. When both address and port are bad,
				// the port's message and focus win because they are assigned later.
				if(!textBoxProxyServerAddress.Text.Trim().Equals(""))
					proxyServerOptions.address = textBoxProxyServerAddress.Text.Trim();
				else
				{
					validTextBox = false;
					message = MSG_INVALID_PROXY_SERVER_ADDRESS;
					this.ActiveControl = this.textBoxProxyServerAddress;
				}
				// An empty port box is skipped and the stored port kept. int.Parse rejects only
				// non-numeric or out-of-Int32 text, so a value such as 70000 passes.
				if(!textBoxProxyServerPort.Text.Trim().Equals(""))
				{
					try{
						proxyServerOptions.port = int.Parse(textBoxProxyServerPort.Text);
					}
					catch
					{
						validTextBox = false;
						message = MSG_INVALID_PROXY_SERVER_PORT;
						this.ActiveControl = this.textBoxProxyServerPort;
					}
				}			
				// A blank user name clears authentication whatever the password box holds;
				// otherwise both texts are stored as typed, untrimmed.
				if(!textBoxProxyServerUserName.Text.Trim().Equals(""))
				{
					proxyServerOptions.authentication = new Authentication(textBoxProxyServerUserName.Text, textBoxProxyServerPassword.Text,null);
				}
				else proxyServerOptions.authentication = null;
			}
			if(!validTextBox)
			{
				this.tabControl.SelectedTab = this.tabPageProxy;
				MessageBox.Show(this, message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			return validTextBox;
		}

		public bool setMemoryOptions(IWebSpiderFamilyMember mainApp)
		{
			bool validTextBox = true;
			string message = null;
			MemoryOptions memoryOptions = mainApp.getApplicationContext().memoryOptions;
			try {
				// Converts megabytes to bytes, e.g. "100" becomes 104857600. ulong.Parse throws on
				// empty, negative or non-numeric text; zero is accepted.
				memoryOptions.freeDiskSpaceLimitBytes = ulong.Parse(textBoxFreeMemoryLimit.Text) * 1024 * 1024; 
			}
			catch 
			{
				validTextBox = false;
				message = MSG_INVALID_FREE_SPACE_LIMIT_MB;
				this.ActiveControl = this.textBoxFreeMemoryLimit;
			};
			if(!validTextBox)
			{
				this.tabControl.SelectedTab = this.tabPageMemory;
				MessageBox.Show(this, message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			return validTextBox;
		}

		public bool setApplicationOptions(IWebSpiderFamilyMember mainApp)
		{
			// The && chain stops at the first section that returns false. Sections before it have
			// already written into the live context, later ones have not. The embedded step form
			// is checked last.
			if (	this.setGeneralOptions(mainApp)
					&& this.setMyFavoritesOptions(mainApp)
					&& this.setProxyServerOptions(mainApp)
					&& this.setMemoryOptions(mainApp)
					&& this.projectConfiguration.nextButtonActionPerformed())
			{
				return true;
			}
			else return false;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ApplicationOptionForm));
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabPageGeneral = new System.Windows.Forms.TabPage();
			this.groupBoxPrivacy = new System.Windows.Forms.GroupBox();
			this.pictureBoxPrivacy = new System.Windows.Forms.PictureBox();
			this.buttonClearRecentProjectHistory = new System.Windows.Forms.Button();
			this.checkBoxRecentProjectHistoryEnabled = new System.Windows.Forms.CheckBox();
			this.groupBoxAutomation = new System.Windows.Forms.GroupBox();
			this.pictureBoxAutomation = new System.Windows.Forms.PictureBox();
			this.labelMinutes = new System.Windows.Forms.Label();
			this.textBoxAutoSaveProjectMinutes = new System.Windows.Forms.TextBox();
			this.checkBoxAutoSaveProject = new System.Windows.Forms.CheckBox();
			this.checkBoxAutoShutdownOnCompletion = new System.Windows.Forms.CheckBox();
			this.checkBoxAutoExitOnCompletion = new System.Windows.Forms.CheckBox();
			this.checkBoxAutoRunOpenedProject = new System.Windows.Forms.CheckBox();
			this.tabPageFavorites = new System.Windows.Forms.TabPage();
			this.groupBoxFavoriteFileTypes = new System.Windows.Forms.GroupBox();
			this.pictureBoxFavoriteFileTypes = new System.Windows.Forms.PictureBox();
			this.buttonFavoriteFileTypeDefaults = new System.Windows.Forms.Button();
			this.buttonFavoriteFileTypeRemove = new System.Windows.Forms.Button();
			this.buttonFavoriteFileTypeEdit = new System.Windows.Forms.Button();
			this.buttonFavoriteFileTypeAdd = new System.Windows.Forms.Button();
			this.listViewFavoriteFileTypeAndSize = new System.Windows.Forms.ListView();
			this.columnHeaderCategory = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderExtension = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderMinSize = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderMaxSize = new System.Windows.Forms.ColumnHeader();
			this.labelFavoriteFileTypeHint = new System.Windows.Forms.Label();
			this.groupBoxFavoriteURLs = new System.Windows.Forms.GroupBox();
			this.pictureBoxFavoirteURLs = new System.Windows.Forms.PictureBox();
			this.textBoxFavoriteURLs = new System.Windows.Forms.TextBox();
			this.labelFavoriteURLHint = new System.Windows.Forms.Label();
			this.tabPageProxy = new System.Windows.Forms.TabPage();
			this.groupBoxProxyServer = new System.Windows.Forms.GroupBox();
			this.pictureBoxProxyServer = new System.Windows.Forms.PictureBox();
			this.textBoxProxyServerPassword = new System.Windows.Forms.TextBox();
			this.textBoxProxyServerUserName = new System.Windows.Forms.TextBox();
			this.textBoxProxyServerPort = new System.Windows.Forms.TextBox();
			this.textBoxProxyServerAddress = new System.Windows.Forms.TextBox();
			this.labelProxyServerAuthentication = new System.Windows.Forms.Label();
			this.labelProxyServerPassword = new System.Windows.Forms.Label();
			this.labelProxyServerUserName = new System.Windows.Forms.Label();
			this.labelProxyServerColon = new System.Windows.Forms.Label();
			this.labelProxyServerPort = new System.Windows.Forms.Label();
			this.labelProxyServerAddress = new System.Windows.Forms.Label();
			this.checkBoxProxyServerEnabled = new System.Windows.Forms.CheckBox();
			this.tabPageMemory = new System.Windows.Forms.TabPage();
			this.groupBoxFreeMemoryLimit = new System.Windows.Forms.GroupBox();
			this.pictureBoxFreeDiskSpace = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			this.textBoxFreeMemoryLimit = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.tabPageConfiguration = new System.Windows.Forms.TabPage();
			this.pictureBoxProjConfig = new System.Windows.Forms.PictureBox();
			this.labelProjectConfigurationHint = new System.Windows.Forms.Label();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.tabControl.SuspendLayout();
			this.tabPageGeneral.SuspendLayout();
			this.groupBoxPrivacy.SuspendLayout();
			this.groupBoxAutomation.SuspendLayout();
			this.tabPageFavorites.SuspendLayout();
			this.groupBoxFavoriteFileTypes.SuspendLayout();
			this.groupBoxFavoriteURLs.SuspendLayout();
			this.tabPageProxy.SuspendLayout();
			this.groupBoxProxyServer.SuspendLayout();
			this.tabPageMemory.SuspendLayout();
			this.groupBoxFreeMemoryLimit.SuspendLayout();
			this.tabPageConfiguration.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl
			// 
			this.tabControl.Controls.AddRange(new System.Windows.Forms.Control[] {
																					 this.tabPageGeneral,
																					 this.tabPageFavorites,
																					 this.tabPageProxy,
																					 this.tabPageMemory,
																					 this.tabPageConfiguration});
			this.tabControl.Location = new System.Drawing.Point(10, 10);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(414, 450);
			this.tabControl.TabIndex = 0;
			// 
			// tabPageGeneral
			// 
			this.tabPageGeneral.Controls.AddRange(new System.Windows.Forms.Control[] {
																						 this.groupBoxPrivacy,
																						 this.groupBoxAutomation});
			this.tabPageGeneral.Location = new System.Drawing.Point(4, 22);
			this.tabPageGeneral.Name = "tabPageGeneral";
			this.tabPageGeneral.Size = new System.Drawing.Size(406, 424);
			this.tabPageGeneral.TabIndex = 0;
			this.tabPageGeneral.Text = "General";
			this.tabPageGeneral.ToolTipText = "General application settings";
			// 
			// groupBoxPrivacy
			// 
			this.groupBoxPrivacy.Controls.AddRange(new System.Windows.Forms.Control[] {
																						   this.pictureBoxPrivacy,
																						   this.buttonClearRecentProjectHistory,
																						   this.checkBoxRecentProjectHistoryEnabled});
			this.groupBoxPrivacy.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBoxPrivacy.Location = new System.Drawing.Point(10, 164);
			this.groupBoxPrivacy.Name = "groupBoxPrivacy";
			this.groupBoxPrivacy.Size = new System.Drawing.Size(382, 62);
			this.groupBoxPrivacy.TabIndex = 1;
			this.groupBoxPrivacy.TabStop = false;
			this.groupBoxPrivacy.Text = "Privacy";
			// 
			// pictureBoxPrivacy
			// 
			this.pictureBoxPrivacy.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxPrivacy.Image")));
			this.pictureBoxPrivacy.Location = new System.Drawing.Point(8, 20);
			this.pictureBoxPrivacy.Name = "pictureBoxPrivacy";
			this.pictureBoxPrivacy.Size = new System.Drawing.Size(32, 32);
			this.pictureBoxPrivacy.TabIndex = 2;
			this.pictureBoxPrivacy.TabStop = false;
			// 
			// buttonClearRecentProjectHistory
			// 
			this.buttonClearRecentProjectHistory.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonClearRecentProjectHistory.Location = new System.Drawing.Point(232, 20);
			this.buttonClearRecentProjectHistory.Name = "buttonClearRecentProjectHistory";
			this.buttonClearRecentProjectHistory.Size = new System.Drawing.Size(128, 23);
			this.buttonClearRecentProjectHistory.TabIndex = 1;
			this.buttonClearRecentProjectHistory.Text = "Clear Project History";
			this.buttonClearRecentProjectHistory.Click += new System.EventHandler(this.buttonClearRecentProjectHistory_Click);
			// 
			// checkBoxRecentProjectHistoryEnabled
			// 
			this.checkBoxRecentProjectHistoryEnabled.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxRecentProjectHistoryEnabled.Location = new System.Drawing.Point(48, 20);
			this.checkBoxRecentProjectHistoryEnabled.Name = "checkBoxRecentProjectHistoryEnabled";
			this.checkBoxRecentProjectHistoryEnabled.Size = new System.Drawing.Size(192, 24);
			this.checkBoxRecentProjectHistoryEnabled.TabIndex = 0;
			this.checkBoxRecentProjectHistoryEnabled.Text = "Enable recent project history";
			// 
			// groupBoxAutomation
			// 
			this.groupBoxAutomation.Controls.AddRange(new System.Windows.Forms.Control[] {
																							 this.pictureBoxAutomation,
																							 this.labelMinutes,
																							 this.textBoxAutoSaveProjectMinutes,
																							 this.checkBoxAutoSaveProject,
																							 this.checkBoxAutoShutdownOnCompletion,
																							 this.checkBoxAutoExitOnCompletion,
																							 this.checkBoxAutoRunOpenedProject});
			this.groupBoxAutomation.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBoxAutomation.Location = new System.Drawing.Point(10, 10);
			this.groupBoxAutomation.Name = "groupBoxAutomation";
			this.groupBoxAutomation.Size = new System.Drawing.Size(382, 144);
			this.groupBoxAutomation.TabIndex = 0;
			this.groupBoxAutomation.TabStop = false;
			this.groupBoxAutomation.Text = "Automation";
			// 
			// pictureBoxAutomation
			// 
			this.pictureBoxAutomation.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxAutomation.Image")));
			this.pictureBoxAutomation.Location = new System.Drawing.Point(8, 20);
			this.pictureBoxAutomation.Name = "pictureBoxAutomation";
			this.pictureBoxAutomation.Size = new System.Drawing.Size(24, 28);
			this.pictureBoxAutomation.TabIndex = 7;
			this.pictureBoxAutomation.TabStop = false;
			// 
			// labelMinutes
			// 
			this.labelMinutes.Location = new System.Drawing.Point(280, 107);
			this.labelMinutes.Name = "labelMinutes";
			this.labelMinutes.Size = new System.Drawing.Size(56, 24);
			this.labelMinutes.TabIndex = 6;
			this.labelMinutes.Text = "minute(s)";
			// 
			// textBoxAutoSaveProjectMinutes
			// 
			this.textBoxAutoSaveProjectMinutes.Location = new System.Drawing.Point(232, 104);
			this.textBoxAutoSaveProjectMinutes.Name = "textBoxAutoSaveProjectMinutes";
			this.textBoxAutoSaveProjectMinutes.Size = new System.Drawing.Size(48, 20);
			this.textBoxAutoSaveProjectMinutes.TabIndex = 5;
			this.textBoxAutoSaveProjectMinutes.Text = "";
			// 
			// checkBoxAutoSaveProject
			// 
			this.checkBoxAutoSaveProject.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxAutoSaveProject.Location = new System.Drawing.Point(48, 104);
			this.checkBoxAutoSaveProject.Name = "checkBoxAutoSaveProject";
			this.checkBoxAutoSaveProject.Size = new System.Drawing.Size(184, 24);
			this.checkBoxAutoSaveProject.TabIndex = 4;
			this.checkBoxAutoSaveProject.Text = "Save a running project every";
			this.checkBoxAutoSaveProject.CheckedChanged += new System.EventHandler(this.checkBoxAutoSaveProject_CheckedChanged);
			// 
			// checkBoxAutoShutdownOnCompletion
			// 
			this.checkBoxAutoShutdownOnCompletion.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxAutoShutdownOnCompletion.Location = new System.Drawing.Point(48, 76);
			this.checkBoxAutoShutdownOnCompletion.Name = "checkBoxAutoShutdownOnCompletion";
			this.checkBoxAutoShutdownOnCompletion.Size = new System.Drawing.Size(330, 24);
			this.checkBoxAutoShutdownOnCompletion.TabIndex = 3;
			this.checkBoxAutoShutdownOnCompletion.Text = "Shutdown computer when a running project is completed";
			// 
			// checkBoxAutoExitOnCompletion
			// 
			this.checkBoxAutoExitOnCompletion.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxAutoExitOnCompletion.Location = new System.Drawing.Point(48, 48);
			this.checkBoxAutoExitOnCompletion.Name = "checkBoxAutoExitOnCompletion";
			this.checkBoxAutoExitOnCompletion.Size = new System.Drawing.Size(328, 24);
			this.checkBoxAutoExitOnCompletion.TabIndex = 2;
			this.checkBoxAutoExitOnCompletion.Text = "Exit program when a running project is completed";
			// 
			// checkBoxAutoRunOpenedProject
			// 
			this.checkBoxAutoRunOpenedProject.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxAutoRunOpenedProject.Location = new System.Drawing.Point(48, 20);
			this.checkBoxAutoRunOpenedProject.Name = "checkBoxAutoRunOpenedProject";
			this.checkBoxAutoRunOpenedProject.Size = new System.Drawing.Size(264, 24);
			this.checkBoxAutoRunOpenedProject.TabIndex = 1;
			this.checkBoxAutoRunOpenedProject.Text = "Start running a project when it is opened";
			// 
			// tabPageFavorites
			// 
			this.tabPageFavorites.Controls.AddRange(new System.Windows.Forms.Control[] {
																						   this.groupBoxFavoriteFileTypes,
																						   this.groupBoxFavoriteURLs});
			this.tabPageFavorites.Location = new System.Drawing.Point(4, 22);
			this.tabPageFavorites.Name = "tabPageFavorites";
			this.tabPageFavorites.Size = new System.Drawing.Size(406, 424);
			this.tabPageFavorites.TabIndex = 1;
			this.tabPageFavorites.Text = "My Favorites";
			this.tabPageFavorites.ToolTipText = "My favorites";
			// 
			// groupBoxFavoriteFileTypes
			// 
			this.groupBoxFavoriteFileTypes.Controls.AddRange(new System.Windows.Forms.Control[] {
																									this.pictureBoxFavoriteFileTypes,
																									this.buttonFavoriteFileTypeDefaults,
																									this.buttonFavoriteFileTypeRemove,
																									this.buttonFavoriteFileTypeEdit,
																									this.buttonFavoriteFileTypeAdd,
																									this.listViewFavoriteFileTypeAndSize,
																									this.labelFavoriteFileTypeHint});
			this.groupBoxFavoriteFileTypes.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBoxFavoriteFileTypes.Location = new System.Drawing.Point(10, 194);
			this.groupBoxFavoriteFileTypes.Name = "groupBoxFavoriteFileTypes";
			this.groupBoxFavoriteFileTypes.Size = new System.Drawing.Size(382, 222);
			this.groupBoxFavoriteFileTypes.TabIndex = 1;
			this.groupBoxFavoriteFileTypes.TabStop = false;
			this.groupBoxFavoriteFileTypes.Text = "My favorite file types";
			// 
			// pictureBoxFavoriteFileTypes
			// 
			this.pictureBoxFavoriteFileTypes.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxFavoriteFileTypes.Image")));
			this.pictureBoxFavoriteFileTypes.Location = new System.Drawing.Point(8, 20);
			this.pictureBoxFavoriteFileTypes.Name = "pictureBoxFavoriteFileTypes";
			this.pictureBoxFavoriteFileTypes.Size = new System.Drawing.Size(32, 44);
			this.pictureBoxFavoriteFileTypes.TabIndex = 9;
			this.pictureBoxFavoriteFileTypes.TabStop = false;
			// 
			// buttonFavoriteFileTypeDefaults
			// 
			this.buttonFavoriteFileTypeDefaults.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonFavoriteFileTypeDefaults.Location = new System.Drawing.Point(296, 192);
			this.buttonFavoriteFileTypeDefaults.Name = "buttonFavoriteFileTypeDefaults";
			this.buttonFavoriteFileTypeDefaults.TabIndex = 8;
			this.buttonFavoriteFileTypeDefaults.Text = "Default";
			this.buttonFavoriteFileTypeDefaults.Click += new System.EventHandler(this.buttonFavoriteFileTypeDefaults_Click);
			// 
			// buttonFavoriteFileTypeRemove
			// 
			this.buttonFavoriteFileTypeRemove.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonFavoriteFileTypeRemove.Location = new System.Drawing.Point(208, 192);
			this.buttonFavoriteFileTypeRemove.Name = "buttonFavoriteFileTypeRemove";
			this.buttonFavoriteFileTypeRemove.TabIndex = 7;
			this.buttonFavoriteFileTypeRemove.Text = "Remove";
			this.buttonFavoriteFileTypeRemove.Click += new System.EventHandler(this.buttonFavoriteFileTypeRemove_Click);
			// 
			// buttonFavoriteFileTypeEdit
			// 
			this.buttonFavoriteFileTypeEdit.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonFavoriteFileTypeEdit.Location = new System.Drawing.Point(128, 192);
			this.buttonFavoriteFileTypeEdit.Name = "buttonFavoriteFileTypeEdit";
			this.buttonFavoriteFileTypeEdit.TabIndex = 6;
			this.buttonFavoriteFileTypeEdit.Text = "Edit ...";
			this.buttonFavoriteFileTypeEdit.Click += new System.EventHandler(this.buttonFavoriteFileTypeEdit_Click);
			// 
			// buttonFavoriteFileTypeAdd
			// 
			this.buttonFavoriteFileTypeAdd.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonFavoriteFileTypeAdd.Location = new System.Drawing.Point(48, 192);
			this.buttonFavoriteFileTypeAdd.Name = "buttonFavoriteFileTypeAdd";
			this.buttonFavoriteFileTypeAdd.TabIndex = 5;
			this.buttonFavoriteFileTypeAdd.Text = "Add ...";
			this.buttonFavoriteFileTypeAdd.Click += new System.EventHandler(this.buttonFavoriteFileTypeAdd_Click);
			// 
			// listViewFavoriteFileTypeAndSize
			// 
			this.listViewFavoriteFileTypeAndSize.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																											  this.columnHeaderCategory,
																											  this.columnHeaderExtension,
																											  this.columnHeaderMinSize,
																											  this.columnHeaderMaxSize});
			this.listViewFavoriteFileTypeAndSize.FullRowSelect = true;
			this.listViewFavoriteFileTypeAndSize.GridLines = true;
			this.listViewFavoriteFileTypeAndSize.Location = new System.Drawing.Point(48, 48);
			this.listViewFavoriteFileTypeAndSize.MultiSelect = false;
			this.listViewFavoriteFileTypeAndSize.Name = "listViewFavoriteFileTypeAndSize";
			this.listViewFavoriteFileTypeAndSize.Size = new System.Drawing.Size(326, 136);
			this.listViewFavoriteFileTypeAndSize.TabIndex = 4;
			this.listViewFavoriteFileTypeAndSize.View = System.Windows.Forms.View.Details;
			// 
			// columnHeaderCategory
			// 
			this.columnHeaderCategory.Text = "Category";
			this.columnHeaderCategory.Width = 55;
			// 
			// columnHeaderExtension
			// 
			this.columnHeaderExtension.Text = "File Extension(s)";
			this.columnHeaderExtension.Width = 147;
			// 
			// columnHeaderMinSize
			// 
			this.columnHeaderMinSize.Text = "Min. Size";
			// 
			// columnHeaderMaxSize
			// 
			this.columnHeaderMaxSize.Text = "Max. Size";
			// 
			// labelFavoriteFileTypeHint
			// 
			this.labelFavoriteFileTypeHint.Location = new System.Drawing.Point(48, 20);
			this.labelFavoriteFileTypeHint.Name = "labelFavoriteFileTypeHint";
			this.labelFavoriteFileTypeHint.Size = new System.Drawing.Size(328, 28);
			this.labelFavoriteFileTypeHint.TabIndex = 0;
			this.labelFavoriteFileTypeHint.Text = "A list of file types may help you promptly create new projects.   Customize your " +
				"favorite file types below:";
			// 
			// groupBoxFavoriteURLs
			// 
			this.groupBoxFavoriteURLs.Controls.AddRange(new System.Windows.Forms.Control[] {
																							   this.pictureBoxFavoirteURLs,
																							   this.textBoxFavoriteURLs,
																							   this.labelFavoriteURLHint});
			this.groupBoxFavoriteURLs.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBoxFavoriteURLs.Location = new System.Drawing.Point(10, 10);
			this.groupBoxFavoriteURLs.Name = "groupBoxFavoriteURLs";
			this.groupBoxFavoriteURLs.Size = new System.Drawing.Size(382, 174);
			this.groupBoxFavoriteURLs.TabIndex = 0;
			this.groupBoxFavoriteURLs.TabStop = false;
			this.groupBoxFavoriteURLs.Text = "My favorite URLs";
			// 
			// pictureBoxFavoirteURLs
			// 
			this.pictureBoxFavoirteURLs.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxFavoirteURLs.Image")));
			this.pictureBoxFavoirteURLs.Location = new System.Drawing.Point(8, 20);
			this.pictureBoxFavoirteURLs.Name = "pictureBoxFavoirteURLs";
			this.pictureBoxFavoirteURLs.Size = new System.Drawing.Size(32, 44);
			this.pictureBoxFavoirteURLs.TabIndex = 2;
			this.pictureBoxFavoirteURLs.TabStop = false;
			// 
			// textBoxFavoriteURLs
			// 
			this.textBoxFavoriteURLs.AcceptsReturn = true;
			this.textBoxFavoriteURLs.Location = new System.Drawing.Point(48, 48);
			this.textBoxFavoriteURLs.Multiline = true;
			this.textBoxFavoriteURLs.Name = "textBoxFavoriteURLs";
			this.textBoxFavoriteURLs.Size = new System.Drawing.Size(328, 120);
			this.textBoxFavoriteURLs.TabIndex = 1;
			this.textBoxFavoriteURLs.Text = "";
			this.textBoxFavoriteURLs.WordWrap = false;
			// 
			// labelFavoriteURLHint
			// 
			this.labelFavoriteURLHint.Location = new System.Drawing.Point(48, 20);
			this.labelFavoriteURLHint.Name = "labelFavoriteURLHint";
			this.labelFavoriteURLHint.Size = new System.Drawing.Size(328, 28);
			this.labelFavoriteURLHint.TabIndex = 0;
			this.labelFavoriteURLHint.Text = "A list of Internet addresses may help you create new projects faster.  Enter your" +
				" favorite addresses below, one per line:";
			// 
			// tabPageProxy
			// 
			this.tabPageProxy.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.groupBoxProxyServer});
			this.tabPageProxy.Location = new System.Drawing.Point(4, 22);
			this.tabPageProxy.Name = "tabPageProxy";
			this.tabPageProxy.Size = new System.Drawing.Size(406, 424);
			this.tabPageProxy.TabIndex = 2;
			this.tabPageProxy.Text = "Proxy Server";
			this.tabPageProxy.ToolTipText = "Proxy server settings";
			// 
			// groupBoxProxyServer
			// 
			this.groupBoxProxyServer.Controls.AddRange(new System.Windows.Forms.Control[] {
																							  this.pictureBoxProxyServer,
																							  this.textBoxProxyServerPassword,
																							  this.textBoxProxyServerUserName,
																							  this.textBoxProxyServerPort,
																							  this.textBoxProxyServerAddress,
																							  this.labelProxyServerAuthentication,
																							  this.labelProxyServerPassword,
																							  this.labelProxyServerUserName,
																							  this.labelProxyServerColon,
																							  this.labelProxyServerPort,
																							  this.labelProxyServerAddress,
																							  this.checkBoxProxyServerEnabled});
			this.groupBoxProxyServer.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBoxProxyServer.Location = new System.Drawing.Point(10, 10);
			this.groupBoxProxyServer.Name = "groupBoxProxyServer";
			this.groupBoxProxyServer.Size = new System.Drawing.Size(382, 190);
			this.groupBoxProxyServer.TabIndex = 0;
			this.groupBoxProxyServer.TabStop = false;
			this.groupBoxProxyServer.Text = "Proxy server";
			// 
			// pictureBoxProxyServer
			// 
			this.pictureBoxProxyServer.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxProxyServer.Image")));
			this.pictureBoxProxyServer.Location = new System.Drawing.Point(8, 20);
			this.pictureBoxProxyServer.Name = "pictureBoxProxyServer";
			this.pictureBoxProxyServer.Size = new System.Drawing.Size(32, 32);
			this.pictureBoxProxyServer.TabIndex = 11;
			this.pictureBoxProxyServer.TabStop = false;
			// 
			// textBoxProxyServerPassword
			// 
			this.textBoxProxyServerPassword.Location = new System.Drawing.Point(224, 152);
			this.textBoxProxyServerPassword.Name = "textBoxProxyServerPassword";
			this.textBoxProxyServerPassword.PasswordChar = '*';
			this.textBoxProxyServerPassword.Size = new System.Drawing.Size(136, 20);
			this.textBoxProxyServerPassword.TabIndex = 10;
			this.textBoxProxyServerPassword.Text = "";
			// 
			// textBoxProxyServerUserName
			// 
			this.textBoxProxyServerUserName.Location = new System.Drawing.Point(48, 152);
			this.textBoxProxyServerUserName.Name = "textBoxProxyServerUserName";
			this.textBoxProxyServerUserName.Size = new System.Drawing.Size(136, 20);
			this.textBoxProxyServerUserName.TabIndex = 9;
			this.textBoxProxyServerUserName.Text = "";
			// 
			// textBoxProxyServerPort
			// 
			this.textBoxProxyServerPort.Location = new System.Drawing.Point(304, 72);
			this.textBoxProxyServerPort.Name = "textBoxProxyServerPort";
			this.textBoxProxyServerPort.Size = new System.Drawing.Size(48, 20);
			this.textBoxProxyServerPort.TabIndex = 8;
			this.textBoxProxyServerPort.Text = "80";
			// 
			// textBoxProxyServerAddress
			// 
			this.textBoxProxyServerAddress.Location = new System.Drawing.Point(48, 72);
			this.textBoxProxyServerAddress.Name = "textBoxProxyServerAddress";
			this.textBoxProxyServerAddress.Size = new System.Drawing.Size(232, 20);
			this.textBoxProxyServerAddress.TabIndex = 7;
			this.textBoxProxyServerAddress.Text = "";
			// 
			// labelProxyServerAuthentication
			// 
			this.labelProxyServerAuthentication.Location = new System.Drawing.Point(48, 112);
			this.labelProxyServerAuthentication.Name = "labelProxyServerAuthentication";
			this.labelProxyServerAuthentication.Size = new System.Drawing.Size(144, 16);
			this.labelProxyServerAuthentication.TabIndex = 6;
			this.labelProxyServerAuthentication.Text = "Authentication (if needed)";
			// 
			// labelProxyServerPassword
			// 
			this.labelProxyServerPassword.Location = new System.Drawing.Point(224, 136);
			this.labelProxyServerPassword.Name = "labelProxyServerPassword";
			this.labelProxyServerPassword.Size = new System.Drawing.Size(56, 16);
			this.labelProxyServerPassword.TabIndex = 5;
			this.labelProxyServerPassword.Text = "Password";
			// 
			// labelProxyServerUserName
			// 
			this.labelProxyServerUserName.Location = new System.Drawing.Point(48, 136);
			this.labelProxyServerUserName.Name = "labelProxyServerUserName";
			this.labelProxyServerUserName.Size = new System.Drawing.Size(64, 16);
			this.labelProxyServerUserName.TabIndex = 4;
			this.labelProxyServerUserName.Text = "User name";
			// 
			// labelProxyServerColon
			// 
			this.labelProxyServerColon.Location = new System.Drawing.Point(288, 72);
			this.labelProxyServerColon.Name = "labelProxyServerColon";
			this.labelProxyServerColon.Size = new System.Drawing.Size(8, 23);
			this.labelProxyServerColon.TabIndex = 3;
			this.labelProxyServerColon.Text = ":";
			// 
			// labelProxyServerPort
			// 
			this.labelProxyServerPort.Location = new System.Drawing.Point(304, 56);
			this.labelProxyServerPort.Name = "labelProxyServerPort";
			this.labelProxyServerPort.Size = new System.Drawing.Size(32, 16);
			this.labelProxyServerPort.TabIndex = 2;
			this.labelProxyServerPort.Text = "Port";
			// 
			// labelProxyServerAddress
			// 
			this.labelProxyServerAddress.Location = new System.Drawing.Point(48, 56);
			this.labelProxyServerAddress.Name = "labelProxyServerAddress";
			this.labelProxyServerAddress.Size = new System.Drawing.Size(48, 16);
			this.labelProxyServerAddress.TabIndex = 1;
			this.labelProxyServerAddress.Text = "Address";
			// 
			// checkBoxProxyServerEnabled
			// 
			this.checkBoxProxyServerEnabled.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxProxyServerEnabled.Location = new System.Drawing.Point(48, 20);
			this.checkBoxProxyServerEnabled.Name = "checkBoxProxyServerEnabled";
			this.checkBoxProxyServerEnabled.Size = new System.Drawing.Size(240, 24);
			this.checkBoxProxyServerEnabled.TabIndex = 0;
			this.checkBoxProxyServerEnabled.Text = "Connect to the Internet with a proxy server";
			this.checkBoxProxyServerEnabled.CheckedChanged += new System.EventHandler(this.checkBoxProxyServerEnabled_CheckedChanged);
			// 
			// tabPageMemory
			// 
			this.tabPageMemory.Controls.AddRange(new System.Windows.Forms.Control[] {
																						this.groupBoxFreeMemoryLimit});
			this.tabPageMemory.Location = new System.Drawing.Point(4, 22);
			this.tabPageMemory.Name = "tabPageMemory";
			this.tabPageMemory.Size = new System.Drawing.Size(406, 424);
			this.tabPageMemory.TabIndex = 3;
			this.tabPageMemory.Text = "Memory";
			this.tabPageMemory.ToolTipText = "Memory management";
			// 
			// groupBoxFreeMemoryLimit
			// 
			this.groupBoxFreeMemoryLimit.Controls.AddRange(new System.Windows.Forms.Control[] {
																								  this.pictureBoxFreeDiskSpace,
																								  this.label1,
																								  this.textBoxFreeMemoryLimit,
																								  this.label2});
			this.groupBoxFreeMemoryLimit.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBoxFreeMemoryLimit.Location = new System.Drawing.Point(10, 10);
			this.groupBoxFreeMemoryLimit.Name = "groupBoxFreeMemoryLimit";
			this.groupBoxFreeMemoryLimit.Size = new System.Drawing.Size(382, 70);
			this.groupBoxFreeMemoryLimit.TabIndex = 0;
			this.groupBoxFreeMemoryLimit.TabStop = false;
			this.groupBoxFreeMemoryLimit.Text = "Free disk space limit";
			// 
			// pictureBoxFreeDiskSpace
			// 
			this.pictureBoxFreeDiskSpace.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxFreeDiskSpace.Image")));
			this.pictureBoxFreeDiskSpace.Location = new System.Drawing.Point(8, 20);
			this.pictureBoxFreeDiskSpace.Name = "pictureBoxFreeDiskSpace";
			this.pictureBoxFreeDiskSpace.Size = new System.Drawing.Size(32, 20);
			this.pictureBoxFreeDiskSpace.TabIndex = 3;
			this.pictureBoxFreeDiskSpace.TabStop = false;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(288, 33);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(88, 16);
			this.label1.TabIndex = 2;
			this.label1.Text = "megabytes (MB)";
			// 
			// textBoxFreeMemoryLimit
			// 
			this.textBoxFreeMemoryLimit.Location = new System.Drawing.Point(248, 32);
			this.textBoxFreeMemoryLimit.Name = "textBoxFreeMemoryLimit";
			this.textBoxFreeMemoryLimit.Size = new System.Drawing.Size(40, 20);
			this.textBoxFreeMemoryLimit.TabIndex = 1;
			this.textBoxFreeMemoryLimit.Text = "";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(48, 20);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(200, 28);
			this.label2.TabIndex = 0;
			this.label2.Text = "Pause a running project when the amount of free disk space drops under";
			// 
			// tabPageConfiguration
			// 
			this.tabPageConfiguration.Controls.AddRange(new System.Windows.Forms.Control[] {
																							   this.pictureBoxProjConfig,
																							   this.labelProjectConfigurationHint});
			this.tabPageConfiguration.Location = new System.Drawing.Point(4, 22);
			this.tabPageConfiguration.Name = "tabPageConfiguration";
			this.tabPageConfiguration.Size = new System.Drawing.Size(406, 424);
			this.tabPageConfiguration.TabIndex = 4;
			this.tabPageConfiguration.Text = "Default Project Configuration";
			this.tabPageConfiguration.ToolTipText = "Default project configuration";
			// 
			// pictureBoxProjConfig
			// 
			this.pictureBoxProjConfig.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxProjConfig.Image")));
			this.pictureBoxProjConfig.Location = new System.Drawing.Point(8, 10);
			this.pictureBoxProjConfig.Name = "pictureBoxProjConfig";
			this.pictureBoxProjConfig.Size = new System.Drawing.Size(32, 32);
			this.pictureBoxProjConfig.TabIndex = 1;
			this.pictureBoxProjConfig.TabStop = false;
			// 
			// labelProjectConfigurationHint
			// 
			this.labelProjectConfigurationHint.Location = new System.Drawing.Point(48, 10);
			this.labelProjectConfigurationHint.Name = "labelProjectConfigurationHint";
			this.labelProjectConfigurationHint.Size = new System.Drawing.Size(344, 28);
			this.labelProjectConfigurationHint.TabIndex = 0;
			this.labelProjectConfigurationHint.Text = "The New Project Creator uses the following project configurations to create new " +
				"projects:";
			// 
			// buttonOK
			// 
			this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonOK.Location = new System.Drawing.Point(265, 468);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonCancel.Location = new System.Drawing.Point(350, 468);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// ApplicationOptionForm
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(434, 499);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.buttonCancel,
																		  this.buttonOK,
																		  this.tabControl});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ApplicationOptionForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.tabControl.ResumeLayout(false);
			this.tabPageGeneral.ResumeLayout(false);
			this.groupBoxPrivacy.ResumeLayout(false);
			this.groupBoxAutomation.ResumeLayout(false);
			this.tabPageFavorites.ResumeLayout(false);
			this.groupBoxFavoriteFileTypes.ResumeLayout(false);
			this.groupBoxFavoriteURLs.ResumeLayout(false);
			this.tabPageProxy.ResumeLayout(false);
			this.groupBoxProxyServer.ResumeLayout(false);
			this.tabPageMemory.ResumeLayout(false);
			this.groupBoxFreeMemoryLimit.ResumeLayout(false);
			this.tabPageConfiguration.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// Keeps the minutes box usable only while autosave is ticked.
		/// </summary>
		private void checkBoxAutoSaveProject_CheckedChanged(object sender, System.EventArgs e)
		{
			this.textBoxAutoSaveProjectMinutes.Enabled = this.checkBoxAutoSaveProject.Checked;
		}

		/// <summary>
		/// Clears the history in the live context at once, not when OK is pressed.
		/// </summary>
		private void buttonClearRecentProjectHistory_Click(object sender, System.EventArgs e)
		{
			mainApp.getApplicationContext().clearRecentProjectHistory();
		}

		/// <summary>
		/// Enables or disables all four proxy boxes together to follow the checkbox.
		/// </summary>
		private void checkBoxProxyServerEnabled_CheckedChanged(object sender, System.EventArgs e)
		{
			bool isEnabled = this.checkBoxProxyServerEnabled.Checked;
			this.textBoxProxyServerAddress.Enabled = isEnabled;
			this.textBoxProxyServerPort.Enabled = isEnabled;
			this.textBoxProxyServerUserName.Enabled = isEnabled;
			this.textBoxProxyServerPassword.Enabled = isEnabled;
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// The host must also implement IContextUpdater; the cast throws InvalidCastException
			// otherwise.
			if(setApplicationOptions(this.mainApp))
			{
				((IContextUpdater) this.mainApp).updateContexts(this.mainApp.getProjectContext(),
					this.mainApp.getParsingController(),
					this.mainApp.getDownloadController());
				// DialogResult.OK closes a modal dialog. Setting None after a failed check keeps
				// it open so the warned field can be fixed.
				this.DialogResult = DialogResult.OK;
			}
			else this.DialogResult = DialogResult.None;
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			// Puts the pre-dialog snapshot back, dropping whatever the set methods already wrote
			// into the live context.
			this.mainApp.setApplicationContext(this.applicationContextSaved);
			this.DialogResult = DialogResult.Cancel;
		}

		private void buttonFavoriteFileTypeAdd_Click(object sender, System.EventArgs e)
		{
			// Passes false and null fields to add a new entry, where Edit passes true and the
			// selected row's four column texts.
			NewProjectDownloadFilterStepForm.handleFileCustomization(this.listViewFavoriteFileTypeAndSize, false, null,null,null,null);
		}

		private void buttonFavoriteFileTypeEdit_Click(object sender, System.EventArgs e)
		{
			// Nothing selected means nothing to edit. MultiSelect is off, so the first selected
			// item is the only one.
			if(this.listViewFavoriteFileTypeAndSize.SelectedIndices.Count < 1)return;
			ListViewItem selectedItem = this.listViewFavoriteFileTypeAndSize.SelectedItems[0];
			NewProjectDownloadFilterStepForm.handleFileCustomization(this.listViewFavoriteFileTypeAndSize, true, 
				selectedItem.Text, 
				selectedItem.SubItems[1].Text, 
				selectedItem.SubItems[2].Text, 
				selectedItem.SubItems[3].Text);
		}

		private void buttonFavoriteFileTypeRemove_Click(object sender, System.EventArgs e)
		{
			// With MultiSelect off, this removes at most one row.
			foreach(ListViewItem item in this.listViewFavoriteFileTypeAndSize.SelectedItems)
			{
				this.listViewFavoriteFileTypeAndSize.Items.Remove(item);
			}
		}

		private void buttonFavoriteFileTypeDefaults_Click(object sender, System.EventArgs e)
		{
			// Clearing is needed because loadMyFavoriteFileTypes appends to the list instead of
			// replacing it.
			this.listViewFavoriteFileTypeAndSize.Items.Clear();
			loadMyFavoriteFileTypes(MyFavoritesOptions.getDefaultFileTypes());
		}
	}
}
