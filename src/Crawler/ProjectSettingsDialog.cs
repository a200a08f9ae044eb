/*
 * Runs the project settings dialog in one of two modes, chosen by the constructor. For a new
 * project it acts as a wizard: pages are stacked in contentPanel, currentPageIndex selects the
 * visible one, and Back, Next and Finish move through the pages array before the project is saved
 * and passed to the main view. For an existing project, SetupForm replaces those buttons with a
 * Save button and a column of four tab buttons, each showing the page at the same index. Both
 * modes share the pages array, which Dispose also walks to close each page. Both keep the dialog
 * open by setting DialogResult to None when a page check or the save fails.
 */
namespace Crawler
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using Velrinia.WebSpider;
	using Velrinia.Application.WebSpiderFamily.UserInterface.Model;

	/// <summary>
	/// This form collects the project settings from the user, page by page
	/// </summary>
	public partial class ProjectSettingsDialog : Form
	{
		#region init

		/// <summary>
		/// GetPage uses these numeric values directly as indexes into allPages.
		/// </summary>
		public enum PageIndex : short
		{
			ProjectPage = 0,
			DownloadPage = 1,
			FilterPage = 2,
			ProxyPage = 3,
			AdvancedPage = 4,
		}

		public enum OpenMode : short
		{
			New = 0,
			Edit = 1,
		}

		protected ProjectContext project;
		protected Velrinia.Application.WebSpiderFamily.UserInterface.Model.ApplicationContext AppContext;
		private OpenMode mode;
		private IMainView mainView;
		/// <summary>
		/// Index into pages of the page shown in wizard mode. It is unsigned, so Back relies on the
		/// back button being hidden on page 0.
		/// </summary>
		private ushort currentPageIndex;
		private IViewHost[] allPages;
		/// <summary>
		/// Subset of allPages without the proxy and constraints pages; UseReducedPageList makes it
		/// active.
		/// </summary>
		private IViewHost[] reducedPages;
		/// <summary>
		/// The active page list. Wizard navigation, the title counter and Dispose all use whichever
		/// array is assigned here.
		/// </summary>
		private IViewHost[] pages;
		/// <summary>
		/// In edit mode these four values serve as page indexes, tab button positions and
		/// navigationImages indexes at once.
		/// </summary>
		private int firstTabIndex = 0;
		private int secondTabIndex = 1;
		private int thirdTabIndex = 2;
		private int fourthTabIndex = 3;

		public ProjectSettingsDialog(IMainView view)
		{
			this.mode = OpenMode.New;
			// The designer controls must exist before BuildPages and AddPagePanels add the pages
			// to contentPanel.
			this.InitializeComponent();
			MainPresenter.SetPictureSizeMode(this.sideImagePictureBox, PictureBoxSizeMode.StretchImage, 119, 122);
			this.mainView = view;
			LinkTag.SetDialogResult(this, DialogResult.None, 147, 158);
			this.project = new ProjectContext();
			// The project is given the result of Clone() on the application preferences, not the
			// application's own Preferences instance.
			this.project.preferences = (Preferences)view.GetAppContext().preferences.Clone();
			this.AppContext = view.GetAppContext();
			this.currentPageIndex = 0;
			this.BuildPages();
			this.AddPagePanels();
			Velrinia.Tool.Windows.WinXPControlStyle.apply(base.Controls);
		}

		public ProjectSettingsDialog(ProjectContext projectContext, IMainView view)
		{
			this.mode = OpenMode.Edit;
			this.project = projectContext;
			this.mainView = view;
			this.AppContext = view.GetAppContext();
			// Edit mode skips BuildPages, so allPages and reducedPages stay unset and only the
			// four pages from CreatePages exist.
			this.SetupForm();
		}

		public ProjectContext GetProject()
		{
			return this.project;
		}

		public IMainView GetHost()
		{
			return this.mainView;
		}

		protected void BuildPages()
		{
			IViewHost modePage = new ModeSelectionPanel(this);
			IViewHost settingsPage = new ProjectSettingsControl(this.mainView, this.project);
			IViewHost proxyPage = new ProxySettingsPanel(this.project);
			IViewHost constraintsPage = new DownloadConstraintsPanel(this.project, this.mainView);
			ControlHelpers2 preferencesPage = new ControlHelpers2(this.project);
			MainWindow.SetControlLocation(preferencesPage, new Point(15, 20), 397, 439);

			this.allPages = new IViewHost[] { modePage, settingsPage, proxyPage, constraintsPage, preferencesPage };
			this.reducedPages = new IViewHost[] { modePage, settingsPage, preferencesPage };
			this.pages = this.allPages;
		}

		public IViewHost GetPage(PageIndex index)
		{
			// Always reads allPages, whatever list is active, so ProjectPage (0) returns the
			// mode-selection page.
			return this.allPages[(int)index];
		}

		public void UseFullPageList()
		{
			this.pages = this.allPages;
		}

		public void UseReducedPageList()
		{
			this.pages = this.reducedPages;
		}

		public void SetProjectMode(ProjectContext.PROJECT_MODE_ENUM projectMode)
		{
			((ModeSelectionPanel)this.GetPage(PageIndex.ProjectPage)).SetProjectMode(projectMode);
		}

		#endregion

		#region Page handling

		protected void ShowPageTitle(IViewHost page)
		{
			// The header shows the page title, and the description line shows the page's GetUrl
			// value.
			JobType.SetControlText(this.titleLabel, page.GetTitle(), 355, 273);
			this.descriptionLabel.Text = page.GetUrl();
		}

		protected void AddPagePanels()
		{
			this.UpdateWindowTitle();
			FileFilter.SetControlVisible(this.backButton, false, 875, 885);
			// Every page in the current list is added once; visibility, not membership, decides
			// which page shows.
			foreach (IViewHost page in this.pages)
			{
				Utilities.GetControls(this.contentPanel, 542, 595).Add((UserControl)page);
			}
			this.ShowPageTitle(this.pages[0]);
			this.ShowOnlyPage(this.pages[0]);
			this.ActivatePage();
		}

		protected void ActivatePage()
		{
			// Focus moves only to a host control that is non-null, enabled and visible. Validation
			// and the default-button highlight run either way.
			Control hostControl = this.pages[this.currentPageIndex].GetHostControl();
			if (hostControl != null
				&& ControlState.IsControlEnabled(hostControl, 550, 517)
				&& MemoryOptions.IsControlVisible(hostControl, 792, 792))
			{
				base.ActiveControl = hostControl;
				ProjectContext.FocusControl(base.ActiveControl, 860, 895);
			}
			MainMenuHandler.ValidateContainer((UserControl)this.pages[this.currentPageIndex], 16, 63);
			base.Validate();
			// Relies on AcceptButton being set, which InitializeComponent does by assigning
			// nextButton.
			base.AcceptButton.NotifyDefault(true);
		}

		protected void UpdateWindowTitle()
		{
			string modeLabel = ModeSelectionPanel.GetModeLabel(this.project);
			// Joins a fixed prefix, the one-based page number, a separator and the page count. At
			// page index 1 of five pages, the numbers shown are 2 and 5.
			JobType.SetControlText(this, StringBuilderUtil.Concat(new object[] {
				LoginForm.DecodeString(1304426997, 5),
				this.currentPageIndex + 1,
				DownloadManager.DecryptString(806475389, 4),
				this.pages.Length
			}, 33, 89), 861, 815);

			// The mode label is added to the base title only when it differs from the fixed string
			// compared here.
			if (!PreferenceForm.IsEqual(modeLabel, SpiderResponse.DecodeString(1548444463, 8), 27, 83))
			{
				this.Text = Authentication.GetControlText(this, 68, 74) + OptionsForm2.DecodeSecondString(338547990, 6) + modeLabel + LoginForm.DecodeString(1304427584, 8);
			}
		}

		protected void ClearPanel()
		{
			Utilities.GetControls(this.contentPanel, 551, 618).Clear();
		}

		protected void ShowOnlyPage(IViewHost shownPage)
		{
			foreach (IViewHost page in this.pages)
			{
				// Exactly one page stays visible when shownPage is in the list; otherwise every
				// page is hidden.
				FileFilter.SetControlVisible((UserControl)page, page == shownPage, 81, 79);
			}
		}

		protected void RefreshButtons()
		{
			bool backVisible;
			// Back is visible on every page except the first.
			if (this.currentPageIndex != 0)
				FileFilter.SetControlVisible(this.backButton, backVisible = true, 345, 327);
			else
				FileFilter.SetControlVisible(this.backButton, backVisible = false, 457, 471);

			if (backVisible)
			{
				// On the last page, Next is relabelled and Finish is shown. On any other page
				// after the first, Next gets its normal label and Finish is hidden.
				if (this.currentPageIndex == this.pages.Length - 1)
				{
					JobType.SetControlText(this.nextButton, PrivacyPreference.DecodeString(540447595, 2), 228, 150);
					FileFilter.SetControlVisible(this.finishButton, true, 324, 346);
				}
				else
				{
					JobType.SetControlText(this.nextButton, LoginForm.DecodeString(1304426779, 8), 54, 68);
					FileFilter.SetControlVisible(this.finishButton, false, 733, 707);
				}
			}

			// Page visibility is also recomputed here, so the shown page matches currentPageIndex
			// after this call alone.
			foreach (IViewHost page in this.pages)
			{
				((UserControl)page).Visible = page == this.pages[this.currentPageIndex];
			}
			base.PerformLayout();
		}

		#endregion

		#region CommandButtonHandler

		private void backButton_Click(object sender, EventArgs e)
		{
			// This runs only while Back is visible, that is when currentPageIndex is above 0, so
			// the ushort decrement does not wrap.
			this.currentPageIndex = (ushort)(this.currentPageIndex - 1);
			this.UpdateWindowTitle();
			this.ShowPageTitle(this.pages[this.currentPageIndex]);
			this.RefreshButtons();
			this.ActivatePage();
			LinkTag.SetDialogResult(this, DialogResult.None, 919, 922);
		}

		public void OnNextClicked(object sender, EventArgs e)
		{
			// Both finishing and advancing need IsBusy() on the current page to return true;
			// otherwise the dialog stays on the same page.
			bool pageReady = this.pages[this.currentPageIndex].IsBusy();

			if (this.currentPageIndex == this.pages.Length - 1 && pageReady)
			{
				// A failed save leaves the wizard open on the last page, and nothing is passed to
				// the main view.
				if (!MainWindow.SaveProjectAs(this.project, null, this.mainView))
				{
					LinkTag.SetDialogResult(this, DialogResult.None, 871, 874);
					return;
				}
				// The main view is initialized only when it implements ILifecycle and IsReady()
				// returns true.
				if (this.mainView is ILifecycle && ((ILifecycle)this.mainView).IsReady())
				{
					((ILifecycle)this.mainView).Initialize();
				}
				// The project state is set to 0 before the main view processes the project, shows
				// its info and navigates to its save directory.
				this.project.currentState = 0;
				this.mainView.ProcessProject(this.project, null, null);
				this.mainView.ShowProjectInfo();
				this.mainView.NavigateTo(this.project.GetPreferences().savePreference.GetSaveDirectory());
				LinkTag.SetDialogResult(this, DialogResult.OK, 200, 197);
				return;
			}

			if (pageReady)
			{
				this.currentPageIndex = (ushort)(this.currentPageIndex + 1);
				this.UpdateWindowTitle();
				this.ShowPageTitle(this.pages[this.currentPageIndex]);
				// Reset runs on the page being entered each time Next reaches it, but not when
				// Back returns to it.
				this.pages[this.currentPageIndex].Reset();
				this.RefreshButtons();
				this.ActivatePage();
			}
			// Reset on every path that does not finish, so the form stays open.
			base.DialogResult = DialogResult.None;
		}

		private void CancelButton_Click(object sender, EventArgs e)
		{
			// Only a new project notifies the main view, and it passes a null project; in edit
			// mode the main view is not called.
			if (this.mode == OpenMode.New)
			{
				this.mainView.ProcessProject(null, null, null);
			}
			LinkTag.SetDialogResult(this, DialogResult.Cancel, 21, 24);
		}

		private void OKButton_Click(object sender, EventArgs e)
		{
			// Finish repeats the IsBusy check from Next and keeps the dialog open if it fails.
			if (!this.pages[this.currentPageIndex].IsBusy())
			{
				LinkTag.SetDialogResult(this, DialogResult.None, 654, 643);
				return;
			}
			if (!MainWindow.SaveProjectAs(this.project, null, this.mainView))
			{
				return;
			}
			// The project is processed only if the main view holds no project yet. The OK result
			// is set either way once the save succeeds.
			if (!this.mainView.HasProject())
			{
				this.mainView.ProcessProject(this.project, null, null);
			}
			base.DialogResult = DialogResult.OK;
		}

		#endregion

		#region Handling-GUI-configuration

		public static Control GetRootControl(Control control)
		{
			// Walks parent links upward and returns the topmost ancestor. A control with no parent
			// yields null, not itself.
			Control parent = SettingsForm.GetParentControl(control, 96, 115);
			Control root = parent;
			while (parent != null)
			{
				root = parent;
				parent = SettingsForm.GetParentControl(parent, 637, 622);
			}
			return root;
		}

		public static void TrySetButtonIcon(Button button, string imagePath)
		{
			try
			{
				// Any exception while loading or applying the image is swallowed, so the dialog
				// carries on without that icon.
				SymmetricCipher.SetButtonImage(button, LinkClassifier.LoadImageFile(imagePath, 993, 944), 179, 171);
			}
			catch
			{
			}
		}

		public static Color GetNeutralColor()
		{
			// Grey built from the components 128, 128, 128. HighlightPageButton also uses it as
			// the colour for unselected tab buttons.
			return Velrinia.WebSpider.DownloadConstrains.FileTypeSizeInfo.MakeColor(128, 128, 128, 607, 516);
		}

		protected void SetButtonImage(Button button, int imageIndex)
		{
			button.Image = DownloadWorker.GetImageCollection(this.navigationImages, 644, 674)[imageIndex];
		}

		protected void BuildNavigationButtons()
		{
			Panel buttonPanel = new Panel();
			SetBackColor(buttonPanel, GetNeutralColor(), 717, 655);
			SettingsStore.LoadException.SetBorderStyle(buttonPanel, BorderStyle.Fixed3D, 446, 454);
			MainWindow.SetControlLocation(buttonPanel, new Point(10, 10), 834, 888);
			// The button panel sits 10 px inside globalControlsPanel on each side, so 20 is
			// subtracted from each of the two size values.
			OptionBinder.SetControlSize(buttonPanel, new Size(
				Velrinia.Application.WebSpiderFamily.UserInterface.Model.ApplicationContext.GetControlSize(this.globalControlsPanel, 945, 940) - 20,
				Velrinia.Application.WebSpiderFamily.UserInterface.Model.ApplicationContext.GetControlSize(this.globalControlsPanel, 877, 883) - 20), 584, 622);

			Size panelSize = LinkTag.GetSize(buttonPanel, 295, 301);
			int buttonWidth = CrawlRequest.GetSizeWidth(ref panelSize, 962, 907) - 20;
			panelSize = LinkTag.GetSize(buttonPanel, 231, 237);
			// The width leaves 10 px on each side. The height loses 60 px for the gaps above,
			// between and below the buttons, and the rest is split four ways. A 378 px tall panel
			// gives (378 - 60) / 4 = 79 px buttons at tops 10, 99, 188 and 277.
			int buttonHeight = (CookieEditDialog.GetSizeHeight(ref panelSize, 840, 834) - 60) / 4;

			Button firstButton = new Button();
			Button secondButton = new Button();
			Button thirdButton = new Button();
			Button fourthButton = new Button();
			Button[] buttons = new Button[] { firstButton, secondButton, thirdButton, fourthButton };

			// Clearing also removes the side image, so the button panel becomes the only child,
			// which HighlightPageButton depends on.
			Utilities.GetControls(this.globalControlsPanel, 897, 972).Clear();

			JobType.SetControlText(firstButton, StringTable.DecodeString(1548164722, 5), 313, 331);
			JobType.SetControlText(secondButton, PrivacyPreference.DecodeString(540447572, 7), 907, 1017);
			JobType.SetControlText(thirdButton, ProxyServerOptions.DecryptString(600299331, 3), 258, 368);
			JobType.SetControlText(fourthButton, OptionsForm2.DecodeString(708811021, 2), 205, 191);

			this.SetButtonImage(firstButton, this.firstTabIndex);
			this.SetButtonImage(secondButton, this.secondTabIndex);
			this.SetButtonImage(thirdButton, this.thirdTabIndex);
			this.SetButtonImage(fourthButton, this.fourthTabIndex);

			Authentication.AddClickHandler(firstButton, new EventHandler(this.OnFirstTabClicked), 806, 789);
			Authentication.AddClickHandler(secondButton, new EventHandler(this.OnSecondTabClicked), 243, 192);
			Authentication.AddClickHandler(thirdButton, new EventHandler(this.OnThirdTabClicked), 203, 248);
			Authentication.AddClickHandler(fourthButton, new EventHandler(this.OnFourthTabClicked), 609, 594);

			int top = 10;
			foreach (Button button in buttons)
			{
				MainWindow.SetControlLocation(button, new Point(10, top), 403, 425);
				OptionBinder.SetControlSize(button, new Size(buttonWidth, buttonHeight), 892, 858);
				Job.SetFlatStyle(button, FlatStyle.Flat, 553, 623);
				GeneralOptions.ButtonLayout.Alignment.SetImageAlign(button, ContentAlignment.TopCenter, 762, 649);
				button.TextAlign = ContentAlignment.BottomCenter;
				button.ForeColor = Color.White;
				top += buttonHeight + 10;
			}

			// In the known-addresses download mode, the first tab is relabelled and the second and
			// third tabs are disabled. The page at fourthTabIndex, which CreatePages fills with a
			// ControlHelpers2, is then configured for that mode.
			object projectMode = this.project.GetAdditionalProperty(ProjectContext.ADDITIONAL_PROPERTY_ID_ENUM.PROJECT_MODE);
			if (projectMode != null
				&& (ProjectContext.PROJECT_MODE_ENUM)projectMode == ProjectContext.PROJECT_MODE_ENUM.DOWNLOAD_FILES_AT_KNOWN_ADDRESSES)
			{
				firstButton.Text = SpiderResponse.DecodeString(1548444828, 8);
				secondButton.Enabled = false;
				thirdButton.Enabled = false;
				((ControlHelpers2)this.pages[this.fourthTabIndex]).ConfigureTabsForMode(this.project);
			}

			// Button order in the panel matches page order, so each button's child index is the
			// index of the page it shows.
			buttonPanel.Controls.AddRange(buttons);
			this.globalControlsPanel.Controls.Add(buttonPanel);
		}

		protected void CreatePages()
		{
			IViewHost settingsPage = new ProjectSettingsControl(this.mainView, this.project);
			IViewHost proxyPage = new ProxySettingsPanel(this.project);
			IViewHost constraintsPage = new DownloadConstraintsPanel(this.project, this.mainView);
			ControlHelpers2 preferencesPage = new ControlHelpers2(this.project);
			MainWindow.SetControlLocation(preferencesPage, new Point(15, 20), 837, 895);

			// Edit mode has no mode-selection page, so index 0 is the settings page.
			this.pages = new IViewHost[] { settingsPage, proxyPage, constraintsPage, preferencesPage };

			foreach (IViewHost page in this.pages)
			{
				page.Reset();
			}
			foreach (IViewHost page in this.pages)
			{
				Utilities.GetControls(this.contentPanel, 534, 603).Add((UserControl)page);
			}
		}

		protected void SetupForm()
		{
			this.InitializeComponent();
			// CreatePages must run before BuildNavigationButtons, which casts
			// pages[fourthTabIndex] and whose buttons index into pages.
			this.CreatePages();
			JobType.SetControlText(this, DownloadManager.DecryptString(806475381, 5), 973, 959);
			JobType.SetControlText(this.titleLabel, ProxyServerOptions.DecryptString(600299345, 2), 673, 723);
			JobType.SetControlText(this.descriptionLabel, StringTable.DecodeString(1548164711, 7), 791, 869);
			LinkFilter.SetImage(this.iconPictureBox, DownloadWorker.GetImageCollection(this.headerImages, 473, 511)[0], 37, 36);

			Button saveButton = new Button();
			// The Save button takes the place of Next. Finish, Back and Next are then removed,
			// leaving Save and Cancel as the bottom buttons.
			MainWindow.SetControlLocation(saveButton, WebRequestCreator.GetControlLocation(this.nextButton, 278, 260), 979, 1001);
			Job.SetFlatStyle(saveButton, FlatStyle.System, 801, 871);
			Job.SetFlatStyle(this.cancelButton, FlatStyle.System, 535, 593);

			Utilities.GetControls(this, 362, 287).Remove(this.finishButton);
			Utilities.GetControls(this, 670, 747).Remove(this.backButton);
			base.Controls.Remove(this.nextButton);

			saveButton.Text = MainPresenter.StatusWorker.LookupText(61050762, 5);
			saveButton.Click += new EventHandler(this.OnSaveClicked);
			base.Controls.Add(saveButton);
			this.BuildNavigationButtons();

			this.ShowPageAt(this.firstTabIndex);
			base.AcceptButton = saveButton;
		}

		protected void ShowPageAt(int index)
		{
			this.ShowOnlyPage(this.pages[index]);
			this.HighlightPageButton(index);
		}

		protected void OnSaveClicked(object sender, EventArgs e)
		{
			// Locking the project object serialises this block against other code that locks the
			// same instance.
			lock (this.project)
			{
				for (int i = 0; i < this.pages.Length; i++)
				{
					// Each page is shown in turn, so the first page that fails CanNavigate stays
					// on screen with its tab highlighted while the dialog stays open.
					this.ShowPageAt(i);
					if (!this.pages[i].CanNavigate())
					{
						this.ShowPageAt(i);
						LinkTag.SetDialogResult(this, DialogResult.None, 358, 363);
						return;
					}
				}

				// The project is marked modified and passed to the main view, with its crawl
				// controller and download manager, only after every page passes.
				this.project.isModified = true;
				this.mainView.ProcessProject(this.project, this.mainView.GetCrawlController(), this.mainView.GetDownloadManager());
			}
			base.DialogResult = DialogResult.OK;
		}

		protected void HighlightPageButton(int index)
		{
			// Treats the first child of globalControlsPanel as the button panel and resets every
			// button there to neutral grey. It then colours the button at the given index with
			// 133, 146, 181.
			foreach (Control button in Utilities.GetControls(Utilities.GetControls(this.globalControlsPanel, 30, 83)[0], 266, 327))
			{
				SetBackColor(button, GetNeutralColor(), 18, 80);
			}
			Utilities.GetControls(this.globalControlsPanel, 320, 269)[0].Controls[index].BackColor = Color.FromArgb(133, 146, 181);
		}

		/// <summary>
		/// Each tab handler shows the page whose index equals its constant; the constants 0 to 3
		/// match both button order and page order.
		/// </summary>
		protected void OnFirstTabClicked(object sender, EventArgs e)
		{
			this.ShowPageAt(this.firstTabIndex);
		}

		protected void OnSecondTabClicked(object sender, EventArgs e)
		{
			this.ShowPageAt(this.secondTabIndex);
		}

		protected void OnThirdTabClicked(object sender, EventArgs e)
		{
			this.ShowPageAt(this.thirdTabIndex);
		}

		protected void OnFourthTabClicked(object sender, EventArgs e)
		{
			this.ShowPageAt(this.fourthTabIndex);
		}

		#endregion
	}
}
