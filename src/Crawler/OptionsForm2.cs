/*
 * Implements an options dialog that copies general, favorites, proxy and disk-space settings from
 * the main view's application context into its controls, and writes them back when asked. The
 * constructor builds the controls, then LoadOptions fills them section by section and adds a
 * separately built download preference page to the info tab. SaveAllOptions writes the sections
 * back in a fixed order and stops at the first one that returns false. Sections already written
 * stay written, so a later failure leaves earlier changes in the context. Each failed check
 * selects its tab, focuses the offending box and shows one of the message strings fixed in the
 * constructor.
 */
namespace Crawler
{
    public partial class OptionsForm2 : System.Windows.Forms.Form
    {
        // Stand-in for the hidden-string decoder: the texts are not in the tree.
        public static string DecodeString(int id, int key)
        {
            // Returns "#" followed by the XOR of the two integers in decimal, so id 5 with key 3
            // gives "#6".
            return "#" + (id ^ key);
        }

        // Stand-in for the hidden-string decoder: the texts are not in the tree.
        public static string DecodeSecondString(int id, int key)
        {
            // Same formula as DecodeString: "#" plus id XOR key.
            return "#" + (id ^ key);
        }

        /// <summary>
        /// The short key is boxed as an Int16, and a boxed Int16 never equals a boxed Int32, so an
        /// entry stored under the int 5 is not found with key 5 here and the indexer gives null.
        /// </summary>
        internal static object GetHashtableValue(System.Collections.Hashtable table, short key, int keyA, int keyB) => table[key];

        /// <summary>
        /// ToolTip.AutoPopDelay is in milliseconds, so a delay of 5000 keeps a tip up for five
        /// seconds.
        /// </summary>
        internal static void SetToolTipAutoPopDelay(System.Windows.Forms.ToolTip toolTip, int delay, int keyA, int keyB) => toolTip.AutoPopDelay = delay;


        /// <summary>
        /// Shown by SaveGeneralOptions when the auto-save minutes fail to parse or parse to zero.
        /// </summary>
        public readonly string ValidationMessage;

        /// <summary>
        /// Shown by SaveProxyOptions when the proxy address check fails.
        /// </summary>
        public readonly string ProxyValidationMessage;

        /// <summary>
        /// Shown by SaveProxyOptions when the port text cannot be parsed.
        /// </summary>
        public readonly string PortValidationMessage;

        /// <summary>
        /// Shown by SaveMemoryOptions when the disk-space box cannot be parsed.
        /// </summary>
        public readonly string DiskSpaceValidationMessage;

        /// <summary>
        /// Holds the designer controls together with the components container, the main view and
        /// the cloned application context.
        /// </summary>
        private Velrinia.WebSpider.LinkTagCollection.EditorContext controls;

        private static readonly char[] DecodeKey = null;

        private static readonly char[] EncodedData = null;

        private static readonly string[] DecodedStrings = null;

        private static readonly char[] Punctuation = null;

        private static readonly char[] Quotes = null;

        private static readonly string[] Labels = null;

        public OptionsForm2(global::Crawler.IMainView mainView)
        {
            // The four messages are set first, so every later step, including the save checks, can
            // use them.
            this.ValidationMessage = global::Crawler.DownloadManager.DecryptString(806476948, 2);
            this.ProxyValidationMessage = global::Crawler.SpiderResponse.DecodeString(1548444489, 4);
            this.PortValidationMessage = StringTable.DecodeString(1548162981, 7);
            this.DiskSpaceValidationMessage = StartupController.DecodeString(527353308, 7);
            System.ComponentModel.Container container = null;
            this.controls.components = container;
            global::Crawler.IMainView view = mainView;
            this.controls.mainView = view;
            // The context is cloned and the clone is kept in the controls holder.
            Velrinia.Application.WebSpiderFamily.UserInterface.Model.ApplicationContext context = ((Velrinia.Application.WebSpiderFamily.UserInterface.Model.ApplicationContext)(mainView.GetAppContext().Clone()));
            this.controls.applicationContext = context;
            // The controls must exist before any of the steps below touch them, so LoadOptions has
            // to follow this call.
            this.InitializeComponent();
            // Lifts the length limit on the favorites box, which receives one line per favorite
            // URL.
            FilterRule.SetMaxLength(this.controls.folderTextBox, int.MaxValue, 329, 283);
            // The window title is the application name joined with a fixed suffix.
            Velrinia.WebSpider.JobType.SetControlText(this, CollectionHelpers.Concat(mainView.GetApplicationName(), Velrinia.WebSpider.PrivacyPreference.DecodeString(540449321, 8), 234, 242), 837, 823);
            this.LoadOptions(mainView);
            // The key filter goes on the three boxes that the save methods parse as numbers:
            // auto-save minutes, disk space and proxy port.
            KeyInputFilter.AttachFilter(this.controls.limitTextBox);
            KeyInputFilter.AttachFilter(this.controls.memoryTextBox);
            KeyInputFilter.AttachFilter(this.controls.proxyPortTextBox);
            // Runs after LoadOptions, so the download preference page added there is already in
            // the control tree.
            global::Velrinia.Tool.Windows.WinXPControlStyle.apply(this.Controls);
        }

        public void ShowMyFavoritesTab()
        {
            // The favorites section is on the page held in filesTabPage.
            StreamHelper.SelectTab(this.controls.tabControl, this.controls.filesTabPage, 881, 770);
        }

        public void ShowMemoryTab()
        {
            StreamHelper.SelectTab(this.controls.tabControl, this.controls.memoryTabPage, 718, 701);
        }

        public void ShowProxyServerTab()
        {
            StreamHelper.SelectTab(this.controls.tabControl, this.controls.proxyTabPage, 854, 805);
        }

        public void LoadGeneralOptions(global::Crawler.IMainView mainView)
        {
            // Reads the live context from the main view on each call.
            Velrinia.Application.WebSpiderFamily.UserInterface.Model.GeneralOptions generalOptions = mainView.GetAppContext().generalOptions;
            OptionBinder.SetCheckBoxChecked(this.controls.viewCheckBox, generalOptions.autoRunOpenedProject, 232, 153);
            OptionBinder.SetCheckBoxChecked(this.controls.secondBehaviourCheckBox, generalOptions.autoExitProgramOnCompletion, 391, 502);
            OptionBinder.SetCheckBoxChecked(this.controls.thirdBehaviourCheckBox, generalOptions.autoShutdownSystemOnCompletion, 107, 26);
            OptionBinder.SetCheckBoxChecked(this.controls.limitCheckBox, generalOptions.autoSaveProject, 90, 43);
            // The minutes box is filled even when auto-save is off, and the next line disables it
            // in that case.
            Velrinia.WebSpider.JobType.SetControlText(this.controls.limitTextBox, generalOptions.autoSaveProjectMinutes.ToString(), 425, 475);
            LoginForm.SetEnabled(this.controls.limitTextBox, generalOptions.autoSaveProject, 283, 311);
            OptionBinder.SetCheckBoxChecked(this.controls.fourthBehaviourCheckBox, generalOptions.sounds.enabled, 692, 709);
            OptionBinder.SetCheckBoxChecked(this.controls.resetCheckBox, generalOptions.recentProjectHistoryEnabled, 158, 239);
            // The startup mode's enum value is used directly as the combo index, so the combo's
            // item order has to match the enum's order.
            global::Crawler.OptionsForm.SetSelectedIndex(this.controls.viewComboBox, (System.Byte)(generalOptions.startupMode), 506, 391);
            OptionBinder.SetCheckBoxChecked(this.controls.behaviourCheckBox, generalOptions.minimizeToTray, 329, 312);
            ((System.Windows.Forms.ListControl)(this.controls.behaviourComboBox)).SelectedIndex = (System.Int32)(generalOptions.displayMode);
            this.controls.dependentCheckBox.Checked = generalOptions.showToolTips;
            // These handlers are called directly with a null sender and null arguments, so they
            // must not depend on either.
            this.UpdateApplyEnabled(null, null);
            this.SyncCheckboxDependents(null, null);
            this.UpdateRemoveEnabled(null, null);
        }

        protected void LoadFileTypeRules(Velrinia.WebSpider.DownloadConstrains.FileTypeSizeInfo[] rules)
        {
            // A null or empty rule array leaves the list view as it is.
            if (rules == null) return;
            if (rules.Length < 1) return;
            // The rows are added between this call and EndUpdate.
            MainPresenter.BeginListUpdate(this.controls.fileTypeListView, 720, 644);
            foreach (Velrinia.WebSpider.DownloadConstrains.FileTypeSizeInfo info in rules)
            {
                // Each row has four columns: category, joined extensions, minimum size and maximum
                // size. CollectFileTypeRules reads them back in that same order.
                ListViewHelper.GetItems(this.controls.fileTypeListView, 350, 367).Add(new System.Windows.Forms.ListViewItem(new string[] { info.category, DownloadConstraintsPanel.JoinWords(info.extensions), DownloadConstraintsPanel.FormatMinSize(info.sizeRange), DownloadConstraintsPanel.FormatMaxSize(info.sizeRange) }));
            }
            this.controls.fileTypeListView.EndUpdate();
        }

        public void LoadFavorites(global::Crawler.IMainView mainView)
        {
            Velrinia.Application.WebSpiderFamily.UserInterface.Model.MyFavoritesOptions favoritesOptions = mainView.GetAppContext().myFavoritesOptions;
            // With no favorite URLs stored, the favorites box keeps whatever text it already has.
            if (favoritesOptions.myFavoriteURLs != null)
            {
                global::Crawler.ControlHelpers3.SetLines(this.controls.folderTextBox, favoritesOptions.myFavoriteURLs, 923, 1022);
            }
            this.LoadFileTypeRules(favoritesOptions.myFavoriteFileTypes);
        }

        public void LoadProxyOptions(global::Crawler.IMainView mainView)
        {
            Velrinia.Application.WebSpiderFamily.UserInterface.Model.ProxyServerOptions proxyOptions = mainView.GetAppContext().proxyServerOptions;
            OptionBinder.SetCheckBoxChecked(this.controls.useProxyCheckBox, proxyOptions.proxyServerEnabled, 947, 962);
            // When the proxy is off, the address, port and credential boxes are not filled, only
            // disabled. When it is on, their enabled state is left as it is.
            if (proxyOptions.proxyServerEnabled)
            {
                Velrinia.WebSpider.JobType.SetControlText(this.controls.proxyAddressTextBox, proxyOptions.address, 748, 670);
                Velrinia.WebSpider.JobType.SetControlText(this.controls.proxyPortTextBox, proxyOptions.port.ToString(), 704, 690);
                // Credentials are shown only when an authentication object exists. Otherwise the
                // user name and password boxes stay untouched.
                if (proxyOptions.authentication != null)
                {
                    Velrinia.WebSpider.JobType.SetControlText(this.controls.proxyUserNameTextBox, proxyOptions.authentication.GetUserName(), 78, 60);
                    Velrinia.WebSpider.JobType.SetControlText(this.controls.proxyPasswordTextBox, proxyOptions.authentication.GetPassword(), 127, 13);
                }
            }
            else
            {
                LoginForm.SetEnabled(this.controls.proxyAddressTextBox, false, 185, 149);
                this.controls.proxyPortTextBox.Enabled = false;
                this.controls.proxyUserNameTextBox.Enabled = false;
                this.controls.proxyPasswordTextBox.Enabled = false;
            }
        }

        public void LoadMemoryOptions(global::Crawler.IMainView mainView)
        {
            Velrinia.Application.WebSpiderFamily.UserInterface.Model.MemoryOptions memoryOptions = mainView.GetAppContext().memoryOptions;
            // Bytes are shown as whole megabytes by integer division, so 524288000 shows as "500"
            // and 1500000 shows as "1".
            Velrinia.WebSpider.JobType.SetControlText(this.controls.memoryTextBox, (memoryOptions.freeDiskSpaceLimitBytes / 1048576).ToString(), 438, 452);
        }

        public void LoadOptions(global::Crawler.IMainView mainView)
        {
            this.LoadGeneralOptions(mainView);
            this.LoadFavorites(mainView);
            this.LoadProxyOptions(mainView);
            this.LoadMemoryOptions(mainView);
            // The download preference page is built with the context from the main view and placed
            // at (10, 46) inside the info tab. SaveAllOptions calls into it, so this method must
            // run first.
            this.controls.downloadPreferencePage = new global::Crawler.ControlHelpers2(mainView.GetAppContext());
            MainWindow.SetControlLocation(this.controls.downloadPreferencePage, new System.Drawing.Point(10, 46), 145, 171);
            Utilities.GetControls(this.controls.infoTabPage, 128, 205).Add(this.controls.downloadPreferencePage);
        }

        public bool SaveGeneralOptions(global::Crawler.IMainView mainView)
        {
            // A failed check clears this flag, but the fields after it are still saved.
            System.Boolean result = true;
            Velrinia.Application.WebSpiderFamily.UserInterface.Model.GeneralOptions generalOptions = mainView.GetAppContext().generalOptions;
            generalOptions.autoRunOpenedProject = global::Crawler.SettingsForm2.IsChecked(this.controls.viewCheckBox, 332, 265);
            generalOptions.autoExitProgramOnCompletion = global::Crawler.SettingsForm2.IsChecked(this.controls.secondBehaviourCheckBox, 624, 565);
            generalOptions.autoShutdownSystemOnCompletion = global::Crawler.SettingsForm2.IsChecked(this.controls.thirdBehaviourCheckBox, 792, 861);
            // The auto-save flag is written before its minutes are checked, so it is saved even
            // when the check fails.
            generalOptions.autoSaveProject = global::Crawler.SettingsForm2.IsChecked(this.controls.limitCheckBox, 909, 968);
            if (global::Crawler.SettingsForm2.IsChecked(this.controls.limitCheckBox, 515, 582))
            {
                try
                {
                    // The parsed value is stored before the zero test. For "0",
                    // autoSaveProjectMinutes becomes 0, the throw is caught, and the 0 stays in
                    // the context while the method returns false.
                    generalOptions.autoSaveProjectMinutes = BrowserView.ParseUInt(Velrinia.WebSpider.Authentication.GetControlText(this.controls.limitTextBox, 309, 315), 0, 109);
                    if (generalOptions.autoSaveProjectMinutes == 0) throw new System.Exception(Velrinia.WebSpider.PrivacyPreference.DecodeString(540449323, 1));
                }
                catch
                {
                    result = false;
                    StreamHelper.SelectTab(this.controls.tabControl, this.controls.generalTabPage, 767, 652);
                    this.ActiveControl = this.controls.limitTextBox;
                    // The message box is owned by the form. On return, the minutes box is focused
                    // and its text is selected for retyping.
                    UiHelpers.ShowMessage(this, this.ValidationMessage, Velrinia.WebSpider.Authentication.GetControlText(this, 6, 8), System.Windows.Forms.MessageBoxButtons.OK, 126, 122);
                    LinkEditorForm.SelectAllText(this.controls.limitTextBox, 965, 919);
                }
            }
            generalOptions.startupMode = (global::Velrinia.Application.WebSpiderFamily.UserInterface.Model.GeneralOptions.StartupMode)(MessageDialog.GetSelectedIndex(this.controls.viewComboBox, 559, 529));
            generalOptions.minimizeToTray = global::Crawler.SettingsForm2.IsChecked(this.controls.behaviourCheckBox, 1011, 950);
            generalOptions.displayMode = (global::Velrinia.Application.WebSpiderFamily.UserInterface.Model.GeneralOptions.DisplayMode)(((System.Windows.Forms.ListControl)(this.controls.behaviourComboBox)).SelectedIndex);
            generalOptions.showToolTips = this.controls.dependentCheckBox.Checked;
            generalOptions.recentProjectHistoryEnabled = this.controls.resetCheckBox.Checked;
            generalOptions.sounds.enabled = this.controls.fourthBehaviourCheckBox.Checked;
            // The recent-project menu is enabled or disabled at once to match the history
            // checkbox.
            mainView.GetMenuBar().RecentProjectListMenu.Enabled = this.controls.resetCheckBox.Checked;
            return result;
        }

        protected void CollectFileTypeRules(Velrinia.Application.WebSpiderFamily.UserInterface.Model.MyFavoritesOptions favoritesOptions)
        {
            // An empty list view stores an empty list, so the rows can be cleared down to none.
            if (ListViewHelper.GetItems(this.controls.fileTypeListView, 80, 97).Count < 1)
            {
                // Storing an empty array rather than null keeps the array non-null for later
                // readers.
                favoritesOptions.myFavoriteFileTypes = new Velrinia.WebSpider.DownloadConstrains.FileTypeSizeInfo[0];
                return;
            }
            Velrinia.WebSpider.DownloadConstrains.FileTypeSizeInfo[] rules = new Velrinia.WebSpider.DownloadConstrains.FileTypeSizeInfo[ListViewHelper.GetItems(this.controls.fileTypeListView, 934, 919).Count];
            int index = 0;
            for (index = 0; index < this.controls.fileTypeListView.Items.Count; index++)
            {
                System.Windows.Forms.ListViewItem item = ListViewHelper.GetItems(this.controls.fileTypeListView, 839, 886)[index];
                // Rebuilds each rule from the row's columns: item text as category, column 1 split
                // into extensions, and columns 2 and 3 parsed together into the size range.
                rules[index] = new Velrinia.WebSpider.DownloadConstrains.FileTypeSizeInfo(global::Crawler.SettingsForm.GetItemText(item, 798, 775), DownloadConstraintsPanel.SplitWords(Velrinia.WebSpider.MainJobStatistics.GetSubItems(item, 192, 240)[1].Text), JobOptionsForm.ParseSizeRange(Velrinia.WebSpider.MainJobStatistics.GetSubItems(item, 516, 564)[2].Text, Velrinia.WebSpider.MainJobStatistics.GetSubItems(item, 508, 460)[3].Text));
            }
            favoritesOptions.myFavoriteFileTypes = rules;
        }

        public bool SaveFavorites(global::Crawler.IMainView mainView)
        {
            Velrinia.Application.WebSpiderFamily.UserInterface.Model.MyFavoritesOptions favoritesOptions = mainView.GetAppContext().myFavoritesOptions;
            // The trimmed text is written back into the box before it is compared, so the Lines
            // stored below come from the trimmed text.
            Velrinia.WebSpider.JobType.SetControlText(this.controls.folderTextBox, StreamHelper.TrimText(Velrinia.WebSpider.Authentication.GetControlText(this.controls.folderTextBox, 858, 852), 288, 264), 487, 405);
            // When the trimmed text equals this fixed value, the URL list is stored as null
            // instead of as lines.
            if (PreferenceForm.IsEqual(Velrinia.WebSpider.Authentication.GetControlText(this.controls.folderTextBox, 929, 943), global::Crawler.SpiderResponse.DecodeString(1548444449, 6), 47, 103))
            {
                favoritesOptions.myFavoriteURLs = null;
            }
            else
            {
                favoritesOptions.myFavoriteURLs = this.controls.folderTextBox.Lines;
            }
            this.CollectFileTypeRules(favoritesOptions);
            // Favorites have no validation, so this section always succeeds.
            return true;
        }

        public bool SaveProxyOptions(global::Crawler.IMainView mainView)
        {
            System.Boolean result = true;
            System.String message = null;
            Velrinia.Application.WebSpiderFamily.UserInterface.Model.ProxyServerOptions proxyOptions = mainView.GetAppContext().proxyServerOptions;
            // The enabled flag is saved even if later checks fail. When the proxy is off, nothing
            // else is touched and the result stays true.
            proxyOptions.proxyServerEnabled = global::Crawler.SettingsForm2.IsChecked(this.controls.useProxyCheckBox, 947, 1014);
            if (global::Crawler.SettingsForm2.IsChecked(this.controls.useProxyCheckBox, 1005, 936))
            {
                // A trimmed address equal to this fixed value fails the check and leaves the
                // stored address unchanged.
                if (PreferenceForm.IsEqual(StreamHelper.TrimText(Velrinia.WebSpider.Authentication.GetControlText(this.controls.proxyAddressTextBox, 697, 695), 894, 854), global::Crawler.SpiderResponse.DecodeString(1548444449, 6), 129, 201))
                {
                    result = false;
                    message = this.ProxyValidationMessage;
                    this.ActiveControl = this.controls.proxyAddressTextBox;
                }
                else
                {
                    proxyOptions.address = StreamHelper.TrimText(Velrinia.WebSpider.Authentication.GetControlText(this.controls.proxyAddressTextBox, 148, 154), 312, 272);
                }
                // The port is parsed only when its trimmed text differs from the same fixed value.
                // Otherwise the stored port keeps its old value.
                if (!PreferenceForm.IsEqual(StreamHelper.TrimText(Velrinia.WebSpider.Authentication.GetControlText(this.controls.proxyPortTextBox, 20, 26), 592, 632), global::Crawler.SpiderResponse.DecodeString(1548444449, 6), 59, 115))
                {
                    try
                    {
                        proxyOptions.port = Velrinia.WebSpider.DownloadConstrains.FileTypeSizeInfo.ParseInt(Velrinia.WebSpider.Authentication.GetControlText(this.controls.proxyPortTextBox, 126, 112), 233, 230);
                    }
                    catch
                    {
                        result = false;
                        // If the address check also failed, this replaces its message and focus,
                        // so only the port error is shown.
                        message = this.PortValidationMessage;
                        this.ActiveControl = this.controls.proxyPortTextBox;
                    }
                }
                // Credentials are replaced when a user name is entered. A blank user name removes
                // them.
                if (!PreferenceForm.IsEqual(StreamHelper.TrimText(Velrinia.WebSpider.Authentication.GetControlText(this.controls.proxyUserNameTextBox, 921, 919), 435, 411), global::Crawler.SpiderResponse.DecodeString(1548444454, 1), 399, 455))
                {
                    // The credentials use the raw, untrimmed box text, although the check above
                    // trims it.
                    proxyOptions.authentication = new Velrinia.WebSpider.Authentication(this.controls.proxyUserNameTextBox.Text, this.controls.proxyPasswordTextBox.Text, null);
                }
                else proxyOptions.authentication = null;
                if (!(result))
                {
                    // A single message box is shown after all the checks, using the last message
                    // and focus that were set.
                    this.controls.tabControl.SelectedTab = this.controls.proxyTabPage;
                    System.Windows.Forms.MessageBox.Show(this, message, this.Text, (System.Windows.Forms.MessageBoxButtons.OK));
                    // When the focused control is a text box, its text is selected so the user can
                    // retype it.
                    if (this.ActiveControl is System.Windows.Forms.TextBox)
                    {
                        ((System.Windows.Forms.TextBox)(this.ActiveControl)).SelectAll();
                    }
                }
            }
            return result;
        }

        public bool SaveMemoryOptions(global::Crawler.IMainView mainView)
        {
            System.Boolean result = true;
            System.String message = null;
            Velrinia.Application.WebSpiderFamily.UserInterface.Model.MemoryOptions memoryOptions = mainView.GetAppContext().memoryOptions;
            try
            {
                // The typed megabytes are scaled to bytes, so "500" is stored as 524288000. A
                // parse failure leaves the old limit in place.
                memoryOptions.freeDiskSpaceLimitBytes = OptionBinder.ParseUlong(Velrinia.WebSpider.Authentication.GetControlText(this.controls.memoryTextBox, 146, 156), 993, 903) * 1048576;
            }
            catch
            {
                result = false;
                message = this.DiskSpaceValidationMessage;
                this.ActiveControl = this.controls.memoryTextBox;
            }
            if (!(result))
            {
                StreamHelper.SelectTab(this.controls.tabControl, this.controls.memoryTabPage, 268, 383);
                System.Windows.Forms.MessageBox.Show(this, message, this.Text, (System.Windows.Forms.MessageBoxButtons.OK));
            }
            return result;
        }

        /// <summary>
        /// Runs the sections in the order general, favorites, proxy, memory, then the download
        /// preference page. The first false stops the rest, and earlier sections stay written.
        /// </summary>
        public bool SaveAllOptions(global::Crawler.IMainView mainView)
        {
            if (!(this.SaveGeneralOptions(mainView)))
            {
                return false;
            }
            if (!(this.SaveFavorites(mainView)))
            {
                return false;
            }
            if (!(this.SaveProxyOptions(mainView)))
            {
                return false;
            }
            if (!(this.SaveMemoryOptions(mainView)))
            {
                return false;
            }
            // The whole save succeeds only when IsBusy on the download preference page returns
            // true. A false result makes this method return false.
            if (!(this.controls.downloadPreferencePage.IsBusy()))
            {
                return false;
            }
            return true;
        }

        protected override void Dispose(System.Boolean disposing)
        {
            // The components container is disposed only on an explicit dispose and only when it is
            // set. Base disposal always runs.
            if ((disposing) && (!(this.controls.components == null)))
            {
                global::Crawler.SettingsStore.SaveException.DisposeContainer(this.controls.components, 90, 36);
            }
            base.Dispose(disposing);
        }
    }


}
