using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using SHDocVw;

namespace ns0
{
    public class WebBrowser : UserControl, DWebBrowserEvents2
    {
        /// <summary>
        /// Connection point the sink is advised on; Dispose calls Unadvise on it when it is
        /// non-null.
        /// </summary>
        internal UCOMIConnectionPoint connectionPoint;
        internal AxSHDocVw.AxWebBrowser axWebBrowser;
		internal System.Windows.Forms.ToolBar toolBar1;
		internal System.Windows.Forms.ToolBarButton backButton;
		internal System.Windows.Forms.ToolBarButton forwardButton;
		internal System.Windows.Forms.ToolBarButton stopButton;
		internal System.Windows.Forms.ToolBarButton refreshButton;
		internal System.Windows.Forms.ToolBarButton searchButton;
		internal System.Windows.Forms.ToolBarButton printButton;
		internal System.Windows.Forms.Panel panelMain;
		internal System.Windows.Forms.ImageList toolbarImageList;
		internal IContainer components;

		internal System.Windows.Forms.ToolBarButton projectHomeButton;
		internal System.Windows.Forms.ToolBarButton webHomeButton;
		internal TextBox textBoxAddress;
		internal System.Windows.Forms.ToolBarButton blockPopupsButton;
		public static string WelcomePagePath;
        /// <summary>
        /// Application object that supplies paths, new browser tabs, title updates and menu
        /// actions; stored once in Initialize.
        /// </summary>
        internal GInterface12 host;
        /// <summary>
        /// Cookie returned by Advise and handed back to Unadvise in Dispose; it holds -1 until
        /// Initialize advises.
        /// </summary>
        internal int adviseCookie;
        internal PictureBox pictureBoxGo;
        internal ImageList goImageList;

        /// <summary>
        /// The adviseCookie default is set before Initialize, which does all the remaining setup
        /// and the first navigation.
        /// </summary>
        public WebBrowser(GInterface12 host, string url, object owner)
        {
            this.adviseCookie = -1;
            this.Initialize(host, url, owner);
        }

        /// <summary>
        /// Unadvise runs before the controls are disposed, so the browser stops calling this sink
        /// before it goes away. The ActiveX control is disposed only when its Handle value is
        /// non-zero.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.connectionPoint != null))
            {
                this.connectionPoint.Unadvise(this.adviseCookie);
            }
            if (disposing)
            {
                this.toolBar1.Dispose();
                if (this.axWebBrowser != null)
                {
                    if (this.axWebBrowser.Handle.ToInt32() != 0)
                    {
                        this.axWebBrowser.Dispose();
                    }
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Returns whatever the address box shows: NavigateComplete2 sets it to the loaded URL, and
        /// user typing changes it too.
        /// </summary>
        public string GetAddress()
        {
            return this.textBoxAddress.Text;
        }
		/// <summary>
		/// Opaque value passed back to the host with every title change so the host can tell which
		/// owner the title belongs to.
		/// </summary>
		internal System.Object owner;

		/// <summary>
		/// Blinks the pop-up button by clearing its image, forcing a repaint and sleeping 200 ms on
		/// the calling thread. It then sets the image to the last one in the toolbar image list
		/// rather than to the index it had before.
		/// </summary>
		public void SignalPopupBlocked()
        {
            int imageIndex = this.toolbarImageList.Images.Count - 1;
            this.blockPopupsButton.ImageIndex = -1;
            this.toolBar1.Refresh();
            Thread.Sleep(200);
            this.blockPopupsButton.ImageIndex = imageIndex;
        }

        public void ShowWelcomePage()
        {
            this.NavigateTo(WelcomePagePath);
        }

        /// <summary>
        /// When host.imethod_34() is true, navigates to the address reached through the host's
        /// preference chain. Otherwise it falls back to the welcome page.
        /// </summary>
        public void ShowProjectHome()
        {
            if (this.host.imethod_34())
            {
                this.NavigateTo(((GInterface10) this.host).imethod_6().method_23().savePreference.method_0());
            }
            else
            {
                this.ShowWelcomePage();
            }
        }

        /// <summary>
        /// WelcomePagePath is static, so each new instance overwrites it with host.imethod_33()
        /// followed by "Browser\welcome.htm". Advising needs axWebBrowser to exist, so the
        /// connection point lookup must come after InitializeComponent. The first navigation is
        /// also last, after the buttons and tooltips are set up. A null url shows the welcome page.
        /// </summary>
        private void Initialize(GInterface12 host, string url, object owner)
        {
            this.host = host;
            this.owner = owner;
            WelcomePagePath = host.imethod_33() + @"Browser\welcome.htm";
            this.InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.axWebBrowser.RegisterAsBrowser = true;
            this.axWebBrowser.Silent = true;
            // The event sink interface GUID selects the DWebBrowserEvents2 connection point;
            // Advise then registers this instance and fills adviseCookie.
            UCOMIConnectionPointContainer ocx = (UCOMIConnectionPointContainer) this.axWebBrowser.GetOcx();
            Guid riid = typeof(DWebBrowserEvents2).GUID;
            ocx.FindConnectionPoint(ref riid, out this.connectionPoint);
            this.connectionPoint.Advise(this, out this.adviseCookie);
            // Back and forward start disabled until axWebBrowser_CommandStateChange enables them.
            // Stop and print wait for BeforeNavigate2 and DocumentComplete to update them.
            this.backButton.Enabled = false;
            this.forwardButton.Enabled = false;
            this.stopButton.Enabled = false;
            this.refreshButton.Enabled = true;
            this.projectHomeButton.Enabled = true;
            this.webHomeButton.Enabled = true;
            this.searchButton.Enabled = true;
            this.printButton.Enabled = false;
            this.Dock = DockStyle.Fill;
            this.pictureBoxGo.Image = this.goImageList.Images[0];
            ToolTip toolTip = new ToolTip();
            toolTip.SetToolTip(this.textBoxAddress, "Address");
            toolTip.SetToolTip(this.pictureBoxGo, "Go to address");
            if (url == null)
            {
                this.ShowWelcomePage();
            }
            else
            {
                this.NavigateTo(url);
            }
            GClass0.smethod_2(this.Controls);
        }

        /// <summary>
        /// Shared by NewWindow2 and NewWindow3. When blocking is off, the host creates another
        /// WebBrowser, and its control's Application object is returned through ppDisp so the new
        /// window opens inside it. When blocking is on, the button blinks and the window is
        /// cancelled.
        /// </summary>
        private void HandleNewWindow(ref object ppDisp, ref bool cancel)
        {
            if (!this.blockPopupsButton.Pushed)
            {
                WebBrowser browser = this.host.imethod_48("Loading...", "");
                ppDisp = browser.axWebBrowser.Application;
            }
            else
            {
                this.SignalPopupBlocked();
                cancel = true;
            }
        }

        /// <summary>
        /// Asks the control for the print command status and returns true only when flag value 2 is
        /// set in the result.
        /// </summary>
        private bool CanPrint()
        {
            if ((((int) this.axWebBrowser.QueryStatusWB(OLECMDID.OLECMDID_PRINT)) & 2) == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Does nothing when CanPrint is false; otherwise prints without a prompt dialog, passing
        /// an empty string for both arguments.
        /// </summary>
        private void Print()
        {
            object pvaIn = "";
            if (!this.CanPrint())
            {
                return;
            }
            this.axWebBrowser.ExecWB(OLECMDID.OLECMDID_PRINT, OLECMDEXECOPT.OLECMDEXECOPT_DONTPROMPTUSER, ref pvaIn, ref pvaIn);
        }

        /// <summary>
        /// The url must not be null, because Trim is called outside the try; blank or
        /// whitespace-only input is ignored. Any exception from Navigate is discarded, so the wait
        /// cursor is still reset afterwards.
        /// </summary>
        public void NavigateTo(string url)
        {
            if (!url.Trim().Equals(""))
            {
                try
                {
                    Cursor.Current = Cursors.WaitCursor;
                    object missing = null;
                    this.axWebBrowser.Navigate(url, ref missing, ref missing, ref missing, ref missing);
                }
                catch (Exception)
                {
                }
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// BeginInit/EndInit and SuspendLayout/ResumeLayout bracket the setup so the ActiveX state
        /// loaded from resources and the layout are applied once. The pop-up toggle starts pushed,
        /// so blocking is on by default.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ResourceManager manager = new ResourceManager(typeof(WebBrowser));
            this.axWebBrowser = new AxSHDocVw.AxWebBrowser();
            this.toolBar1 = new ToolBar();
            this.backButton = new ToolBarButton();
            this.forwardButton = new ToolBarButton();
            this.stopButton = new ToolBarButton();
            this.refreshButton = new ToolBarButton();
            this.projectHomeButton = new ToolBarButton();
            this.webHomeButton = new ToolBarButton();
            this.searchButton = new ToolBarButton();
            this.printButton = new ToolBarButton();
            this.blockPopupsButton = new ToolBarButton();
            this.toolbarImageList = new ImageList(this.components);
            this.panelMain = new Panel();
            this.pictureBoxGo = new PictureBox();
            this.textBoxAddress = new TextBox();
            this.goImageList = new ImageList(this.components);
            ((ISupportInitialize) this.axWebBrowser).BeginInit();
            this.panelMain.SuspendLayout();
            base.SuspendLayout();
            this.axWebBrowser.ContainingControl = this;
            this.axWebBrowser.Dock = DockStyle.Fill;
            this.axWebBrowser.Enabled = true;
            this.axWebBrowser.Location = new Point(0, 30);
            this.axWebBrowser.OcxState = (AxHost.State) manager.GetObject("axWebBrowser1.OcxState");
            this.axWebBrowser.Size = new Size(0x228, 0x1a2);
            this.axWebBrowser.TabIndex = 1;
            this.axWebBrowser.CommandStateChange += new AxSHDocVw.DWebBrowserEvents2_CommandStateChangeEventHandler(this.axWebBrowser_CommandStateChange);
            this.axWebBrowser.NavigateError += new AxSHDocVw.DWebBrowserEvents2_NavigateErrorEventHandler(this.axWebBrowser_NavigateError);
            this.toolBar1.Appearance = ToolBarAppearance.Flat;
            this.toolBar1.Buttons.AddRange(new ToolBarButton[] { this.backButton, this.forwardButton, this.stopButton, this.refreshButton, this.projectHomeButton, this.webHomeButton, this.searchButton, this.printButton, this.blockPopupsButton });
            this.toolBar1.Divider = false;
            this.toolBar1.DropDownArrows = true;
            this.toolBar1.ImageList = this.toolbarImageList;
            this.toolBar1.Name = "toolBar1";
            this.toolBar1.ShowToolTips = true;
            this.toolBar1.Size = new Size(0x228, 30);
            this.toolBar1.TabIndex = 2;
            this.toolBar1.Wrappable = false;
            this.toolBar1.ButtonClick += new ToolBarButtonClickEventHandler(this.toolBar1_ButtonClick);
            this.backButton.ImageIndex = 0;
            this.backButton.ToolTipText = "Back";
            this.forwardButton.ImageIndex = 1;
            this.forwardButton.ToolTipText = "Forward";
            this.stopButton.ImageIndex = 2;
            this.stopButton.ToolTipText = "Stop";
            this.refreshButton.ImageIndex = 3;
            this.refreshButton.ToolTipText = "Refresh";
            this.projectHomeButton.ImageIndex = 4;
            this.projectHomeButton.ToolTipText = "Project home";
            this.webHomeButton.ImageIndex = 5;
            this.webHomeButton.ToolTipText = "Web home";
            this.searchButton.ImageIndex = 6;
            this.searchButton.ToolTipText = "Search";
            this.printButton.ImageIndex = 7;
            this.printButton.ToolTipText = "Print";
            this.blockPopupsButton.ImageIndex = 8;
            this.blockPopupsButton.Pushed = true;
            this.blockPopupsButton.Style = ToolBarButtonStyle.ToggleButton;
            this.blockPopupsButton.ToolTipText = "Block pop-up windows";
            this.toolbarImageList.ColorDepth = ColorDepth.Depth16Bit;
            this.toolbarImageList.ImageSize = new Size(0x17, 0x17);
            this.toolbarImageList.ImageStream = (ImageListStreamer) manager.GetObject("toolbarImageList.ImageStream");
            this.toolbarImageList.TransparentColor = Color.Transparent;
            this.panelMain.Controls.AddRange(new Control[] { this.pictureBoxGo, this.axWebBrowser, this.textBoxAddress, this.toolBar1 });
            this.panelMain.Dock = DockStyle.Fill;
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new Size(0x228, 0x1c0);
            this.panelMain.TabIndex = 5;
            this.pictureBoxGo.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.pictureBoxGo.Location = new Point(0x20a, 5);
            this.pictureBoxGo.Name = "pictureBoxGo";
            this.pictureBoxGo.Size = new Size(20, 20);
            this.pictureBoxGo.TabIndex = 4;
            this.pictureBoxGo.TabStop = false;
            this.pictureBoxGo.Click += new EventHandler(this.pictureBoxGo_Click);
            this.pictureBoxGo.MouseEnter += new EventHandler(this.pictureBoxGo_MouseEnter);
            this.pictureBoxGo.MouseLeave += new EventHandler(this.pictureBoxGo_MouseLeave);
            this.textBoxAddress.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.textBoxAddress.Location = new Point(290, 5);
            this.textBoxAddress.Name = "textBoxAddress";
            this.textBoxAddress.Size = new Size(0xe1, 20);
            this.textBoxAddress.TabIndex = 3;
            this.textBoxAddress.Text = "";
            this.textBoxAddress.KeyDown += new KeyEventHandler(this.textBoxAddress_KeyDown);
            this.textBoxAddress.KeyPress += new KeyPressEventHandler(this.textBoxAddress_KeyPress);
            this.goImageList.ColorDepth = ColorDepth.Depth16Bit;
            this.goImageList.ImageSize = new Size(20, 20);
            this.goImageList.ImageStream = (ImageListStreamer) manager.GetObject("goImageList.ImageStream");
            this.goImageList.TransparentColor = Color.Transparent;
            this.AutoScroll = true;
            base.Controls.AddRange(new Control[] { this.panelMain });
            base.Name = nameof(WebBrowser);
            base.Size = new Size(0x228, 0x1c0);
            ((ISupportInitialize) this.axWebBrowser).EndInit();
            this.panelMain.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Only commands 1 and 2 are handled, mapping to forward and back; any other command value
        /// is ignored.
        /// </summary>
        private void axWebBrowser_CommandStateChange(object sender, AxSHDocVw.DWebBrowserEvents2_CommandStateChangeEvent e)
        {
            switch (e.command)
            {
                case 1:
                    this.forwardButton.Enabled = e.enable;
                    break;

                case 2:
                    this.backButton.Enabled = e.enable;
                    break;
            }
        }

        /// <summary>
        /// Restores the cursor and button states after a failed load, so the stop button does not
        /// stay enabled from BeforeNavigate2.
        /// </summary>
        private void axWebBrowser_NavigateError(object sender, AxSHDocVw.DWebBrowserEvents2_NavigateErrorEvent e)
        {
            Cursor.Current = Cursors.Default;
            this.stopButton.Enabled = false;
            this.webHomeButton.Enabled = true;
            this.searchButton.Enabled = true;
            this.refreshButton.Enabled = true;
        }

        public void BeforeNavigate2(object pDisp, ref object URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers, ref bool Cancel)
        {
            string str = (string) URL;
            if (str.Equals("tsp://copy/"))
            {
                NewProjectCreatorForm form = new NewProjectCreatorForm(this.host);
                form.method_6(Velrinia.WebSpider.ProjectContext.PROJECT_MODE_ENUM.COPY_WEBSITE_FOR_OFFLINE_BROWSING);
                form.ShowDialog((IWin32Window) this.host);
            }
            else if (str.Equals("tsp://search/"))
            {
                NewProjectCreatorForm form = new NewProjectCreatorForm(this.host);
                form.method_6(Velrinia.WebSpider.ProjectContext.PROJECT_MODE_ENUM.CRAWL_WEBSITE_FOR_FILES);
                form.ShowDialog((IWin32Window) this.host);
            }
            else if (str.Equals("tsp://download/"))
            {
                NewProjectCreatorForm form = new NewProjectCreatorForm(this.host);
                form.method_6(Velrinia.WebSpider.ProjectContext.PROJECT_MODE_ENUM.DOWNLOAD_FILES_AT_KNOWN_ADDRESSES);
                form.ShowDialog((IWin32Window) this.host);
            }
            else if (str.Equals("tsp://mirror/"))
            {
                NewProjectCreatorForm form = new NewProjectCreatorForm(this.host);
                form.method_6(Velrinia.WebSpider.ProjectContext.PROJECT_MODE_ENUM.CREATE_WEBSITE_MIRRORS);
                form.ShowDialog((IWin32Window) this.host);
            }
            else if (str.Equals("tsp://explore/"))
            {
                NewProjectCreatorForm form = new NewProjectCreatorForm(this.host);
                form.method_6(Velrinia.WebSpider.ProjectContext.PROJECT_MODE_ENUM.EXPLORE_WEBSITE_STRUCTURES);
                form.ShowDialog((IWin32Window) this.host);
            }
            else if (str.Equals("tsp://new/"))
            {
                this.host.imethod_31().method_0().method_9();
                Cancel = true;
            }
            else if (str.Equals("tsp://open/"))
            {
                this.host.imethod_31().method_0().method_5();
                Cancel = true;
            }
            else if (str.Equals("tsp://exit/"))
            {
                GClass6.smethod_8(this.host);
                Cancel = true;
            }
            else if (str.Equals("tsp://browser/"))
            {
                this.host.imethod_31().method_3().method_0();
                Cancel = true;
            }
            else
            {
                if (str.Equals("tsp://project/"))
                {
                    this.host.imethod_31().method_3().method_1();
                    Cancel = true;
                    return;
                }
                if (str.Equals("tsp://help/"))
                {
                    this.host.imethod_31().method_4().method_0();
                    Cancel = true;
                    return;
                }
                if (str.Equals("tsp://support/"))
                {
                    AboutForm.smethod_3(this, this.host.imethod_15(), this.host.imethod_16(), this.host.imethod_18());
                    Cancel = true;
                    return;
                }
                if (str.Equals("tsp://recommend/"))
                {
                    this.host.imethod_31().method_4().method_3(this);
                    Cancel = true;
                    return;
                }
                if (str.Equals("tsp://register/"))
                {
                    this.host.imethod_31().method_5().method_0();
                    Cancel = true;
                    return;
                }
                this.stopButton.Enabled = true;
                Cursor.Current = Cursors.WaitCursor;
            }
        }

        /// <summary>
        /// Empty members such as this one exist only to complete the DWebBrowserEvents2 interface;
        /// the control calls them and nothing happens. Command state is handled by the AxHost event
        /// handler instead.
        /// </summary>
        public void ClientToHostWindow(ref int CX, ref int CY)
        {
        }

        public void CommandStateChange(int Command, bool Enable)
        {
        }

        /// <summary>
        /// Ends the load started in BeforeNavigate2 and re-queries print availability for the new
        /// document.
        /// </summary>
        public void DocumentComplete(object pDisp, ref object URL)
        {
            Cursor.Current = Cursors.Default;
            this.stopButton.Enabled = false;
            this.printButton.Enabled = this.CanPrint();
        }

        public void DownloadBegin()
        {
        }

        public void DownloadComplete()
        {
        }

        public void FileDownload(bool ActiveDocument, ref bool Cancel)
        {
        }

        /// <summary>
        /// The toggle button's Pushed state is the only stored blocking setting, and
        /// HandleNewWindow reads it on each new window.
        /// </summary>
        public bool IsPopupBlockingEnabled()
        {
            return this.blockPopupsButton.Pushed;
        }

        public void SetPopupBlocking(bool enabled)
        {
            this.blockPopupsButton.Pushed = enabled;
        }

        /// <summary>
        /// Keeps the address box in step with the control's current location after every completed
        /// navigation.
        /// </summary>
        public void NavigateComplete2(object pDisp, ref object URL)
        {
            this.webHomeButton.Enabled = true;
            this.searchButton.Enabled = true;
            this.refreshButton.Enabled = true;
            this.textBoxAddress.Text = this.axWebBrowser.LocationURL;
        }

        /// <summary>
        /// Cancel is set to true on every navigation error.
        /// </summary>
        public void NavigateError(object pDisp, ref object URL, ref object Frame, ref object StatusCode, ref bool Cancel)
        {
            Cancel = true;
        }

        public void NewProcess(int lCauseFlag, object pWB2, ref bool Cancel)
        {
        }

        public void NewWindow2(ref object ppDisp, ref bool Cancel)
        {
            this.HandleNewWindow(ref ppDisp, ref Cancel);
        }

        public void NewWindow3(ref object ppDisp, ref bool Cancel, uint dwFlags, string bstrUrlContext, string bstrUrl)
        {
            this.HandleNewWindow(ref ppDisp, ref Cancel);
        }

        public void OnFullScreen(bool FullScreen)
        {
        }

        public void OnMenuBar(bool MenuBar)
        {
        }

        public void OnQuit()
        {
        }

        public void OnStatusBar(bool StatusBar)
        {
        }

        public void OnTheaterMode(bool TheaterMode)
        {
        }

        public void OnToolBar(bool ToolBar)
        {
        }

        public void OnVisible(bool Visible)
        {
        }

        public void PrintTemplateInstantiation(object pDisp)
        {
        }

        public void PrintTemplateTeardown(object pDisp)
        {
        }

        public void PrivacyImpactedStateChange(bool bImpacted)
        {
        }

        public void ProgressChange(int Progress, int ProgressMax)
        {
        }

        public void PropertyChange(string szProperty)
        {
        }

        public void OnFileDownload(ref bool cancel)
        {
        }

        public void RedirectXDomainBlocked(object pDisp, ref object StartURL, ref object RedirectURL, ref object Frame, ref object StatusCode)
        {
        }

        public void SetPhishingFilterStatus(int PhishingFilterStatus)
        {
        }

        public void SetSecureLockIcon(int SecureLockIcon)
        {
        }

        public void StatusTextChange(string Text)
        {
        }

        public void ThirdPartyUrlBlocked(ref object URL, uint dwCount)
        {
        }

        /// <summary>
        /// Forwards each page title change to the host together with the owner given to the
        /// constructor.
        /// </summary>
        public void TitleChange(string Text)
        {
            this.host.imethod_49(this.owner, Text);
        }
        /// <summary>
        /// Enter in the address box navigates to its text.
        /// </summary>
        private void textBoxAddress_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.NavigateTo(this.textBoxAddress.Text);
            }
        }

        /// <summary>
        /// Marks the carriage return as handled so the text box does not process it after KeyDown
        /// has already navigated.
        /// </summary>
        private void textBoxAddress_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Shows a wait cursor while the clicked button's action runs; any exception is shown in an
        /// error box and the cursor is reset in finally. The pop-up button is not matched here
        /// because its toggle style flips Pushed by itself.
        /// </summary>
        private void toolBar1_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                if (e.Button == this.backButton)
                {
                    this.axWebBrowser.GoBack();
                }
                else if (e.Button == this.forwardButton)
                {
                    this.axWebBrowser.GoForward();
                }
                else if (e.Button == this.projectHomeButton)
                {
                    this.ShowProjectHome();
                }
                else if (e.Button == this.webHomeButton)
                {
                    this.axWebBrowser.GoHome();
                }
                else if (e.Button == this.stopButton)
                {
                    this.axWebBrowser.Stop();
                }
                else if (e.Button == this.searchButton)
                {
                    this.axWebBrowser.GoSearch();
                }
                else if (e.Button == this.printButton)
                {
                    this.Print();
                }
                else if (e.Button == this.refreshButton)
                {
                    // Refresh2 is passed the level value 3.
                    object pvaIn = 3;
                    this.axWebBrowser.Refresh2(ref pvaIn);
                }
            }
            catch (Exception exception1)
            {
                MsgForm.smethod_9(this, SystemIcons.Error, "Built-in Browser", exception1.Message, null);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void pictureBoxGo_Click(object sender, EventArgs e)
        {
            this.NavigateTo(this.textBoxAddress.Text);
        }

        /// <summary>
        /// Images 0 and 1 of goImageList are the normal and hover pictures; MouseLeave swaps back
        /// to image 0.
        /// </summary>
        private void pictureBoxGo_MouseEnter(object sender, EventArgs e)
        {
            this.pictureBoxGo.Image = this.goImageList.Images[1];
        }

        private void pictureBoxGo_MouseLeave(object sender, EventArgs e)
        {
            this.pictureBoxGo.Image = this.goImageList.Images[0];
        }

        /// <summary>
        /// More empty DWebBrowserEvents2 members; window sizing, closing and state requests from
        /// pages have no effect on this control.
        /// </summary>
        public void WindowClosing(bool IsChildWindow, ref bool Cancel)
        {
        }

        public void WindowSetHeight(int Height)
        {
        }

        public void WindowSetLeft(int Left)
        {
        }

        public void WindowSetResizable(bool Resizable)
        {
        }

        public void WindowSetTop(int Top)
        {
        }

        public void WindowSetWidth(int Width)
        {
        }

        public void WindowStateChanged(uint dwWindowStateFlags, uint dwValidFlagsMask)
        {
        }
        /// <summary>
        /// Also empty and not called from anywhere in this class.
        /// </summary>
        public void UpdatePageStatus(object pDisp, ref object nPage, ref object fDone)
        {
        }
    }
}
