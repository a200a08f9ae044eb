/*
 * Provides the wizard step where the user enters the starting URLs to crawl or the file URLs to
 * download, plus an optional login for protected sites. The address mode comes from the project
 * context and decides both the label texts and how the list is turned into jobs.
 * PrepareForProjectDisplay fills the controls from the shared ProjectContext. CheckStepContents
 * (editing an existing project) or CheckNewForm (creating a new one) validates each line with
 * NormalizeUrl and writes jobs and authentication back to that context. Job-tree changes that
 * touch the main form go through ISynchronizeInvoke so they run on its thread.
 */
using System;
using System.IO;
using System.Text;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using Velrinia.WebSpider;

namespace Velrinia
{
    /// <summary>
    /// Wizard page implementing IProjectCreatorForm; the hosting creator form calls its step
    /// methods and reads its texts and focus control.
    /// </summary>
    public class NewProjectStartingAddressStepForm : UserControl, IProjectCreatorForm
    {
        internal System.Windows.Forms.Panel mainPanel;
        internal System.Windows.Forms.Label labelStartAddress;
        internal System.Windows.Forms.Label labelPassword;
        internal System.Windows.Forms.TextBox textBoxLoginName;
        internal System.Windows.Forms.TextBox textBoxPassword;
        internal System.Windows.Forms.GroupBox groupBoxAccount;
        internal System.Windows.Forms.Label labelUserName;
        internal System.ComponentModel.IContainer components;
        internal System.Windows.Forms.GroupBox groupBoxAddress;
        internal System.Windows.Forms.TextBox textBoxAddressList;
        internal Velrinia.WebSpider.ProjectContext projectContext;
        internal System.Windows.Forms.PictureBox pictureBoxStartingAddresses;
        internal System.Windows.Forms.PictureBox pictureBoxUserAuthentication;
        internal System.Windows.Forms.Label labelUserAuthenticationInfo;
        internal System.Windows.Forms.PictureBox pictureBoxMyFavoriteUrls;
        internal System.Windows.Forms.ToolTip toolTip;
        internal System.Windows.Forms.ImageList imageList;
        /// <summary>
        /// Host window, used for options, the application folder, the job tree and delegates
        /// invoked on its thread.
        /// </summary>
        internal Velrinia.IMainForm mainForm;

        /// <summary>
        /// Name of the main job that roots download-mode projects; it also marks a download project
        /// when it is the first main URL.
        /// </summary>
        public static readonly string FOLDER_NAME_DOWNLOADS = "Downloads";
        /// <summary>
        /// Placeholder shown in an otherwise empty address box; PrepareForProjectDisplay and
        /// AppendAddresses treat it like an empty box.
        /// </summary>
        public static readonly string DEFAULT_URL_TO_CRAWL = "http://";
        public readonly string INVALID_ADDRESS_PROMPT = "Correct the following Internet address to go on:";
        public readonly string ENTER_URL_PROMPT = "Enter at least one Internet address to continue.";
        public readonly string CONFIRM_SKIP_CRAWLING_NEW_STARTING_ADDRESS = "Delete the following starting address and its associated information?";
        internal System.Windows.Forms.LinkLabel linkLabelHowToCopyProtectedSites;

        internal System.Windows.Forms.PictureBox pictureBoxAddBatchUrls;

        /// <summary>
        /// Selects between crawling HTML pages from starting addresses and downloading files at
        /// known addresses.
        /// </summary>
        public enum AddressMode : short
        {
            CrawlHtmlFiles,
            Download
        }
        /// <summary>
        /// Stays CrawlHtmlFiles unless the project context carries a project mode or SetAddressMode
        /// is called.
        /// </summary>
        private AddressMode addressMode = AddressMode.CrawlHtmlFiles;

        public NewProjectStartingAddressStepForm(IMainForm mainForm, ProjectContext projectContext)
        {
            InitializeComponent();

            // Raises the text box length limit so long pasted or dropped lists are not cut off.
            textBoxAddressList.MaxLength = System.Int32.MaxValue;
            textBoxAddressList.Text = DEFAULT_URL_TO_CRAWL;
            // Must run before the favorites check below, which replaces the favorites tooltip when
            // the list is null.
            InitToolTips();
            textBoxAddressList.Select( textBoxAddressList.Text.Length, 0 );
            this.mainForm = mainForm;
            this.projectContext = projectContext;
            base.ActiveControl = textBoxAddressList;
            if( mainForm.GetOptions().myFavoritesOptions.myFavoriteURLs == null )
            {
                // Swaps in the first image of the image list to show that no favorites exist; the
                // click handler then does nothing.
                pictureBoxMyFavoriteUrls.Image = imageList.Images[0];
                toolTip.SetToolTip( pictureBoxMyFavoriteUrls, "My Favorite URLs is currently empty.  You can edit it later by selecting My Favorites from the Edit menu." );
            }
            // Runs last among the text setups because download mode clears the address box that
            // was prefilled above.
            InitAddressMode( projectContext );
            Utils.InitControls( base.Controls );
        }
        /// <summary>
        /// Reads the project mode stored in the context. DOWNLOAD_FILES_AT_KNOWN_ADDRESSES maps to
        /// Download; any other stored value maps to CrawlHtmlFiles. If nothing is stored, the
        /// current mode is kept.
        /// </summary>
        protected void InitAddressMode(ProjectContext context)
        {
            object obj = context.GetAdditionalProperty(ProjectContext.ADDITIONAL_PROPERTY_ID_ENUM.PROJECT_MODE);
            if( obj != null )
            {
                addressMode = ((ProjectContext.PROJECT_MODE_ENUM)obj == ProjectContext.PROJECT_MODE_ENUM.DOWNLOAD_FILES_AT_KNOWN_ADDRESSES) ? AddressMode.Download : AddressMode.CrawlHtmlFiles;
            }
            switch( addressMode )
            {
                case AddressMode.CrawlHtmlFiles:
                    ShowStartingAddressTexts();
                    break;
                case AddressMode.Download:
                    ShowDownloadAddressTexts();
                    break;
            }
        }
        protected void InitToolTips()
        {
            toolTip.SetToolTip( textBoxAddressList, "Enter Internet addresses, one per line.  You can drag and drop any Internet addresses into this text area." );
            toolTip.SetToolTip( pictureBoxMyFavoriteUrls, "Click to select from My Favorite URLs." );
            toolTip.SetToolTip( pictureBoxAddBatchUrls, "Add batch URLs..." );
            toolTip.SetToolTip( textBoxLoginName, "Enter user name. (Leave blank if not needed.)" );
            toolTip.SetToolTip( textBoxPassword, "Enter user password. (Leave blank if not needed.)" );
        }
        /// <summary>
        /// The components container owns the tooltip and the image list, so disposing it releases
        /// both.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if( components != null )
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        /// <summary>
        /// Builds the two group boxes (addresses and authentication), their child controls and the
        /// event wiring for drag-and-drop, the picture-box clicks and the help link.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager( typeof( NewProjectStartingAddressStepForm ) );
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
            this.toolTip = new System.Windows.Forms.ToolTip( this.components );
            this.imageList = new System.Windows.Forms.ImageList( this.components );
            this.mainPanel.SuspendLayout();
            this.groupBoxAccount.SuspendLayout();
            this.groupBoxAddress.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add( this.groupBoxAccount );
            this.mainPanel.Controls.Add( this.groupBoxAddress );
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size( 416, 383 );
            this.mainPanel.TabIndex = 1;
            // 
            // groupBoxAccount
            // 
            this.groupBoxAccount.Controls.Add( this.linkLabelHowToCopyProtectedSites );
            this.groupBoxAccount.Controls.Add( this.labelUserAuthenticationInfo );
            this.groupBoxAccount.Controls.Add( this.pictureBoxUserAuthentication );
            this.groupBoxAccount.Controls.Add( this.labelUserName );
            this.groupBoxAccount.Controls.Add( this.textBoxLoginName );
            this.groupBoxAccount.Controls.Add( this.labelPassword );
            this.groupBoxAccount.Controls.Add( this.textBoxPassword );
            this.groupBoxAccount.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBoxAccount.Location = new System.Drawing.Point( 16, 249 );
            this.groupBoxAccount.Name = "groupBoxAccount";
            this.groupBoxAccount.Size = new System.Drawing.Size( 384, 132 );
            this.groupBoxAccount.TabIndex = 2;
            this.groupBoxAccount.TabStop = false;
            this.groupBoxAccount.Text = "Web authentication (if needed)";
            // 
            // linkLabelHowToCopyProtectedSites
            // 
            this.linkLabelHowToCopyProtectedSites.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabelHowToCopyProtectedSites.LinkColor = System.Drawing.SystemColors.ControlText;
            this.linkLabelHowToCopyProtectedSites.Location = new System.Drawing.Point( 48, 105 );
            this.linkLabelHowToCopyProtectedSites.Name = "linkLabelHowToCopyProtectedSites";
            this.linkLabelHowToCopyProtectedSites.Size = new System.Drawing.Size( 328, 25 );
            this.linkLabelHowToCopyProtectedSites.TabIndex = 7;
            this.linkLabelHowToCopyProtectedSites.TabStop = true;
            this.linkLabelHowToCopyProtectedSites.Text = "How to crawl protected sites?";
            this.linkLabelHowToCopyProtectedSites.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler( this.linkLabelHowToCopyProtectedSites_LinkClicked );
            // 
            // labelUserAuthenticationInfo
            // 
            this.labelUserAuthenticationInfo.Location = new System.Drawing.Point( 48, 24 );
            this.labelUserAuthenticationInfo.Name = "labelUserAuthenticationInfo";
            this.labelUserAuthenticationInfo.Size = new System.Drawing.Size( 328, 38 );
            this.labelUserAuthenticationInfo.TabIndex = 6;
            this.labelUserAuthenticationInfo.Text = "Web resources may be protected and require authentication to access them.  If any " +
                "of the above Internet addresses need Web authentication, enter the authentica" +
                "tion info below:";
            // 
            // pictureBoxUserAuthentication
            // 
            this.pictureBoxUserAuthentication.Image = ( (System.Drawing.Image)( resources.GetObject( "pictureBoxUserAuthentication.Image" ) ) );
            this.pictureBoxUserAuthentication.Location = new System.Drawing.Point( 8, 24 );
            this.pictureBoxUserAuthentication.Name = "pictureBoxUserAuthentication";
            this.pictureBoxUserAuthentication.Size = new System.Drawing.Size( 32, 40 );
            this.pictureBoxUserAuthentication.TabIndex = 5;
            this.pictureBoxUserAuthentication.TabStop = false;
            // 
            // labelUserName
            // 
            this.labelUserName.Location = new System.Drawing.Point( 48, 73 );
            this.labelUserName.Name = "labelUserName";
            this.labelUserName.Size = new System.Drawing.Size( 64, 23 );
            this.labelUserName.TabIndex = 3;
            this.labelUserName.Text = "User name:";
            // 
            // textBoxLoginName
            // 
            this.textBoxLoginName.Location = new System.Drawing.Point( 112, 73 );
            this.textBoxLoginName.Name = "textBoxLoginName";
            this.textBoxLoginName.Size = new System.Drawing.Size( 80, 20 );
            this.textBoxLoginName.TabIndex = 1;
            this.textBoxLoginName.Text = "";
            // 
            // labelPassword
            // 
            this.labelPassword.Location = new System.Drawing.Point( 208, 73 );
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Size = new System.Drawing.Size( 64, 23 );
            this.labelPassword.TabIndex = 4;
            this.labelPassword.Text = "Password:";
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Location = new System.Drawing.Point( 272, 73 );
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.PasswordChar = '*';
            this.textBoxPassword.Size = new System.Drawing.Size( 80, 20 );
            this.textBoxPassword.TabIndex = 2;
            this.textBoxPassword.Text = "";
            // 
            // groupBoxAddress
            // 
            this.groupBoxAddress.Controls.Add( this.pictureBoxAddBatchUrls );
            this.groupBoxAddress.Controls.Add( this.pictureBoxMyFavoriteUrls );
            this.groupBoxAddress.Controls.Add( this.pictureBoxStartingAddresses );
            this.groupBoxAddress.Controls.Add( this.textBoxAddressList );
            this.groupBoxAddress.Controls.Add( this.labelStartAddress );
            this.groupBoxAddress.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBoxAddress.Location = new System.Drawing.Point( 15, 20 );
            this.groupBoxAddress.Name = "groupBoxAddress";
            this.groupBoxAddress.Size = new System.Drawing.Size( 384, 219 );
            this.groupBoxAddress.TabIndex = 1;
            this.groupBoxAddress.TabStop = false;
            this.groupBoxAddress.Text = "Starting addresses";
            // 
            // pictureBoxAddBatchUrls
            // 
            this.pictureBoxAddBatchUrls.Image = ( (System.Drawing.Image)( resources.GetObject( "pictureBoxAddBatchUrls.Image" ) ) );
            this.pictureBoxAddBatchUrls.Location = new System.Drawing.Point( 355, 109 );
            this.pictureBoxAddBatchUrls.Name = "pictureBoxAddBatchUrls";
            this.pictureBoxAddBatchUrls.Size = new System.Drawing.Size( 24, 24 );
            this.pictureBoxAddBatchUrls.TabIndex = 5;
            this.pictureBoxAddBatchUrls.TabStop = false;
            this.pictureBoxAddBatchUrls.Click += new System.EventHandler( this.pictureBoxAddBatchUrls_Click );
            // 
            // pictureBoxMyFavoriteUrls
            // 
            this.pictureBoxMyFavoriteUrls.Image = ( (System.Drawing.Image)( resources.GetObject( "pictureBoxMyFavoriteUrls.Image" ) ) );
            this.pictureBoxMyFavoriteUrls.Location = new System.Drawing.Point( 355, 80 );
            this.pictureBoxMyFavoriteUrls.Name = "pictureBoxMyFavoriteUrls";
            this.pictureBoxMyFavoriteUrls.Size = new System.Drawing.Size( 24, 24 );
            this.pictureBoxMyFavoriteUrls.TabIndex = 4;
            this.pictureBoxMyFavoriteUrls.TabStop = false;
            this.pictureBoxMyFavoriteUrls.Click += new System.EventHandler( this.pictureBoxMyFavoriteUrls_Click );
            // 
            // pictureBoxStartingAddresses
            // 
            this.pictureBoxStartingAddresses.Image = ( (System.Drawing.Image)( resources.GetObject( "pictureBoxStartingAddresses.Image" ) ) );
            this.pictureBoxStartingAddresses.Location = new System.Drawing.Point( 8, 24 );
            this.pictureBoxStartingAddresses.Name = "pictureBoxStartingAddresses";
            this.pictureBoxStartingAddresses.Size = new System.Drawing.Size( 32, 32 );
            this.pictureBoxStartingAddresses.TabIndex = 3;
            this.pictureBoxStartingAddresses.TabStop = false;
            // 
            // textBoxAddressList
            // 
            this.textBoxAddressList.AcceptsReturn = true;
            this.textBoxAddressList.AllowDrop = true;
            this.textBoxAddressList.Location = new System.Drawing.Point( 48, 80 );
            this.textBoxAddressList.Multiline = true;
            this.textBoxAddressList.Name = "textBoxAddressList";
            this.textBoxAddressList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxAddressList.Size = new System.Drawing.Size( 305, 123 );
            this.textBoxAddressList.TabIndex = 1;
            this.textBoxAddressList.Text = "http://";
            this.textBoxAddressList.WordWrap = false;
            this.textBoxAddressList.DragDrop += new System.Windows.Forms.DragEventHandler( this.textBoxAddressList_DragDrop );
            this.textBoxAddressList.DragEnter += new System.Windows.Forms.DragEventHandler( this.textBoxAddressList_DragEnter );
            // 
            // labelStartAddress
            // 
            this.labelStartAddress.Location = new System.Drawing.Point( 48, 24 );
            this.labelStartAddress.Name = "labelStartAddress";
            this.labelStartAddress.Size = new System.Drawing.Size( 328, 56 );
            this.labelStartAddress.TabIndex = 0;
            this.labelStartAddress.Text = "Enter at least one Internet address to be the starting point for this project, on" +
                "e for each line.  You can select from My Favorite URLs.  (Valid " +
                "address examples are \"http://www.example.com\" and \"http://www.example.com/dir/pa" +
                "ge.htm\".)  ";
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
            this.imageList.ImageSize = new System.Drawing.Size( 24, 24 );
            this.imageList.ImageStream = ( (System.Windows.Forms.ImageListStreamer)( resources.GetObject( "imageList.ImageStream" ) ) );
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // NewProjectStartingAddressStepForm
            // 
            this.Controls.Add( this.mainPanel );
            this.Name = "NewProjectStartingAddressStepForm";
            this.Size = new System.Drawing.Size( 416, 383 );
            this.mainPanel.ResumeLayout( false );
            this.groupBoxAccount.ResumeLayout( false );
            this.groupBoxAddress.ResumeLayout( false );
            this.ResumeLayout( false );

        }
        protected void ShowStartingAddressTexts()
        {
            groupBoxAddress.Text = "Starting addresses";
            labelStartAddress.Text = "Enter at least one Internet address to be the starting point for this project, one for each line.  You can select from My Favorite URLs.  (Valid address examples are \"http://www.example.com\" and \"http://www.example.com/dir/page.htm\".)";
        }
        protected void ShowDownloadAddressTexts()
        {
            textBoxAddressList.Text = "";
            groupBoxAddress.Text = "Download addresses";
            labelStartAddress.Text = "Enter Internet addresses of the files which you would like to download from, one per line.  (Valid address examples are \"http://www.example.com/program.exe\" and \"ftp://www.example.com/dir/archive.zip\".)";
        }

        /// <summary>
        /// Unlike InitAddressMode, this sets the mode directly; switching to Download empties the
        /// address list.
        /// </summary>
        public void SetAddressMode(AddressMode mode)
        {
            this.addressMode = mode;
            switch( mode )
            {
                case AddressMode.CrawlHtmlFiles:
                    this.ShowStartingAddressTexts();
                    break;
                case AddressMode.Download:
                    this.ShowDownloadAddressTexts();
                    break;
            }
        }

        /// <summary>
        /// Disposes the control and its components; the page is unusable afterwards.
        /// </summary>
        public void FormRemove()
        {
            Dispose( true );
        }
        public Control GetControlToFocus()
        {
            return textBoxAddressList;
        }
        public string GetCurrentStepName()
        {
            switch( addressMode )
            {
                case AddressMode.CrawlHtmlFiles:
                    return "Enter the Starting Addresses";
                case AddressMode.Download:
                    return "Enter the File Addresses";
            }
            // Reached only for a mode value outside the two enum members.
            return "";
        }
        public string GetHelpMessage()
        {
            switch( addressMode )
            {
                case AddressMode.CrawlHtmlFiles:
                    return "What Internet addresses would you prefer to explore and download data from?";
                case AddressMode.Download:
                    return "What Internet addresses would you like to download data from?";
            }
            return "";
        }
        /// <summary>
        /// Resets the shared context before a new project is built, dropping every main job, every
        /// pending download and the stored login.
        /// </summary>
        public void LoadProject()
        {
            projectContext.mainJobAdapter.RemoveAll();
            projectContext.pendingDownloadJobQueue.Clear();
            projectContext.webAuthentication = null;
        }
        public void PrepareForProjectDisplay()
        {
            // Only replaces the list when the user has not typed anything, so returning to this
            // step keeps edited text.
            if( textBoxAddressList.Text.Equals( "" ) || textBoxAddressList.Text.Equals( DEFAULT_URL_TO_CRAWL ) )
            {
                switch( addressMode )
                {
                    case AddressMode.CrawlHtmlFiles:
                        string[] urls = projectContext.mainJobAdapter.GetMainUrls();
                        // A first main URL equal to "Downloads" means the project holds the
                        // download root rather than crawl addresses, so it is not shown as a
                        // starting URL.
                        if( urls != null && ! urls[ 0 ].Equals( FOLDER_NAME_DOWNLOADS ) )
                        {
                            textBoxAddressList.Lines = urls;
                        }
                        // Restores the placeholder when the project had no main URLs to show.
                        if( textBoxAddressList.Lines.Length == 0 )
                        {
                            textBoxAddressList.Text = DEFAULT_URL_TO_CRAWL;
                        }
                        break;
                    case AddressMode.Download:
                        string[] urlsToDownload = new string[ projectContext.pendingDownloadJobQueue.Count ];
                        int i = 0;
                        // Rewinds the queue's enumerator so every pending job is copied, even
                        // after an earlier enumeration; the array is sized from Count beforehand.
                        projectContext.pendingDownloadJobQueue.Reset();
                        while( projectContext.pendingDownloadJobQueue.MoveNext() )
                        {
                            urlsToDownload[ i ] = ( (JobType)projectContext.pendingDownloadJobQueue.Current ).url;
                            i++;
                        }
                        textBoxAddressList.Lines = urlsToDownload;
                        break;
                }
            }
            if( projectContext.webAuthentication != null )
            {
                // A decoded password is encoded first, and the clear text is then read back
                // through GetClearPassword for display.
                if( projectContext.webAuthentication.IsDecoded() )
                {
                    projectContext.webAuthentication.EncodePassword();
                }
                textBoxLoginName.Text = projectContext.webAuthentication.UserName;
                textBoxPassword.Text = projectContext.webAuthentication.GetClearPassword();
            }
        }

        /// <summary>
        /// Used when the step is confirmed for an existing project. It adds main jobs for new
        /// addresses and asks about each old main address that no longer appears in the list. It
        /// returns false if validation fails or the user cancels a prompt.
        /// </summary>
        public bool CheckStepContents()
        {
            if( ! ValidateAddresses() )
            {
                return false;
            }
            string[] urls = textBoxAddressList.Lines;
            string[] oldMainUrls = projectContext.mainJobAdapter.GetMainUrls();
            if( urls != null )
            {
                switch( addressMode )
                {
                    case AddressMode.CrawlHtmlFiles:
                        foreach( string url in urls )
                        {
                            // Skips URLs that are already main jobs, so unchanged addresses are
                            // not added twice.
                            if( !projectContext.mainJobAdapter.CheckIsMainUrl( url ) )
                            {
                                projectContext.mainJobAdapter.AddMainJob( new Job2( Job2.ResultTypes.LoadingHtml, url, null, null ) );
                            }
                        }
                        foreach( string oldUrl in oldMainUrls )
                        {
                            // Despite its name, this becomes true when the old URL still appears
                            // in the new list; only URLs absent from the list reach the prompt.
                            bool isDeletingUrl = false;
                            foreach( string url in urls )
                            {
                                if( oldUrl.Equals( url ) )
                                {
                                    isDeletingUrl = true;
                                }
                            }
                            if( !isDeletingUrl )
                            {
                                DialogResult result = MsgForm.ShowDialog2( NewProjectCreatorForm.GetParentForm(this), null, "Delete Starting Address", this.CONFIRM_SKIP_CRAWLING_NEW_STARTING_ADDRESS + "\r\n\r\n" + oldUrl, null, "Delete", "Don't Delete" );
                                // Yes runs the main form's job-clean-up delegate on its thread for
                                // the URL's job node, then removes the main job. Cancel aborts the
                                // step without updating authentication. Any other answer keeps the
                                // old address.
                                if( result == DialogResult.Yes )
                                {
                                    ( (ISynchronizeInvoke)this.mainForm ).Invoke( this.mainForm.GetDelLeaveLoadFailJobs(), new Object[ 1 ] { this.projectContext.mainJobAdapter.GetJobTypeWithTreeNode( oldUrl ) } );
                                    this.projectContext.mainJobAdapter.RemoveMainJob( oldUrl );
                                }
                                else
                                {
                                    if( result == DialogResult.Cancel )
                                    {
                                        return false;
                                    }
                                }
                            }
                        }
                        break;
                    case AddressMode.Download:
                        AddDownloadJobs();
                        break;
                }
            }
            // Web authentication
            projectContext.webAuthentication = textBoxLoginName.Text == null || textBoxLoginName.Text.Equals( "" ) ? null : new Authentication( textBoxLoginName.Text, textBoxPassword.Text , "");

            return true;
        }
        /// <summary>
        /// Used for a brand-new project. LoadProject first empties the context so only the
        /// validated addresses in the box become jobs.
        /// </summary>
        public bool CheckNewForm()
        {
            LoadProject();
            if( ! ValidateAddresses() )
            {
                return false;
            }
            // Add the Start job to the app. root node.
            switch( addressMode )
            {
                case AddressMode.CrawlHtmlFiles:
                    foreach( string url in textBoxAddressList.Lines )
                    {
                        if( !projectContext.mainJobAdapter.CheckIsMainUrl( url ) )
                        {
                            projectContext.mainJobAdapter.AddMainJob( new Job2( Job2.ResultTypes.LoadingHtml, url, null, null ) );
                        }
                    }
                    break;
                case AddressMode.Download:
                    InitDownloadRootJob();
                    break;
            }
            projectContext.webAuthentication = textBoxLoginName.Text == null || textBoxLoginName.Text.Equals( "" ) ? null : new Authentication( textBoxLoginName.Text, textBoxPassword.Text , "");
            return true;
        }
        //Init the root job for download mode project
        protected void InitDownloadRootJob()
        {
            mainForm.GetEntireJobTreeView().Nodes.Clear();
            Job2 jobType = new Job2( Job2.ResultTypes.LoadingHtml, FOLDER_NAME_DOWNLOADS, null, null );
            this.projectContext.mainJobAdapter.AddMainJob( jobType );
            projectContext.mainJobAdapter.InitRootJob();
            projectContext.mainJobAdapter.ResetChildrenResultTypeEnums(false);
            ( (ISynchronizeInvoke)this.mainForm ).Invoke( this.mainForm.GetEncloseWithJobNode(), new Object[ 1 ] { jobType } );
            AddDownloadJobs();
        }
        /// <summary>
        /// InitDownloadRootJob and this method call each other. When no "Downloads" node is found,
        /// the root is created, which calls back here. The lookup must then succeed for the chain
        /// to end.
        /// </summary>
        protected void AddDownloadJobs()
        {
            JobType jobNodeToInit = projectContext.mainJobAdapter.GetJobTypeWithTreeNode( FOLDER_NAME_DOWNLOADS );
            if( jobNodeToInit == null )
            {
                InitDownloadRootJob();
                return;
            }
            //Read URLs from textbox
            ArrayList filesToDownload = new ArrayList();
            foreach( string fileToDownload in textBoxAddressList.Lines )
            {
                // Each text-box line becomes one entry, with null as its second argument.
                filesToDownload.Add( new UrlToCrawlPart( fileToDownload, null ) );
            }
            //Add files to project tree
            ( (ISynchronizeInvoke)this.mainForm ).Invoke( this.mainForm.GetAddPendingFileJobs(), new Object[ 4 ] { ( short )1, filesToDownload, projectContext.pendingDownloadJobQueue, jobNodeToInit } );
        }
        /// <summary>
        /// Trims the box and fails in crawl mode when it is empty; download mode accepts an empty
        /// list. Non-blank lines are normalized and rejoined with CRLF, so blank lines disappear.
        /// The first invalid line shows a message and stops the check, leaving the text
        /// unnormalized.
        /// </summary>
        public bool ValidateAddresses()
        {
            textBoxAddressList.Text = textBoxAddressList.Text.Trim();
            if( addressMode == AddressMode.CrawlHtmlFiles && textBoxAddressList.Text.Equals("") )
            {
                MessageBox.Show( this, ENTER_URL_PROMPT, NewProjectCreatorForm.GetParentForm(this).Text, MessageBoxButtons.OK );
                base.ActiveControl = textBoxAddressList;
                return false;
            }
            string text = "";
            foreach( string url in textBoxAddressList.Lines )
            {
                if( !url.Trim().Equals( "" ) )
                {
                    string checkedUrl = NormalizeUrl( url );
                    if( checkedUrl == null )
                    {
                        MessageBox.Show( this, this.INVALID_ADDRESS_PROMPT + "\r\n" + url, NewProjectCreatorForm.GetParentForm(this).Text, MessageBoxButtons.OK );
                        return false;
                    }
                    text = text + checkedUrl + "\r\n";
                }
            }
            textBoxAddressList.Text = text.Trim();
            return true;
        }
        public static string NormalizeUrl( string url )
        {
            url = url.Trim();
            if( url.StartsWith( "www." ) )
            {
                url = "http://" + url;
            }
            try
            {
                url = url.TrimEnd( new char[ 1 ] { '/' } );
                int positionLastSlash = url.LastIndexOf( '/' );
                // The two indexes are equal only when both are -1, that is, when the URL has no
                // query and no fragment; only then may a slash be appended.
                if( url.IndexOf( '?' ) == url.IndexOf( '#' ) )
                {
                    if( url.IndexOf( ':' ) + 2 == positionLastSlash || ( positionLastSlash != -1 && url.Substring( positionLastSlash ).IndexOf( '.' ) == -1 ) )
                    {
                        url = url + '/';
                    }
                }
                // The Uri is built only for its constructor check; a malformed URL throws and is
                // caught below.
                System.Uri uri = new System.Uri( url );
                return url;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Replaces the box when it is empty or holds only the placeholder; otherwise it appends
        /// the new addresses on a new line. Either way a trailing CRLF leaves the caret line ready
        /// for more input.
        /// </summary>
        private void AppendAddresses(string addresses)
        {
            string lineBreak = "\r\n";
            textBoxAddressList.Text = textBoxAddressList.Text.Trim();
            if( !textBoxAddressList.Text.Equals( "http://" ) && !textBoxAddressList.Text.Equals( "" ))
            {
                textBoxAddressList.Text += lineBreak + addresses + lineBreak;
            }
            else
            {
                textBoxAddressList.Text = addresses + lineBreak;
            }
        }
        private void pictureBoxMyFavoriteUrls_Click(object sender, System.EventArgs e)
        {
            if( mainForm.GetOptions().myFavoritesOptions.myFavoriteURLs == null )
            {
                return;
            }

            // The menu is built on the first click and reused, so the favorites list is read only
            // once per page instance.
            if( pictureBoxMyFavoriteUrls.ContextMenu == null )
            {
                pictureBoxMyFavoriteUrls.ContextMenu = new System.Windows.Forms.ContextMenu();
                EventHandler menuItemMouseClickHandler = new System.EventHandler( this.favoriteUrlMenuItem_Click );
                foreach( string url in mainForm.GetOptions().myFavoritesOptions.myFavoriteURLs )
                {
                    pictureBoxMyFavoriteUrls.ContextMenu.MenuItems.Add( new MenuItem(url, menuItemMouseClickHandler));
                }
            }
            // Opens the menu just below the picture box.
            pictureBoxMyFavoriteUrls.ContextMenu.Show( pictureBoxMyFavoriteUrls, new System.Drawing.Point( 0, pictureBoxMyFavoriteUrls.Height ) );
        }

        private void favoriteUrlMenuItem_Click(object sender, EventArgs e)
        {
            if( sender is MenuItem )
            {
                string url = (( MenuItem )sender).Text;
                string lineBreak = "\r\n";
                // Unlike AppendAddresses, this adds no trailing line break; a CRLF goes before the
                // URL only when the box already has text.
                textBoxAddressList.Text = textBoxAddressList.Text.Trim();
                if( textBoxAddressList.Text.Equals( "http://" ) )
                {
                    textBoxAddressList.Text = string.Empty;
                }
                if( ! textBoxAddressList.Text.Equals( string.Empty ) )
                {
                    url = lineBreak + url;
                }
                textBoxAddressList.Text += url;
            }
        }
        private void textBoxAddressList_DragDrop(object sender, DragEventArgs e)
        {
            Object eData = e.Data.GetData( DataFormats.Text );
            if( eData != null )
            {
                AppendAddresses(eData.ToString());
            }
        }

        /// <summary>
        /// Accepts only drops that carry text, showing a copy cursor for them.
        /// </summary>
        private void textBoxAddressList_DragEnter(object sender, DragEventArgs e)
        {
            if( e.Data.GetDataPresent( DataFormats.Text ) )
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void linkLabelHowToCopyProtectedSites_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Opens the help topic in the HTML Help viewer under the application folder; any
                // launch failure is ignored.
                System.Diagnostics.Process.Start( "hh.exe", mainForm.GetAppDir() + "/help.chm::/Help/HowTo/howToCopyProtectedWebSites.htm" );
            }
            catch
            {
            }
        }

        private void pictureBoxAddBatchUrls_Click(object sender, System.EventArgs e)
        {
            AddBatchUrlForm addBatchUrlForm = new AddBatchUrlForm();
            if( DialogResult.OK == addBatchUrlForm.ShowDialog(this) )
            {
                // get urls from the batch url form
                string[] urls = addBatchUrlForm.GetUrls();
                // Each URL is followed by CRLF, so the batch arrives as one address per line.
                StringBuilder urlsText = new StringBuilder( "" );
                foreach( string url in urls )
                {
                    urlsText.Append( url );
                    urlsText.Append( "\r\n" );
                }
                AppendAddresses( urlsText.ToString() );
            }
            // Runs whether the dialog was accepted or not.
            addBatchUrlForm.Close();
        }
    }
}
