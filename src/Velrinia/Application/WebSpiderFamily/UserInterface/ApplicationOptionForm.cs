/*
 * Options dialog that copies the settings object returned by gproject.imethod_30() into tabbed
 * controls, lets the user edit them, and writes them back on OK. The constructor first takes a
 * clone of those settings. LoadOptions then fills the General, Favorites, Proxy and Memory tabs
 * and embeds a NewProjectPreferenceStepForm on the configuration tab. On OK, SaveOptions runs the
 * per-tab save methods in order and stops at the first that returns false. Each save writes
 * straight into the live settings objects, and a failing save shows its tab and a message so the
 * dialog stays open. Cancel hands the clone back through imethod_51, and the CheckedChanged
 * handlers keep each dependent control's Enabled state equal to its check box.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Microsoft.Win32;

using Velrinia.Application.WebSpiderFamily.UserInterface.Model;
using Velrinia.WebSpider;
using Velrinia.WebSpider.DownloadConstrains;

namespace Velrinia.Application.WebSpiderFamily.UserInterface
{
	public class ApplicationOptionForm : Form
	{
		private TabControl tabControl;
		private TabPage tabPageGeneral;
		private TabPage tabPageFavorites;
		private TabPage tabPageProxy;
		private TabPage tabPageMemory;
		private TabPage tabPageConfiguration;

		private Button buttonOK;
		private Button buttonCancel;

		private GroupBox groupBoxAutomation;
		private CheckBox checkBoxAutoExitOnCompletion;
		private CheckBox checkBoxAutoShutdownOnCompletion;
		private CheckBox checkBoxAutoSaveProject;
		private TextBox textBoxAutoSaveProjectMinutes;
		private Label labelMinutes;

		private GroupBox groupBoxPrivacy;
		private CheckBox checkBoxRecentProjectHistoryEnabled;
		private Button buttonClearRecentProjectHistory;

		private GroupBox groupBoxFavoriteURLs;
		private GroupBox groupBoxFavoriteFileTypes;
		private Label labelFavoriteURLHint;
		private TextBox textBoxFavoriteURLs;
		private Label labelFavoriteFileTypeHint;

		private GroupBox groupBoxProxyServer;
		private CheckBox checkBoxProxyServerEnabled;
		private Label labelProxyServerAddress;
		private Label labelProxyServerPort;
		private Label labelProxyServerColon;
		private Label labelProxyServerUserName;
		private Label labelProxyServerPassword;
		private Label labelProxyServerAuthentication;
		private TextBox textBoxProxyServerAddress;
		private TextBox textBoxProxyServerPort;
		private TextBox textBoxProxyServerUserName;
		private TextBox textBoxProxyServerPassword;

		private GroupBox groupBoxFreeMemoryLimit;
		private Label label2;
		private TextBox textBoxFreeMemoryLimit;
		private Label label1;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private Label labelProjectConfigurationHint;
		/// <summary>
		/// Gives access to the live settings (imethod_30()), the menu reached through imethod_31(),
		/// and the calls OK and Cancel make; it is set in the constructor and read by the click
		/// handlers.
		/// </summary>
		private GInterface12  gproject;
		/// <summary>
		/// Created in LoadOptions and placed on the configuration tab; SaveOptions calls its
		/// imethod_2() as the last step of validation.
		/// </summary>
		private NewProjectPreferenceStepForm newProjectPreferenceStepForm;
		private Button buttonFavoriteFileTypeRemove;
		private Button buttonFavoriteFileTypeEdit;
		private Button buttonFavoriteFileTypeAdd;
		private ListView listViewFavoriteFileTypeAndSize;
		private ColumnHeader columnHeader7;
		private ColumnHeader columnHeader8;
		private ColumnHeader columnHeader10;
		private ColumnHeader columnHeader9;

		private Button buttonFavoriteFileTypeDefaults;
		private PictureBox pictureBoxAutomation;
		private PictureBox pictureBoxPrivacy;
		private PictureBox pictureBoxFavoirteURLs;
		private PictureBox pictureBoxFavoriteFileTypes;
		private PictureBox pictureBoxFreeDiskSpace;
		private PictureBox pictureBoxProxyServer;
		private PictureBox pictureBoxProjConfig;
		private CheckBox checkBoxAutoActionOnProjectOpened;
		private ComboBox comboBoxAutoActionOnProjectOpened;
		private Label label3;
		private CheckBox checkBoxAutoSaveOnCompletion;
		private GroupBox groupBox1;
		private ComboBox comboBoxAutoShutdownAction;
		private CheckBox checkBoxAutoForceProcessToExit;
		private CheckBox checkBoxAutoNotify;
		private Button buttonAutoNotifySettings;
		/// <summary>
		/// Clone of imethod_30() taken before any control is loaded; Cancel passes it to imethod_51
		/// to replace values already written into the live settings by earlier OK clicks.
		/// </summary>
		private Velrinia.Application.WebSpiderFamily.UserInterface.Model.ApplicationContext myApplicationReset;
		
		public ApplicationOptionForm( GInterface12  gproject)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Lifts the TextBox default length limit so a long favorites list loaded below is not
			// cut short.
			this.textBoxFavoriteURLs.MaxLength = int.MaxValue;
			this.Text = gproject.imethod_14() + " Options";
			this.gproject = gproject;
			// The clone must be taken before LoadOptions and before any save, because saving
			// changes these same settings objects in place.
			this.myApplicationReset = (Velrinia.Application.WebSpiderFamily.UserInterface.Model.ApplicationContext) gproject.imethod_30().Clone();
			LoadOptions(gproject);

			GClass4.smethod_2( this.textBoxAutoSaveProjectMinutes );
			GClass4.smethod_2( this.textBoxFreeMemoryLimit );
			GClass4.smethod_2( this.textBoxProxyServerPort );

			GClass0.smethod_2( this.Controls );
		}

		public readonly string AutoSaveMinutesInvalidMessage = "Enter a positive number into the autosave-minute text field to continue.";

		public void SelectFavoritesTab()
		{
			this.tabControl.SelectedTab = this.tabPageFavorites;
		}

		public void SelectMemoryTab()
		{
			this.tabControl.SelectedTab = this.tabPageMemory;
		}

		public void SelectProxyTab()
		{
			this.tabControl.SelectedTab = this.tabPageProxy;
		}

		public void LoadGeneralOptions(GInterface12 gproject)
		{
			GeneralOptions generalOptions = gproject.imethod_30().generalOptions;
			this.checkBoxAutoActionOnProjectOpened.Checked = generalOptions.autoRunOpenedProject;
			this.checkBoxAutoExitOnCompletion.Checked = generalOptions.autoExitProgramOnCompletion;
			this.checkBoxAutoShutdownOnCompletion.Checked = generalOptions.autoShutdownSystemOnCompletion;
		
			this.checkBoxAutoSaveProject.Checked = generalOptions.autoSaveProject;
			this.textBoxAutoSaveProjectMinutes.Text = generalOptions.autoSaveProjectMinutes.ToString();
			this.textBoxAutoSaveProjectMinutes.Enabled = generalOptions.autoSaveProject;

			this.checkBoxAutoNotify.Checked = generalOptions.gclass20_0.bool_0;

			this.checkBoxRecentProjectHistoryEnabled.Checked = generalOptions.recentProjectHistoryEnabled;

			// Index and enum value are cast directly both ways, so the item order set in
			// InitializeComponent must match the GEnum1 and GEnum2 values; SaveGeneralOptions
			// casts back the same way.
			this.comboBoxAutoActionOnProjectOpened.SelectedIndex = (byte)generalOptions.genum1_0;
			this.checkBoxAutoSaveOnCompletion.Checked = generalOptions.bool_0;
			this.comboBoxAutoShutdownAction.SelectedIndex = (byte)generalOptions.genum2_0;
			this.checkBoxAutoForceProcessToExit.Checked = generalOptions.bool_1;

			// Assigning Checked raises CheckedChanged only when the value actually changes, so the
			// handlers are called directly to sync the dependent controls even when a box stays
			// unchecked; they ignore their arguments, hence null.
			checkBoxAutoActionOnProjectOpened_CheckedChanged( null, null );
			checkBoxAutoShutdownOnCompletion_CheckedChanged( null, null );
			checkBoxAutoNotify_CheckedChanged( null, null );
		}

		/// <summary>
		/// Appends one row per entry and keeps existing rows; a null or empty array adds nothing.
		/// BeginUpdate and EndUpdate suppress repainting while rows are added.
		/// </summary>
		protected void AddFileTypesToList(FileTypeSizeInfo[] fileTypes)
		{
			if ( fileTypes != null && fileTypes.Length >= 1 )
			{
				this.listViewFavoriteFileTypeAndSize.BeginUpdate();
				foreach ( FileTypeSizeInfo fileType in fileTypes )
				{
					// Sub-items fill Category, File Extension(s), Min. Size and Max. Size in that
					// order, matching the column order columnHeader7, 8, 9, 10;
					// SaveFavoriteFileTypes reads them back by these same indices.
					this.listViewFavoriteFileTypeAndSize.Items.Add( new ListViewItem( new string[] {
						fileType.category,
						NewProjectDownloadFilterStepForm.smethod_2( fileType.extensions ),
						NewProjectDownloadFilterStepForm.smethod_3( fileType.sizeRange ),
						NewProjectDownloadFilterStepForm.smethod_4( fileType.sizeRange )
					} ) );
				}
				this.listViewFavoriteFileTypeAndSize.EndUpdate();
			}
		}

		public void LoadFavoritesOptions(GInterface12  gproject)
		{
			MyFavoritesOptions myFavoritesOptions = gproject.imethod_30().myFavoritesOptions;
			// A null list leaves the box empty, which mirrors SaveFavoritesOptions storing null
			// for a blank box.
			if ( myFavoritesOptions.myFavoriteURLs != null )
			{
				this.textBoxFavoriteURLs.Lines = myFavoritesOptions.myFavoriteURLs;
			}

			AddFileTypesToList( myFavoritesOptions.myFavoriteFileTypes );

		}

		public void LoadProxyServerOptions(GInterface12  gproject)
		{
			ProxyServerOptions proxyServerOptions = gproject.imethod_30().proxyServerOptions;
			this.checkBoxProxyServerEnabled.Checked = proxyServerOptions.proxyServerEnabled;
			// When the proxy is disabled, the stored address, port and credentials are not shown;
			// ticking the box later enables fields that still hold the designer defaults (empty
			// address, port 80).
			if ( proxyServerOptions.proxyServerEnabled )
			{
				this.textBoxProxyServerAddress.Text = proxyServerOptions.address;
				this.textBoxProxyServerPort.Text = proxyServerOptions.port.ToString();
				if ( proxyServerOptions.authentication != null )
				{
					this.textBoxProxyServerUserName.Text = proxyServerOptions.authentication.method_0();
					this.textBoxProxyServerPassword.Text = proxyServerOptions.authentication.method_1();
				}
			}
			else
			{
				this.textBoxProxyServerAddress.Enabled = false;
				this.textBoxProxyServerPort.Enabled = false;
				this.textBoxProxyServerUserName.Enabled = false;
				this.textBoxProxyServerPassword.Enabled = false;
			}
		}

		public void LoadMemoryOptions(GInterface12  gproject)
		{
			MemoryOptions memoryOptions = gproject.imethod_30().memoryOptions;
			// Converts bytes to whole megabytes by integer division by 1048576 (1024 × 1024):
			// 524288000 bytes shows as 500, and any remainder below one megabyte is dropped.
			this.textBoxFreeMemoryLimit.Text = ( memoryOptions.freeDiskSpaceLimitBytes / 1048576uL ).ToString();
		}

		/// <summary>
		/// Must run after InitializeComponent. The preference step form is built from the same
		/// settings object and placed at (10, 46), just below the hint label that ends at y 38.
		/// </summary>
		public void LoadOptions(GInterface12  gproject)
		{
			LoadGeneralOptions( gproject );
			LoadFavoritesOptions( gproject );
			LoadProxyServerOptions( gproject );
			LoadMemoryOptions( gproject );
			this.newProjectPreferenceStepForm = new NewProjectPreferenceStepForm( gproject.imethod_30() );
			this.newProjectPreferenceStepForm.Location = new Point( 10, 46 );
			this.tabPageConfiguration.Controls.Add( this.newProjectPreferenceStepForm );
		}

		public readonly string ProxyAddressMissingMessage = "Enter the address of your proxy server to continue.";

		public readonly string ProxyPortInvalidMessage = "Enter the port number of your proxy server to continue.";

		public readonly string FreeSpaceLimitInvalidMessage = "Enter a positive number into the free-space-limit text field to continue.";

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

		/// <summary>
		/// Writes every general setting straight into the live GeneralOptions and returns false
		/// only when autosave is ticked and its minute field does not hold a positive whole number.
		/// </summary>
		public bool SaveGeneralOptions(GInterface12  gproject)
		{
			bool result = true;
			GeneralOptions generalOptions = gproject.imethod_30().generalOptions;
			generalOptions.autoRunOpenedProject = this.checkBoxAutoActionOnProjectOpened.Checked;
			generalOptions.autoExitProgramOnCompletion = this.checkBoxAutoExitOnCompletion.Checked;
			generalOptions.autoShutdownSystemOnCompletion = this.checkBoxAutoShutdownOnCompletion.Checked;
			
			generalOptions.autoSaveProject = this.checkBoxAutoSaveProject.Checked;
			if ( this.checkBoxAutoSaveProject.Checked )
			{
				try
				{
					// uint.Parse throws on empty, non-numeric, negative or too-large text, and
					// zero is rejected by the explicit throw, so "0" and "abc" both reach the
					// catch. When autosave is unticked, the field is not read.
					generalOptions.autoSaveProjectMinutes = uint.Parse( this.textBoxAutoSaveProjectMinutes.Text );
					if ( generalOptions.autoSaveProjectMinutes == 0u )
					{
						throw new Exception( "Autosave minutes field must be greater than zero.");
					}
				}
				catch
				{
					// The remaining settings are still written below. The caller gets false, and
					// the General tab is left showing with the minute text selected.
					result = false;
					this.tabControl.SelectedTab = this.tabPageGeneral;
					this.ActiveControl = this.textBoxAutoSaveProjectMinutes;
					MessageBox.Show( this, this.AutoSaveMinutesInvalidMessage, this.Text, MessageBoxButtons.OK );
					this.textBoxAutoSaveProjectMinutes.SelectAll();
				}
			}

			generalOptions.genum1_0 = (GeneralOptions.GEnum1) this.comboBoxAutoActionOnProjectOpened.SelectedIndex;
			generalOptions.bool_0 = this.checkBoxAutoSaveOnCompletion.Checked;
			generalOptions.genum2_0 = (GeneralOptions.GEnum2) this.comboBoxAutoShutdownAction.SelectedIndex;
			generalOptions.bool_1 = this.checkBoxAutoForceProcessToExit.Checked;

			generalOptions.recentProjectHistoryEnabled = this.checkBoxRecentProjectHistoryEnabled.Checked;
			generalOptions.gclass20_0.bool_0 = this.checkBoxAutoNotify.Checked;

			// The menu item reached through imethod_31() is enabled to match the history check box
			// as soon as this save runs.
			gproject.imethod_31().menuItem_41.Enabled = this.checkBoxRecentProjectHistoryEnabled.Checked;


			return result;
		}

		/// <summary>
		/// Rebuilds the whole favorites array from the list rows in display order. An empty list
		/// returns early, so the previously stored file types stay as they were.
		/// </summary>
		protected void SaveFavoriteFileTypes(MyFavoritesOptions favoritesOptions)
		{
			if ( this.listViewFavoriteFileTypeAndSize.Items.Count < 1 )
			{
				return;
			}

			FileTypeSizeInfo[] fileTypes = new FileTypeSizeInfo[ this.listViewFavoriteFileTypeAndSize.Items.Count ];
			for ( int i = 0; i < this.listViewFavoriteFileTypeAndSize.Items.Count; i++ )
			{
				ListViewItem listViewItem = this.listViewFavoriteFileTypeAndSize.Items[i];
				// Parses the displayed extension and size texts back into a FileTypeSizeInfo, so
				// it depends on the strings written by AddFileTypesToList or the add/edit dialog.
				fileTypes[i] = new FileTypeSizeInfo( listViewItem.Text, NewProjectDownloadFilterStepForm.smethod_1( listViewItem.SubItems[1].Text ),
					FileTypeSizeCustomizationForm.smethod_1( listViewItem.SubItems[2].Text, listViewItem.SubItems[3].Text ) );
			}
			favoritesOptions.myFavoriteFileTypes = fileTypes;

		}

		/// <summary>
		/// Always returns true. The box is trimmed in place so that leading and trailing blank
		/// lines are dropped before Lines is read; an all-blank box stores null.
		/// </summary>
		public bool SaveFavoritesOptions(GInterface12  gproject)
		{
			MyFavoritesOptions myFavoritesOptions = gproject.imethod_30().myFavoritesOptions;
			this.textBoxFavoriteURLs.Text = this.textBoxFavoriteURLs.Text.Trim();
			if ( this.textBoxFavoriteURLs.Text.Equals( "" ) )
			{
				myFavoritesOptions.myFavoriteURLs = null;
			}
			else
			{
				myFavoritesOptions.myFavoriteURLs = this.textBoxFavoriteURLs.Lines;
			}

			SaveFavoriteFileTypes( myFavoritesOptions );

			return true;
		}

		/// <summary>
		/// Validates only while the proxy is enabled. A blank address fails and a non-numeric port
		/// fails, while a blank port is skipped and the stored port stays as it was. If both fields
		/// fail, the port message and focus win because they are assigned later.
		/// </summary>
		public bool SaveProxyServerOptions(GInterface12  gproject)
		{
			bool result = true;
			string str = null;
			ProxyServerOptions proxyServerOptions = gproject.imethod_30().proxyServerOptions;
			proxyServerOptions.proxyServerEnabled = this.checkBoxProxyServerEnabled.Checked;
			if ( this.checkBoxProxyServerEnabled.Checked )
			{
				if ( !this.textBoxProxyServerAddress.Text.Trim().Equals( "" ) )
				{
					proxyServerOptions.address = this.textBoxProxyServerAddress.Text.Trim();
				}
				else
				{
					result = false;
					str = this.ProxyAddressMissingMessage;
					this.ActiveControl = this.textBoxProxyServerAddress;
				}
				if ( !this.textBoxProxyServerPort.Text.Trim().Equals( "" ) )
				{
					try
					{
						proxyServerOptions.port = int.Parse( textBoxProxyServerPort.Text );
					}
					catch
					{
						result = false;
						str = this.ProxyPortInvalidMessage;
						this.ActiveControl = this.textBoxProxyServerPort;
					}
				}
				// A blank user name leaves the stored authentication unchanged; otherwise a new
				// Authentication is built from the untrimmed user name and password.
				if ( !this.textBoxProxyServerUserName.Text.Trim().Equals( "" ) )
				{
					proxyServerOptions.authentication = new Authentication( this.textBoxProxyServerUserName.Text, textBoxProxyServerPassword.Text, null );
				}
			}
			if ( !result )
			{
				this.tabControl.SelectedTab = this.tabPageProxy;
				MessageBox.Show( this, str, this.Text, MessageBoxButtons.OK );
				// Selects the text of the offending field so the user can type over it.
				if ( this.ActiveControl is TextBox )
				{
					( (TextBox) this.ActiveControl ).SelectAll();
				}
			}
			return result;
		}

		/// <summary>
		/// Parses whole megabytes and stores bytes, so entering 500 stores 524288000. Empty,
		/// negative or non-numeric text makes ulong.Parse throw, and the save fails.
		/// </summary>
		public bool SaveMemoryOptions(GInterface12  gproject)
		{
			bool result = true;
			string str = null;
			MemoryOptions memoryOptions = gproject.imethod_30().memoryOptions;
			try
			{
				memoryOptions.freeDiskSpaceLimitBytes = ulong.Parse( this.textBoxFreeMemoryLimit.Text ) * 1048576uL;
			}
			catch
			{
				result = false;
				str = this.FreeSpaceLimitInvalidMessage;
				this.ActiveControl = this.textBoxFreeMemoryLimit;
			}
			if ( !result )
			{
				this.tabControl.SelectedTab = this.tabPageMemory;
				MessageBox.Show( this, str, this.Text, MessageBoxButtons.OK );
			}
			return result;
		}

		/// <summary>
		/// The &amp;&amp; chain stops at the first save that returns false, so later tabs are
		/// neither written nor checked and only one message appears per OK click. Tabs saved before
		/// the failure keep their new values in the live settings.
		/// </summary>
		public bool SaveOptions(GInterface12  gproject)
		{
			if ( SaveGeneralOptions( gproject ) && SaveFavoritesOptions( gproject ) && SaveProxyServerOptions( gproject ) && SaveMemoryOptions( gproject ) &&  this.newProjectPreferenceStepForm.imethod_2() )
			{
				return true;
			}
			return false;
		}

		#region Windows Form Designer generated code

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
			this.checkBoxAutoForceProcessToExit = new System.Windows.Forms.CheckBox();
			this.comboBoxAutoShutdownAction = new System.Windows.Forms.ComboBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.checkBoxAutoSaveOnCompletion = new System.Windows.Forms.CheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this.comboBoxAutoActionOnProjectOpened = new System.Windows.Forms.ComboBox();
			this.pictureBoxAutomation = new System.Windows.Forms.PictureBox();
			this.labelMinutes = new System.Windows.Forms.Label();
			this.textBoxAutoSaveProjectMinutes = new System.Windows.Forms.TextBox();
			this.checkBoxAutoSaveProject = new System.Windows.Forms.CheckBox();
			this.checkBoxAutoShutdownOnCompletion = new System.Windows.Forms.CheckBox();
			this.checkBoxAutoExitOnCompletion = new System.Windows.Forms.CheckBox();
			this.checkBoxAutoActionOnProjectOpened = new System.Windows.Forms.CheckBox();
			this.tabPageFavorites = new System.Windows.Forms.TabPage();
			this.groupBoxFavoriteFileTypes = new System.Windows.Forms.GroupBox();
			this.pictureBoxFavoriteFileTypes = new System.Windows.Forms.PictureBox();
			this.buttonFavoriteFileTypeDefaults = new System.Windows.Forms.Button();
			this.buttonFavoriteFileTypeRemove = new System.Windows.Forms.Button();
			this.buttonFavoriteFileTypeEdit = new System.Windows.Forms.Button();
			this.buttonFavoriteFileTypeAdd = new System.Windows.Forms.Button();
			this.listViewFavoriteFileTypeAndSize = new System.Windows.Forms.ListView();
			this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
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
			this.checkBoxAutoNotify = new System.Windows.Forms.CheckBox();
			this.buttonAutoNotifySettings = new System.Windows.Forms.Button();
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
			this.groupBoxPrivacy.Location = new System.Drawing.Point(10, 284);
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
			this.buttonClearRecentProjectHistory.Location = new System.Drawing.Point(242, 20);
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
																							 this.buttonAutoNotifySettings,
																							 this.checkBoxAutoNotify,
																							 this.checkBoxAutoForceProcessToExit,
																							 this.comboBoxAutoShutdownAction,
																							 this.groupBox1,
																							 this.checkBoxAutoSaveOnCompletion,
																							 this.label3,
																							 this.comboBoxAutoActionOnProjectOpened,
																							 this.pictureBoxAutomation,
																							 this.labelMinutes,
																							 this.textBoxAutoSaveProjectMinutes,
																							 this.checkBoxAutoSaveProject,
																							 this.checkBoxAutoShutdownOnCompletion,
																							 this.checkBoxAutoExitOnCompletion,
																							 this.checkBoxAutoActionOnProjectOpened});
			this.groupBoxAutomation.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBoxAutomation.Location = new System.Drawing.Point(10, 10);
			this.groupBoxAutomation.Name = "groupBoxAutomation";
			this.groupBoxAutomation.Size = new System.Drawing.Size(382, 264);
			this.groupBoxAutomation.TabIndex = 0;
			this.groupBoxAutomation.TabStop = false;
			this.groupBoxAutomation.Text = "Automation";
			// 
			// checkBoxAutoForceProcessToExit
			// 
			this.checkBoxAutoForceProcessToExit.Location = new System.Drawing.Point(68, 199);
			this.checkBoxAutoForceProcessToExit.Name = "checkBoxAutoForceProcessToExit";
			this.checkBoxAutoForceProcessToExit.Size = new System.Drawing.Size(300, 24);
			this.checkBoxAutoForceProcessToExit.TabIndex = 12;
			this.checkBoxAutoForceProcessToExit.Text = "Force processes to exit";
			// 
			// comboBoxAutoShutdownAction
			// 
			this.comboBoxAutoShutdownAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxAutoShutdownAction.Items.AddRange(new object[] {
																			"Shutdown",
																			"Sleep",
																			"Hibernate",
																			"Lock",
																			"Logoff",
																			"Restart"});
			this.comboBoxAutoShutdownAction.Location = new System.Drawing.Point(272, 175);
			this.comboBoxAutoShutdownAction.Name = "comboBoxAutoShutdownAction";
			this.comboBoxAutoShutdownAction.Size = new System.Drawing.Size(97, 21);
			this.comboBoxAutoShutdownAction.TabIndex = 11;
			// 
			// groupBox1
			// 
			this.groupBox1.Location = new System.Drawing.Point(48, 86);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(320, 3);
			this.groupBox1.TabIndex = 6;
			this.groupBox1.TabStop = false;
			// 
			// checkBoxAutoSaveOnCompletion
			// 
			this.checkBoxAutoSaveOnCompletion.Location = new System.Drawing.Point(48, 119);
			this.checkBoxAutoSaveOnCompletion.Name = "checkBoxAutoSaveOnCompletion";
			this.checkBoxAutoSaveOnCompletion.Size = new System.Drawing.Size(320, 24);
			this.checkBoxAutoSaveOnCompletion.TabIndex = 8;
			this.checkBoxAutoSaveOnCompletion.Text = "Save project";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(48, 96);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(312, 23);
			this.label3.TabIndex = 7;
			this.label3.Text = "When a running project is completed:";
			// 
			// comboBoxAutoActionOnProjectOpened
			// 
			this.comboBoxAutoActionOnProjectOpened.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxAutoActionOnProjectOpened.Items.AddRange(new object[] {
																				   "Run",
																				   "Restart",
																				   "Restart All",
																				   "Update",
																				   "Update All"});
			this.comboBoxAutoActionOnProjectOpened.Location = new System.Drawing.Point(272, 22);
			this.comboBoxAutoActionOnProjectOpened.Name = "comboBoxAutoActionOnProjectOpened";
			this.comboBoxAutoActionOnProjectOpened.Size = new System.Drawing.Size(97, 21);
			this.comboBoxAutoActionOnProjectOpened.TabIndex = 2;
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
			this.labelMinutes.Location = new System.Drawing.Point(328, 48);
			this.labelMinutes.Name = "labelMinutes";
			this.labelMinutes.Size = new System.Drawing.Size(50, 24);
			this.labelMinutes.TabIndex = 5;
			this.labelMinutes.Text = "minutes";
			this.labelMinutes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBoxAutoSaveProjectMinutes
			// 
			this.textBoxAutoSaveProjectMinutes.Location = new System.Drawing.Point(272, 48);
			this.textBoxAutoSaveProjectMinutes.Name = "textBoxAutoSaveProjectMinutes";
			this.textBoxAutoSaveProjectMinutes.Size = new System.Drawing.Size(48, 20);
			this.textBoxAutoSaveProjectMinutes.TabIndex = 4;
			this.textBoxAutoSaveProjectMinutes.Text = "";
			// 
			// checkBoxAutoSaveProject
			// 
			this.checkBoxAutoSaveProject.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxAutoSaveProject.Location = new System.Drawing.Point(48, 48);
			this.checkBoxAutoSaveProject.Name = "checkBoxAutoSaveProject";
			this.checkBoxAutoSaveProject.Size = new System.Drawing.Size(184, 24);
			this.checkBoxAutoSaveProject.TabIndex = 3;
			this.checkBoxAutoSaveProject.Text = "Save a running project every";
			this.checkBoxAutoSaveProject.CheckedChanged += new System.EventHandler(this.checkBoxAutoSaveProject_CheckedChanged);
			// 
			// checkBoxAutoShutdownOnCompletion
			// 
			this.checkBoxAutoShutdownOnCompletion.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxAutoShutdownOnCompletion.Location = new System.Drawing.Point(48, 175);
			this.checkBoxAutoShutdownOnCompletion.Name = "checkBoxAutoShutdownOnCompletion";
			this.checkBoxAutoShutdownOnCompletion.Size = new System.Drawing.Size(176, 24);
			this.checkBoxAutoShutdownOnCompletion.TabIndex = 10;
			this.checkBoxAutoShutdownOnCompletion.Text = "Shutdown computer with action:";
			this.checkBoxAutoShutdownOnCompletion.CheckedChanged += new System.EventHandler(this.checkBoxAutoShutdownOnCompletion_CheckedChanged);
			// 
			// checkBoxAutoExitOnCompletion
			// 
			this.checkBoxAutoExitOnCompletion.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxAutoExitOnCompletion.Location = new System.Drawing.Point(48, 147);
			this.checkBoxAutoExitOnCompletion.Name = "checkBoxAutoExitOnCompletion";
			this.checkBoxAutoExitOnCompletion.Size = new System.Drawing.Size(328, 24);
			this.checkBoxAutoExitOnCompletion.TabIndex = 9;
			this.checkBoxAutoExitOnCompletion.Text = "Exit program";
			// 
			// checkBoxAutoActionOnProjectOpened
			// 
			this.checkBoxAutoActionOnProjectOpened.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxAutoActionOnProjectOpened.Location = new System.Drawing.Point(48, 20);
			this.checkBoxAutoActionOnProjectOpened.Name = "checkBoxAutoActionOnProjectOpened";
			this.checkBoxAutoActionOnProjectOpened.Size = new System.Drawing.Size(224, 24);
			this.checkBoxAutoActionOnProjectOpened.TabIndex = 1;
			this.checkBoxAutoActionOnProjectOpened.Text = "When a project is opened, perform action:";
			this.checkBoxAutoActionOnProjectOpened.CheckedChanged += new System.EventHandler(this.checkBoxAutoActionOnProjectOpened_CheckedChanged);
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
			this.buttonFavoriteFileTypeEdit.Text = "Edit...";
			this.buttonFavoriteFileTypeEdit.Click += new System.EventHandler(this.buttonFavoriteFileTypeEdit_Click);
			// 
			// buttonFavoriteFileTypeAdd
			// 
			this.buttonFavoriteFileTypeAdd.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonFavoriteFileTypeAdd.Location = new System.Drawing.Point(48, 192);
			this.buttonFavoriteFileTypeAdd.Name = "buttonFavoriteFileTypeAdd";
			this.buttonFavoriteFileTypeAdd.TabIndex = 5;
			this.buttonFavoriteFileTypeAdd.Text = "Add...";
			this.buttonFavoriteFileTypeAdd.Click += new System.EventHandler(this.buttonFavoriteFileTypeAdd_Click);
			// 
			// listViewFavoriteFileTypeAndSize
			// 
			this.listViewFavoriteFileTypeAndSize.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																											  this.columnHeader7,
																											  this.columnHeader8,
																											  this.columnHeader9,
																											  this.columnHeader10});
			this.listViewFavoriteFileTypeAndSize.FullRowSelect = true;
			this.listViewFavoriteFileTypeAndSize.GridLines = true;
			this.listViewFavoriteFileTypeAndSize.HideSelection = false;
			this.listViewFavoriteFileTypeAndSize.Location = new System.Drawing.Point(48, 48);
			this.listViewFavoriteFileTypeAndSize.MultiSelect = false;
			this.listViewFavoriteFileTypeAndSize.Name = "listViewFavoriteFileTypeAndSize";
			this.listViewFavoriteFileTypeAndSize.Size = new System.Drawing.Size(326, 136);
			this.listViewFavoriteFileTypeAndSize.TabIndex = 4;
			this.listViewFavoriteFileTypeAndSize.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader7
			// 
			this.columnHeader7.Text = "Category";
			this.columnHeader7.Width = 55;
			// 
			// columnHeader8
			// 
			this.columnHeader8.Text = "File Extension(s)";
			this.columnHeader8.Width = 147;
			// 
			// columnHeader9
			// 
			this.columnHeader9.Text = "Min. Size";
			// 
			// columnHeader10
			// 
			this.columnHeader10.Text = "Max. Size";
			// 
			// labelFavoriteFileTypeHint
			// 
			this.labelFavoriteFileTypeHint.Location = new System.Drawing.Point(48, 20);
			this.labelFavoriteFileTypeHint.Name = "labelFavoriteFileTypeHint";
			this.labelFavoriteFileTypeHint.Size = new System.Drawing.Size(328, 28);
			this.labelFavoriteFileTypeHint.TabIndex = 0;
			this.labelFavoriteFileTypeHint.Text = "A list of file types may help you promptly create new projects.   Customize your" +
				" favorite file types below:";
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
			// checkBoxAutoNotify
			// 
			this.checkBoxAutoNotify.Location = new System.Drawing.Point(48, 227);
			this.checkBoxAutoNotify.Name = "checkBoxAutoNotify";
			this.checkBoxAutoNotify.Size = new System.Drawing.Size(208, 24);
			this.checkBoxAutoNotify.TabIndex = 13;
			this.checkBoxAutoNotify.Text = "Notify me";
			this.checkBoxAutoNotify.CheckedChanged += new System.EventHandler(this.checkBoxAutoNotify_CheckedChanged);
			// 
			// buttonAutoNotifySettings
			// 
			this.buttonAutoNotifySettings.Location = new System.Drawing.Point(272, 227);
			this.buttonAutoNotifySettings.Name = "buttonAutoNotifySettings";
			this.buttonAutoNotifySettings.Size = new System.Drawing.Size(97, 23);
			this.buttonAutoNotifySettings.TabIndex = 14;
			this.buttonAutoNotifySettings.Text = "Settings";
			this.buttonAutoNotifySettings.Click += new System.EventHandler(this.buttonAutoNotifySettings_Click);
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

		private void checkBoxAutoSaveProject_CheckedChanged(object sender, EventArgs e)
		{
			this.textBoxAutoSaveProjectMinutes.Enabled = this.checkBoxAutoSaveProject.Checked;
		}

		/// <summary>
		/// Acts on the live settings right away rather than waiting for OK.
		/// </summary>
		private void buttonClearRecentProjectHistory_Click(object sender, EventArgs e)
		{
			this.gproject.imethod_30().method_5();
		}

		private void checkBoxProxyServerEnabled_CheckedChanged(object sender, EventArgs e)
		{
			bool checkedVariable = this.checkBoxProxyServerEnabled.Checked;
			this.textBoxProxyServerAddress.Enabled = checkedVariable;
			this.textBoxProxyServerPort.Enabled = checkedVariable;
			this.textBoxProxyServerUserName.Enabled = checkedVariable;
			this.textBoxProxyServerPassword.Enabled = checkedVariable;
		}

		/// <summary>
		/// Any DialogResult other than None closes a modal form. None keeps it open so the user can
		/// correct the field that the failing save pointed to.
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e)
		{
			if ( SaveOptions( this.gproject ) )
			{
				// Runs only after every save has succeeded, passing gproject's own imethod_6,
				// imethod_7 and imethod_8 results to imethod_2.
				this.gproject.imethod_2(this.gproject.imethod_6(), this.gproject.imethod_7(), this.gproject.imethod_8());
				this.DialogResult = DialogResult.OK;
			}
			else
			{
				this.DialogResult = DialogResult.None;
			}
		}

		/// <summary>
		/// Restores the constructor's clone through imethod_51, replacing values that earlier OK
		/// clicks wrote before a later save failed.
		/// </summary>
		private void buttonCancel_Click(object sender, EventArgs e)
		{
			this.gproject.imethod_51(this.myApplicationReset);
			this.DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// Passes false and no field values; Edit passes true along with the four texts of the
		/// selected row.
		/// </summary>
		private void buttonFavoriteFileTypeAdd_Click(object sender, EventArgs e)
		{
			NewProjectDownloadFilterStepForm.smethod_5( this.listViewFavoriteFileTypeAndSize, false, null, null, null, null );

		}

		private void buttonFavoriteFileTypeEdit_Click(object sender, EventArgs e)
		{
			// Returns without action when no row is selected.
			if ( this.listViewFavoriteFileTypeAndSize.SelectedIndices.Count < 1 )
			{
				return;
			}
			ListViewItem listViewItem = this.listViewFavoriteFileTypeAndSize.SelectedItems[ 0 ];
			NewProjectDownloadFilterStepForm.smethod_5( this.listViewFavoriteFileTypeAndSize, true, listViewItem.Text, listViewItem.SubItems[ 1 ].Text, listViewItem.SubItems[ 2 ].Text, listViewItem.SubItems[ 3 ].Text );
		}

		private void buttonFavoriteFileTypeRemove_Click(object sender, EventArgs e)
		{
			// MultiSelect is false, so at most one row is selected here.
			foreach ( ListViewItem listViewItem in this.listViewFavoriteFileTypeAndSize.SelectedItems )
			{
				this.listViewFavoriteFileTypeAndSize.Items.Remove( listViewItem );
			}
		}

		/// <summary>
		/// Replaces the current rows instead of merging with them; nothing is stored until OK.
		/// </summary>
		private void buttonFavoriteFileTypeDefaults_Click(object sender, EventArgs e)
		{
			this.listViewFavoriteFileTypeAndSize.Items.Clear();
			AddFileTypesToList( Velrinia.Application.WebSpiderFamily.UserInterface.Model.MyFavoritesOptions.smethod_9() );
		}

		private void checkBoxAutoActionOnProjectOpened_CheckedChanged(object sender, System.EventArgs e)
		{
			this.comboBoxAutoActionOnProjectOpened.Enabled = this.checkBoxAutoActionOnProjectOpened.Checked;
		}

		private void checkBoxAutoShutdownOnCompletion_CheckedChanged(object sender, System.EventArgs e)
		{
			this.comboBoxAutoShutdownAction.Enabled = this.checkBoxAutoShutdownOnCompletion.Checked;
			this.checkBoxAutoForceProcessToExit.Enabled = this.checkBoxAutoShutdownOnCompletion.Checked;
		}

		private void buttonAutoNotifySettings_Click(object sender, EventArgs e)
		{
			// Opens modally over this dialog and passes the same gproject.
			new AutoNotificationSettingForm( gproject ).ShowDialog( this );
		}

		private void checkBoxAutoNotify_CheckedChanged(object sender, EventArgs e)
		{
			this.buttonAutoNotifySettings.Enabled = this.checkBoxAutoNotify.Checked;
		}

	}
}
