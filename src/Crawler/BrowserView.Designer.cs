namespace Crawler
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;
	using Velrinia.WebSpider;
	
	public class BrowserView : UserControl, SHDocVw.DWebBrowserEvents2
	{
		public static string StartupUrl;
		
		private WindowController.ToolbarControls controls;
		
		public BrowserView(IMainView settings, string url, object tag)
		{
			controls.cookie = -1;
			Initialize(settings, url, tag);
		}
		
		void Initialize(IMainView settings, string url, object tag)
		{
			controls.Settings = settings;
			controls.Tag = tag;
			
			StartupUrl = CollectionHelpers.Concat(settings.GetApplicationDirectory(), DownloadManager.DecryptString(806472824, 8), 107, 115);
			
			InitializeComponent();
			
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.DoubleBuffer, true);
			StreamHelper.InteropHelpers.SetBrowserFlag(controls.Browser, true, 540, 513);
			controls.Browser.Silent = true;
			
			UCOMIConnectionPointContainer container = (UCOMIConnectionPointContainer)controls.Browser.GetOcx();
			Guid eventsGuid = typeof(SHDocVw.DWebBrowserEvents2).GUID;
			container.FindConnectionPoint(ref eventsGuid, out controls.ConnectionPoint);
			controls.ConnectionPoint.Advise(this, out controls.cookie);
			
			controls.BackButton.Enabled = false;
			controls.ForwardButton.Enabled = false;
			controls.RefreshButton.Enabled = false;
			controls.StopButton.Enabled = true;
			controls.GoButton.Enabled = true;
			controls.MenuButton.Enabled = true;
			controls.HomeButton.Enabled = true;
			controls.SearchButton.Enabled = false;
			
			this.Dock = DockStyle.Fill;
			controls.Logo.Image = controls.ToolIcons.Images[0];
			
			ToolTip toolTip = new ToolTip();
			toolTip.SetToolTip(controls.AddressBox, OptionsForm2.DecodeString(708809236, 8));
			toolTip.SetToolTip(controls.Logo, StartupController.DecodeString(527353932, 1));
			
			if (url != null)
				Navigate(url);
			else
				NavigateHome();
			
			Velrinia.Tool.Windows.WinXPControlStyle.apply(this.Controls);
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (controls.ConnectionPoint != null)
					controls.ConnectionPoint.Unadvise(controls.cookie);
				
				controls.Toolbar.Dispose();
				
				if (controls.Browser != null)
				{
					IntPtr handle = controls.Browser.Handle;
					
					if (handle != IntPtr.Zero)
					{
						controls.Browser.Dispose();
					}
				}
			}

			base.Dispose(disposing);
		}
		
		public string GetAddressText()
		{
			return controls.AddressBox.Text;
		}
		
		public void NavigateHome()
		{
			Navigate(StartupUrl);
		}
		
		public void ApplyPreferences()
		{
			if (controls.Settings.HasProject())
			{
				Navigate(controls.Settings.GetProjectContext().GetPreferences().savePreference.GetSaveDirectory());
			}
			else
			{
				NavigateHome();
			}
		}
		
		void OnToolbarButtonClick(object sender, ToolBarButtonClickEventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			
			try
			{
				if (e.Button == controls.BackButton)
				{
					controls.Browser.GoBack();
				}
				else if (e.Button == controls.ForwardButton)
				{
					controls.Browser.GoForward();
				}
				else if (e.Button == controls.GoButton)
				{
					ApplyPreferences();
				}
				else if (e.Button == controls.MenuButton)
				{
					controls.Browser.GoHome();
				}
				else if (e.Button == controls.RefreshButton)
				{
					controls.Browser.Stop();
				}
				else if (e.Button == controls.HomeButton)
				{
					controls.Browser.GoSearch();
				}
				else if (e.Button == controls.SearchButton)
				{
					PrintPage();
				}
				else if (e.Button == controls.StopButton)
				{
					object level = (int)SHDocVw.RefreshConstants.REFRESH_COMPLETELY;
					controls.Browser.Refresh2(ref level);
				}
			}
			catch (Exception ex)
			{
				MessageDialog.ShowNotice(this, SystemIcons.Error, Velrinia.Application.WebSpiderFamily.UserInterface.Model.ProxyServerOptions.DecryptString(600297233, 8), ex.Message, null);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}
		
		bool CanPrint()
		{
			int status = (int)controls.Browser.QueryStatusWB(SHDocVw.OLECMDID.OLECMDID_PRINT);
			
			return (status & (int)SHDocVw.OLECMDF.OLECMDF_ENABLED) != 0;
		}
		
		void PrintPage()
		{
			object argument = SpiderResponse.DecodeString(1548444455, 0);
			const SHDocVw.OLECMDID command = SHDocVw.OLECMDID.OLECMDID_PRINT;
			const SHDocVw.OLECMDEXECOPT option = SHDocVw.OLECMDEXECOPT.OLECMDEXECOPT_DONTPROMPTUSER;
			
			if (this.CanPrint())
			{
				controls.Browser.ExecWB(command, option, ref argument, ref argument);
			}
		}
		
		public void Navigate(string url)
		{
			object empty = null;
			
			if (StreamHelper.TrimText(url, 315, 275) == SpiderResponse.DecodeString(1548444463, 8))
			{
				return;
			}
			
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				empty = null;
				controls.Browser.Navigate(url, ref empty, ref empty, ref empty, ref empty);
			}
			catch (Exception)
			{
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}
		
		#region Windows Form Designer generated code

		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent() {
			this.controls.Components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(BrowserView));
			this.controls.Browser = new AxSHDocVw.AxWebBrowser();
			this.controls.Toolbar = new System.Windows.Forms.ToolBar();
			this.controls.BackButton = new System.Windows.Forms.ToolBarButton();
			this.controls.ForwardButton = new System.Windows.Forms.ToolBarButton();
			this.controls.RefreshButton = new System.Windows.Forms.ToolBarButton();
			this.controls.StopButton = new System.Windows.Forms.ToolBarButton();
			this.controls.GoButton = new System.Windows.Forms.ToolBarButton();
			this.controls.MenuButton = new System.Windows.Forms.ToolBarButton();
			this.controls.HomeButton = new System.Windows.Forms.ToolBarButton();
			this.controls.SearchButton = new System.Windows.Forms.ToolBarButton();
			this.controls.FavoritesButton = new System.Windows.Forms.ToolBarButton();
			this.controls.Icons = new System.Windows.Forms.ImageList(this.controls.Components);
			this.controls.StatusPanel = new System.Windows.Forms.Panel();
			this.controls.Logo = new System.Windows.Forms.PictureBox();
			this.controls.AddressBox = new System.Windows.Forms.TextBox();
			this.controls.ToolIcons = new System.Windows.Forms.ImageList(this.controls.Components);
			((System.ComponentModel.ISupportInitialize)(this.controls.Browser)).BeginInit();
			this.controls.StatusPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// Browser
			// 
			this.controls.Browser.ContainingControl = this;
			this.controls.Browser.Dock = System.Windows.Forms.DockStyle.Fill;
			this.controls.Browser.Enabled = true;
			this.controls.Browser.Location = new System.Drawing.Point(0, 30);
			this.controls.Browser.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject(PrivacyPreference.DecodeString(540448078, 2))));
			this.controls.Browser.Size = new System.Drawing.Size(552, 418);
			this.controls.Browser.TabIndex = 1;
			this.controls.Browser.CommandStateChange += new AxSHDocVw.DWebBrowserEvents2_CommandStateChangeEventHandler(this.OnCommandStateChange);
			this.controls.Browser.NavigateError += new AxSHDocVw.DWebBrowserEvents2_NavigateErrorEventHandler(this.OnNavigateError);
			// 
			// Toolbar
			// 
			this.controls.Toolbar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.controls.Toolbar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
						this.controls.BackButton,
						this.controls.ForwardButton,
						this.controls.RefreshButton,
						this.controls.StopButton,
						this.controls.GoButton,
						this.controls.MenuButton,
						this.controls.HomeButton,
						this.controls.SearchButton,
						this.controls.FavoritesButton});
			this.controls.Toolbar.Divider = false;
			this.controls.Toolbar.DropDownArrows = true;
			this.controls.Toolbar.ImageList = this.controls.Icons;
			this.controls.Toolbar.Name = StartupController.DecodeString(527353914, 7);
			this.controls.Toolbar.ShowToolTips = true;
			this.controls.Toolbar.Size = new System.Drawing.Size(552, 30);
			this.controls.Toolbar.TabIndex = 2;
			this.controls.Toolbar.Wrappable = false;
			this.controls.Toolbar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.OnToolbarButtonClick);
			// 
			// BackButton
			// 
			this.controls.BackButton.ImageIndex = 0;
			this.controls.BackButton.ToolTipText = StartupController.DecodeString(527353903, 7);
			// 
			// ForwardButton
			// 
			this.controls.ForwardButton.ImageIndex = 1;
			this.controls.ForwardButton.ToolTipText = SpiderResponse.DecodeString(1548446983, 1);
			// 
			// RefreshButton
			// 
			this.controls.RefreshButton.ImageIndex = 2;
			this.controls.RefreshButton.ToolTipText = OptionsForm2.DecodeSecondString(338550383, 1);
			// 
			// StopButton
			// 
			this.controls.StopButton.ImageIndex = 3;
			this.controls.StopButton.ToolTipText = StringTable.DecodeString(1548164947, 8);
			// 
			// GoButton
			// 
			this.controls.GoButton.ImageIndex = 4;
			this.controls.GoButton.ToolTipText = LoginForm.DecodeString(1304425138, 1);
			// 
			// MenuButton
			// 
			this.controls.MenuButton.ImageIndex = 5;
			this.controls.MenuButton.ToolTipText = StartupController.DecodeString(527353901, 2);
			// 
			// HomeButton
			// 
			this.controls.HomeButton.ImageIndex = 6;
			this.controls.HomeButton.ToolTipText = SpiderResponse.DecodeString(1548447002, 6);
			// 
			// SearchButton
			// 
			this.controls.SearchButton.ImageIndex = 7;
			this.controls.SearchButton.ToolTipText = OptionsForm2.DecodeSecondString(338550370, 7);
			// 
			// FavoritesButton
			// 
			this.controls.FavoritesButton.ImageIndex = 8;
			this.controls.FavoritesButton.Pushed = true;
			this.controls.FavoritesButton.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.controls.FavoritesButton.ToolTipText = SpiderResponse.DecodeString(1548447082, 1);
			// 
			// Icons
			// 
			this.controls.Icons.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
			this.controls.Icons.ImageSize = new System.Drawing.Size(23, 23);
			this.controls.Icons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(SpiderResponse.DecodeString(1548447097, 5))));
			this.controls.Icons.TransparentColor = LinkClassifier.PickColor(859, 815);
			// 
			// StatusPanel
			// 
			this.controls.StatusPanel.Controls.AddRange(new System.Windows.Forms.Control[] { this.controls.Logo, this.controls.Browser, this.controls.AddressBox, this.controls.Toolbar});
			this.controls.StatusPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.controls.StatusPanel.Name = SpiderResponse.DecodeString(1548444451, 8);
			this.controls.StatusPanel.Size = new System.Drawing.Size(552, 448);
			this.controls.StatusPanel.TabIndex = 5;
			// 
			// Logo
			// 
			this.controls.Logo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.controls.Logo.Location = new System.Drawing.Point(522, 5);
			this.controls.Logo.Name = PrivacyPreference.DecodeString(540448164, 3);
			this.controls.Logo.Size = new System.Drawing.Size(20, 20);
			this.controls.Logo.TabIndex = 4;
			this.controls.Logo.TabStop = false;
			this.controls.Logo.Click += new System.EventHandler(this.OnLogoClick);
			this.controls.Logo.MouseEnter += new System.EventHandler(this.OnLogoMouseEnter);
			this.controls.Logo.MouseLeave += new System.EventHandler(this.OnLogoMouseLeave);
			// 
			// AddressBox
			// 
			this.controls.AddressBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.controls.AddressBox.Location = new System.Drawing.Point(290, 5);
			this.controls.AddressBox.Name = OptionsForm2.DecodeString(708812257, 8);
			this.controls.AddressBox.Size = new System.Drawing.Size(225, 20);
			this.controls.AddressBox.TabIndex = 3;
			this.controls.AddressBox.Text = SpiderResponse.DecodeString(1548444463, 8);
			this.controls.AddressBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnAddressKeyDown);
			this.controls.AddressBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnAddressKeyPress);
			// 
			// ToolIcons
			// 
			this.controls.ToolIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
			this.controls.ToolIcons.ImageSize = new System.Drawing.Size(20, 20);
			this.controls.ToolIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(LoginForm.DecodeString(1304425098, 8))));
			this.controls.ToolIcons.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// BrowserView
			// 
			this.AutoScroll = true;
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.controls.StatusPanel});
			this.Name = MainPresenter.StatusWorker.LookupText(61047554, 1);
			this.Size = new System.Drawing.Size(552, 448);
			((System.ComponentModel.ISupportInitialize)(this.controls.Browser)).EndInit();
			this.controls.StatusPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		
		void OnNavigateError(object sender, AxSHDocVw.DWebBrowserEvents2_NavigateErrorEvent e)
		{
			Cursor.Current = Cursors.Default;
			this.controls.RefreshButton.Enabled = false;
			this.controls.MenuButton.Enabled = true;
			this.controls.HomeButton.Enabled = true;
			this.controls.StopButton.Enabled = true;
		}
		
		void OnAddressKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Enter)
			{
				Navigate(controls.AddressBox.Text);
			}
		}
		
		void OnCommandStateChange(object sender, AxSHDocVw.DWebBrowserEvents2_CommandStateChangeEvent e)
		{
			switch (e.command)
			{
				case (int)SHDocVw.CommandStateChangeConstants.CSC_NAVIGATEFORWARD:
					controls.ForwardButton.Enabled = e.enable;
					break;
				case (int)SHDocVw.CommandStateChangeConstants.CSC_NAVIGATEBACK:
					controls.BackButton.Enabled = e.enable;
					break;
				default:
					break;
			}
		}
		
		void OnAddressKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
			}
		}
		
		void OnLogoClick(object sender, System.EventArgs e)
		{
			Navigate(controls.AddressBox.Text);
		}
		
		public bool GetToggleState()
		{
			return controls.FavoritesButton.Pushed;
		}
		
		public void SetToggleState(bool pushed)
		{
			controls.FavoritesButton.Pushed = pushed;
		}
		
		public void StartAnimation()
		{
			int lastIndex = controls.Icons.Images.Count - 1;
			
			controls.FavoritesButton.ImageIndex = -1;
			controls.Toolbar.Refresh();
			
			System.Threading.Thread.Sleep(200);
			controls.FavoritesButton.ImageIndex = lastIndex;
		}
		
		public void PropertyChange(string property) {}        
		
		public void UpdatePageStatus(object disp, ref object page, ref object done) {}
		
		public void OnFullScreen(bool fullScreen) {}
		
		public void OnStatusBar(bool statusBar) {}
		
		void OnNewWindow(ref object disp, ref bool cancel)
		{
			if (controls.FavoritesButton.Pushed)
			{
				this.StartAnimation();
				cancel = true;
			}
			else
			{
				BrowserView view = controls.Settings.OpenBrowserWindow(SpiderResponse.DecodeString(1548447065, 4), SpiderResponse.DecodeString(1548444452, 3));
				disp = view.controls.Browser.Application;
			}
		}
		
		public void NewWindow2(ref object disp, ref bool cancel)
		{
			this.OnNewWindow(ref disp, ref cancel);
		}
		
		public void NewWindow3(ref object disp, ref bool cancel, uint flags, string urlContext, string url)
		{
			this.OnNewWindow(ref disp, ref cancel);
		}
		
		public void WindowSetResizable(bool resizable) {}
		
		public void PrivacyImpactedStateChange(bool impacted) {}
		
		public void WindowClosing(bool isChildWindow, ref bool cancel) {}

		public void WindowSetLeft(int left) {}

		public void OnQuit() {}
		
		public void OnWindowCloseRequest(ref bool cancel) {}
		
		public void OnTheaterMode(bool theaterMode) {}
		
		public void BeforeNavigate2(object disp, ref object url, ref object flags, ref object targetFrameName, ref object postData, ref object headers, ref bool cancel)
		{
			if (url.Equals(PrivacyPreference.DecodeString(540448149, 1)))
			{
				ProjectSettingsDialog dialog = new ProjectSettingsDialog(controls.Settings);
				dialog.SetProjectMode(ProjectContext.PROJECT_MODE_ENUM.COPY_WEBSITE_FOR_OFFLINE_BROWSING);
				dialog.ShowDialog((IWin32Window)controls.Settings);
			}
			else if (url.Equals(SpiderResponse.DecodeString(1548447150, 6)))
			{
				ProjectSettingsDialog dialog = new ProjectSettingsDialog(controls.Settings);
				dialog.SetProjectMode(ProjectContext.PROJECT_MODE_ENUM.CRAWL_WEBSITE_FOR_FILES);
				dialog.ShowDialog((IWin32Window)controls.Settings);
			}
			else if (url.Equals(OptionsForm2.DecodeString(708811807, 7)))
			{
				ProjectSettingsDialog dialog = new ProjectSettingsDialog(controls.Settings);
				dialog.SetProjectMode(ProjectContext.PROJECT_MODE_ENUM.DOWNLOAD_FILES_AT_KNOWN_ADDRESSES);
				dialog.ShowDialog((IWin32Window)controls.Settings);
			}
			else if (url.Equals(LoginForm.DecodeString(1304425322, 2)))
			{
				ProjectSettingsDialog dialog = new ProjectSettingsDialog(controls.Settings);
				dialog.SetProjectMode(ProjectContext.PROJECT_MODE_ENUM.CREATE_WEBSITE_MIRRORS);
				dialog.ShowDialog((IWin32Window)controls.Settings);
			}
			else if (url.Equals(StringTable.DecodeString(1548164038, 2)))
			{
				ProjectSettingsDialog dialog = new ProjectSettingsDialog(controls.Settings);
				dialog.SetProjectMode(ProjectContext.PROJECT_MODE_ENUM.EXPLORE_WEBSITE_STRUCTURES);
				dialog.ShowDialog((IWin32Window)controls.Settings);
			}
			else if (url.Equals(StringTable.DecodeString(1548164093, 8)))
			{
				controls.Settings.GetMenuBar().GetFileMenuPresenter().StartNewProject();
				cancel = true;
			}
			else if (url.Equals(StringTable.DecodeString(1548164066, 4)))
			{
				controls.Settings.GetMenuBar().GetFileMenuPresenter().ShowOpenProjectDialog();
				cancel = true;
			}
			else if (url.Equals(StringTable.DecodeString(1548164073, 1)))
			{
				MainWindow.CloseApplication(controls.Settings);
				cancel = true;
			}
			else if (url.Equals(StartupController.DecodeString(527353874, 8)))
			{
				controls.Settings.GetMenuBar().GetViewMenuPresenter().HidePanels();
				cancel = true;
			}
			else if (url.Equals(StartupController.DecodeString(527353869, 6)))
			{
				controls.Settings.GetMenuBar().GetViewMenuPresenter().ShowPanels();
				cancel = true;
			}
			else if (url.Equals(StartupController.DecodeString(527354105, 5)))
			{
				controls.Settings.GetMenuBar().GetHelpMenuPresenter().OpenHelp();
				cancel = true;
			}
			else if (url.Equals(StartupController.DecodeString(527354094, 4)))
			{
				LauncherForm.QueueJob(this, controls.Settings.GetApplicationId(), controls.Settings.GetProductVersion(), controls.Settings.IsProjectOpen());
				cancel = true;
			}
			else if (url.Equals(SpiderResponse.DecodeString(1548447163, 3)))
			{
				controls.Settings.GetMenuBar().GetHelpMenuPresenter().TellAFriend(this);
				cancel = true;
			}
			else if (url.Equals(StringTable.DecodeString(1548163995, 1)))
			{
				controls.Settings.GetMenuBar().GetToolBarPresenter().ShowSettingsDialog();
				cancel = true;
			}
			else
			{
				controls.RefreshButton.Enabled = true;
				Cursor.Current = Cursors.WaitCursor;
			}
		}
		
		public void TitleChange(string text)
		{
			controls.Settings.SetBrowserTitle(controls.Tag, text);
		}		

		public void WindowSetTop(int top) {}

		public void OnVisible(bool visible) {}

		public void DownloadBegin() {}

		public void DownloadComplete() {}
		
		public void NavigateError(object disp, ref object url, ref object frame, ref object statusCode, ref bool cancel)
		{
			cancel = true;
		}
		
		public void OnMenuBar(bool menuBar) {}
		
		public void NavigateComplete2(object disp, ref object url)
		{
			controls.MenuButton.Enabled = true;
			controls.HomeButton.Enabled = true;
			controls.StopButton.Enabled = true;
			controls.AddressBox.Text = controls.Browser.LocationURL;
		}
		
		public void OnToolBar(bool toolBar) {}
		
		public void DocumentComplete(object disp, ref object url)
		{
			Cursor.Current = Cursors.Default;
			controls.RefreshButton.Enabled = false;
			controls.SearchButton.Enabled = this.CanPrint();
		}
		
		public void PrintTemplateInstantiation(object disp) {}
		
		public void SetSecureLockIcon(int secureLockIcon) {}
		
		public void ClientToHostWindow(ref int cx, ref int cy) {}

		public void ProgressChange(int progress, int progressMax) {}

		public void WindowSetWidth(int width) {}
		
		public void StatusTextChange(string text) {}
		
		public void WindowSetHeight(int height) {}

		public void PrintTemplateTeardown(object disp) {}
		
		public void CommandStateChange(int command, bool enable) {
		}
		
		public void SetPhishingFilterStatus(int phishingFilterStatus) {}
		
		public void FileDownload(bool activeDocument, ref bool cancel) {}

		public void WindowStateChanged(uint flags, uint validFlagsMask) { }
		
		public void NewProcess(int cause, object disp, ref bool cancel) {}
		
		public void RedirectXDomainBlocked(object disp, ref object startUrl, ref object redirectUrl, ref object frame, ref object statusCode) {}

		public void ThirdPartyUrlBlocked(ref object url, uint cookieAction) {}
		
		void OnLogoMouseEnter(object sender, System.EventArgs e)
		{
			controls.Logo.Image = controls.ToolIcons.Images[1];
		}
		
		void OnLogoMouseLeave(object sender, System.EventArgs e)
		{
			controls.Logo.Image = controls.ToolIcons.Images[0];
		}

		internal static void SetMenuItemEnabled(MenuItem item, bool enabled, int key1, int key2)
		{
			item.Enabled = enabled;
		}

		internal static System.Collections.IEnumerator GetItemsEnumerator(System.Collections.IEnumerable list, int key1, int key2)
		{
			return list.GetEnumerator();
		}

		internal static FormWindowState GetWindowState(Form form, int key1, int key2)
		{
			return form.WindowState;
		}

		internal static void HideControl(Control control, int key1, int key2)
		{
			control.SuspendLayout();
		}

		internal static Color GetBorderColor(int key1, int key2)
		{
			return SystemColors.Control;
		}

		internal static uint ParseUInt(string text, int key1, int key2)
		{
			return uint.Parse(text);
		}

		internal static void SetApartmentState(System.Threading.Thread thread, System.Threading.ApartmentState state, int key1, int key2)
		{
			thread.ApartmentState = state;
		}

		internal static IAsyncResult BeginReadStream(System.IO.Stream stream, byte[] buffer, int offset, int count, AsyncCallback callback, object state, int key1, int key2)
		{
			return stream.BeginRead(buffer, offset, count, callback, state);
		}
	}
}
