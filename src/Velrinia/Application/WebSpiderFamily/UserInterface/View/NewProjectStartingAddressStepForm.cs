/*
 * Provides one step of a new-project wizard: a user control where the user enters starting
 * Internet addresses, one per line, plus an optional web login, in either a normal mode or a
 * file-download mode taken from the project context's PROJECT_MODE property. loadReferredModel
 * fills the text box from the context's main jobs or pending download queue and its stored
 * authentication. nextButtonActionPerformed clears the context and rebuilds it from the box, while
 * updateProperties merges edits into existing jobs and asks before removing any. Both first run
 * validateInputs, which rewrites the box with addresses normalized by validateInternetAddress. In
 * file-download mode every address becomes a child of a root main job named "Downloads", created
 * and populated through delegates obtained from the main application.
 */
using System;
using System.Windows.Forms;
using System.Collections;

using Velrinia.WebSpider;
using Velrinia.Exception;
using System.Text;

namespace Velrinia.Application.WebSpiderFamily.UserInterface.View {
	/// <summary>
	/// Summary description for NewProjectStartingAddressStepForm.
	/// </summary>
	public class NewProjectStartingAddressStepForm : System.Windows.Forms.UserControl, INewProjectStepForm
	{
        /// <summary>
        /// Name of the root main job that groups file-download jobs; loadReferredModel also
        /// compares the first main job URL against it, so that a download project's root is not
        /// shown as a starting address.
        /// </summary>
        public const string DOWNLOAD_JOB_ROOT_DISPLAY_STRING = "Downloads";

        /// <summary>
        /// Placeholder text; loadReferredModel, addStartingAddress and
        /// handleMyFavoriteURLsMenuClicked treat a box holding only this (after trimming) the same
        /// as an empty box.
        /// </summary>
        public const string DEFAULT_ADDRESS_TEXTAREA_TEXT = "http://";

        /// <summary>
        /// Chooses the label texts, step headers and job structure used by this step;
        /// initDisplayMode derives it from the project mode, and setDisplayMode sets it directly.
        /// </summary>
        public enum DISPLAY_MODE : short
        {
            NORMAL = 0,
            FILE_DOWNLOAD = 1,
        };

        /// <summary>
        /// Shown with the offending line appended, as in validateInputs.
        /// </summary>
        public const string MSG_INVALID_INTERNET_ADDRESS =
        "Correct the following invalid Internet address to go on:\n\n";

        public const string MSG_INVALID_EMPTY_ADDRESS =
        "Enter at least one Internet address to continue.";

        /// <summary>
        /// Used by updateProperties, which appends the address and a line break before asking
        /// Yes/No/Cancel.
        /// </summary>
        public const string MSG_REMOVE_INTERNET_ADDRESS =
        "Are you sure you want to remove the following starting address and its associated information?\n\n";


        private System.Windows.Forms.Panel mainPanel;
		private System.Windows.Forms.Label labelStartAddress;
		private System.Windows.Forms.Label labelPassword;
		private System.Windows.Forms.TextBox textBoxLoginName;
		private System.Windows.Forms.TextBox textBoxPassword;
		private System.Windows.Forms.GroupBox groupBoxAccount;
		private System.Windows.Forms.Label labelUserName;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox groupBoxAddress;
		private System.Windows.Forms.TextBox textBoxAddressList;
        private Velrinia.WebSpider.ProjectContext projectContext;
        private System.Windows.Forms.PictureBox pictureBoxStartingAddresses;
        private System.Windows.Forms.PictureBox pictureBoxUserAuthentication;
        private System.Windows.Forms.Label labelUserAuthenticationInfo;
        private System.Windows.Forms.PictureBox pictureBoxMyFavoriteUrls;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ImageList imageList;

        /// <summary>
        /// Stays NORMAL when the project context holds no PROJECT_MODE property.
        /// </summary>
        private DISPLAY_MODE displayMode = DISPLAY_MODE.NORMAL;

        private IWebSpiderFamilyMember mainApp;
        private LinkLabel linkLabelHowToCopyProtectedSites;
        private PictureBox pictureBoxAddBatchUrls;

        public NewProjectStartingAddressStepForm(IWebSpiderFamilyMember mainApp, ProjectContext cc) : base() {
            //initialize UI components
			InitializeComponent();
            // Removes the default length limit so long pasted or batch-added lists fit.
            this.textBoxAddressList.MaxLength = Int32.MaxValue;
            this.textBoxAddressList.Text = DEFAULT_ADDRESS_TEXTAREA_TEXT;
            this.setToolTip();
            // Puts the caret after the placeholder so typing continues the address.
            this.textBoxAddressList.Select( this.textBoxAddressList.Text.Length, 0 );
            this.mainApp = mainApp;
            this.projectContext = cc;
            base.ActiveControl = this.textBoxAddressList;

            // With no favorites list the picture switches to image 0 of the image list and its
            // tooltip is replaced; setToolTip ran earlier, so this replacement is the one that
            // stays, and onMyFavoriteURLs_Click then returns at once.
            if(  this.mainApp.getApplicationContext().myFavoritesOptions.myFavoriteURLs == null ) {
                this.pictureBoxMyFavoriteUrls.Image = this.imageList.Images[ 0 ];
                this.toolTip.SetToolTip( this.pictureBoxMyFavoriteUrls, "My Favorite URLs is currently empty.  You can edit it later by selecting My Favorites from the Edit menu." );
            }

            // Runs after the placeholder is set, so file-download mode can clear it again.
            initDisplayMode( cc );

            Velrinia.Tool.Windows.WinXPControlStyle.apply( this.Controls );
        }




        protected void initDisplayMode( Velrinia.WebSpider.ProjectContext pc ) {
            // A non-null value is cast to PROJECT_MODE_ENUM; only
            // DOWNLOAD_FILES_AT_KNOWN_ADDRESSES selects FILE_DOWNLOAD, and every other mode
            // selects NORMAL.
            object obj = pc.getProperty( ProjectContext.ADDITIONAL_PROPERTY_ID_ENUM.PROJECT_MODE );
            if( obj != null ) {
                this.displayMode = ( (ProjectContext.PROJECT_MODE_ENUM)obj == ProjectContext.PROJECT_MODE_ENUM.DOWNLOAD_FILES_AT_KNOWN_ADDRESSES )
                    ? DISPLAY_MODE.FILE_DOWNLOAD : DISPLAY_MODE.NORMAL;
            }

            //load content for different display mode
            if (displayMode == DISPLAY_MODE.NORMAL)
                loadNormalDisplayMode();
            else if (displayMode == DISPLAY_MODE.FILE_DOWNLOAD)
                loadFileDownloadDisplayMode();
        }




        protected void setToolTip()
        {
            this.toolTip.SetToolTip( this.textBoxAddressList, "Enter Internet addresses, one per line.  You can drag and drop any Internet addresses into this text area." );
            this.toolTip.SetToolTip( this.pictureBoxMyFavoriteUrls, "Click to select from My Favorite URLs." );
            this.toolTip.SetToolTip( this.pictureBoxAddBatchUrls, "Add batch URLs..." );
            this.toolTip.SetToolTip( this.textBoxLoginName, "Enter user name. (Leave blank if not needed.)" );
            this.toolTip.SetToolTip( this.textBoxPassword, "Enter user password. (Leave blank if not needed.)" );
        }




        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components owned by the container, such as the tooltip and image list, are released
			// only on an explicit dispose, not from a finalizer.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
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
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(NewProjectStartingAddressStepForm));
            this.mainPanel = new System.Windows.Forms.Panel();
            this.groupBoxAccount = new System.Windows.Forms.GroupBox();
            this.linkLabelHowToCopyProtectedSites = new System.Windows.Forms.LinkLabel();
            this.labelUserAuthenticationInfo = new System.Windows.Forms.Label();
            this.pictureBoxUserAuthentication = new System.Windows.Forms.PictureBox();
            this.labelUserName = new System.Windows.Forms.Label();
            this.textBoxLoginName = new System.Windows.Forms.TextBox();
            this.labelPassword = new System.Windows.Forms.Label();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.groupBoxAddress = new System.Windows.Forms.GroupBox();
            this.pictureBoxAddBatchUrls = new System.Windows.Forms.PictureBox();
            this.pictureBoxMyFavoriteUrls = new System.Windows.Forms.PictureBox();
            this.pictureBoxStartingAddresses = new System.Windows.Forms.PictureBox();
            this.textBoxAddressList = new System.Windows.Forms.TextBox();
            this.labelStartAddress = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.mainPanel.SuspendLayout();
            this.groupBoxAccount.SuspendLayout();
            this.groupBoxAddress.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.groupBoxAccount,
            this.groupBoxAddress});
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(416, 383);
            this.mainPanel.TabIndex = 1;
            // 
            // groupBoxAccount
            // 
            this.groupBoxAccount.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.linkLabelHowToCopyProtectedSites,
            this.labelUserAuthenticationInfo,
            this.pictureBoxUserAuthentication,
            this.labelUserName,
            this.textBoxLoginName,
            this.labelPassword,
            this.textBoxPassword});
            this.groupBoxAccount.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBoxAccount.Location = new System.Drawing.Point(16, 249);
            this.groupBoxAccount.Name = "groupBoxAccount";
            this.groupBoxAccount.Size = new System.Drawing.Size(384, 132);
            this.groupBoxAccount.TabIndex = 2;
            this.groupBoxAccount.TabStop = false;
            this.groupBoxAccount.Text = "Web authentication (if needed)";
            // 
            // linkLabelHowToCopyProtectedSites
            // 
            this.linkLabelHowToCopyProtectedSites.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabelHowToCopyProtectedSites.LinkColor = System.Drawing.SystemColors.ControlText;
            this.linkLabelHowToCopyProtectedSites.Location = new System.Drawing.Point(48, 105);
            this.linkLabelHowToCopyProtectedSites.Name = "linkLabelHowToCopyProtectedSites";
            this.linkLabelHowToCopyProtectedSites.Size = new System.Drawing.Size(328, 25);
            this.linkLabelHowToCopyProtectedSites.TabIndex = 7;
            this.linkLabelHowToCopyProtectedSites.TabStop = true;
            this.linkLabelHowToCopyProtectedSites.Text = "Learn how to access protected sites...";
            this.linkLabelHowToCopyProtectedSites.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelHowToCopyProtectedSites_LinkClicked);
            // 
            // labelUserAuthenticationInfo
            // 
            this.labelUserAuthenticationInfo.Location = new System.Drawing.Point(48, 24);
            this.labelUserAuthenticationInfo.Name = "labelUserAuthenticationInfo";
            this.labelUserAuthenticationInfo.Size = new System.Drawing.Size(328, 38);
            this.labelUserAuthenticationInfo.TabIndex = 6;
            this.labelUserAuthenticationInfo.Text = "Web resources may be protected and require authentication to access them.  If any" +
                " of the above Internet addresses need Web authentication, enter the authenticati" +
                "on info below:";
            // 
            // pictureBoxUserAuthentication
            // 
            this.pictureBoxUserAuthentication.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxUserAuthentication.Image")));
            this.pictureBoxUserAuthentication.Location = new System.Drawing.Point(8, 24);
            this.pictureBoxUserAuthentication.Name = "pictureBoxUserAuthentication";
            this.pictureBoxUserAuthentication.Size = new System.Drawing.Size(32, 40);
            this.pictureBoxUserAuthentication.TabIndex = 5;
            this.pictureBoxUserAuthentication.TabStop = false;
            // 
            // labelUserName
            // 
            this.labelUserName.Location = new System.Drawing.Point(48, 73);
            this.labelUserName.Name = "labelUserName";
            this.labelUserName.Size = new System.Drawing.Size(64, 23);
            this.labelUserName.TabIndex = 3;
            this.labelUserName.Text = "User name:";
            // 
            // textBoxLoginName
            // 
            this.textBoxLoginName.Location = new System.Drawing.Point(112, 73);
            this.textBoxLoginName.Name = "textBoxLoginName";
            this.textBoxLoginName.Size = new System.Drawing.Size(80, 20);
            this.textBoxLoginName.TabIndex = 1;
            this.textBoxLoginName.Text = "";
            // 
            // labelPassword
            // 
            this.labelPassword.Location = new System.Drawing.Point(208, 73);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Size = new System.Drawing.Size(64, 23);
            this.labelPassword.TabIndex = 4;
            this.labelPassword.Text = "Password:";
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Location = new System.Drawing.Point(272, 73);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.PasswordChar = '*';
            this.textBoxPassword.Size = new System.Drawing.Size(80, 20);
            this.textBoxPassword.TabIndex = 2;
            this.textBoxPassword.Text = "";
            // 
            // groupBoxAddress
            // 
            this.groupBoxAddress.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.pictureBoxAddBatchUrls,
            this.pictureBoxMyFavoriteUrls,
            this.pictureBoxStartingAddresses,
            this.textBoxAddressList,
            this.labelStartAddress});
            this.groupBoxAddress.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBoxAddress.Location = new System.Drawing.Point(15, 20);
            this.groupBoxAddress.Name = "groupBoxAddress";
            this.groupBoxAddress.Size = new System.Drawing.Size(384, 219);
            this.groupBoxAddress.TabIndex = 1;
            this.groupBoxAddress.TabStop = false;
            this.groupBoxAddress.Text = "Starting addresses";
            // 
            // pictureBoxAddBatchUrls
            // 
            this.pictureBoxAddBatchUrls.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxAddBatchUrls.Image")));
            this.pictureBoxAddBatchUrls.Location = new System.Drawing.Point(355, 109);
            this.pictureBoxAddBatchUrls.Name = "pictureBoxAddBatchUrls";
            this.pictureBoxAddBatchUrls.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxAddBatchUrls.TabIndex = 5;
            this.pictureBoxAddBatchUrls.TabStop = false;
            this.pictureBoxAddBatchUrls.Click += new System.EventHandler(this.pictureBoxAddBatchUrls_Click);
            // 
            // pictureBoxMyFavoriteUrls
            // 
            this.pictureBoxMyFavoriteUrls.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxMyFavoriteUrls.Image")));
            this.pictureBoxMyFavoriteUrls.Location = new System.Drawing.Point(355, 80);
            this.pictureBoxMyFavoriteUrls.Name = "pictureBoxMyFavoriteUrls";
            this.pictureBoxMyFavoriteUrls.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxMyFavoriteUrls.TabIndex = 4;
            this.pictureBoxMyFavoriteUrls.TabStop = false;
            this.pictureBoxMyFavoriteUrls.Click += new System.EventHandler(this.onMyFavoriteURLs_Click);
            // 
            // pictureBoxStartingAddresses
            // 
            this.pictureBoxStartingAddresses.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxStartingAddresses.Image")));
            this.pictureBoxStartingAddresses.Location = new System.Drawing.Point(8, 24);
            this.pictureBoxStartingAddresses.Name = "pictureBoxStartingAddresses";
            this.pictureBoxStartingAddresses.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxStartingAddresses.TabIndex = 3;
            this.pictureBoxStartingAddresses.TabStop = false;
            // 
            // textBoxAddressList
            // 
            this.textBoxAddressList.AcceptsReturn = true;
            this.textBoxAddressList.AllowDrop = true;
            this.textBoxAddressList.Location = new System.Drawing.Point(48, 80);
            this.textBoxAddressList.Multiline = true;
            this.textBoxAddressList.Name = "textBoxAddressList";
            this.textBoxAddressList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxAddressList.Size = new System.Drawing.Size(305, 123);
            this.textBoxAddressList.TabIndex = 1;
            this.textBoxAddressList.Text = "http://";
            this.textBoxAddressList.WordWrap = false;
            this.textBoxAddressList.DragDrop += new System.Windows.Forms.DragEventHandler(this.textBoxAddressList_DragDrop);
            this.textBoxAddressList.DragEnter += new System.Windows.Forms.DragEventHandler(this.textBoxAddressList_DragEnter);
            // 
            // labelStartAddress
            // 
            this.labelStartAddress.Location = new System.Drawing.Point(48, 24);
            this.labelStartAddress.Name = "labelStartAddress";
            this.labelStartAddress.Size = new System.Drawing.Size(328, 56);
            this.labelStartAddress.TabIndex = 0;
            this.labelStartAddress.Text = "Enter at least one Internet address to be the starting point for this project, on" +
                "e for each line.  You can select from My Favorite URLs.  (Valid address examples " +
                "are \"http://www.example.com\" and \"http://www.example.com/dir/page.htm\".)  ";
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
            this.imageList.ImageSize = new System.Drawing.Size(24, 24);
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // NewProjectStartingAddressStepForm
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.mainPanel});
            this.Name = "NewProjectStartingAddressStepForm";
            this.Size = new System.Drawing.Size(416, 383);
            this.mainPanel.ResumeLayout(false);
            this.groupBoxAccount.ResumeLayout(false);
            this.groupBoxAddress.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

        //additional methods
        protected void loadNormalDisplayMode()
        {
            // Restores the normal texts but leaves the address box as it is.
            this.groupBoxAddress.Text = "Starting addresses";
            this.labelStartAddress.Text = "Enter at least one Internet address to be the starting point for this project, one for each line.  You can select from My Favorite URLs.  (Valid address examples are \"http://www.example.com\" and \"http://www.example.com/dir/page.htm\".)";
        }

        protected void loadFileDownloadDisplayMode()
        {
            // Clears the box, placeholder included; the label's examples for this mode include an
            // ftp address.
            this.textBoxAddressList.Text = "";
            this.groupBoxAddress.Text = "Download addresses";
            this.labelStartAddress.Text = "Enter Internet addresses of the files which you would like to download from, one per line.  (Valid address examples are \"http://www.example.com/program.exe\" and \"ftp://www.example.com/dir/archive.zip\".)";
        }

        /// <summary>
        /// Unlike initDisplayMode, any value other than NORMAL loads the file-download texts.
        /// </summary>
        public void setDisplayMode(DISPLAY_MODE mode)
        {
            this.displayMode = mode;
            //load content for different display mode
            if (mode == DISPLAY_MODE.NORMAL)
                loadNormalDisplayMode();
            else
                loadFileDownloadDisplayMode();
        }
        // INewProjectStepForm interface
        /**************************************************************************************/
        public void dispose()
        { 
            // Interface entry point for disposal; goes through Dispose(true), so the container's
            // components are released too.
            base.Dispose(true); 
        }

        public Control getActiveControl()
        { return this.textBoxAddressList; }

        /// <summary>
        /// Wizard header text follows the current display mode; getStepInfoExtra below does the
        /// same.
        /// </summary>
        public string getStepInfo() 
        {
            if (this.displayMode == DISPLAY_MODE.NORMAL)
                return "Enter the Starting Addresses";
            else
                return "Enter the File Addresses";
        }
        
        public string getStepInfoExtra()
        {
            if (this.displayMode == DISPLAY_MODE.NORMAL)
                return "What Internet addresses would you prefer to explore and download data from?";
            else
                return "What Internet addresses would you like to download data from?";
        }

        /// <summary>
        /// Clears everything this step writes into the project context: main jobs, the pending
        /// download queue and authentication. nextButtonActionPerformed calls it first so that
        /// going through Next again does not pile up jobs from earlier passes.
        /// </summary>
        public void resetReferredModel()
        {
            // clear MainJobAdapter_
            this.projectContext.mainJobAdapter.clear();
            // clear PendingDownloadJobQueue 
            this.projectContext.pendingDownloadJobQueue.clear();
            // clear webAuthentication
            this.projectContext.webAuthentication = null;
        }

        /// <summary>
        /// Addresses are loaded only while the box is empty or still shows the placeholder, so text
        /// the user already typed is kept; authentication is loaded in either case.
        /// </summary>
        public void loadReferredModel()
        {
            //load starting addresses into GUI
            if( textBoxAddressList.Text.Equals("") || textBoxAddressList.Text.Equals(DEFAULT_ADDRESS_TEXTAREA_TEXT) ) {
                if (this.displayMode == DISPLAY_MODE.NORMAL) {
                    string[] urls = this.projectContext.mainJobAdapter.getMainJobUrls();

                    // The list is copied only when it is non-null and its first URL is not the
                    // "Downloads" root.
                    if (urls != null && !urls[0].Equals(DOWNLOAD_JOB_ROOT_DISPLAY_STRING))
                        this.textBoxAddressList.Lines = urls;
                    // If nothing was copied and the box was empty, the placeholder comes back.
                    if (textBoxAddressList.Lines.Length == 0)
                        this.textBoxAddressList.Text = DEFAULT_ADDRESS_TEXTAREA_TEXT;
                }
                else if (this.displayMode == DISPLAY_MODE.FILE_DOWNLOAD) {
                    // The array is sized from count() and filled by enumerating the queue after
                    // Reset, taking each JobType's url; a queue of three jobs yields three lines
                    // in queue order.
                    string[] urls = new string[this.projectContext.pendingDownloadJobQueue.count()];
                    int i = 0;
                    this.projectContext.pendingDownloadJobQueue.Reset();
                    while (this.projectContext.pendingDownloadJobQueue.MoveNext()) {
                        urls[i] = ((JobType)this.projectContext.pendingDownloadJobQueue.Current).url;
                        i++;
                    }
                    this.textBoxAddressList.Lines = urls;
                }
            }

            //load authentication info if any
            if (this.projectContext.webAuthentication != null) {
                // Decryption happens on the stored object itself before name and password are
                // read.
                if (this.projectContext.webAuthentication.getIsEncrypted())
                    this.projectContext.webAuthentication.decrypt();

                this.textBoxLoginName.Text = this.projectContext.webAuthentication.getName();
                this.textBoxPassword.Text = this.projectContext.webAuthentication.getPassword();
            }
        }

        /// <summary>
        /// Applies this step's edits to a project that already has jobs; returns false when
        /// validation fails or the user cancels a removal, and true otherwise.
        /// </summary>
        public bool updateProperties()
        {
            //perform validity checks first
            if (!validateInputs()) return false;

            // Read after validateInputs rewrote the box, so each line is a normalized address with
            // blank lines dropped.
            string[] newUrls = this.textBoxAddressList.Lines;
            //remove any MainJob elements that were not in newUrls list
            string[] uiUrls = this.projectContext.mainJobAdapter.getMainJobUrls();

            // The previous URL list was read before any additions, so only jobs that existed
            // before this call can be offered for removal. Example: old jobs {a, b}, new lines {a,
            // c}: c is added, then the user is asked about b.
            if (newUrls != null && this.displayMode == DISPLAY_MODE.NORMAL) {
                //add to make sure all the urls being copied
                foreach (string newUrl in newUrls) {
                    if (!this.projectContext.mainJobAdapter.isExisted(newUrl)) {
                        // The new main job is built from the address alone, with the remaining
                        // arguments null.
                        this.projectContext.mainJobAdapter.add(new Job2((short)0, newUrl, null, null));
                    }
                }
                foreach (string uiUrl in uiUrls) {
                    bool stillExisted = false;
                    foreach (string newUrl in newUrls) {
                        if (uiUrl.Equals(newUrl))
                            stillExisted = true;
                    }
                    if (!stillExisted)
                    {
                        // remove from all 
                        DialogResult dr =
                            MessageBox.Show(this, 
                                            MSG_REMOVE_INTERNET_ADDRESS + uiUrl + "\r\n",
                                            NewProjectCreatorForm.getTopMostParent(this).Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
                        if (dr == DialogResult.Yes)
                        {
                            // The job is looked up before the adapter entry is removed, so the
                            // main application receives the job object and can delete it.
                            this.mainApp.Invoke(this.mainApp.getDelegateDeleteJob(), new object[] { this.projectContext.mainJobAdapter.getMainJob(uiUrl) });
                            this.projectContext.mainJobAdapter.remove(uiUrl);
                        }
                        else if (dr == DialogResult.Cancel)
                            return false;
                    }
                }
            }
            else if (this.displayMode == DISPLAY_MODE.FILE_DOWNLOAD) {
                // Adds the listed addresses under the existing "Downloads" root, or creates the
                // root first when it is missing.
                addSpecialDownloadJobs();
            }

            //update web authentication info if any
            this.projectContext.webAuthentication = (this.textBoxLoginName.Text != null && !this.textBoxLoginName.Text.Equals(""))
                ? (new Authentication(this.textBoxLoginName.Text, this.textBoxPassword.Text, "")) : null;

            // Authentication was replaced just above: a non-empty user name creates a new
            // Authentication with the typed password and an empty third argument, while a blank
            // name sets it to null and the password box is ignored.
            return true;
        }

        /// <summary>
        /// Starts from a cleared context, and the clearing happens before validation, so a failed
        /// validation leaves the context empty.
        /// </summary>
        public bool nextButtonActionPerformed()
        {
            // re-set new project related info
            this.resetReferredModel();
            //perform validity checks first
            if (!this.validateInputs()) return false;

            if (this.displayMode == DISPLAY_MODE.NORMAL) {
                foreach (string text in this.textBoxAddressList.Lines) {
                    // The existence check keeps duplicate lines from adding a second job; two
                    // identical lines give one main job.
                    if (!this.projectContext.mainJobAdapter.isExisted(text)) {
                        this.projectContext.mainJobAdapter.add(new Job2((short)0, text, null, null));
                    }
                }
            }
            else if (this.displayMode == DISPLAY_MODE.FILE_DOWNLOAD) {
                // In file-download mode the link tree is rebuilt with a fresh root whose children
                // are the addresses in the box.
                initSpecialDownloadJobs();
            }

            //prepare authentication info if any
            this.projectContext.webAuthentication = (textBoxLoginName.Text != null && !textBoxLoginName.Text.Equals(""))
                ? (new Authentication(textBoxLoginName.Text, textBoxPassword.Text, "")) : null;

            return true;
        }

        /// <summary>
        /// Empties the main application's link tree, adds the "Downloads" root as a main job, calls
        /// forwardMainJob, looks the root up again by name and passes it to the application's
        /// add-main-job delegate before the child jobs are added.
        /// </summary>
        protected void initSpecialDownloadJobs() {
            //init the file download special job family
            this.mainApp.getLinkStructureTree().Nodes.Clear();
            this.projectContext.mainJobAdapter.add(
                new Job2((short)0, DOWNLOAD_JOB_ROOT_DISPLAY_STRING, null, null));
            this.projectContext.mainJobAdapter.forwardMainJob();

            JobType parentJob = this.projectContext.mainJobAdapter.getMainJob(DOWNLOAD_JOB_ROOT_DISPLAY_STRING);
            this.mainApp.Invoke(this.mainApp.getDelegateAddMainJob(), new object[] { parentJob });
            //add children jobs here
            this.addSpecialDownloadJobs();
        }

        protected void addSpecialDownloadJobs() {
            // If the root is missing, initSpecialDownloadJobs adds it and calls this method again,
            // which then looks it up by name and continues below.
            JobType rootJob = this.projectContext.mainJobAdapter.getMainJob(DOWNLOAD_JOB_ROOT_DISPLAY_STRING);
            if (rootJob == null) {
                this.initSpecialDownloadJobs();
                return;
            }

            // Each line is wrapped in a LinkInfo with a null second argument; the list, the
            // pending download queue and the root are handed to the add-children delegate.
            ArrayList possibleIncomingDownloadFiles = new ArrayList();
            foreach (string url in this.textBoxAddressList.Lines)
                possibleIncomingDownloadFiles.Add(new LinkInfo(url, null));
            this.mainApp.Invoke(this.mainApp.getDelegateAddChildrenJob(), new object[]{(short)1,
                                                             possibleIncomingDownloadFiles,
                                                             this.projectContext.pendingDownloadJobQueue,
                                                             rootJob});
        }
        
        public bool validateInputs()
        {
            this.textBoxAddressList.Text = this.textBoxAddressList.Text.Trim();
            if (this.displayMode == DISPLAY_MODE.NORMAL && this.textBoxAddressList.Text.Equals("")) {
                System.Windows.Forms.MessageBox.Show(this,
                    MSG_INVALID_EMPTY_ADDRESS, NewProjectCreatorForm.getTopMostParent(this).Text, System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Information);
                return false;
            }

            string validatedText = "";
            foreach (string internetAddress in this.textBoxAddressList.Lines) {
                if (!"".Equals(internetAddress.Trim())) {
                    string validatedInternetAddress = validateInternetAddress(internetAddress);

                    if (validatedInternetAddress == null) {
                        System.Windows.Forms.MessageBox.Show(this,
                            MSG_INVALID_INTERNET_ADDRESS + internetAddress, NewProjectCreatorForm.getTopMostParent(this).Text, System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Information);
                        return false;
                    }

                    validatedText += (validatedInternetAddress + "\r\n");
                }
            }
            this.textBoxAddressList.Text = validatedText.Trim();
            return true;
        }


        /// <summary>
        /// Returns a normalized copy of the address, or null if it cannot be parsed. The Uri is
        /// built only as a check; the caller gets the adjusted string, not the Uri's own form.
        /// </summary>
        public static string validateInternetAddress(string ia)
        {
            string validatedInternetAddress;

            ia = ia.Trim();
            if (ia.StartsWith("www.")) ia = 
                DEFAULT_ADDRESS_TEXTAREA_TEXT + ia;

            try {
                //eliminate the trailing '/'s
                ia = ia.TrimEnd('/');

                // Position of the last slash; -1 when there is none.
                int pos = ia.LastIndexOf('/');

                //handle "scheme://domain:port/path?searchpart#fragment"
                if (ia.IndexOf('?') == ia.IndexOf('#')) {
                    if (ia.IndexOf(':') + 2 == pos || (pos != -1 && ia.Substring(pos).IndexOf('.') == -1)) ia += '/';
                }
                //validate
                Uri uri = new Uri(ia);
                validatedInternetAddress = ia;
            }
            catch {
                // Any exception, such as the Uri constructor rejecting "abc", which has no scheme,
                // ends here, so callers only need to test for null.
                validatedInternetAddress = null;
            }

            return validatedInternetAddress;
        }

        private void addStartingAddress(string url) {
            this.textBoxAddressList.Text = this.textBoxAddressList.Text.Trim();
            if (this.textBoxAddressList.Text.Equals(DEFAULT_ADDRESS_TEXTAREA_TEXT) || this.textBoxAddressList.Text.Equals(""))
                this.textBoxAddressList.Text = url+"\r\n";
            else
                this.textBoxAddressList.Text += "\r\n" +url +"\r\n";
        }

        private void onMyFavoriteURLs_Click(object sender, System.EventArgs e) {
            if( this.mainApp.getApplicationContext().myFavoritesOptions.myFavoriteURLs == null ) {
                return;
            }

            // The menu is built on the first click and reused, so it is not rebuilt from the
            // favorites list while this control lives.
            if( this.pictureBoxMyFavoriteUrls.ContextMenu == null ) {
                this.pictureBoxMyFavoriteUrls.ContextMenu = new ContextMenu();

                EventHandler handler = new EventHandler( this.handleMyFavoriteURLsMenuClicked );
                foreach( string url in this.mainApp.getApplicationContext().myFavoritesOptions.myFavoriteURLs ) {
                    this.pictureBoxMyFavoriteUrls.ContextMenu.MenuItems.Add( new MenuItem( url, handler ) );
                }
            }

            // Opens the menu just below the picture box.
            this.pictureBoxMyFavoriteUrls.ContextMenu.Show( this.pictureBoxMyFavoriteUrls, new System.Drawing.Point( 0, this.pictureBoxMyFavoriteUrls.Height ) );
        }

        /// <summary>
        /// Unlike addStartingAddress, this clears the placeholder, separates entries with
        /// Environment.NewLine and adds no trailing line break.
        /// </summary>
        private void handleMyFavoriteURLsMenuClicked( object sender, EventArgs args ) {
            if( sender is MenuItem ) {
                string newText = (sender as MenuItem).Text;

                this.textBoxAddressList.Text = this.textBoxAddressList.Text.Trim();
                if( this.textBoxAddressList.Text.Equals( DEFAULT_ADDRESS_TEXTAREA_TEXT ) ) {
                    this.textBoxAddressList.Text = string.Empty;
                }

                if( !this.textBoxAddressList.Text.Equals( string.Empty ) ) {
                    newText = Environment.NewLine + newText;
                }

                this.textBoxAddressList.Text += newText;
            }
        }

        private void textBoxAddressList_DragDrop(object sender, DragEventArgs e) {
            IDataObject data = e.Data;
            // Asks for text, allowing conversion from other formats; the result is added as one
            // entry through addStartingAddress.
            object obj = data.GetData(DataFormats.Text, true);
            if (obj != null) this.addStartingAddress(obj.ToString());
        }

        private void textBoxAddressList_DragEnter(object sender, DragEventArgs e) {
            // Only text drops show the copy effect; any other data gets None.
            if (e.Data.GetDataPresent(DataFormats.Text))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Opens a topic of the help file in the application directory with hh.exe; any failure to
        /// start it is ignored and the form carries on.
        /// </summary>
        private void linkLabelHowToCopyProtectedSites_LinkClicked( object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e ){
			try {
				System.Diagnostics.Process.Start( "hh.exe", mainApp.getApplicationDirectoryPath() + "/help.chm::/Help/HowTo/howToCopyProtectedWebSites.htm" );
			}
			catch {
			}
		}

        private void pictureBoxAddBatchUrls_Click(object sender, EventArgs e) {
            AddBatchUrlForm form = new AddBatchUrlForm();

            if( DialogResult.OK == form.ShowDialog( this ) ) {
                string[] urls = form.getUrls();

                // Each URL is followed by a line break, so all of them go into the box in a single
                // addStartingAddress call.
                StringBuilder sb = new StringBuilder( "" );
                foreach( string url in urls ) {
                    sb.Append( url );
                    sb.Append( Environment.NewLine );
                }

                this.addStartingAddress( sb.ToString() );
            }

            // Closed after the dialog returns, whether or not the user pressed OK.
            form.Close();
        }
	}
}
