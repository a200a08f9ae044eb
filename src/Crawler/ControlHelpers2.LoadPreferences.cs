/*
 * Moves project preferences between a preferences object and the controls of a settings panel.
 * LoadPreferences fills the form: when ProjectPreferences is set, it hands the save, download,
 * parsing and privacy sections to the Apply methods. It then fills the cookie and mirroring
 * controls, creating those two sections first if they are absent. The reverse path reads the
 * controls back: ReadSavePreference and ReadDownloadPreference normalize or parse the entered
 * values into a preference object. On bad input they switch to the right tab, show a message box,
 * focus the failing text box and rethrow. Both directions rely on the controls reached through
 * this.Controls and on PriorityLevels, whose order maps combo box positions to thread priorities.
 */
namespace Crawler
{
    using System;
    using System.IO;
    using System.Net;
    using System.Windows.Forms;
    using Velrinia.WebSpider;

    public partial class ControlHelpers2 : UserControl, IViewHost
    {
        /// <summary>
        /// Disposes through the base UserControl with disposing set to true, so the panel should
        /// not be used after this call.
        /// </summary>
        public void Close()
        {
            base.Dispose(true);
        }

        public Control GetHostControl()
        {
            return this.Controls.SaveDirectoryTextBox;
        }

        protected void ApplySavePreference(SavePreference preference)
        {
            // Values 0 to 3 check the matching save method radio button; any other value leaves
            // the radio buttons as they were.
            switch (preference.saveMethod)
            {
                case 0:
                    this.Controls.SaveMethodRadio0.Checked = true;
                    break;

                case 1:
                    this.Controls.SaveMethodRadio1.Checked = true;
                    break;

                case 2:
                    this.Controls.SaveMethodRadio2.Checked = true;
                    break;

                case 3:
                    this.Controls.SaveMethodRadio3.Checked = true;
                    break;
            }
            this.Controls.SaveDirectoryTextBox.Text = preference.saveDirectory;
            // Equal temp and save directories are shown as the same-directory choice, with the
            // temp box and browse button disabled and the temp text left untouched;
            // GetTmpDirectory then returns the save directory for this choice.
            if (preference.tmpDirectory == preference.saveDirectory)
            {
                this.Controls.SameTempDirectoryRadio.Checked = true;
                this.Controls.TempDirectoryTextBox.Enabled = false;
                this.Controls.TempDirectoryBrowseButton.Enabled = false;
            }
            else
            {
                this.Controls.SeparateTempDirectoryRadio.Checked = true;
                this.Controls.TempDirectoryTextBox.Enabled = true;
                this.Controls.TempDirectoryBrowseButton.Enabled = true;
                this.Controls.TempDirectoryTextBox.Text = preference.tmpDirectory;
            }
            // Only 0, 1 and 2 are mapped; any other value changes no radio button.
            switch (preference.fileNamePollutionControlMethod)
            {
                case 0:
                    this.Controls.PollutionControlRadio0.Checked = true;
                    break;

                case 1:
                    this.Controls.PollutionControlRadio1.Checked = true;
                    break;

                case 2:
                    this.Controls.PollutionControlRadio2.Checked = true;
                    break;
            }
        }

        protected void ApplyDownloadPreference(DownloadPreference preference)
        {
            this.Controls.ConnectionTrackBar.Value = preference.connectionNumber;
            // The label is given the same text OnConnectionNumberChanged writes, so it matches the
            // track bar after loading.
            this.Controls.ConnectionCountLabel.Text = preference.connectionNumber.ToString();
            // Linear search for the stored priority's position in PriorityLevels, so the combo box
            // items must be in the same order as that list; if the priority is the third entry,
            // index ends at 2.
            int index = 0;
            while (this.PriorityLevels[index] != preference.threadPriority)
            {
                index++;
            }
            this.Controls.DownloadPriorityComboBox.SelectedIndex = index;
            // Numbers are shown as plain decimal text, which ReadDownloadPreference parses back
            // with int.Parse.
            this.Controls.DownloadTimeoutTextBox.Text = preference.connectionTimeoutSec.ToString();
            this.Controls.DownloadRetriesTextBox.Text = preference.connectionRetries.ToString();
            this.Controls.DownloadPauseTextBox.Text = preference.connectionPauseSec.ToString();
        }

        protected void ApplyParsingPreference(ParsingPreference preference)
        {
            // Same position search as for the download priority, so both combo boxes share the
            // order of PriorityLevels.
            int index = 0;
            while (this.PriorityLevels[index] != preference.threadPriority)
            {
                index++;
            }
            this.Controls.ParsingPriorityComboBox.SelectedIndex = index;
            this.Controls.ParsingTimeoutTextBox.Text = preference.connectionTimeoutSec.ToString();
            this.Controls.ParsingRetriesTextBox.Text = preference.connectionRetries.ToString();
            this.Controls.ParsingPauseTextBox.Text = preference.connectionPauseSec.ToString();
            this.Controls.ParseScriptsCheckBox.Checked = preference.shouldParseScripts;
            // The page info keys are joined into one editable string by
            // DownloadConstraintsPanel.JoinWords.
            this.Controls.PageExtensionsTextBox.Text = DownloadConstraintsPanel.JoinWords(preference.pageInfo.GetKeys());
        }

        protected void ApplyPrivacyPreference(PrivacyPreference preference)
        {
            // Without project authentication, the password fields keep whatever they already hold.
            if (preference.projectAuthentication != null)
            {
                if (preference.projectAuthentication.IsEncrypted())
                {
                    preference.projectAuthentication.Encrypt();
                }
                this.Controls.PasswordTextBox.Text = preference.projectAuthentication.GetPassword();
                // The same password goes into both boxes, so password and confirmation match on
                // load.
                this.Controls.PasswordConfirmTextBox.Text = preference.projectAuthentication.GetPassword();
                this.Controls.PasswordHintTextBox.Text = preference.projectAuthentication.hint;
            }
        }

        /// <summary>
        /// If the cookie section is missing, SetPreference is asked to create it and the getter is
        /// called again, so the fields below read from that second result.
        /// </summary>
        protected void LoadCookies()
        {
            if (this.Controls.ProjectPreferences == null)
            {
                return;
            }
            CookiePreference preference = this.Controls.ProjectPreferences.GetCookiePreference();
            if (preference == null)
            {
                this.Controls.ProjectPreferences.SetPreference(Preferences.PreferenceType.Cookie);
            }
            preference = this.Controls.ProjectPreferences.GetCookiePreference();
            this.Controls.AcceptCookiesCheckBox.Checked = preference.shouldAcceptAndReturnCookies;
            this.Controls.ImportIECookiesCheckBox.Checked = preference.shouldImportInternetExplorerCookies;
            this.Controls.UseCustomCookiesCheckBox.Checked = preference.shouldUseCustomCookies;
            // The list is cleared first, so reloading does not duplicate entries; a null custom
            // cookie array leaves it empty.
            this.Controls.CookieListView.Items.Clear();
            if (preference.customCookies != null)
            {
                Cookie[] cookies = preference.customCookies;
                for (int i = 0; i < cookies.Length; i++)
                {
                    this.AddCookieToList(cookies[i]);
                }
            }
            // Refreshes the enabled state of dependent controls after the check boxes are set;
            // null sender and event arguments are passed because no real event fired.
            this.UpdateMediaOptionsState(null, null);
            this.UpdateCookieOptionsState(null, null);
        }

        /// <summary>
        /// Fills the mirroring controls, creating the mirroring section when it is absent. An
        /// unretrieved-link or file-name-conversion value outside the listed enum members throws
        /// instead of leaving no radio checked.
        /// </summary>
        protected void IPreferencesPage()
        {
            if (this.Controls.ProjectPreferences == null)
            {
                return;
            }
            MirroringPreference preference = this.Controls.ProjectPreferences.GetMirroringPreference();
            if (preference == null)
            {
                this.Controls.ProjectPreferences.SetPreference(Preferences.PreferenceType.Mirroring);
            }
            preference = this.Controls.ProjectPreferences.GetMirroringPreference();
            this.Controls.LocalizeLinksCheckBox.Checked = preference.shouldLocalizeLinks;
            this.Controls.AppendDefaultExtensionCheckBox.Checked = preference.shouldAppendDefaultPageFileExtension;
            switch (preference.unretrievedLinkPreference)
            {
                case MirroringPreference.UnretrievedLinkPreference.LinkToMessageForExplanation:
                    this.Controls.LinkToMessageRadio.Checked = true;
                    break;

                case MirroringPreference.UnretrievedLinkPreference.LinkToInternetAddress:
                    this.Controls.LinkToInternetAddressRadio.Checked = true;
                    break;

                case MirroringPreference.UnretrievedLinkPreference.LinkToFileDirectory:
                    this.Controls.LinkToFileDirectoryRadio.Checked = true;
                    break;

                case MirroringPreference.UnretrievedLinkPreference.LinkToFileLocation:
                    this.Controls.LinkToFileLocationRadio.Checked = true;
                    break;

                default:
                    throw new Exception(SpiderResponse.DecodeString(1548447270, 7));
            }
            // The unretrieved-link choices only apply when links are localized, so the group box
            // follows that setting.
            this.Controls.UnretrievedLinkGroupBox.Enabled = preference.shouldLocalizeLinks;
            // Each case returns, ending the method once a radio button is set.
            switch (preference.fileNameConversionPreference)
            {
                case MirroringPreference.FileNameConversionPreference.DoNotConvertAnyFileNames:
                    this.Controls.NoFileNameConversionRadio.Checked = true;
                    return;

                case MirroringPreference.FileNameConversionPreference.ConvertOnlyPageFileNames:
                    this.Controls.ConvertPageFileNamesRadio.Checked = true;
                    return;

                case MirroringPreference.FileNameConversionPreference.ConvertOnlyMediaFileNames:
                    this.Controls.ConvertMediaFileNamesRadio.Checked = true;
                    return;

                case MirroringPreference.FileNameConversionPreference.ConvertBothPageAndMediaFileNames:
                    this.Controls.ConvertAllFileNamesRadio.Checked = true;
                    return;

                default:
                    throw new Exception(PrivacyPreference.DecodeString(540448348, 6));
            }
        }

        /// <summary>
        /// Sections are applied in order: save, download, parsing, privacy, then cookies and
        /// mirroring. An exception in a later step leaves the earlier sections already shown.
        /// </summary>
        protected void LoadPreferences()
        {
            if (this.Controls.ProjectPreferences == null)
            {
                return;
            }
            this.ApplySavePreference(this.Controls.ProjectPreferences.savePreference);
            this.ApplyDownloadPreference(this.Controls.ProjectPreferences.downloadPreference);
            this.ApplyParsingPreference(this.Controls.ProjectPreferences.parsingPreference);
            this.ApplyPrivacyPreference(this.Controls.ProjectPreferences.privacyPreference);
            this.LoadCookies();
            this.IPreferencesPage();
        }

        /// <summary>
        /// Trims whitespace and makes sure the path ends in a backslash: " C:\Data " becomes
        /// "C:\Data\", while "C:\Data\" is returned unchanged. An empty or blank path has no last
        /// character, so the index lookup throws, which ReadSavePreference catches and reports.
        /// </summary>
        public static string NormalizeDirectoryPath(string path)
        {
            path = path.Trim();
            if (path[path.Length - 1] != '\\')
            {
                path = path + '\\';
            }
            return path;
        }

        /// <summary>
        /// Writes the normalized path back into the text box, so the user sees the trailing
        /// backslash, and creates the directory if it does not yet exist. Errors from normalizing
        /// or creating propagate to the caller.
        /// </summary>
        public string GetSaveDirectory()
        {
            this.Controls.SaveDirectoryTextBox.Text = NormalizeDirectoryPath(this.Controls.SaveDirectoryTextBox.Text);
            if (!Directory.Exists(this.Controls.SaveDirectoryTextBox.Text))
            {
                Directory.CreateDirectory(this.Controls.SaveDirectoryTextBox.Text);
            }
            return this.Controls.SaveDirectoryTextBox.Text;
        }

        /// <summary>
        /// With the same-directory choice, the save directory text is returned as it stands,
        /// without normalizing or creating it, so GetSaveDirectory should run first, as it does in
        /// ReadSavePreference.
        /// </summary>
        public string GetTmpDirectory()
        {
            if (this.Controls.SameTempDirectoryRadio.Checked)
            {
                return this.Controls.SaveDirectoryTextBox.Text;
            }
            this.Controls.TempDirectoryTextBox.Text = NormalizeDirectoryPath(this.Controls.TempDirectoryTextBox.Text);
            if (!Directory.Exists(this.Controls.TempDirectoryTextBox.Text))
            {
                Directory.CreateDirectory(this.Controls.TempDirectoryTextBox.Text);
            }
            return this.Controls.TempDirectoryTextBox.Text;
        }

        /// <summary>
        /// Inverse of the switch in ApplySavePreference: the first checked radio wins, and 3 is
        /// returned when none of the first three is checked.
        /// </summary>
        public int GetSaveMethod()
        {
            if (this.Controls.SaveMethodRadio0.Checked)
            {
                return 0;
            }
            if (this.Controls.SaveMethodRadio1.Checked)
            {
                return 1;
            }
            if (this.Controls.SaveMethodRadio2.Checked)
            {
                return 2;
            }
            return 3;
        }

        /// <summary>
        /// Radio 1 is the fallback: 1 is returned whenever neither radio 0 nor radio 2 is checked,
        /// even if no radio is checked at all.
        /// </summary>
        public int GetFileNamePollutionControlMethod()
        {
            if (this.Controls.PollutionControlRadio0.Checked)
            {
                return 0;
            }
            if (this.Controls.PollutionControlRadio2.Checked)
            {
                return 2;
            }
            return 1;
        }

        /// <summary>
        /// Puts SavePreference.DefaultSaveDirectory into the box without normalizing the path or
        /// creating the directory.
        /// </summary>
        public void RefreshSavePath()
        {
            this.Controls.SaveDirectoryTextBox.Text = SavePreference.DefaultSaveDirectory();
        }

        public TabControl GetTabControl()
        {
            return this.Controls.PreferencesTabControl;
        }

        /// <summary>
        /// Keeps the count label in step with the track bar as the user drags it.
        /// </summary>
        private void OnConnectionNumberChanged(object sender, EventArgs e)
        {
            this.Controls.ConnectionCountLabel.Text = this.Controls.ConnectionTrackBar.Value.ToString();
        }

        /// <summary>
        /// message and focusControl advance after each step. A failure on the save directory
        /// reports CaptionText and focuses the save box; a failure on the temp directory reports
        /// FallbackText and focuses the temp box. The save method and pollution control method are
        /// written only after both directories succeed.
        /// </summary>
        protected void ReadSavePreference(SavePreference preference)
        {
            string message = this.CaptionText;
            Control focusControl = this.Controls.SaveDirectoryTextBox;
            try
            {
                preference.saveDirectory = this.GetSaveDirectory();
                message = this.FallbackText;
                focusControl = this.Controls.TempDirectoryTextBox;
                preference.tmpDirectory = this.GetTmpDirectory();
            }
            catch (Exception)
            {
                this.Controls.PreferencesTabControl.SelectedTab = this.Controls.SaveTabPage;
                MessageBox.Show(this, message, ProjectSettingsDialog.GetRootControl(this).Text, MessageBoxButtons.OK);
                base.ActiveControl = focusControl;
                if (base.ActiveControl is TextBox)
                {
                    ((TextBox) base.ActiveControl).SelectAll();
                }
                // Rethrown after the user is told, so the caller can stop saving.
                throw;
            }
            preference.saveMethod = this.GetSaveMethod();
            preference.fileNamePollutionControlMethod = this.GetFileNamePollutionControlMethod();
        }

        /// <summary>
        /// Connection count and priority are copied first, with the priority skipped when nothing
        /// is selected. The three numbers are then parsed in order while focusControl tracks the
        /// current box. For example, "abc" in the retries box leaves the timeout already stored and
        /// the pause unchanged, and moves focus to the retries box.
        /// </summary>
        protected void ReadDownloadPreference(DownloadPreference preference)
        {
            preference.connectionNumber = this.Controls.ConnectionTrackBar.Value;
            if (this.Controls.DownloadPriorityComboBox.SelectedIndex != -1)
            {
                preference.threadPriority = this.PriorityLevels[this.Controls.DownloadPriorityComboBox.SelectedIndex];
            }
            Control focusControl = this.Controls.DownloadTimeoutTextBox;
            try
            {
                int num = int.Parse(this.Controls.DownloadTimeoutTextBox.Text);
                preference.connectionTimeoutSec = num;
                focusControl = this.Controls.DownloadRetriesTextBox;
                num = int.Parse(this.Controls.DownloadRetriesTextBox.Text);
                preference.connectionRetries = num;
                focusControl = this.Controls.DownloadPauseTextBox;
                num = int.Parse(this.Controls.DownloadPauseTextBox.Text);
                preference.connectionPauseSec = num;
            }
            catch (Exception exception)
            {
                this.Controls.PreferencesTabControl.SelectedTab = this.Controls.DownloadTabPage;
                MessageBox.Show(this, this.ErrorMessage, ProjectSettingsDialog.GetRootControl(this).Text, MessageBoxButtons.OK);
                base.ActiveControl = focusControl;
                if (focusControl is TextBox)
                {
                    ((TextBox) focusControl).SelectAll();
                }
                // Rethrown after the message, so the caller stops with the preference only partly
                // updated.
                throw exception;
            }
        }
    }
}
