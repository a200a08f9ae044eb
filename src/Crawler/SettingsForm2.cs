/*
 * Edits the mail notification settings held in the host's application context: an enabled flag,
 * server, port, user name, password and recipient. The constructor builds the controls, adds
 * tooltips, copies the stored values into the boxes and then enables or disables the fields to
 * match the check box. OK writes the box contents back into the same context object. The test
 * button and the public AuthenticateUser build a subject and body, hand them to
 * MailSender.SendMail and show any error in a notice dialog.
 */
namespace Crawler
{
    using Velrinia.Application.WebSpiderFamily.UserInterface.Model;
    using Velrinia.WebSpider;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class SettingsForm2 : Form
    {
        /// <summary>
        /// Holds the host view, the component container and every child control; all methods reach
        /// the controls through this field.
        /// </summary>
        private DownloadController.OptionsControls controls;

        public SettingsForm2(IMainView mainView)
        {
            this.controls.ComponentList = null;
            this.controls.Host = null;
            // Host must be set before LoadSettings, which reads the application context through
            // it. ComponentList stays null here, so Dispose skips the container unless something
            // else assigns it.
            this.controls.Host = mainView;
            this.InitializeComponent();
            // Runs after InitializeComponent because LimitBox, the box that holds the port, only
            // exists once that call has created it.
            KeyInputFilter.AttachFilter(this.controls.LimitBox);
            ToolTip tip = new ToolTip();
            BrowserSessionController.SetToolTipDelay(tip, 0, 459, 448);
            Preferences.SetAutomaticDelay(tip, 0, 800, 890);
            OptionsForm2.SetToolTipAutoPopDelay(tip, 0, 865, 893);
            SettingsStore.SaveException.SetToolTipText(tip, this.controls.FolderBox, MainPresenter.StatusWorker.LookupText(61050124, 5), 231, 210);
            SettingsStore.SaveException.SetToolTipText(tip, this.controls.LimitBox, PrivacyPreference.DecodeString(540449472, 0), 76, 121);
            SettingsStore.SaveException.SetToolTipText(tip, this.controls.DelayBox, SpiderResponse.DecodeString(1548444302, 5), 830, 779);
            SettingsStore.SaveException.SetToolTipText(tip, this.controls.RetryBox, OptionsForm2.DecodeString(708809263, 1), 81, 100);
            tip.SetToolTip(this.controls.TimeoutBox, LoginForm.DecodeString(1304428521, 5));
            tip.SetToolTip(this.controls.FolderButton, StringTable.DecodeString(1548162069, 3));
            // The explicit OnMailEnabledChanged call is needed because setting the check box to
            // its existing value raises no CheckedChanged event. When Enabled is stored as false,
            // the fields would otherwise stay enabled.
            this.LoadSettings();
            this.OnMailEnabledChanged(null, null);
        }

        private void LoadSettings()
        {
            // Maps each Mail field to one box. The port is shown as text, and the password goes
            // into RetryBox, which masks input with '*'.
            GeneralOptions.NotificationOptions other = this.controls.Host.GetAppContext().generalOptions.notification;
            OptionBinder.SetCheckBoxChecked(this.controls.AutoStartCheck, other.Mail.Enabled, 1023, 910);
            JobType.SetControlText(this.controls.FolderBox, other.Mail.Server, 470, 420);
            JobType.SetControlText(this.controls.LimitBox, other.Mail.Port.ToString(), 893, 783);
            JobType.SetControlText(this.controls.DelayBox, other.Mail.UserName, 905, 1019);
            this.controls.RetryBox.Text = other.Mail.Password;
            this.controls.TimeoutBox.Text = other.Mail.Recipient;
        }

        /// <summary>
        /// Disposes the component container only on an explicit dispose and only when one was
        /// assigned, then lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.controls.ComponentList != null)
                {
                    SettingsStore.SaveException.DisposeContainer(this.controls.ComponentList, 190, 192);
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Suspends layout, then places the tab control, one tab page and the OK and Cancel
        /// buttons. It gives every control a position, size, name, text and tab index, and wires
        /// the Click and CheckedChanged handlers. It resumes layout only at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.controls.OptionsTabs = new TabControl();
            this.controls.GeneralTab = new TabPage();
            this.controls.FolderButton = new Button();
            this.controls.TimeoutBox = new TextBox();
            this.controls.RetryBox = new TextBox();
            this.controls.DelayBox = new TextBox();
            this.controls.LimitBox = new TextBox();
            this.controls.FolderBox = new TextBox();
            this.controls.ThreadLabel = new Label();
            this.controls.AgentLabel = new Label();
            this.controls.TimeoutLabel = new Label();
            this.controls.RetryLabel = new Label();
            this.controls.DelayLabel = new Label();
            this.controls.LimitLabel = new Label();
            this.controls.FolderLabel = new Label();
            this.controls.AutoStartCheck = new CheckBox();
            this.controls.OkButton = new Button();
            this.controls.CancelButton = new Button();
            ControlHelper.SuspendControlLayout(this.controls.OptionsTabs, 737, 725);
            ControlHelper.SuspendControlLayout(this.controls.GeneralTab, 395, 447);
            BrowserView.HideControl(this, 1009, 962);
            Utilities.GetControls(this.controls.OptionsTabs, 703, 754).AddRange(new Control[] { this.controls.GeneralTab });
            MainWindow.SetControlLocation(this.controls.OptionsTabs, new Point(10, 10), 936, 914);
            OptionsForm.SetControlName(this.controls.OptionsTabs, MainPresenter.StatusWorker.LookupText(61050199, 3), 958, 896);
            StreamHelper.TabHelper.SetSelectedIndex(this.controls.OptionsTabs, 0, 891, 869);
            OptionBinder.SetControlSize(this.controls.OptionsTabs, new Size(415, 230), 299, 269);
            GeneralOptions.SetTabIndex(this.controls.OptionsTabs, 0, 164, 178);
            Utilities.GetControls(this.controls.GeneralTab, 107, 38).AddRange(new Control[] { this.controls.FolderButton, this.controls.TimeoutBox, this.controls.RetryBox, this.controls.DelayBox, this.controls.LimitBox, this.controls.FolderBox, this.controls.ThreadLabel, this.controls.AgentLabel, this.controls.TimeoutLabel, this.controls.RetryLabel, this.controls.DelayLabel, this.controls.LimitLabel, this.controls.FolderLabel, this.controls.AutoStartCheck });
            MainWindow.SetControlLocation(this.controls.GeneralTab, new Point(4, 22), 419, 409);
            OptionsForm.SetControlName(this.controls.GeneralTab, OptionsForm2.DecodeString(708809332, 3), 46, 16);
            OptionBinder.SetControlSize(this.controls.GeneralTab, new Size(407, 204), 501, 467);
            MainPresenter.SetTabImageIndex(this.controls.GeneralTab, 0, 845, 807);
            JobType.SetControlText(this.controls.GeneralTab, StringTable.DecodeString(1548162522, 0), 81, 35);
            MainWindow.SetControlLocation(this.controls.FolderButton, new Point(330, 168), 228, 222);
            OptionsForm.SetControlName(this.controls.FolderButton, PrivacyPreference.DecodeString(540449026, 1), 327, 377);
            OptionBinder.SetControlSize(this.controls.FolderButton, new Size(63, 23), 653, 683);
            GeneralOptions.SetTabIndex(this.controls.FolderButton, 13, 839, 849);
            JobType.SetControlText(this.controls.FolderButton, StartupController.DecodeString(527353017, 1), 433, 451);
            Authentication.AddClickHandler(this.controls.FolderButton, new EventHandler(this.OnTestClick), 406, 421);
            MainWindow.SetControlLocation(this.controls.TimeoutBox, new Point(152, 168), 814, 788);
            OptionsForm.SetControlName(this.controls.TimeoutBox, OptionsForm2.DecodeString(708809325, 5), 838, 888);
            OptionBinder.SetControlSize(this.controls.TimeoutBox, new Size(168, 20), 975, 1001);
            GeneralOptions.SetTabIndex(this.controls.TimeoutBox, 12, 887, 865);
            JobType.SetControlText(this.controls.TimeoutBox, SpiderResponse.DecodeString(1548444453, 2), 289, 339);
            MainWindow.SetControlLocation(this.controls.RetryBox, new Point(277, 115), 955, 897);
            OptionsForm.SetControlName(this.controls.RetryBox, OptionsForm2.DecodeSecondString(338547190, 7), 156, 162);
            ControlHelpers3.SetPasswordChar(this.controls.RetryBox, '*', 169, 177);
            OptionBinder.SetControlSize(this.controls.RetryBox, new Size(115, 20), 620, 586);
            GeneralOptions.SetTabIndex(this.controls.RetryBox, 11, 305, 295);
            JobType.SetControlText(this.controls.RetryBox, SpiderResponse.DecodeString(1548444463, 8), 168, 218);
            MainWindow.SetControlLocation(this.controls.DelayBox, new Point(152, 115), 161, 155);
            OptionsForm.SetControlName(this.controls.DelayBox, DownloadManager.DecryptString(806477447, 5), 629, 587);
            OptionBinder.SetControlSize(this.controls.DelayBox, new Size(115, 20), 992, 966);
            GeneralOptions.SetTabIndex(this.controls.DelayBox, 10, 1004, 1018);
            JobType.SetControlText(this.controls.DelayBox, SpiderResponse.DecodeString(1548444451, 4), 107, 25);
            MainWindow.SetControlLocation(this.controls.LimitBox, new Point(330, 62), 780, 822);
            OptionsForm.SetControlName(this.controls.LimitBox, OptionsForm2.DecodeString(708809363, 2), 648, 694);
            OptionBinder.SetControlSize(this.controls.LimitBox, new Size(63, 20), 775, 801);
            GeneralOptions.SetTabIndex(this.controls.LimitBox, 9, 859, 845);
            JobType.SetControlText(this.controls.LimitBox, SpiderResponse.DecodeString(1548444449, 6), 500, 390);
            MainWindow.SetControlLocation(this.controls.FolderBox, new Point(152, 62), 867, 857);
            OptionsForm.SetControlName(this.controls.FolderBox, ProxyServerOptions.DecryptString(600301029, 8), 952, 902);
            OptionBinder.SetControlSize(this.controls.FolderBox, new Size(168, 20), 830, 792);
            GeneralOptions.SetTabIndex(this.controls.FolderBox, 8, 818, 804);
            JobType.SetControlText(this.controls.FolderBox, SpiderResponse.DecodeString(1548444449, 6), 754, 640);
            MainWindow.SetControlLocation(this.controls.ThreadLabel, new Point(35, 168), 254, 196);
            OptionsForm.SetControlName(this.controls.ThreadLabel, ProxyServerOptions.DecryptString(600301042, 8), 749, 723);
            OptionBinder.SetControlSize(this.controls.ThreadLabel, new Size(117, 23), 877, 843);
            GeneralOptions.SetTabIndex(this.controls.ThreadLabel, 7, 695, 673);
            JobType.SetControlText(this.controls.ThreadLabel, PrivacyPreference.DecodeString(540449137, 4), 841, 827);
            MainWindow.SetControlLocation(this.controls.AgentLabel, new Point(277, 97), 53, 15);
            OptionsForm.SetControlName(this.controls.AgentLabel, StartupController.DecodeString(527353018, 5), 472, 486);
            GeneralOptions.SetTabIndex(this.controls.AgentLabel, 6, 807, 817);
            JobType.SetControlText(this.controls.AgentLabel, PrivacyPreference.DecodeString(540449527, 2), 946, 960);
            MainWindow.SetControlLocation(this.controls.TimeoutLabel, new Point(152, 97), 581, 639);
            OptionsForm.SetControlName(this.controls.TimeoutLabel, DownloadManager.DecryptString(806477483, 3), 33, 31);
            GeneralOptions.SetTabIndex(this.controls.TimeoutLabel, 5, 839, 849);
            JobType.SetControlText(this.controls.TimeoutLabel, SpiderResponse.DecodeString(1548444236, 6), 647, 757);
            MainWindow.SetControlLocation(this.controls.RetryLabel, new Point(35, 115), 2, 56);
            OptionsForm.SetControlName(this.controls.RetryLabel, PrivacyPreference.DecodeString(540449126, 5), 734, 736);
            OptionBinder.SetControlSize(this.controls.RetryLabel, new Size(117, 23), 129, 167);
            GeneralOptions.SetTabIndex(this.controls.RetryLabel, 4, 567, 545);
            JobType.SetControlText(this.controls.RetryLabel, StringTable.DecodeString(1548162497, 3), 825, 843);
            MainWindow.SetControlLocation(this.controls.DelayLabel, new Point(330, 44), 250, 192);
            OptionsForm.SetControlName(this.controls.DelayLabel, SpiderResponse.DecodeString(1548443951, 0), 908, 946);
            OptionBinder.SetControlSize(this.controls.DelayLabel, new Size(72, 23), 896, 934);
            GeneralOptions.SetTabIndex(this.controls.DelayLabel, 3, 876, 890);
            JobType.SetControlText(this.controls.DelayLabel, OptionsForm2.DecodeSecondString(338547140, 3), 100, 22);
            MainWindow.SetControlLocation(this.controls.LimitLabel, new Point(152, 44), 120, 66);
            OptionsForm.SetControlName(this.controls.LimitLabel, OptionsForm2.DecodeString(708809403, 4), 571, 517);
            GeneralOptions.SetTabIndex(this.controls.LimitLabel, 2, 4, 18);
            JobType.SetControlText(this.controls.LimitLabel, OptionsForm2.DecodeString(708809246, 2), 64, 50);
            MainWindow.SetControlLocation(this.controls.FolderLabel, new Point(35, 62), 597, 623);
            OptionsForm.SetControlName(this.controls.FolderLabel, StringTable.DecodeString(1548162556, 1), 929, 927);
            OptionBinder.SetControlSize(this.controls.FolderLabel, new Size(117, 23), 971, 1005);
            this.controls.FolderLabel.TabIndex = 1;
            this.controls.FolderLabel.Text = DownloadManager.DecryptString(806477499, 3);
            this.controls.AutoStartCheck.Location = new Point(20, 10);
            this.controls.AutoStartCheck.Name = ProxyServerOptions.DecryptString(600300564, 3);
            this.controls.AutoStartCheck.Size = new Size(284, 24);
            this.controls.AutoStartCheck.TabIndex = 0;
            this.controls.AutoStartCheck.Text = MainPresenter.StatusWorker.LookupText(61050217, 8);
            this.controls.AutoStartCheck.CheckedChanged += new EventHandler(this.OnMailEnabledChanged);
            this.controls.OkButton.Location = new Point(265, 248);
            this.controls.OkButton.Name = OptionsForm2.DecodeString(708809066, 7);
            this.controls.OkButton.TabIndex = 1;
            this.controls.OkButton.Text = MainPresenter.StatusWorker.LookupText(61050763, 4);
            this.controls.OkButton.Click += new EventHandler(this.OnOkClick);
            this.controls.CancelButton.DialogResult = DialogResult.Cancel;
            this.controls.CancelButton.Location = new Point(350, 248);
            this.controls.CancelButton.Name = PrivacyPreference.DecodeString(540449626, 6);
            this.controls.CancelButton.TabIndex = 2;
            this.controls.CancelButton.Text = StartupController.DecodeString(527353115, 7);
            this.controls.CancelButton.Click += new EventHandler(this.OnCancelClick);
            base.AcceptButton = this.controls.OkButton;
            this.AutoScaleBaseSize = new Size(5, 13);
            base.CancelButton = this.controls.CancelButton;
            base.ClientSize = new Size(434, 279);
            base.Controls.AddRange(new Control[] { this.controls.CancelButton, this.controls.OkButton, this.controls.OptionsTabs });
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = LoginForm.DecodeString(1304428508, 4);
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = DownloadManager.DecryptString(806477495, 0);
            this.controls.OptionsTabs.ResumeLayout(false);
            this.controls.GeneralTab.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Enables or disables the other 13 controls on the tab page, the test button included, to
        /// match the check box. Unchecking it greys out every field, so no test can be sent while
        /// mail is off.
        /// </summary>
        private void OnMailEnabledChanged(object sender, EventArgs e)
        {
            foreach (Control control in Utilities.GetControls(this.controls.GeneralTab, 909, 960))
            {
                if (control != this.controls.AutoStartCheck)
                {
                    LoginForm.SetEnabled(control, IsChecked(this.controls.AutoStartCheck, 145, 212), 68, 104);
                }
            }
        }

        /// <summary>
        /// Fills subject and body through ref parameters. A null project produces fixed test texts
        /// and returns early. Otherwise the subject gets the part of the save path after a
        /// backslash, and the job count picks one of two headings. Below four jobs every URL is
        /// listed. With four or more, only the first, the second and the last are listed, so for 6
        /// jobs that is indexes 0, 1 and 5. The save directory and a status report are then
        /// appended.
        /// </summary>
        private static void BuildReport(ProjectContext project, ref string subject, ref string body)
        {
            subject = LoginForm.DecodeString(1304428472, 2);
            if (project == null)
            {
                subject = LinkClassifier.ReplaceOrJoin(subject, MainPresenter.StatusWorker.LookupText(61050249, 4), SpiderResponse.DecodeString(1548444451, 4), 559, 569);
                body = PrivacyPreference.DecodeString(540449111, 2);
                return;
            }
            subject = LinkClassifier.ReplaceOrJoin(subject, PrivacyPreference.DecodeString(540449097, 6), UrlHelper.ExtractAfterDelimiter(project.saveFilePath, '\\'), 700, 682);
            int num = project.mainJobAdapter.JobCount();
            body = LinkClassifier.ReplaceOrJoin(SpiderResponse.DecodeString(1548443962, 1), (num < 2) ? SpiderResponse.DecodeString(1548444454, 1) : DownloadManager.DecryptString(806477403, 4), StringTable.DecodeString(1548162538, 1), 431, 440);
            if (num < 4)
            {
                JobType[] jobArray = project.mainJobAdapter.GetJobs();
                for (int i = 0; i < jobArray.Length; i++)
                {
                    JobType type = jobArray[i];
                    body = LinkClassifier.ReplaceOrJoin(body, type.url, OptionsForm2.DecodeSecondString(338547584, 7), 316, 299);
                }
            }
            else
            {
                JobType[] types2 = project.mainJobAdapter.GetJobs();
                body = LinkClassifier.ReplaceOrJoin(body, types2[0].url, OptionsForm2.DecodeSecondString(338547584, 7), 948, 931);
                body = LinkClassifier.ReplaceOrJoin(body, types2[1].url, StringTable.DecodeString(1548162457, 1), 488, 511);
                body = LinkClassifier.ReplaceOrJoin(body, types2[types2.Length - 1].url, OptionsForm2.DecodeSecondString(338547585, 6), 114, 101);
            }
            body = CollectionHelpers.Concat(body, StringTable.DecodeString(1548162442, 4), 712, 720);
            body = body + project.preferences.savePreference.saveDirectory;
            string str = MainPresenter.BuildStatusReport(project, new MessageDialog(), false);
            body = (body + PrivacyPreference.DecodeString(540449211, 0)) + str;
        }

        /// <summary>
        /// Sends a test using whatever is currently typed in the boxes, not the stored settings,
        /// and ignores the result.
        /// </summary>
        private void OnTestClick(object sender, EventArgs e)
        {
            this.SendMessage(true);
        }

        /// <summary>
        /// Reads server, port, user name, password and recipient straight from the boxes. The port
        /// text is converted with ParseInt before the call.
        /// </summary>
        private bool SendMessage(bool isTest)
        {
            return AuthenticateUser(this, this.controls.Host, isTest, Authentication.GetControlText(this.controls.FolderBox, 845, 835), DownloadConstrains.FileTypeSizeInfo.ParseInt(Authentication.GetControlText(this.controls.LimitBox, 45, 35), 423, 424), Authentication.GetControlText(this.controls.DelayBox, 74, 68), this.controls.RetryBox.Text, this.controls.TimeoutBox.Text);
        }

        /// <summary>
        /// Builds the report and sends one mail, passing the project only when isTest is false.
        /// Authentication is requested only for a non-null user name whose trimmed text differs
        /// from one fixed decoded string. Any exception becomes the error text. SendMail's return
        /// value is treated as an error message, and null means success. On failure a notice is
        /// shown, captioned with the owner's text or AppResources.gv when no owner is given, and
        /// false is returned.
        /// </summary>
        public static bool AuthenticateUser(Form owner, IMainView view, bool isTest, string server, int port, string userName, string password, string recipient)
        {
            string error = null;
            try
            {
                string subject = null;
                string body = null;
                ProjectContext project;
                if (isTest)
                {
                    project = null;
                }
                else
                {
                    project = view.GetProjectContext();
                }
                BuildReport(project, ref subject, ref body);
                bool useAuthentication = false;
                if (userName != null)
                {
                    useAuthentication = !PreferenceForm.IsEqual(StreamHelper.TrimText(userName, 964, 1004), SpiderResponse.DecodeString(1548444463, 8), 1, 73);
                }
                error = MailSender.SendMail(useAuthentication, server, port, true, password, subject, userName, recipient, body);
            }
            catch (Exception exception)
            {
                error = DownloadConstrains.GetExceptionMessage(exception, 299, 261);
            }
            if (error != null)
            {
                MessageDialog.ShowNotice(owner, MemoryOptions.GetErrorIcon(882, 774), (owner == null) ? AppResources.gv : Authentication.GetControlText(owner, 402, 412), ProxyServerOptions.DecryptString(600300579, 2) + error, null);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sets the Cancel result explicitly before closing, which matches the DialogResult already
        /// assigned to the Cancel button.
        /// </summary>
        private void OnCancelClick(object sender, EventArgs e)
        {
            LinkTag.SetDialogResult(this, DialogResult.Cancel, 649, 644);
            base.Close();
        }

        /// <summary>
        /// Writes back into the live context object. Each text box is stored as null when its text
        /// equals a fixed decoded string. The port becomes 25 when the box holds one particular
        /// decoded string, otherwise int.Parse of the box text.
        /// </summary>
        private void OnOkClick(object sender, EventArgs e)
        {
            Velrinia.Application.WebSpiderFamily.UserInterface.Model.ApplicationContext context = this.controls.Host.GetAppContext();
            context.generalOptions.notification.Mail.Enabled = IsChecked(this.controls.AutoStartCheck, 756, 689);
            context.generalOptions.notification.Mail.Server = PreferenceForm.IsEqual(Authentication.GetControlText(this.controls.FolderBox, 124, 114), SpiderResponse.DecodeString(1548444450, 5), 836, 780) ? null : Authentication.GetControlText(this.controls.FolderBox, 1013, 1019);
            context.generalOptions.notification.Mail.Recipient = PreferenceForm.IsEqual(Authentication.GetControlText(this.controls.TimeoutBox, 898, 908), SpiderResponse.DecodeString(1548444449, 6), 901, 973) ? null : Authentication.GetControlText(this.controls.TimeoutBox, 999, 1001);
            context.generalOptions.notification.Mail.Password = PreferenceForm.IsEqual(Authentication.GetControlText(this.controls.RetryBox, 695, 697), SpiderResponse.DecodeString(1548444455, 0), 912, 984) ? null : Authentication.GetControlText(this.controls.RetryBox, 770, 780);
            context.generalOptions.notification.Mail.UserName = PreferenceForm.IsEqual(Authentication.GetControlText(this.controls.DelayBox, 87, 89), SpiderResponse.DecodeString(1548444455, 0), 325, 269) ? null : this.controls.DelayBox.Text;
            context.generalOptions.notification.Mail.Port = this.controls.LimitBox.Text.Equals(SpiderResponse.DecodeString(1548444448, 7)) ? 25 : int.Parse(this.controls.LimitBox.Text);
            base.DialogResult = DialogResult.OK;
            base.Close();
        }

        /// <summary>
        /// Returns the box's Checked state; both OnMailEnabledChanged and OnOkClick read the check
        /// box through it.
        /// </summary>
        internal static bool IsChecked(CheckBox checkBox, int key1, int key2)
        {
            return checkBox.Checked;
        }

        /// <summary>
        /// Like the two setters below it, a one-line wrapper that assigns the given value to a
        /// single property of the control passed in.
        /// </summary>
        internal static void SetDropDownStyle(ComboBox comboBox, ComboBoxStyle style, int key1, int key2)
        {
            comboBox.DropDownStyle = style;
        }

        internal static void SetLinkColor(LinkLabel linkLabel, Color color, int key1, int key2)
        {
            linkLabel.LinkColor = color;
        }

        internal static void SetRowHeadersVisible(DataGridTableStyle tableStyle, bool visible, int key1, int key2)
        {
            tableStyle.RowHeadersVisible = visible;
        }
    }
}
