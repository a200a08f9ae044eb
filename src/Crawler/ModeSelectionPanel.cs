/*
 * A settings-dialog page that lets the user choose one of five project modes, either with radio
 * buttons or by clicking the icon beside each one. It then stores that choice in the project and
 * adjusts the project's preferences and download constraints to match. An icon click or
 * SetProjectMode checks a radio button and advances the dialog through OnNextClicked. IsBusy sets
 * the download page's scan mode, resets project preferences from the application defaults, runs
 * one mode-specific Apply helper, and finally configures the advanced page's tabs. The static
 * GetModeLabel maps a stored mode back to the same labels that serve as tooltips.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Velrinia.Application.WebSpiderFamily.UserInterface.Model;
using Velrinia.WebSpider;

namespace Crawler
{
	/// <summary>
	/// Page of the project settings dialog where the project mode is chosen.
	/// </summary>
	public class ModeSelectionPanel : System.Windows.Forms.UserControl, IViewHost
	{
		/// <summary>
		/// Set once in the static constructor and used both as radio-button tooltips and as
		/// GetModeLabel results, so editing one label changes both places.
		/// </summary>
		public static readonly string CopyModeName;
		public static readonly string CrawlModeName;
		public static readonly string DownloadModeName;
		public static readonly string MirrorModeName;
		public static readonly string ExploreModeName;

		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Owning dialog, set only in the constructor; it is the route to the project, the host,
		/// the other pages and navigation.
		/// </summary>
		private ProjectSettingsDialog dialog;
		private System.Windows.Forms.GroupBox groupBox_URLs;
		private System.Windows.Forms.RadioButton radioButton_VisualizeWebSite;
		private System.Windows.Forms.RadioButton radioButton_CreateMirrors;
		private System.Windows.Forms.RadioButton radioButton_DownloadListOfFiles;
		private System.Windows.Forms.RadioButton radioButton_CrawlForInterestedFiles;
		private System.Windows.Forms.RadioButton radioButton_MirrorWholeWebsite;
		private System.Windows.Forms.PictureBox pictureBox_VisualizeWebsite;
		private System.Windows.Forms.PictureBox pictureBox_CreateMirrors;
		private System.Windows.Forms.PictureBox pictureBox_DownloadListOfFile;
		private System.Windows.Forms.PictureBox pictureBox_CrawlForFile;
		private System.Windows.Forms.PictureBox pictureBox_MirrorWholeWesite;

		/// <summary>
		/// Runs before any instance is built or GetModeLabel is called, so the labels are never
		/// read while still null.
		/// </summary>
		static ModeSelectionPanel()
		{
			CopyModeName= "Mirror whole website";
			CrawlModeName= "Crawl for interested files";
			DownloadModeName= "Download an list of files";
			MirrorModeName= "Create website mirrors";
			ExploreModeName= "Visualize Website structures";
		}

		public ModeSelectionPanel(ProjectSettingsDialog settingsDialog)
		{
			this.dialog= settingsDialog;

			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Both calls reference controls created by InitializeComponent, so they must come
			// after it.
			this.InitializeToolTips();
			this.InitializeEventHandling();
		}

		private void InitializeToolTips()
		{
			// Each radio button's tooltip is the same label GetModeLabel returns for its mode.
			System.Windows.Forms.ToolTip toolTip= new ToolTip();
			toolTip.SetToolTip(this.radioButton_MirrorWholeWebsite, CopyModeName);
			toolTip.SetToolTip(this.radioButton_CrawlForInterestedFiles, CrawlModeName);
			toolTip.SetToolTip(this.radioButton_DownloadListOfFiles, DownloadModeName);
			toolTip.SetToolTip(this.radioButton_CreateMirrors, MirrorModeName);
			toolTip.SetToolTip(this.radioButton_VisualizeWebSite, ExploreModeName);
		}

		private void InitializeEventHandling()
		{
			// One shared handler serves all five icons; enableRadioBtn tells them apart by
			// comparing the sender with each picture box.
			System.EventHandler handler= new EventHandler(this.enableRadioBtn);
			this.pictureBox_MirrorWholeWesite.Click+= handler;
			this.pictureBox_CrawlForFile.Click+= handler;
			this.pictureBox_DownloadListOfFile.Click+= handler;
			this.pictureBox_CreateMirrors.Click+= handler;
			this.pictureBox_VisualizeWebsite.Click+= handler;
		}

		/// <summary>
		/// Reads the PROJECT_MODE additional property and returns the matching static label. A
		/// missing property gives "None", and a value matching none of the five modes gives "Null".
		/// For example, a project stored with CRAWL_WEBSITE_FOR_FILES yields "Crawl for interested
		/// files".
		/// </summary>
		public static string GetModeLabel(ProjectContext project)
		{
			object modeValue= project.GetAdditionalProperty(ProjectContext.ADDITIONAL_PROPERTY_ID_ENUM.PROJECT_MODE);
			if(modeValue==null)
			{
				return "None";
			}
			ProjectContext.PROJECT_MODE_ENUM projectMode= (ProjectContext.PROJECT_MODE_ENUM)modeValue;
			if(projectMode==ProjectContext.PROJECT_MODE_ENUM.COPY_WEBSITE_FOR_OFFLINE_BROWSING)
			{
				return CopyModeName;
			}
			else if(projectMode==ProjectContext.PROJECT_MODE_ENUM.CRAWL_WEBSITE_FOR_FILES)
			{
				return CrawlModeName;
			}
			else if(projectMode==ProjectContext.PROJECT_MODE_ENUM.DOWNLOAD_FILES_AT_KNOWN_ADDRESSES)
			{
				return DownloadModeName;
			}
			else if(projectMode==ProjectContext.PROJECT_MODE_ENUM.CREATE_WEBSITE_MIRRORS)
			{
				return MirrorModeName;
			}
			else if(projectMode==ProjectContext.PROJECT_MODE_ENUM.EXPLORE_WEBSITE_STRUCTURES)
			{
				return ExploreModeName;
			}
			else
			{
				return "Null";
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Designer components are released only on explicit disposal, while the base class is
			// disposed in either case.
			if(disposing)
			{
				if(components != null) 
				{
					components.Dispose();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ModeSelectionPanel));
			this.groupBox_URLs = new System.Windows.Forms.GroupBox();
			this.radioButton_VisualizeWebSite = new System.Windows.Forms.RadioButton();
			this.radioButton_CreateMirrors = new System.Windows.Forms.RadioButton();
			this.radioButton_DownloadListOfFiles = new System.Windows.Forms.RadioButton();
			this.radioButton_CrawlForInterestedFiles = new System.Windows.Forms.RadioButton();
			this.radioButton_MirrorWholeWebsite = new System.Windows.Forms.RadioButton();
			this.pictureBox_VisualizeWebsite = new System.Windows.Forms.PictureBox();
			this.pictureBox_CreateMirrors = new System.Windows.Forms.PictureBox();
			this.pictureBox_DownloadListOfFile = new System.Windows.Forms.PictureBox();
			this.pictureBox_CrawlForFile = new System.Windows.Forms.PictureBox();
			this.pictureBox_MirrorWholeWesite = new System.Windows.Forms.PictureBox();
			this.groupBox_URLs.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox_URLs
			// 
			this.groupBox_URLs.Controls.AddRange(new System.Windows.Forms.Control[] {
																						this.radioButton_VisualizeWebSite,
																						this.radioButton_CreateMirrors,
																						this.radioButton_DownloadListOfFiles,
																						this.radioButton_CrawlForInterestedFiles,
																						this.radioButton_MirrorWholeWebsite,
																						this.pictureBox_VisualizeWebsite,
																						this.pictureBox_CreateMirrors,
																						this.pictureBox_DownloadListOfFile,
																						this.pictureBox_CrawlForFile,
																						this.pictureBox_MirrorWholeWesite});
			this.groupBox_URLs.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox_URLs.Location = new System.Drawing.Point(15, 20);
			this.groupBox_URLs.Name = "groupBox_URLs";
			this.groupBox_URLs.Size = new System.Drawing.Size(384, 348);
			this.groupBox_URLs.TabIndex = 0;
			this.groupBox_URLs.TabStop = false;
			this.groupBox_URLs.Text = "For what tasks do you want it for?";
			// 
			// radioButton_VisualizeWebSite
			// 
			this.radioButton_VisualizeWebSite.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButton_VisualizeWebSite.Location = new System.Drawing.Point(92, 268);
			this.radioButton_VisualizeWebSite.Name = "radioButton_VisualizeWebSite";
			this.radioButton_VisualizeWebSite.Size = new System.Drawing.Size(268, 23);
			this.radioButton_VisualizeWebSite.TabIndex = 13;
			this.radioButton_VisualizeWebSite.Text = "Visualize website structures";
			// 
			// radioButton_CreateMirrors
			// 
			this.radioButton_CreateMirrors.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButton_CreateMirrors.Location = new System.Drawing.Point(92, 210);
			this.radioButton_CreateMirrors.Name = "radioButton_CreateMirrors";
			this.radioButton_CreateMirrors.Size = new System.Drawing.Size(268, 23);
			this.radioButton_CreateMirrors.TabIndex = 12;
			this.radioButton_CreateMirrors.Text = "Create website mirrors";
			// 
			// radioButton_DownloadListOfFiles
			// 
			this.radioButton_DownloadListOfFiles.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButton_DownloadListOfFiles.Location = new System.Drawing.Point(92, 152);
			this.radioButton_DownloadListOfFiles.Name = "radioButton_DownloadListOfFiles";
			this.radioButton_DownloadListOfFiles.Size = new System.Drawing.Size(268, 23);
			this.radioButton_DownloadListOfFiles.TabIndex = 11;
			this.radioButton_DownloadListOfFiles.Text = "Download a list of files";
			// 
			// radioButton_CrawlForInterestedFiles
			// 
			this.radioButton_CrawlForInterestedFiles.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButton_CrawlForInterestedFiles.Location = new System.Drawing.Point(92, 94);
			this.radioButton_CrawlForInterestedFiles.Name = "radioButton_CrawlForInterestedFiles";
			this.radioButton_CrawlForInterestedFiles.Size = new System.Drawing.Size(268, 23);
			this.radioButton_CrawlForInterestedFiles.TabIndex = 2;
			this.radioButton_CrawlForInterestedFiles.Text = "Crawl for interested files";
			// 
			// radioButton_MirrorWholeWebsite
			// 
			this.radioButton_MirrorWholeWebsite.Checked = true;
			this.radioButton_MirrorWholeWebsite.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButton_MirrorWholeWebsite.Location = new System.Drawing.Point(92, 36);
			this.radioButton_MirrorWholeWebsite.Name = "radioButton_MirrorWholeWebsite";
			this.radioButton_MirrorWholeWebsite.Size = new System.Drawing.Size(268, 23);
			this.radioButton_MirrorWholeWebsite.TabIndex = 1;
			this.radioButton_MirrorWholeWebsite.TabStop = true;
			this.radioButton_MirrorWholeWebsite.Text = "Mirror whole website";
			// 
			// pictureBox_VisualizeWebsite
			// 
			this.pictureBox_VisualizeWebsite.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBox_VisualizeWebsite.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_VisualizeWebsite.Image")));
			this.pictureBox_VisualizeWebsite.Location = new System.Drawing.Point(48, 260);
			this.pictureBox_VisualizeWebsite.Name = "pictureBox_VisualizeWebsite";
			this.pictureBox_VisualizeWebsite.Size = new System.Drawing.Size(32, 32);
			this.pictureBox_VisualizeWebsite.TabIndex = 9;
			this.pictureBox_VisualizeWebsite.TabStop = false;
			// 
			// pictureBox_CreateMirrors
			// 
			this.pictureBox_CreateMirrors.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBox_CreateMirrors.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_CreateMirrors.Image")));
			this.pictureBox_CreateMirrors.Location = new System.Drawing.Point(48, 202);
			this.pictureBox_CreateMirrors.Name = "pictureBox_CreateMirrors";
			this.pictureBox_CreateMirrors.Size = new System.Drawing.Size(32, 32);
			this.pictureBox_CreateMirrors.TabIndex = 8;
			this.pictureBox_CreateMirrors.TabStop = false;
			// 
			// pictureBox_DownloadListOfFile
			// 
			this.pictureBox_DownloadListOfFile.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBox_DownloadListOfFile.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_DownloadListOfFile.Image")));
			this.pictureBox_DownloadListOfFile.Location = new System.Drawing.Point(48, 144);
			this.pictureBox_DownloadListOfFile.Name = "pictureBox_DownloadListOfFile";
			this.pictureBox_DownloadListOfFile.Size = new System.Drawing.Size(32, 32);
			this.pictureBox_DownloadListOfFile.TabIndex = 7;
			this.pictureBox_DownloadListOfFile.TabStop = false;
			// 
			// pictureBox_CrawlForFile
			// 
			this.pictureBox_CrawlForFile.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBox_CrawlForFile.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_CrawlForFile.Image")));
			this.pictureBox_CrawlForFile.Location = new System.Drawing.Point(48, 86);
			this.pictureBox_CrawlForFile.Name = "pictureBox_CrawlForFile";
			this.pictureBox_CrawlForFile.Size = new System.Drawing.Size(32, 32);
			this.pictureBox_CrawlForFile.TabIndex = 3;
			this.pictureBox_CrawlForFile.TabStop = false;
			// 
			// pictureBox_MirrorWholeWesite
			// 
			this.pictureBox_MirrorWholeWesite.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBox_MirrorWholeWesite.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_MirrorWholeWesite.Image")));
			this.pictureBox_MirrorWholeWesite.Location = new System.Drawing.Point(48, 28);
			this.pictureBox_MirrorWholeWesite.Name = "pictureBox_MirrorWholeWesite";
			this.pictureBox_MirrorWholeWesite.Size = new System.Drawing.Size(32, 32);
			this.pictureBox_MirrorWholeWesite.TabIndex = 0;
			this.pictureBox_MirrorWholeWesite.TabStop = false;
			// 
			// GeneralOptions
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.groupBox_URLs});
			this.Name = "GeneralOptions";
			this.Size = new System.Drawing.Size(416, 383);
			this.groupBox_URLs.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Disposes the panel and its child controls through the disposing path.
		/// </summary>
		public void Close()
		{
			this.Dispose(true);
		}

		/// <summary>
		/// implementation of IViewHost interface
		/// </summary>
		/// <returns></returns>
		public Control GetHostControl()
		{
			// Hands the host the group box that holds every radio button and icon, rather than the
			// panel itself.
			return this.groupBox_URLs;
		}

		/// <summary>
		/// implementation of IViewHost interface
		/// </summary>
		/// <returns></returns>
		public string GetTitle()
		{
			return "Setting";
		}

		/// <summary>
		/// implementation of IViewHost interface
		/// </summary>
		/// <returns></returns>
		public string GetUrl()
		{
			// Returns a fixed prompt string rather than an address.
			return "Tell us what you need help with:";
		}

		/// <summary>
		/// implementation of IViewHost interface
		/// </summary>
		/// <returns></returns>
		public bool CanNavigate()
		{
			// This page never refuses navigation.
			return true;
		}

		/// <summary>
		/// implementation of IViewHost interface
		/// </summary>
		/// <returns></returns>
		public bool IsBusy()
		{
			// The scan mode is set before anything else: KnownAddresses only for the list-of-files
			// mode, and Crawl for the other four. The cast assumes the download page is a
			// ProjectSettingsControl.
			if(this.radioButton_DownloadListOfFiles.Checked==true)
			{
				((ProjectSettingsControl)this.dialog.GetPage(ProjectSettingsDialog.PageIndex.DownloadPage)).SetScanMode(ProjectSettingsControl.ScanMode.KnownAddresses);
			}
			else
			{
				((ProjectSettingsControl)this.dialog.GetPage(ProjectSettingsDialog.PageIndex.DownloadPage)).SetScanMode(ProjectSettingsControl.ScanMode.Crawl);
			}
			// Preferences are reset to the application defaults before the mode branch, so each
			// Apply helper below starts from a known baseline instead of leftovers from a
			// previously chosen mode.
			this.CopyDefaultPreferences();

			if(this.radioButton_MirrorWholeWebsite.Checked==true)
			{
				// When the host's application id is "RestrictedEdition", the whole-website mode is
				// refused: an error box shows the option text and false is returned. This happens
				// before the mode property is written, although the scan mode and default
				// preferences above are already applied.
				if(this.dialog.GetHost().GetApplicationId()=="RestrictedEdition")
				{
					MessageBox.Show(this, this.radioButton_MirrorWholeWebsite.Text, this.dialog.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
				// Each branch writes the mode, selects the dialog's page list, and then applies
				// mode-specific settings; only the list-of-files mode uses the reduced page list.
				dialog.GetProject().SetAdditionalProperty(ProjectContext.ADDITIONAL_PROPERTY_ID_ENUM.PROJECT_MODE, ProjectContext.PROJECT_MODE_ENUM.COPY_WEBSITE_FOR_OFFLINE_BROWSING);
				dialog.UseFullPageList();
				this.ApplyOfflineMode();
			}
			else if(this.radioButton_CrawlForInterestedFiles.Checked==true)
			{
				dialog.GetProject().SetAdditionalProperty(ProjectContext.ADDITIONAL_PROPERTY_ID_ENUM.PROJECT_MODE, ProjectContext.PROJECT_MODE_ENUM.CRAWL_WEBSITE_FOR_FILES);
				dialog.UseFullPageList();
				this.ApplyFileDownloadMode();
			}
			else if(this.radioButton_DownloadListOfFiles.Checked==true)
			{
				dialog.GetProject().SetAdditionalProperty(ProjectContext.ADDITIONAL_PROPERTY_ID_ENUM.PROJECT_MODE, ProjectContext.PROJECT_MODE_ENUM.DOWNLOAD_FILES_AT_KNOWN_ADDRESSES);
				dialog.UseReducedPageList();
				// OnDetach has an empty body, so this mode keeps exactly the defaults copied by
				// CopyDefaultPreferences.
				this.OnDetach();
			}
			else if(this.radioButton_CreateMirrors.Checked==true)
			{
				dialog.GetProject().SetAdditionalProperty(ProjectContext.ADDITIONAL_PROPERTY_ID_ENUM.PROJECT_MODE, ProjectContext.PROJECT_MODE_ENUM.CREATE_WEBSITE_MIRRORS);
				dialog.UseFullPageList();
				this.ApplyMirrorMode();
			}
			else if(this.radioButton_VisualizeWebSite.Checked==true)
			{
				dialog.GetProject().SetAdditionalProperty(ProjectContext.ADDITIONAL_PROPERTY_ID_ENUM.PROJECT_MODE, ProjectContext.PROJECT_MODE_ENUM.EXPLORE_WEBSITE_STRUCTURES);
				dialog.UseFullPageList();
				this.ApplyExploreMode();
			}
			else
			{
				// Reached only when none of the five radio buttons is checked.
				throw new Exception("No project mode selected: please pick a mode based on your taks");
			}
			((ControlHelpers2)this.dialog.GetPage(ProjectSettingsDialog.PageIndex.AdvancedPage)).ConfigureTabsForMode(this.dialog.GetProject());
			// True is returned only after the advanced page has configured its tabs for the newly
			// stored mode.
			return true;
		}

		/// <summary>
		/// implementation of IViewHost interface
		/// </summary>
		public void Refresh2()
		{
		}

		/// <summary>
		/// implementation of IViewHost interface
		/// </summary>
		public void Reset()
		{
		}

		public void ClearDownloadConstraints()
		{
			// Empties the project's file-type list; called from ApplyDownloadConstraints before
			// re-adding entries and from the file-download mode.
			this.dialog.GetProject().downloadConstrains.ClearFileTypes();
		}

		/// <summary>
		/// Starts from built-in extension lists for HTML, image and multimedia, then replaces each
		/// with the user's favourite list of the same category. A later favourite with a repeated
		/// category overrides an earlier one. Example: favourites holding only a CategoryKey3 entry
		/// replace the image list, while HTML and multimedia keep the built-in lists.
		/// </summary>
		public void ApplyDownloadConstraints()
		{
			// constrain file type
			string[] htmlOnly= MyFavoritesOptions.FILE_TYPE_HTML();
			string[] imgOnly= MyFavoritesOptions.FILE_TYPE_IMAGE();
			string[] muliimediaOnly= MyFavoritesOptions.FILE_TYPE_MULTIMEDIA();

			DownloadConstrains.FileTypeSizeInfo[] mySelection= this.dialog.GetHost().GetAppContext().myFavoritesOptions.myFavoriteFileTypes;
			for(int i= 0; i< mySelection.Length; ++i)
			{
				DownloadConstrains.FileTypeSizeInfo tempFileTypeInfo= mySelection[i];
				if(tempFileTypeInfo.category==DownloadConstrains.ResourceStrings.CategoryKey1)
				{
					htmlOnly= tempFileTypeInfo.extensions;
				}
				else if(tempFileTypeInfo.category==DownloadConstrains.ResourceStrings.CategoryKey3)
				{
					imgOnly= tempFileTypeInfo.extensions;
				}
				else if(tempFileTypeInfo.category==DownloadConstrains.ResourceStrings.CategoryKey8)
				{
					muliimediaOnly= tempFileTypeInfo.extensions;
				}
			}
			// The list is cleared first, so file types the project held before are removed ahead
			// of the three additions.
			this.ClearDownloadConstraints();
			// Each of the three categories gets a freshly constructed SizeRange.
			this.dialog.GetProject().downloadConstrains.AddFileTypeSizeInfo(DownloadConstrains.ResourceStrings.CategoryKey1, htmlOnly, new SizeRange());
			this.dialog.GetProject().downloadConstrains.AddFileTypeSizeInfo(DownloadConstrains.ResourceStrings.CategoryKey8, muliimediaOnly, new SizeRange());
			this.dialog.GetProject().downloadConstrains.AddFileTypeSizeInfo(DownloadConstrains.ResourceStrings.CategoryKey3, imgOnly, new SizeRange());
		}

		public void SetShouldLocalizeLinks(bool state)
		{
			// Writes through the mirroring preference of the project's preferences, which must
			// already exist.
			dialog.GetProject().GetPreferences().GetMirroringPreference().shouldLocalizeLinks= state;
		}

		public void SetSaveMethodDefault()
		{
			// Overwrites the save method copied from the defaults with the fixed value 3; only the
			// offline and mirror modes call this.
			dialog.GetProject().GetPreferences().savePreference.saveMethod= 3;
		}

		/// <summary>
		/// Offline copying: file-type constraints, localized links and the fixed save method.
		/// </summary>
		public void ApplyOfflineMode()
		{
			this.ApplyDownloadConstraints();
			this.SetShouldLocalizeLinks(true);
			this.SetSaveMethodDefault();
		}

		public void ApplyFileDownloadMode()
		{
			// Sets back to false the isMainServerOnly flag that CopyDefaultPreferences set to
			// true; no other mode changes it.
			dialog.GetProject().parsingConstrains.isMainServerOnly= false;
			this.ClearDownloadConstraints();
			this.SetShouldLocalizeLinks(false);
		}

		public void OnDetach()
		{
		}

		/// <summary>
		/// Identical to the offline mode except that links are not localized.
		/// </summary>
		public void ApplyMirrorMode()
		{
			this.ApplyDownloadConstraints();
			this.SetShouldLocalizeLinks(false);
			this.SetSaveMethodDefault();
		}

		public void ApplyExploreMode()
		{
			this.ApplyDownloadConstraints();
			this.SetShouldLocalizeLinks(false);
			// Overrides the copied connection number with 0 and leaves the copied save method in
			// place.
			dialog.GetProject().preferences.downloadPreference.connectionNumber= 0;
		}

		public void CopyDefaultPreferences()
		{
			Preferences projectPreferences= this.dialog.GetProject().preferences;
			Preferences defaultPreferences= this.dialog.GetHost().GetAppContext().preferences;
			// Every IsBusy call sets this flag to true here; only the file-download mode sets it
			// back to false.
			this.dialog.GetProject().parsingConstrains.isMainServerOnly= true;
			projectPreferences.savePreference.saveMethod= defaultPreferences.savePreference.saveMethod;
			projectPreferences.downloadPreference.connectionNumber= defaultPreferences.downloadPreference.connectionNumber;
			// Falls back to PreferenceDefaults.LocalizeLinks when the application defaults have no
			// mirroring preference; the project's own mirroring preference is dereferenced without
			// a check.
			projectPreferences.GetMirroringPreference().shouldLocalizeLinks= defaultPreferences.GetMirroringPreference()==null ? PreferenceDefaults.LocalizeLinks : defaultPreferences.GetMirroringPreference().shouldLocalizeLinks;
		}

		/// <summary>
		/// Checks the radio button that belongs to the clicked picture and moves to the next page.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void enableRadioBtn(Object sender, System.EventArgs e)
		{
			// Any sender other than the five icons throws. After the radio button is checked, the
			// dialog is advanced with null for both handler arguments.
			if(sender==this.pictureBox_MirrorWholeWesite)
			{
				radioButton_MirrorWholeWebsite.Checked= true;
			}
			else if(sender==this.pictureBox_CrawlForFile)
			{
				radioButton_CrawlForInterestedFiles.Checked= true;
			}
			else if(sender==this.pictureBox_DownloadListOfFile)
			{
				radioButton_DownloadListOfFiles.Checked= true;
			}
			else if(sender==this.pictureBox_CreateMirrors)
			{
				radioButton_CreateMirrors.Checked= true;
			}
			else if(sender==this.pictureBox_VisualizeWebsite)
			{
				radioButton_VisualizeWebSite.Checked= true;
			}
			else
			{
				throw new Exception("INTERNAL ERROR: Unknow entity.");
			}
			this.dialog.OnNextClicked(null, null);
		}

		public void SetProjectMode(ProjectContext.PROJECT_MODE_ENUM projectMode)
		{
			// Checks the radio button for a stored mode, then advances the dialog the same way an
			// icon click does. An enum value outside the five cases throws before any navigation.
			switch(projectMode)
			{
				case ProjectContext.PROJECT_MODE_ENUM.COPY_WEBSITE_FOR_OFFLINE_BROWSING:
					radioButton_MirrorWholeWebsite.Checked= true;
					break;
				case ProjectContext.PROJECT_MODE_ENUM.CRAWL_WEBSITE_FOR_FILES:
					radioButton_CrawlForInterestedFiles.Checked= true;
					break;
				case ProjectContext.PROJECT_MODE_ENUM.DOWNLOAD_FILES_AT_KNOWN_ADDRESSES:
					radioButton_DownloadListOfFiles.Checked= true;
					break;
				case ProjectContext.PROJECT_MODE_ENUM.CREATE_WEBSITE_MIRRORS:
					radioButton_CreateMirrors.Checked= true;
					break;
				case ProjectContext.PROJECT_MODE_ENUM.EXPLORE_WEBSITE_STRUCTURES:
					radioButton_VisualizeWebSite.Checked= true;
					break;
				default:
					throw new Exception("INTERNAL ERROR: Unknown project mode.");
			}
			this.dialog.OnNextClicked(null, null);
		}
	}
}
