/*
 * A WinForms user control that gathers start addresses and optional login credentials for a crawl
 * project and writes them into a shared ProjectContext. The constructor builds the child controls,
 * stores the main view and project context, then reads the project mode to choose between crawl
 * mode and known-addresses mode; that choice drives the captions, title, URL and which job path is
 * used. Reset fills the address box from the context's jobs or pending download queue. CanNavigate
 * and IsBusy run ValidateUrlList (which uses NormalizeUrl) and then push the addresses back as
 * jobs and rebuild the Authentication object. In known-addresses mode, QueueUrlJob and
 * SubmitUrlJobs create a root job keyed by ProxyHostKey and hand every line to the main view as a
 * link job.
 */
using System;
using System.Collections;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Security.AccessControl;
using System.Security.Principal;
using Microsoft.Win32;
using System.Management;
using Velrinia.WebSpider;


namespace Crawler
{
	public class ProjectSettingsControl : System.Windows.Forms.UserControl, IViewHost
	{
        /// <summary>
        /// Holds every child control plus helperContext and projectContext; InitializeComponent
        /// fills the controls and the constructor sets both contexts, so later methods reach all
        /// state through this holder.
        /// </summary>
        private Velrinia.WebSpider.LinkStructureTreeSavedObject.OptionsFormControls controls;

		/// <summary>
		/// Defaults to Crawl and changes only in ApplyProjectMode and SetScanMode; every
		/// mode-dependent method branches on it.
		/// </summary>
		private ScanMode scanMode = ScanMode.Crawl;
        /// <summary>
        /// Message template used by ValidateUrlList, with a decoded token replaced by the line that
        /// failed normalization.
        /// </summary>
        public readonly string StartLabelKey = DownloadManager.DecryptString(806475267, 6);
        /// <summary>
        /// Shown by ValidateUrlList when crawl mode finds the whole list equal to a decoded value.
        /// </summary>
        public readonly string StopLabelKey = SpiderResponse.DecodeString(1548444920, 7);
		/// <summary>
		/// Prompt template in CanNavigate; a decoded token is replaced by the URL of a job that is
		/// no longer listed.
		/// </summary>
		public readonly string TitleKey = StringTable.DecodeString(1548165061, 3);


        /// <summary>
        /// URL of the root job in known-addresses mode; Reset also ignores the job list when its
        /// first URL equals this.
        /// </summary>
        public static readonly string ProxyHostKey = Velrinia.Application.WebSpiderFamily.UserInterface.Model.ProxyServerOptions.DecryptString(600299252, 6);
        /// <summary>
        /// Initial address text; Reset treats a box still holding this text as untouched and
        /// refills it.
        /// </summary>
        public static readonly string StartUrlKey = OptionsForm2.DecodeSecondString(338548095, 5);

        public enum ScanMode : short
        {
            Crawl = 0,
            KnownAddresses = 1,
        }
	    
		/// <summary>
		/// InitializeComponent must run first because every later line touches the controls it
		/// creates, and helperContext must be assigned before the favorites check reads it.
		/// </summary>
		public ProjectSettingsControl(IMainView mainForm, ProjectContext projectContext)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // Lifts the TextBox length limit so long address lists can be pasted.
            controls.addressListTextBox.MaxLength = int.MaxValue;
            controls.addressListTextBox.Text = StartUrlKey;
            WireTooltips();
            // Puts the caret after the initial text rather than selecting it.
            controls.addressListTextBox.Select(controls.addressListTextBox.Text.Length, 0);

            controls.helperContext = mainForm;
            controls.projectContext = projectContext;

			this.ActiveControl = controls.addressListTextBox;

            // Without a favorites list, the icon switches to image 0 with a different tooltip, and
            // OnFavoritesClick returns early on the same condition.
            if (this.controls.helperContext.GetAppContext().myFavoritesOptions.myFavoriteURLs == null)
            {
                controls.favoriteUrlsPictureBox.Image = controls.iconImages.Images[0];
                controls.toolTip.SetToolTip(controls.favoriteUrlsPictureBox, Velrinia.Application.WebSpiderFamily.UserInterface.Model.ProxyServerOptions.DecryptString(600299385, 2));
            }

            ApplyProjectMode(projectContext);

			// Runs last so the style reaches every child control already added.
			Velrinia.Tool.Windows.WinXPControlStyle.apply(this.Controls);
		}
		
		/// <summary>
		/// A null PROJECT_MODE leaves scanMode unchanged (Crawl unless set earlier); only
		/// DOWNLOAD_FILES_AT_KNOWN_ADDRESSES maps to KnownAddresses, and any other value maps to
		/// Crawl. The matching captions are then applied.
		/// </summary>
		protected void ApplyProjectMode(ProjectContext projectContext) {
            object mode;
            mode = projectContext.GetAdditionalProperty(ProjectContext.ADDITIONAL_PROPERTY_ID_ENUM.PROJECT_MODE);

            if (null != mode)
            {
                scanMode = (ProjectContext.PROJECT_MODE_ENUM)mode == ProjectContext.PROJECT_MODE_ENUM.DOWNLOAD_FILES_AT_KNOWN_ADDRESSES ? ScanMode.KnownAddresses : ScanMode.Crawl;
            }

            if (scanMode == ScanMode.Crawl)
				ShowIdleStatus();
			else if (scanMode == ScanMode.KnownAddresses)
				ShowLoadingStatus();
		}

        protected void WireTooltips()
		{
            controls.toolTip.SetToolTip(controls.addressListTextBox, StartupController.DecodeString(527352769, 4));
            controls.toolTip.SetToolTip(controls.favoriteUrlsPictureBox, LoginForm.DecodeString(1304426966, 4));
            controls.toolTip.SetToolTip(controls.batchUrlsPictureBox, MainPresenter.StatusWorker.LookupText(61048870, 3));
            controls.toolTip.SetToolTip(controls.userNameTextBox, OptionsForm2.DecodeSecondString(338549427, 6));
            controls.toolTip.SetToolTip(controls.passwordTextBox, SpiderResponse.DecodeString(1548446510, 2));
		}

        /// <summary>
        /// The container owns toolTip and iconImages because both were constructed with it, so
        /// disposing it releases them too.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
            if (disposing)
            {
                if (controls.optionsComponents != null)
                {
                    controls.optionsComponents.Dispose();
                }
            }

			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            controls.optionsComponents = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new
               System.Resources.ResourceManager(typeof(ProjectSettingsControl));
            controls.settingsPanel = new System.Windows.Forms.Panel();
            controls.accountGroup = new System.Windows.Forms.GroupBox();
            controls.protectedSitesLink = new System.Windows.Forms.LinkLabel();
            controls.authenticationInfoLabel = new System.Windows.Forms.Label();
            controls.authenticationPictureBox = new System.Windows.Forms.PictureBox();
            controls.userNameLabel = new System.Windows.Forms.Label();
            controls.userNameTextBox = new System.Windows.Forms.TextBox();
            controls.passwordLabel = new System.Windows.Forms.Label();
            controls.passwordTextBox = new System.Windows.Forms.TextBox();
            controls.addressGroup = new System.Windows.Forms.GroupBox();
            controls.batchUrlsPictureBox = new System.Windows.Forms.PictureBox();
            controls.favoriteUrlsPictureBox = new System.Windows.Forms.PictureBox();
            controls.addressesPictureBox = new System.Windows.Forms.PictureBox();
            controls.addressListTextBox = new System.Windows.Forms.TextBox();
            controls.startAddressLabel = new System.Windows.Forms.Label();
            controls.toolTip = new System.Windows.Forms.ToolTip(controls.optionsComponents);
            controls.iconImages = new System.Windows.Forms.ImageList(controls.optionsComponents);
            controls.settingsPanel.SuspendLayout();
            controls.accountGroup.SuspendLayout();
            controls.addressGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // settingsPanel
            // 
            this.controls.settingsPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.controls.accountGroup,
            this.controls.addressGroup});
            this.controls.settingsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controls.settingsPanel.Name = Velrinia.WebSpider.PrivacyPreference.DecodeString(540447540, 0);
            this.controls.settingsPanel.Size = new System.Drawing.Size(416, 383);
            this.controls.settingsPanel.TabIndex = 1;
            // 
            // accountGroup
            // 
            this.controls.accountGroup.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.controls.protectedSitesLink,
            this.controls.authenticationInfoLabel,
            this.controls.authenticationPictureBox,
            this.controls.userNameLabel,
            this.controls.userNameTextBox,
            this.controls.passwordLabel,
            this.controls.passwordTextBox});
            this.controls.accountGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.controls.accountGroup.Location = new System.Drawing.Point(16, 249);
            this.controls.accountGroup.Name = Velrinia.WebSpider.PrivacyPreference.DecodeString(540447556, 4);
            this.controls.accountGroup.Size = new System.Drawing.Size(384, 132);
            this.controls.accountGroup.TabIndex = 2;
            this.controls.accountGroup.TabStop = false;
            this.controls.accountGroup.Text = DownloadManager.DecryptString(806474190, 6);
            // 
            // protectedSitesLink
            // 
            this.controls.protectedSitesLink.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.controls.protectedSitesLink.LinkColor = LinkClassifier.PickColor(463, 442);
            this.controls.protectedSitesLink.Location = new System.Drawing.Point(48, 105);
            this.controls.protectedSitesLink.Name = Velrinia.WebSpider.PrivacyPreference.DecodeString(540447669, 7);
            this.controls.protectedSitesLink.Size = new System.Drawing.Size(328, 25);
            this.controls.protectedSitesLink.TabIndex = 7;
            this.controls.protectedSitesLink.TabStop = true;
            this.controls.protectedSitesLink.Text = MainPresenter.StatusWorker.LookupText(61048886, 7);
            this.controls.protectedSitesLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
            // 
            // authenticationInfoLabel
            // 
            this.controls.authenticationInfoLabel.Location = new System.Drawing.Point(48, 24);
            this.controls.authenticationInfoLabel.Name = Velrinia.Application.WebSpiderFamily.UserInterface.Model.ProxyServerOptions.DecryptString(600299501, 2);
            this.controls.authenticationInfoLabel.Size = new System.Drawing.Size(328, 38);
            this.controls.authenticationInfoLabel.TabIndex = 6;
            this.controls.authenticationInfoLabel.Text = MainPresenter.StatusWorker.LookupText(61048921, 8);
            // 
            // authenticationPictureBox
            // 
            this.controls.authenticationPictureBox.Image = ((System.Drawing.Bitmap)(resources.GetObject(Velrinia.WebSpider.PrivacyPreference.DecodeString(540447634, 5))));
            this.controls.authenticationPictureBox.Location = new System.Drawing.Point(8, 24);
            this.controls.authenticationPictureBox.Name = OptionsForm2.DecodeSecondString(338549478, 3);
            this.controls.authenticationPictureBox.Size = new System.Drawing.Size(32, 40);
            this.controls.authenticationPictureBox.TabIndex = 5;
            this.controls.authenticationPictureBox.TabStop = false;
            // 
            // userNameLabel
            // 
            this.controls.userNameLabel.Location = new System.Drawing.Point(48, 73);
            this.controls.userNameLabel.Name = OptionsForm2.DecodeSecondString(338549447, 3);
            this.controls.userNameLabel.Size = new System.Drawing.Size(64, 23);
            this.controls.userNameLabel.TabIndex = 3;
            this.controls.userNameLabel.Text = MainPresenter.StatusWorker.LookupText(61048585, 6);
            // 
            // userNameTextBox
            // 
            this.controls.userNameTextBox.Location = new System.Drawing.Point(112, 73);
            this.controls.userNameTextBox.Name = StartupController.DecodeString(527352405, 7);
            this.controls.userNameTextBox.Size = new System.Drawing.Size(80, 20);
            this.controls.userNameTextBox.TabIndex = 1;
            this.controls.userNameTextBox.Text = SpiderResponse.DecodeString(1548444449, 6);
            // 
            // passwordLabel
            // 
            this.controls.passwordLabel.Location = new System.Drawing.Point(208, 73);
            this.controls.passwordLabel.Name = DownloadManager.DecryptString(806474218, 3);
            this.controls.passwordLabel.Size = new System.Drawing.Size(64, 23);
            this.controls.passwordLabel.TabIndex = 4;
            this.controls.passwordLabel.Text = OptionsForm2.DecodeString(708811065, 6);
            // 
            // passwordTextBox
            // 
            this.controls.passwordTextBox.Location = new System.Drawing.Point(272, 73);
            this.controls.passwordTextBox.Name = MainPresenter.StatusWorker.LookupText(61048597, 5);
            this.controls.passwordTextBox.PasswordChar = '*';
            this.controls.passwordTextBox.Size = new System.Drawing.Size(80, 20);
            this.controls.passwordTextBox.TabIndex = 2;
            this.controls.passwordTextBox.Text = SpiderResponse.DecodeString(1548444452, 3);
            // 
            // addressGroup
            // 
            this.controls.addressGroup.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.controls.batchUrlsPictureBox,
            this.controls.favoriteUrlsPictureBox,
            this.controls.addressesPictureBox,
            this.controls.addressListTextBox,
            this.controls.startAddressLabel});
            this.controls.addressGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.controls.addressGroup.Location = new System.Drawing.Point(15, 20);
            this.controls.addressGroup.Name = LoginForm.DecodeString(1304426888, 3);
            this.controls.addressGroup.Size = new System.Drawing.Size(384, 219);
            this.controls.addressGroup.TabIndex = 1;
            this.controls.addressGroup.TabStop = false;
            this.controls.addressGroup.Text = SpiderResponse.DecodeString(1548446483, 3);
            // 
            // batchUrlsPictureBox
            // 
            this.controls.batchUrlsPictureBox.Image = ((System.Drawing.Bitmap)(resources.GetObject(OptionsForm2.DecodeString(708811062, 5))));
            this.controls.batchUrlsPictureBox.Location = new System.Drawing.Point(355, 109);
            this.controls.batchUrlsPictureBox.Name = MainPresenter.StatusWorker.LookupText(61048617, 7);
            this.controls.batchUrlsPictureBox.Size = new System.Drawing.Size(24, 24);
            this.controls.batchUrlsPictureBox.TabIndex = 5;
            this.controls.batchUrlsPictureBox.TabStop = false;
            this.controls.batchUrlsPictureBox.Click += new System.EventHandler(this.OnFooterClick);
            // 
            // favoriteUrlsPictureBox
            // 
            this.controls.favoriteUrlsPictureBox.Image = ((System.Drawing.Bitmap)(resources.GetObject(SpiderResponse.DecodeString(1548446591, 4))));
            this.controls.favoriteUrlsPictureBox.Location = new System.Drawing.Point(355, 80);
            this.controls.favoriteUrlsPictureBox.Name = DownloadManager.DecryptString(806474235, 2);
            this.controls.favoriteUrlsPictureBox.Size = new System.Drawing.Size(24, 24);
            this.controls.favoriteUrlsPictureBox.TabIndex = 4;
            this.controls.favoriteUrlsPictureBox.TabStop = false;
            this.controls.favoriteUrlsPictureBox.Click += new System.EventHandler(this.OnFavoritesClick);
            // 
            // addressesPictureBox
            // 
            this.controls.addressesPictureBox.Image = ((System.Drawing.Bitmap)(resources.GetObject(Velrinia.WebSpider.PrivacyPreference.DecodeString(540447730, 8))));
            this.controls.addressesPictureBox.Location = new System.Drawing.Point(8, 24);
            this.controls.addressesPictureBox.Name = OptionsForm2.DecodeSecondString(338549463, 3);
            this.controls.addressesPictureBox.Size = new System.Drawing.Size(32, 32);
            this.controls.addressesPictureBox.TabIndex = 3;
            this.controls.addressesPictureBox.TabStop = false;
            // 
            // addressListTextBox
            // 
            this.controls.addressListTextBox.AcceptsReturn = true;
            this.controls.addressListTextBox.AllowDrop = true;
            this.controls.addressListTextBox.Location = new System.Drawing.Point(48, 80);
            this.controls.addressListTextBox.Multiline = true;
            this.controls.addressListTextBox.Name = LoginForm.DecodeString(1304426905, 0);
            this.controls.addressListTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.controls.addressListTextBox.Size = new System.Drawing.Size(305, 123);
            this.controls.addressListTextBox.TabIndex = 1;
            this.controls.addressListTextBox.Text = OptionsForm2.DecodeSecondString(338548095, 5);
            this.controls.addressListTextBox.WordWrap = false;
            this.controls.addressListTextBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.OnAddressDragDrop);
            this.controls.addressListTextBox.DragEnter += new System.Windows.Forms.DragEventHandler(this.OnAddressDragEnter);
            // 
            // startAddressLabel
            // 
            this.controls.startAddressLabel.Location = new System.Drawing.Point(48, 24);
            this.controls.startAddressLabel.Name = StringTable.DecodeString(1548165001, 7);
            this.controls.startAddressLabel.Size = new System.Drawing.Size(328, 56);
            this.controls.startAddressLabel.TabIndex = 0;
            this.controls.startAddressLabel.Text = StartupController.DecodeString(527352391, 2);
            // 
            // iconImages
            // 
            this.controls.iconImages.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
            this.controls.iconImages.ImageSize = new System.Drawing.Size(24, 24);
            this.controls.iconImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StartupController.DecodeString(527355223, 3))));
            this.controls.iconImages.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // ProjectSettingsControl
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.controls.settingsPanel});
            this.Name = OptionsForm2.DecodeString(708811092, 0);
            this.Size = new System.Drawing.Size(416, 383);
            this.controls.settingsPanel.ResumeLayout(false);
            this.controls.accountGroup.ResumeLayout(false);
            this.controls.addressGroup.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion


        /// <summary>
        /// Changes only the captions and leaves the address text as it is.
        /// </summary>
        protected void ShowIdleStatus()
        {
			controls.addressGroup.Text = SpiderResponse.DecodeString(1548446480, 0);
			controls.startAddressLabel.Text = Velrinia.Application.WebSpiderFamily.UserInterface.Model.ProxyServerOptions.DecryptString(600299023, 2);
		}

        /// <summary>
        /// Unlike ShowIdleStatus, this also overwrites the address box with a decoded value.
        /// </summary>
        protected void ShowLoadingStatus()
        {
			controls.addressListTextBox.Text = SpiderResponse.DecodeString(1548444463, 8);
			controls.addressGroup.Text = MainPresenter.StatusWorker.LookupText(61048640, 7);
            controls.startAddressLabel.Text = StartupController.DecodeString(527355194, 6);
		}
		
		/// <summary>
		/// Any value other than Crawl shows the loading captions.
		/// </summary>
		public void SetScanMode(ScanMode mode)
		{
			scanMode = mode;
			
			if (mode == ScanMode.Crawl)
				ShowIdleStatus();
			else
				ShowLoadingStatus();
		}
		
		/// <summary>
		/// Closing disposes the control; it should not be reused afterwards.
		/// </summary>
		public void Close()
		{
			Dispose(true);
		}

		
		public System.Windows.Forms.Control GetHostControl()
		{
			return controls.addressListTextBox;
		}
		

		/// <summary>
		/// The returned title depends only on scanMode.
		/// </summary>
		public string GetTitle()
		{
			if (scanMode == ScanMode.Crawl)
				return MainPresenter.StatusWorker.LookupText(61048656, 0);
			else
				return StartupController.DecodeString(527354977, 8);
		}
		

		public string GetUrl()
		{
			if (scanMode == ScanMode.Crawl)
				return OptionsForm2.DecodeString(708811121, 1);
			else
				return Velrinia.WebSpider.PrivacyPreference.DecodeString(540447705, 7);
		}

		
		/// <summary>
		/// Clears the jobs, the pending download queue and the credentials; IsBusy calls this first
		/// so everything is rebuilt from the current text.
		/// </summary>
		public void Refresh2()
		{
            controls.projectContext.mainJobAdapter.ClearJobs();
            controls.projectContext.pendingDownloadJobQueue.Clear();

			controls.projectContext.webAuthentication = null;
		}
		

		/// <summary>
		/// The box is refilled only while it holds a decoded default or StartUrlKey, which keeps
		/// edits the user has typed. Crawl mode copies the job URLs unless the first is the
		/// known-addresses root, and falls back to StartUrlKey if no lines result; known-addresses
		/// mode copies the queue.
		/// </summary>
		public void Reset()
		{
			if (controls.addressListTextBox.Text.Equals(SpiderResponse.DecodeString(1548444449, 6))
				|| controls.addressListTextBox.Text.Equals(StartUrlKey))
			{
				string[] urls;

				if (scanMode == ScanMode.Crawl)
				{
					urls = controls.projectContext.mainJobAdapter.GetJobUrls();

					if (urls != null && !urls[0].Equals(ProxyHostKey))
						controls.addressListTextBox.Lines = urls;

					if (controls.addressListTextBox.Lines.Length == 0)
						controls.addressListTextBox.Text = StartUrlKey;
				}
				else if (scanMode == ScanMode.KnownAddresses)
				{
					int index;
					// The array is sized from Size() before the walk, and the queue's Reset
					// rewinds the enumerator so MoveNext starts from the first entry.
					urls = new string[controls.projectContext.pendingDownloadJobQueue.Size()];

	                // get a list of the download jobs that were relevant
	                // when the last update was performed on the project
	                controls.projectContext.pendingDownloadJobQueue.Reset();

	                index = 0;

					while (controls.projectContext.pendingDownloadJobQueue.MoveNext())
					{
						urls[index] = ((JobType)controls.projectContext.pendingDownloadJobQueue.Current).url;
						index++;
					}

					controls.addressListTextBox.Lines = urls;
				}
			}
			
			// Copies the stored user name and password into the two text boxes.
			if (controls.projectContext.webAuthentication != null)
			{
				if (controls.projectContext.webAuthentication.IsEncrypted())
					controls.projectContext.webAuthentication.Encrypt();

				controls.userNameTextBox.Text = controls.projectContext.webAuthentication.GetUserName();
				controls.passwordTextBox.Text = controls.projectContext.webAuthentication.GetPassword();
			}
		}
		

		/// <summary>
		/// Crawl mode adds each line that is not already a job, then asks about every earlier job
		/// missing from the list: Yes deletes it, Cancel aborts with false, and any other answer
		/// keeps it. jobUrls is read before the additions, so only jobs that existed beforehand are
		/// checked.
		/// </summary>
		public bool CanNavigate()
		{
			if (!ValidateUrlList())
				return false;
			
			string[] lines, jobUrls;
			string item;
			bool found;

			lines = controls.addressListTextBox.Lines;

            // get a list of the download jobs that were relevant
            // when the last update was performed on the project
            jobUrls = controls.projectContext.mainJobAdapter.GetJobUrls();

			if (lines != null && scanMode == ScanMode.Crawl)
			{
				for (int i = 0; i < lines.Length; i++)
				{
					item = lines[i];

					if (!controls.projectContext.mainJobAdapter.ContainsJob(item))
						controls.projectContext.mainJobAdapter.AddJob(new Job2((short)0, item, null, null));
				}

				for (int i = 0; jobUrls != null && i < jobUrls.Length; i++)
				{
					item = jobUrls[i];
					found = false;

					for (int j = 0; j < lines.Length; j++)
					{
						if (item.Equals(lines[j]))
						{
							found = true;
							break;
						}
					}

					if (found)
						continue;

	                DialogResult result = MessageDialog.Show(ProjectSettingsDialog.GetRootControl(this), null, MainPresenter.StatusWorker.LookupText(61048694, 5), TitleKey.Replace(OptionsForm2.DecodeString(708811169, 3), item), null, StringTable.DecodeString(1548164784, 0), LoginForm.DecodeString(1304426090, 8));

	                if (result == DialogResult.Yes)
					{
						// The main view's delete handler runs before RemoveJob because FindJob
						// needs the job to still be in the adapter.
						controls.helperContext.Invoke(controls.helperContext.GetDeleteJobHandler(), new object[] { controls.projectContext.mainJobAdapter.FindJob(item) });
						controls.projectContext.mainJobAdapter.RemoveJob(item);
					}
					else if (result == DialogResult.Cancel)
						return false;
				}
			}
			else if (scanMode == ScanMode.KnownAddresses)
				SubmitUrlJobs();

			// A user name that differs from a decoded value produces a new Authentication;
			// otherwise the credentials are cleared to null.
			controls.projectContext.webAuthentication = (
                controls.userNameTextBox.Text != null &&
                !controls.userNameTextBox.Text.Equals(SpiderResponse.DecodeString(1548444453, 2)) ? 
                    new Velrinia.WebSpider.Authentication(controls.userNameTextBox.Text, controls.passwordTextBox.Text, SpiderResponse.DecodeString(1548444463, 8)) : null
                );

			return true;
		}
		

		/// <summary>
		/// Returns false only when validation fails. After Refresh2 has emptied the job state,
		/// crawl mode re-adds every line and known-addresses mode rebuilds the root job through
		/// QueueUrlJob.
		/// </summary>
		public bool IsBusy()
		{
            string item = null;

			Refresh2();
		 
			if (!ValidateUrlList())
				return false;

			if (scanMode == ScanMode.Crawl)
			{
				string[] lines = controls.addressListTextBox.Lines;

				// add the new ones in
				for (int i = 0; i < lines.Length; i++)
				{
					item = lines[i];

					if (!controls.projectContext.mainJobAdapter.ContainsJob(item))
						controls.projectContext.mainJobAdapter.AddJob(new Job2((short)0, item, null, null));
				}
			}
			else if (scanMode == ScanMode.KnownAddresses)
				QueueUrlJob();
			
			controls.projectContext.webAuthentication = (
                controls.userNameTextBox.Text != null &&
                !controls.userNameTextBox.Text.Equals(SpiderResponse.DecodeString(1548444451, 4)) ? 
                    new Velrinia.WebSpider.Authentication(controls.userNameTextBox.Text, controls.passwordTextBox.Text, SpiderResponse.DecodeString(1548444450, 5)) : null
                );

			return true;
		}

		/// <summary>
		/// Clears the tree, adds the root job keyed by ProxyHostKey, advances the adapter index and
		/// recalculates statistics. It then lets the main view show the root before SubmitUrlJobs
		/// attaches the lines beneath it.
		/// </summary>
		protected void QueueUrlJob()
		{
			JobType job;

			controls.helperContext.GetTreeView().Nodes.Clear();

			job = new Job2((short)0, ProxyHostKey, null, null);
			controls.projectContext.mainJobAdapter.AddJob(job);

			controls.projectContext.mainJobAdapter.MoveIndexForward();
			controls.projectContext.mainJobAdapter.RecalculateStatistics(false);

			controls.helperContext.Invoke(controls.helperContext.GetAddRootJobHandler(), new object[] { job });

			SubmitUrlJobs();
		}

		/// <summary>
		/// If the root job is missing, QueueUrlJob creates it and calls back here, so the lines are
		/// submitted only once a root exists. Each line is wrapped with a null second value and
		/// passed to the handler together with the pending queue and the root.
		/// </summary>
		protected void SubmitUrlJobs()
		{
			JobType job = controls.projectContext.mainJobAdapter.FindJob(ProxyHostKey);

			if (job == null)
			{
				QueueUrlJob();
				return;
			}

			ArrayList links = new ArrayList();
			string[] lines = controls.addressListTextBox.Lines;

			for (int i = 0; i < lines.Length; i++)
			{
				string item = lines[i];
				links.Add(new CollectionHelpers(item, (string)null));
			}

			controls.helperContext.Invoke(controls.helperContext.GetAddLinkJobsHandler(), new object[] { (short)1, links, controls.projectContext.pendingDownloadJobQueue, job });
		}
		
		/// <summary>
		/// Trims the box and, in crawl mode, rejects one decoded value and refocuses the box. Each
		/// remaining line is normalized; lines whose trimmed form equals a decoded value are
		/// skipped. The first line that fails shows a message naming it and returns false, leaving
		/// the box only trimmed. On success, the box is rewritten as the normalized lines, each
		/// followed by a decoded separator, and the whole is trimmed.
		/// </summary>
		public bool ValidateUrlList()
		{
            string address, normalized;
            string[] lines;

			controls.addressListTextBox.Text = controls.addressListTextBox.Text.Trim();

			if (scanMode == ScanMode.Crawl &&
				controls.addressListTextBox.Text.Equals(SpiderResponse.DecodeString(1548444450, 5)))
			{
				MessageBox.Show(this, StopLabelKey, ProjectSettingsDialog.GetRootControl(this).Text, MessageBoxButtons.OK);
				base.ActiveControl = controls.addressListTextBox;
				return false;
			}
			
			address = SpiderResponse.DecodeString(1548444454, 1);
			lines = controls.addressListTextBox.Lines;

			for (int i = 0; lines.Length > i; i++)
			{
				string item = lines[i];

				if (item.Trim().Equals(SpiderResponse.DecodeString(1548444455, 0)))
					continue;

				normalized = NormalizeUrl(item);

				if (normalized == null)
				{
					MessageBox.Show(this, StartLabelKey.Replace(OptionsForm2.DecodeSecondString(338547591, 0), item), ProjectSettingsDialog.GetRootControl(this).Text, MessageBoxButtons.OK);
					return false;
				}

				address = address + normalized + OptionsForm2.DecodeSecondString(338547590, 1);
			}

			controls.addressListTextBox.Text = address.Trim();

			return true;
		}
		

		public static string NormalizeUrl(string address)
		{
			address = address.Trim();

			if (address.StartsWith(MainPresenter.StatusWorker.LookupText(61048714, 3)))
				address = OptionsForm2.DecodeSecondString(338548094, 4) + address;

			try
			{
				address = address.TrimEnd('/');

				int lastSlash = address.LastIndexOf('/');

				if (address.IndexOf('?') == address.IndexOf('#'))
				{
					if (address.IndexOf(':') + 2 == lastSlash)
						address = address + '/';
					else if (lastSlash != -1 && address.Substring(lastSlash).IndexOf('.') == -1)
						address = address + '/';
				}

				// The Uri is built only as a check: if its constructor throws, the catch below
				// makes the method return null.
				new Uri(address);
				return address;
			}
			catch {}

			return null;
		}
		
		/// <summary>
		/// If the box holds either decoded value, it is replaced by the address and a separator;
		/// otherwise the separator, the address and another separator are appended.
		/// </summary>
		private void AppendAddress(string address)
		{
			string separator = OptionsForm2.DecodeSecondString(338547590, 1);

			controls.addressListTextBox.Text = controls.addressListTextBox.Text.Trim();

			if (controls.addressListTextBox.Text.Equals(OptionsForm2.DecodeSecondString(338548093, 7))
				|| controls.addressListTextBox.Text.Equals(SpiderResponse.DecodeString(1548444451, 4)))
				controls.addressListTextBox.Text = address + separator;
			else
				controls.addressListTextBox.Text += separator + address + separator;
		}
		
		/// <summary>
		/// The context menu is built from the favorites list on the first click and reused after
		/// that, then shown just below the picture box.
		/// </summary>
		private void OnFavoritesClick(object sender, System.EventArgs e)
		{
			if (controls.helperContext.GetAppContext().myFavoritesOptions.myFavoriteURLs == null)
				return;
			
			if (controls.favoriteUrlsPictureBox.ContextMenu == null) 
			{
                controls.favoriteUrlsPictureBox.ContextMenu = new ContextMenu();
                System.EventHandler handler = new System.EventHandler(this.OnFavoriteMenuItemClick);

                string[] favorites = controls.helperContext.GetAppContext().myFavoritesOptions.myFavoriteURLs;

                for (int i = 0; i < favorites.Length; i++)
                {
                    string favorite;
                    favorite = favorites[i];
                    controls.favoriteUrlsPictureBox.ContextMenu.MenuItems.Add(new MenuItem(favorite, handler));
                }
			}
			
			controls.favoriteUrlsPictureBox.ContextMenu.Show(controls.favoriteUrlsPictureBox, new System.Drawing.Point(0, controls.favoriteUrlsPictureBox.Height));
		}
		
		/// <summary>
		/// Ignores senders that are not menu items. A decoded default in the box is cleared first,
		/// and a decoded separator is put in front of the favorite only when the box still has
		/// text.
		/// </summary>
		private void OnFavoriteMenuItemClick(object sender, System.EventArgs e)
		{
			if (!(sender is MenuItem))
				return;

            string myMenu = ((MenuItem)sender).Text;
            controls.addressListTextBox.Text = controls.addressListTextBox.Text.Trim();

			if (controls.addressListTextBox.Text.Equals(OptionsForm2.DecodeSecondString(338548093, 7)))
				controls.addressListTextBox.Text = String.Empty;

			if (!controls.addressListTextBox.Text.Equals(String.Empty))
				myMenu = OptionsForm2.DecodeSecondString(338547585, 6) + myMenu;

			controls.addressListTextBox.Text += myMenu;
		}
		
		/// <summary>
		/// On OK, each entry is followed by a decoded separator and the result goes through
		/// AppendAddress; the dialog is closed whatever the result.
		/// </summary>
		private void OnFooterClick(object sender, System.EventArgs e)
		{
			OptionsForm myDialog = new OptionsForm();
			
			if (System.Windows.Forms.DialogResult.OK == myDialog.ShowDialog(this))
			{
	            string[] entries = myDialog.ReadEntries();

	            StringBuilder builder = new StringBuilder(SpiderResponse.DecodeString(1548444455, 0));

	            for (int i = 0; i < entries.Length; i++)
	            {
	                builder.Append(entries[i]);
	                builder.Append(OptionsForm2.DecodeSecondString(338547589, 2));
	            }

				AppendAddress(builder.ToString());
			}

			myDialog.Close();
		}
		
		/// <summary>
		/// Any exception from starting the process is swallowed, so a failed launch leaves the
		/// control unaffected.
		/// </summary>
		private void OnLinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				System.Diagnostics.Process.Start(Velrinia.WebSpider.PrivacyPreference.DecodeString(540447263, 1), controls.helperContext.GetApplicationDirectory() + DownloadManager.DecryptString(806474118, 2));
			}
			catch {}
		}

		/// <summary>
		/// Only text data gets the Copy effect, which is what allows the drop and so
		/// OnAddressDragDrop to run.
		/// </summary>
		private void OnAddressDragEnter(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.Text))
				e.Effect = DragDropEffects.Copy;
			else
				e.Effect = DragDropEffects.None;
		}

		/// <summary>
		/// Dropped text is appended through AppendAddress, so the same separator rules apply as for
		/// the batch dialog.
		/// </summary>
		private void OnAddressDragDrop(object sender, DragEventArgs e)
		{
            object myData = e.Data.GetData(DataFormats.Text);

            if (myData != null)
                AppendAddress(myData.ToString());
		}
	}
}
