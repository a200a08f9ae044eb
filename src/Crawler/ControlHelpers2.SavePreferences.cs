/*
 * Copies the settings dialog's control values into the shared Controls.preferences object and
 * keeps the dialog's enabled states in step with its checkboxes. SavePreferences fills each
 * preference section in turn, and each Apply step that finds bad input selects the relevant tab,
 * shows a message box, focuses the offending box and throws. IsBusy and CanNavigate run that save
 * and turn an exception into false. The custom cookie list keeps each Cookie in its item's Tag,
 * which AddCookieToList sets and ApplyCookiePreference reads back when saving.
 */
using System;
using System.Net;
using System.IO;
using System.Windows.Forms;
using System.Management;
using Velrinia;
using Velrinia.Application.WebSpiderFamily.UserInterface.Model;
using Velrinia.WebSpider;

namespace Crawler
{
	public partial class ControlHelpers2 : UserControl, IViewHost
	{
		#region IViewHost Members

		/// <summary>
		/// Sections are written in a fixed order and the first throw stops the rest, so sections
		/// written earlier keep their new values. For example, a bad retry count leaves the save
		/// and parsing thread priority updated but download, privacy, cookie and mirroring settings
		/// untouched.
		/// </summary>
		public void SavePreferences() {
			Preferences preferences = Controls.preferences;
			ReadSavePreference (preferences.savePreference);
			try {
				ApplyParsingPreference2 (preferences.parsingPreference);
				ReadDownloadPreference (preferences.downloadPreference);
				ApplyPrivacyPreference2 (preferences.privacyPreference);
				ApplyCookiePreference (preferences.GetCookiePreference());
				ApplyMirroringPreference (preferences.GetMirroringPreference());
			} catch (Exception e) {
				throw e;
			}
		} // SavePreferences

		public String GetTitle() {
			return DownloadManager.DecryptString (806473010, 6);
		} // GetTitle

		public String GetUrl() {
			return SpiderResponse.DecodeString (1548447233, 6);
		} // GetUrl

		public void Refresh2() {
			Controls.preferences.InitializePreferences();
		} // Refresh2

		public void Reset() {
			this.LoadPreferences();
		} // Reset

		public bool CanNavigate() {
			return this.IsBusy();
		} // CanNavigate

		/// <summary>
		/// This runs a full SavePreferences, so calling it writes the controls into the
		/// preferences. It returns true only when every section saved without an exception.
		/// </summary>
		public bool IsBusy() {
			try {
				SavePreferences();
				return true;
			} catch {
				return false;
			}
		} // IsBusy

		#endregion

		/// <summary>
		/// The thread priority is copied only when the combo box has a selection, since
		/// SelectedIndex -1 would be out of range for PriorityLevels.
		/// </summary>
		protected void ApplyParsingPreference2 (ParsingPreference parsingPreferences) {
			if (Controls.threadPriorityComboBox.SelectedIndex != -1)
				parsingPreferences.threadPriority = PriorityLevels [Controls.threadPriorityComboBox.SelectedIndex];
			// current follows whichever box is being parsed, so the catch can focus the box that
			// failed.
			Control current = Controls.connectionTimeoutTextBox;
			try {
				// Int32.Parse throws on non-numeric or out-of-range text. For example, timeout
				// "30" and retries "abc" store 30, move current to the retries box, then fail
				// there and select the retries text.
				parsingPreferences.connectionTimeoutSec = Int32.Parse (Controls.connectionTimeoutTextBox.Text);
				current = Controls.connectionRetriesTextBox;
				parsingPreferences.connectionRetries = Int32.Parse (Controls.connectionRetriesTextBox.Text);
				current = Controls.connectionPauseTextBox;
				parsingPreferences.connectionPauseSec = Int32.Parse (Controls.connectionPauseTextBox.Text);
			} catch (Exception e) {
				Controls.generalTabbedControl.SelectedTab = Controls.downloadTab;
				MessageBox.Show (this, ErrorTitle, ProjectSettingsDialog.GetRootControl (this).Text, MessageBoxButtons.OK);
				this.ActiveControl = current;
				if (this.ActiveControl is TextBox)
					((TextBox) this.ActiveControl).SelectAll();
				throw e;
			}
			// Reached only when all three numbers parsed, so a parse failure leaves
			// shouldParseScripts unchanged.
			parsingPreferences.shouldParseScripts = Controls.parseScriptsCheckBox.Checked;
			// A trimmed page info text equal to this decoded string is refused with a message and
			// an exception, before any keys are added.
			if (Controls.pageInfoTextBox.Text.Trim() == SpiderResponse.DecodeString (1548444451, 4)) {
				Controls.generalTabbedControl.SelectedTab = Controls.downloadTab;
				MessageBox.Show (this, DefaultText, ProjectSettingsDialog.GetRootControl (this).Text, MessageBoxButtons.OK);
				this.ActiveControl = Controls.pageInfoTextBox;
				if (this.ActiveControl is TextBox)
					((TextBox) this.ActiveControl).SelectAll();
				throw new Exception (MainPresenter.StatusWorker.LookupText (61047943, 6));
			}
			parsingPreferences.pageInfo.AddKeys (DownloadConstraintsPanel.SplitWords (Controls.pageInfoTextBox.Text));
		} // ApplyParsingPreference2

		protected void ApplyPrivacyPreference2 (PrivacyPreference privacyPreferences) {
			// Three outcomes: the fixed username/confirmation pair clears authentication, matching
			// entries build a new Authentication, and anything else is rejected. The first test
			// must run before the equality test, because it uses two different decoded values.
			String username = Controls.usernameTextBox.Text.Trim();
			if (username == SpiderResponse.DecodeString (1548444451, 4)
				&& Controls.confirmationTextBox.Text.Trim() == SpiderResponse.DecodeString (1548444453, 2)) {
				privacyPreferences.projectAuthentication = null;
				return;
			}
			if (username == Controls.confirmationTextBox.Text.Trim()) {
				// The password is trimmed as well, so leading or trailing spaces typed in it are
				// not stored.
				privacyPreferences.projectAuthentication = new Authentication (SpiderResponse.DecodeString (1548444448, 7), username, Controls.passwordTextBox.Text.Trim());
				return;
			}
			// On a mismatch both boxes are overwritten with decoded strings before throwing, so
			// the user must type the entries again.
			Controls.generalTabbedControl.SelectedTab = Controls.authenticationTab;
			MessageBox.Show (this, CookieAlertText, ProjectSettingsDialog.GetRootControl (this).Text, MessageBoxButtons.OK);
			Controls.usernameTextBox.Text = SpiderResponse.DecodeString (1548444454, 1);
			Controls.confirmationTextBox.Text = SpiderResponse.DecodeString (1548444453, 2);
			this.ActiveControl = Controls.usernameTextBox;
			if (this.ActiveControl is TextBox)
				((TextBox) this.ActiveControl).SelectAll();
			throw new Exception (LoginForm.DecodeString (1304425938, 0));
		} // ApplyPrivacyPreference2

		public void ApplyCookiePreference (CookiePreference cookie) {
			cookie.shouldAcceptAndReturnCookies = Controls.acceptAndReturnCookiesCheckBox.Checked;
			cookie.shouldUseCustomCookies = Controls.useCustomCookiesCheckBox.Checked;
			cookie.shouldImportInternetExplorerCookies = Controls.importInternetExplorerCookiesCheckBox.Checked;
			// With an empty list customCookies is set to an empty array, so cookies removed from
			// the list are gone after saving.
			if (Controls.customCookieListView.Items.Count > 0) {
				cookie.customCookies = new Cookie[Controls.customCookieListView.Items.Count];
				for (int i = 0; i < Controls.customCookieListView.Items.Count; i++) {
					// Each item's Tag must hold a Cookie, as AddCookieToList ensures, or the cast
					// throws InvalidCastException. The array keeps the list's order.
					cookie.customCookies [i] = (Cookie) Controls.customCookieListView.Items [i].Tag;
				}
			} else {
				cookie.customCookies = new Cookie[0];
			}
		} // ApplyCookiePreference

		public void ApplyMirroringPreference (MirroringPreference mirroring) {
			mirroring.shouldLocalizeLinks = Controls.localizeLinksCheckBox.Checked;
			mirroring.shouldAppendDefaultPageFileExtension = Controls.appendDefaultPageFileExtensionCheckBox.Checked;
			// Each radio group must have one button checked, or an exception is thrown. The two
			// checkbox values above are already stored by then.
			if (Controls.linkToMessageForExplanationRadioButton.Checked)
				mirroring.unretrievedLinkPreference = MirroringPreference.UnretrievedLinkPreference.LinkToMessageForExplanation;
			else if (Controls.linkToInternetAddressRadioButton.Checked)
				mirroring.unretrievedLinkPreference = MirroringPreference.UnretrievedLinkPreference.LinkToInternetAddress;
			else if (Controls.linkToFileDirectoryRadioButton.Checked)
				mirroring.unretrievedLinkPreference = MirroringPreference.UnretrievedLinkPreference.LinkToFileDirectory;
			else if (Controls.linkToFileLocationRadioButton.Checked)
				mirroring.unretrievedLinkPreference = MirroringPreference.UnretrievedLinkPreference.LinkToFileLocation;
			else
				throw new Exception (SpiderResponse.DecodeString (1548447266, 3));
			if (Controls.doNotConvertFileNamesRadioButton.Checked)
				mirroring.fileNameConversionPreference = MirroringPreference.FileNameConversionPreference.DoNotConvertAnyFileNames;
			else if (Controls.convertPageFileNamesRadioButton.Checked)
				mirroring.fileNameConversionPreference = MirroringPreference.FileNameConversionPreference.ConvertOnlyPageFileNames;
			else if (Controls.convertMediaFileNamesRadioButton.Checked)
				mirroring.fileNameConversionPreference = MirroringPreference.FileNameConversionPreference.ConvertOnlyMediaFileNames;
			else if (Controls.convertBothPageMediaFileNamesRadioButton.Checked)
				mirroring.fileNameConversionPreference = MirroringPreference.FileNameConversionPreference.ConvertBothPageAndMediaFileNames;
			else
				throw new Exception (PrivacyPreference.DecodeString (540448351, 5));
		} // ApplyMirroringPreference

		#region Event Handlers (or "Callbacks")

		private void OnLinkTagsClicked(object sender, EventArgs e) {
			// The editor works on the link tag collection held by the preferences' parsing
			// section, not on a control of this dialog.
			new LinkEditorForm (Controls.preferences.parsingPreference.linkTagCollection).ShowDialog(this);
		} // OnLinkTagsClicked

		private void OnButton1Click(object sender, EventArgs e) {
			// Browses for the temporary folder.
			BrowseForFolder(Controls.TempDirectoryTextBox);
		} // OnButton1Click

		private void OnButton2Click(object sender, EventArgs e) {
			// Browses for the save folder.
			BrowseForFolder(Controls.SaveDirectoryTextBox);
		} // OnButton2Click

		private void BrowseForFolder(TextBox folderBox) {
			// Starts from the folder in the box and puts the chosen one back into it.
			FolderBrowserDialog dialog = new FolderBrowserDialog();
			// The chosen path is written back only when the dialog closes with OK, so a cancel
			// leaves the box unchanged.
			dialog.SelectedPath = folderBox.Text;
			if (DialogResult.OK == dialog.ShowDialog(this))
				folderBox.Text = dialog.SelectedPath;
			dialog.Dispose();
		} // BrowseForFolder

		private void OnDownloadOptionChanged(object sender, EventArgs e) {
			// The download option control and its label are enabled only when the default download
			// radio button is not checked.
			if (Controls.useDefaultDownloadRadioButton.Checked) {
				Controls.downloadOptionControl.Enabled = false;
				Controls.downloadOptionLabel.Enabled = false;
			} else {
				Controls.downloadOptionControl.Enabled = true;
				Controls.downloadOptionLabel.Enabled = true;
			}
		} // OnDownloadOptionChanged

		private void OnCreateJobClicked(object sender, EventArgs e) {
			// Replaces the page info text with PageInfo's default keys in the word format that
			// SplitWords reads back during the save.
			Controls.pageInfoTextBox.Text = DownloadConstraintsPanel.JoinWords (PageInfo.GetDefaultKeys());
		} // OnCreateJobClicked

		private void UpdateCookieOptionsState(object sender, EventArgs e) {
			// The list and its three buttons are enabled only when custom cookies and accepting
			// cookies are both checked.
			if (Controls.useCustomCookiesCheckBox.Checked && Controls.acceptAndReturnCookiesCheckBox.Checked) {
				Controls.customCookieListView.Enabled = Controls.newCookieButton.Enabled = Controls.editCookieButton.Enabled = Controls.deleteCookieButton.Enabled = true;
			} else {
				Controls.customCookieListView.Enabled = Controls.newCookieButton.Enabled = Controls.editCookieButton.Enabled = Controls.deleteCookieButton.Enabled = false;
			}
		} // UpdateCookieOptionsState

		private void UpdateMediaOptionsState(object sender, EventArgs e) {
			// Accepting cookies gates the two dependent checkboxes. Unchecking it disables them
			// but does not clear their Checked state.
			if (Controls.acceptAndReturnCookiesCheckBox.Checked) {
				Controls.importInternetExplorerCookiesCheckBox.Enabled = true;
				Controls.useCustomCookiesCheckBox.Enabled = true;
			} else {
				Controls.importInternetExplorerCookiesCheckBox.Enabled = false;
				Controls.useCustomCookiesCheckBox.Enabled = false;
			}
			// Called directly with null arguments because that handler does not use them. This
			// makes the cookie list follow the new state, disabling it when accepting is off even
			// if custom cookies stays checked.
			UpdateCookieOptionsState (null , null);
		} // UpdateMediaOptionsState

		private void AddCookieToList(Cookie cookie) {
			// Column order Name, Value, Domain, Path must match the SubItems indexes 0 to 3 that
			// RefreshCookieItem rewrites.
			ListViewItem item = new ListViewItem (
				new
				String[] {
					cookie.Name,
					cookie.Value,
					cookie.Domain,
					cookie.Path}
				);
			item.Tag = cookie;
			Controls.customCookieListView.Items.Add (item);
		} // AddCookieToList

		private void OnAddCookieClicked(object sender, EventArgs e) {
			// A null argument opens the dialog for a new cookie, and the cookie from GetCookie is
			// listed only after OK.
			CookieEditDialog wizard = new CookieEditDialog (null);
			if (DialogResult.OK == wizard.ShowDialog(this)) {
				AddCookieToList (wizard.GetCookie());
			}
			ProxySettingsPanel.SetControlVisibility (wizard, 149, 189);
			wizard.Dispose();
		} // OnAddCookieClicked

		private void RefreshCookieItem(object sender, EventArgs e) {
			if (Controls.customCookieListView.SelectedItems.Count > 0) {
				// Only the first selected item is edited. After OK the four columns are reread
				// from the Tag cookie passed to the dialog.
				ListViewItem item = Controls.customCookieListView.SelectedItems [0];
				Cookie cookie = (Cookie) (item.Tag);
				CookieEditDialog cookiePanel = new CookieEditDialog (cookie);
				if (DialogResult.OK == cookiePanel.ShowDialog(this)) {
					item.SubItems[0].Text = cookie.Name;
					item.SubItems[1].Text = cookie.Value;
					item.SubItems[2].Text = cookie.Domain;
					item.SubItems[3].Text = cookie.Path;
				}
			}
		} // RefreshCookieItem

		private void OnRemoveCookieClicked(object sender, EventArgs e) {
			// Removes only the first selected item and does nothing when nothing is selected. The
			// change reaches the preferences at the next save.
			if (Controls.customCookieListView.SelectedItems.Count > 0)
				Controls.customCookieListView.Items.Remove (Controls.customCookieListView.SelectedItems[0]);
		} // OnRemoveCookieClicked

		private void UpdateStylesheetOption(object sender, EventArgs e) {
			// The stylesheet option is usable only while link localizing is checked.
			Controls.stylesheetOptionControl.Enabled = Controls.localizeLinksCheckBox.Checked;
		} // UpdateStylesheetOption

		#endregion
	}
}
