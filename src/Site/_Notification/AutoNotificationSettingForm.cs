/*
 * A settings dialog for the email notification options kept in the application context. The
 * constructor copies the stored options into the Email tab. The check box turns the tab's other
 * controls on or off, and OK writes the fields back. Test sends a message through
 * notifyToEmailStatic, which is public and takes every SMTP setting as an argument rather than
 * reading this form's fields. It builds the subject and body, calls Email.sendEmail, and shows an
 * alert for any error text or exception.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Velrinia.Application.WebSpiderFamily.UserInterface;
using Velrinia.Application.WebSpiderFamily.UserInterface.Config;
using Velrinia.Application.WebSpiderFamily.UserInterface.Model;
using Velrinia.Application.WebSpiderFamily.UserInterface.Model.GeneralOptions;
using Velrinia.WebSpider;

namespace Site._Notification
{
    public class AutoNotificationSettingForm : System.Windows.Forms.Form
    {
        internal System.Windows.Forms.TabControl tabControlSettings;

        internal System.Windows.Forms.Button buttonOk;
        internal System.Windows.Forms.Button buttonCancel;
        internal System.Windows.Forms.TabPage tabPageEmail;
        internal System.Windows.Forms.CheckBox checkBoxEmailMe;
        internal System.Windows.Forms.Label labelSmtpServer;
        internal System.Windows.Forms.Label labelSmtpServerAddress;
        internal System.Windows.Forms.Label labelPort;
        internal System.Windows.Forms.Label labelSmtpAuthen;
        internal System.Windows.Forms.Label labelSmtpUser;
        internal System.Windows.Forms.Label labelSmtpPassword;
        internal System.Windows.Forms.Label labelSmtpToAddress;
        internal System.Windows.Forms.TextBox textBoxSmtpAddress;
        internal System.Windows.Forms.TextBox textBoxSmptPort;
        internal System.Windows.Forms.TextBox textBoxSmtpUserName;
        internal System.Windows.Forms.TextBox textBoxSmtpPassword;
        internal System.Windows.Forms.TextBox textBoxSmtpToAddress;
        internal System.Windows.Forms.Button buttonEmailTest;
        internal System.ComponentModel.Container container = null;
        /// <summary>
        /// Read when the dialog opens and written on OK; notifyToEmailStatic also casts it to
        /// IProjectView when it is not sending a test message.
        /// </summary>
        internal IApplicationView config = null;

        public AutoNotificationSettingForm(IApplicationView config)
        {
            this.config = config;
            InitializeComponent();
            //
            // Initialize behavior of View
            //
            TextBoxEnterUtil.SetAcceptsDigitsOnly(textBoxSmptPort);
            System.Windows.Forms.ToolTip toolTip = new System.Windows.Forms.ToolTip();
            toolTip.InitialDelay = 0;
            toolTip.AutomaticDelay = 0;
            toolTip.AutoPopDelay = 0;
            toolTip.SetToolTip(textBoxSmtpAddress, "Enter the address of your SMTP server. Example: smtp.example.com");
            toolTip.SetToolTip(textBoxSmptPort, "Enter the port number of your SMTP server. Default port is 25.");
            toolTip.SetToolTip(textBoxSmtpUserName, "If needed, enter your user name or email login name for your SMPT server. Example: me@example.com");
            toolTip.SetToolTip(textBoxSmtpPassword, "If needed, enter your password for your SMPT server.");
            toolTip.SetToolTip(textBoxSmtpToAddress, "Enter your email address. Example: me@example.com");
            toolTip.SetToolTip(buttonEmailTest, "Send an email to your email address by using your entered email settings.");
            // Fills the controls before the enable state is applied, so the next call sees the
            // stored Checked value.
            showDataOnControls();
            // Called directly because setting Checked to its current value, such as false, does
            // not raise CheckedChanged, so the tab would keep its initial enable state.
            checkBoxEmailMe_CheckedChanged(null, null);
        }

        private void showDataOnControls()
        {
            NotificationOptions notifyConfig = config.getApplicationContext().generalOptions.notificationOptions;
            checkBoxEmailMe.Checked = notifyConfig.emailOptions.sendCompleteEmail;
            textBoxSmtpAddress.Text = notifyConfig.emailOptions.smtpServer;
            // Concatenating with an empty string turns the stored port number into text, for
            // example 25 becomes "25".
            textBoxSmptPort.Text = "" + notifyConfig.emailOptions.smtpPort;
            textBoxSmtpUserName.Text = notifyConfig.emailOptions.smtpUsername;
            textBoxSmtpPassword.Text = notifyConfig.emailOptions.smtpPassword;
            textBoxSmtpToAddress.Text = notifyConfig.emailOptions.smtpAddressTo;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && container != null) {
                container.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tabControlSettings = new System.Windows.Forms.TabControl();
            this.tabPageEmail = new System.Windows.Forms.TabPage();
            this.buttonEmailTest = new System.Windows.Forms.Button();
            this.textBoxSmtpToAddress = new System.Windows.Forms.TextBox();
            this.textBoxSmtpPassword = new System.Windows.Forms.TextBox();
            this.textBoxSmtpUserName = new System.Windows.Forms.TextBox();
            this.textBoxSmptPort = new System.Windows.Forms.TextBox();
            this.textBoxSmtpAddress = new System.Windows.Forms.TextBox();
            this.labelSmtpToAddress = new System.Windows.Forms.Label();
            this.labelSmtpPassword = new System.Windows.Forms.Label();
            this.labelSmtpUser = new System.Windows.Forms.Label();
            this.labelSmtpAuthen = new System.Windows.Forms.Label();
            this.labelPort = new System.Windows.Forms.Label();
            this.labelSmtpServerAddress = new System.Windows.Forms.Label();
            this.labelSmtpServer = new System.Windows.Forms.Label();
            this.checkBoxEmailMe = new System.Windows.Forms.CheckBox();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.tabControlSettings.SuspendLayout();
            this.tabPageEmail.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlSettings
            // 
            this.tabControlSettings.Controls.AddRange(new System.Windows.Forms.Control[] { this.tabPageEmail });
            this.tabControlSettings.Location = new System.Drawing.Point(10, 10);
            this.tabControlSettings.Name = "tabControlSettings";
            this.tabControlSettings.SelectedIndex = 0;
            this.tabControlSettings.Size = new System.Drawing.Size(415, 230);
            this.tabControlSettings.TabIndex = 0;
            // 
            // tabPageEmail
            // 
            this.tabPageEmail.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                       this.buttonEmailTest,
                                                                                       this.textBoxSmtpToAddress,
                                                                                       this.textBoxSmtpPassword,
                                                                                       this.textBoxSmtpUserName,
                                                                                       this.textBoxSmptPort,
                                                                                       this.textBoxSmtpAddress,
                                                                                       this.labelSmtpToAddress,
                                                                                       this.labelSmtpPassword,
                                                                                       this.labelSmtpUser,
                                                                                       this.labelSmtpAuthen,
                                                                                       this.labelPort,
                                                                                       this.labelSmtpServerAddress,
                                                                                       this.labelSmtpServer,
                                                                                       this.checkBoxEmailMe});
            this.tabPageEmail.Location = new System.Drawing.Point(4, 22);
            this.tabPageEmail.Name = "tabPageEmail";
            this.tabPageEmail.Size = new System.Drawing.Size(407, 204);
            this.tabPageEmail.TabIndex = 0;
            this.tabPageEmail.Text = "Email";
            // 
            // buttonEmailTest
            // 
            this.buttonEmailTest.Location = new System.Drawing.Point(330, 168);
            this.buttonEmailTest.Name = "buttonEmailTest";
            this.buttonEmailTest.Size = new System.Drawing.Size(63, 23);
            this.buttonEmailTest.TabIndex = 13;
            this.buttonEmailTest.Text = "Test";
            this.buttonEmailTest.Click += new EventHandler(buttonEmailTest_Click);
            // 
            // textBoxSmtpToAddress
            // 
            this.textBoxSmtpToAddress.Location = new System.Drawing.Point(152, 168);
            this.textBoxSmtpToAddress.Name = "textBoxSmtpToAddress";
            this.textBoxSmtpToAddress.Size = new System.Drawing.Size(168, 20);
            this.textBoxSmtpToAddress.TabIndex = 12;
            this.textBoxSmtpToAddress.Text = "";
            // 
            // textBoxSmtpPassword
            // 
            this.textBoxSmtpPassword.Location = new System.Drawing.Point(277, 115);
            this.textBoxSmtpPassword.Name = "textBoxSmtpPassword";
            this.textBoxSmtpPassword.PasswordChar = '*';
            this.textBoxSmtpPassword.Size = new System.Drawing.Size(115, 20);
            this.textBoxSmtpPassword.TabIndex = 11;
            this.textBoxSmtpPassword.Text = "";
            // 
            // textBoxSmtpUserName
            // 
            this.textBoxSmtpUserName.Location = new System.Drawing.Point(152, 115);
            this.textBoxSmtpUserName.Name = "textBoxSmtpUserName";
            this.textBoxSmtpUserName.Size = new System.Drawing.Size(115, 20);
            this.textBoxSmtpUserName.TabIndex = 10;
            this.textBoxSmtpUserName.Text = "";
            // 
            // textBoxSmptPort
            // 
            this.textBoxSmptPort.Location = new System.Drawing.Point(330, 62);
            this.textBoxSmptPort.Name = "textBoxSmptPort";
            this.textBoxSmptPort.Size = new System.Drawing.Size(63, 20);
            this.textBoxSmptPort.TabIndex = 9;
            this.textBoxSmptPort.Text = "";
            // 
            // textBoxSmtpAddress
            // 
            this.textBoxSmtpAddress.Location = new System.Drawing.Point(152, 62);
            this.textBoxSmtpAddress.Name = "textBoxSmtpAddress";
            this.textBoxSmtpAddress.Size = new System.Drawing.Size(168, 20);
            this.textBoxSmtpAddress.TabIndex = 8;
            this.textBoxSmtpAddress.Text = "";
            // 
            // labelSmtpToAddress
            // 
            this.labelSmtpToAddress.Location = new System.Drawing.Point(35, 168);
            this.labelSmtpToAddress.Name = "labelSmtpToAddress";
            this.labelSmtpToAddress.Size = new System.Drawing.Size(117, 23);
            this.labelSmtpToAddress.TabIndex = 7;
            this.labelSmtpToAddress.Text = "To address:";
            // 
            // labelSmtpPassword
            // 
            this.labelSmtpPassword.Location = new System.Drawing.Point(277, 97);
            this.labelSmtpPassword.Name = "labelSmtpPassword";
            this.labelSmtpPassword.TabIndex = 6;
            this.labelSmtpPassword.Text = "Password";
            // 
            // labelSmtpUser
            // 
            this.labelSmtpUser.Location = new System.Drawing.Point(152, 97);
            this.labelSmtpUser.Name = "labelSmtpUser";
            this.labelSmtpUser.TabIndex = 5;
            this.labelSmtpUser.Text = "User name";
            // 
            // labelSmtpAuthen
            // 
            this.labelSmtpAuthen.Location = new System.Drawing.Point(35, 115);
            this.labelSmtpAuthen.Name = "labelSmtpAuthen";
            this.labelSmtpAuthen.Size = new System.Drawing.Size(117, 23);
            this.labelSmtpAuthen.TabIndex = 4;
            this.labelSmtpAuthen.Text = "SMTP Authentication:";
            // 
            // labelPort
            // 
            this.labelPort.Location = new System.Drawing.Point(330, 44);
            this.labelPort.Name = "labelPort";
            this.labelPort.Size = new System.Drawing.Size(72, 23);
            this.labelPort.TabIndex = 3;
            this.labelPort.Text = "Port number";
            // 
            // labelSmtpServerAddress
            // 
            this.labelSmtpServerAddress.Location = new System.Drawing.Point(152, 44);
            this.labelSmtpServerAddress.Name = "labelSmtpServerAddress";
            this.labelSmtpServerAddress.TabIndex = 2;
            this.labelSmtpServerAddress.Text = "Address";
            // 
            // labelSmtpServer
            // 
            this.labelSmtpServer.Location = new System.Drawing.Point(35, 62);
            this.labelSmtpServer.Name = "labelSmtpServer";
            this.labelSmtpServer.Size = new System.Drawing.Size(117, 23);
            this.labelSmtpServer.TabIndex = 1;
            this.labelSmtpServer.Text = "SMTP Server:";
            // 
            // checkBoxEmailMe
            // 
            this.checkBoxEmailMe.Location = new System.Drawing.Point(20, 10);
            this.checkBoxEmailMe.Name = "checkBoxEmailMe";
            this.checkBoxEmailMe.Size = new System.Drawing.Size(284, 24);
            this.checkBoxEmailMe.TabIndex = 0;
            this.checkBoxEmailMe.Text = "Email me about project completion";
            this.checkBoxEmailMe.CheckedChanged += new System.EventHandler(this.checkBoxEmailMe_CheckedChanged);
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(265, 248);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.TabIndex = 1;
            this.buttonOk.Text = "OK";
            this.buttonOk.Click += new EventHandler(buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(350, 248);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // AutoNotificationSettingForm
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(434, 279);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.buttonCancel,
                                                                          this.buttonOk,
                                                                          this.tabControlSettings});
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AutoNotificationSettingForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Notification Settings";
            this.tabControlSettings.ResumeLayout(false);
            this.tabPageEmail.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private void checkBoxEmailMe_CheckedChanged(object sender, System.EventArgs e)
        {
            // Each control on the Email tab except the check box follows its state, so the box
            // itself can always be ticked again.
            foreach (Control control in tabPageEmail.Controls) {
                if (control != checkBoxEmailMe) {
                    control.Enabled = checkBoxEmailMe.Checked;
                }
            }
        }

        /// <summary>
        /// A null projectContext means a test: the placeholder is removed, giving "WRC Project Has
        /// Been Completed", and the body is fixed text. Otherwise $PRJ_NAME becomes the name taken
        /// from saveFilePath split on backslashes.
        /// </summary>
        private static void buildEmailSubjectMessage(ProjectContext projectContext, ref string subject, ref string message)
        {
            subject = "WRC Project ($PRJ_NAME) Has Been Completed";
            if (projectContext == null) {
                subject = subject.Replace(" ($PRJ_NAME)", "");
                message = "This is a test message.";
                return;
            }
            subject = subject.Replace("$PRJ_NAME", Util_FileSystem.getName(projectContext.saveFilePath, '\\'));
            // The count picks the plural and the listing. Below 2 the heading says "Address".
            // Below 4 every root URL is listed. From 4 up, the branch lists only the first,
            // second, "..." and last, so with five roots it lists the 1st, 2nd and 5th. That
            // branch needs getRoot to hold at least two jobs.
            int count = projectContext.mainJobAdapter.getDepth();
            message = "Starting Address" + (count < 2 ? "" : "es") + " of Project:\r\n";
            if (count < 4) {
                foreach (JobType job in projectContext.mainJobAdapter.getRoot()) {
                    message += (job.url + "\r\n");
                }
            } else {
                JobType[] jobs = projectContext.mainJobAdapter.getRoot();
                message += (jobs[0].url + "\r\n");
                message += (jobs[1].url + "\r\n...\r\n");
                message += (jobs[jobs.Length - 1].url + "\r\n");
            }
            // The save directory and the statistics text are appended after the URL list, each
            // under its own heading.
            message += ("\r\n\r\nSave Directory of Project:\r\n");
            message += projectContext.preferences.savePreference.saveDirectory;
            string stat = Statistics.buildMessage(projectContext, new MsgForm(), false);
            message += ("\r\n\r\n\r\nStatistics of Project:\r\n\r\n" + stat);
        }

        private void buttonEmailTest_Click(object sender, System.EventArgs e)
        {
            notifyToEmail(true);
        }

        private bool notifyToEmail(bool test)
        {
            // An empty port box becomes 25. The parse runs before notifyToEmailStatic's try block,
            // so a failing parse is not turned into the alert. Test uses the typed values without
            // saving them.
            return notifyToEmailStatic(this, config,
                test, textBoxSmtpAddress.Text, (textBoxSmptPort.Text.Equals("") ? 25 : int.Parse(textBoxSmptPort.Text)),
                textBoxSmtpUserName.Text,
                textBoxSmtpPassword.Text, textBoxSmtpToAddress.Text);
        }

        public static bool notifyToEmailStatic(Form form, IApplicationView config,
            bool test, string smtpAddress, int smtpPort,
            string smtpUsername, string smtpPassword, string smtpToAddress)
        {
            string sendMessage = null;
            try {
                string subject = null, message = null;
                // A test passes null, so no project is needed. Otherwise config must also be an
                // IProjectView; a failed cast is caught below and reported like a send failure.
                buildEmailSubjectMessage(test ? null : ((IProjectView)config).getProjectContext(), ref subject, ref message);
                // SMTP authentication is requested only when the user name has non-blank text.
                bool smtpAuthen = (smtpUsername != null && !smtpUsername.Trim().Equals(""));
                sendMessage = Email.sendEmail(smtpAuthen, smtpAddress, smtpPort, true, smtpPassword,
                    subject, smtpUsername, smtpToAddress, message);
            } catch (Exception ex) {
                sendMessage = ex.Message;
            }
            // A non-null string from Email.sendEmail, or an exception message, counts as failure;
            // null means the email went out.
            if (sendMessage != null) {
                MsgForm.showAlertMessage(form, SystemIcons.Error,
                    (form == null ? WebsiteRipperCopier.title : form.Text),
                    "A problem occurred in sending email. " + sendMessage, null);
                return false;
            }
            return true;
        }

        private void buttonCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }
        private void buttonOk_Click(object sender, EventArgs e)
        {
            // Empty text boxes are stored as null and an empty port as 25. A port that fails to
            // parse stops the handler before DialogResult is set, so the dialog stays open.
            Velrinia.Application.WebSpiderFamily.UserInterface.Model.ApplicationContext appContext = config.getApplicationContext();
            appContext.generalOptions.notificationOptions.emailOptions.sendCompleteEmail = checkBoxEmailMe.Checked;
            appContext.generalOptions.notificationOptions.emailOptions.smtpServer = (textBoxSmtpAddress.Text.Equals("") ? null : textBoxSmtpAddress.Text);
            appContext.generalOptions.notificationOptions.emailOptions.smtpAddressTo = (textBoxSmtpToAddress.Text.Equals("") ? null : textBoxSmtpToAddress.Text);
            appContext.generalOptions.notificationOptions.emailOptions.smtpPassword = (textBoxSmtpPassword.Text.Equals("") ? null : textBoxSmtpPassword.Text);
            appContext.generalOptions.notificationOptions.emailOptions.smtpUsername = (textBoxSmtpUserName.Text.Equals("") ? null : textBoxSmtpUserName.Text);
            appContext.generalOptions.notificationOptions.emailOptions.smtpPort = (textBoxSmptPort.Text.Equals("") ? 25 : int.Parse(textBoxSmptPort.Text));
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }
    }
}
