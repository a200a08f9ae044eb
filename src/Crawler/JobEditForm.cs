namespace Crawler
{
    using System;

    using System.Drawing;

    using System.Windows.Forms;

    using Velrinia.Application.WebSpiderFamily.UserInterface.Model;

    using Velrinia.WebSpider;

    /// <summary>
    /// Dialog over one JobType; the mode given to the constructor decides whether OK writes the
    /// fields back into the job.
    /// </summary>
    public class JobEditForm : Form
    {
        public static readonly short ModeCreate = 0;

        public static readonly short ModeEdit = 1;

        protected JobType Job;

        protected short Mode;

        private DownloadController.DialogControls dialogControls;

        /// <summary>
        /// Fields are filled after InitializeComponent, because the controls it creates would
        /// overwrite any earlier text.
        /// </summary>
        public JobEditForm(short mode, JobType job)
        {
            this.dialogControls.Components = null;
            this.Job = job;
            this.Mode = mode;
            this.InitializeComponent();
            // A job with no queue gets its own caption and status text, so job.queue is never read
            // when it is null.
            if (job.queue == null)
            {
                this.Text = SpiderResponse.DecodeString(1548445578, 6);
            }
            else if (job.queue.jobType == JobKind.Parsing)
            {
                this.Text = StringTable.DecodeString(1548161241, 7);
            }
            else
            {
                this.Text = LoginForm.DecodeString(1304427886, 6);
            }
            this.FillFields();
            this.SetLabelTexts();
            Velrinia.Tool.Windows.WinXPControlStyle.apply(base.Controls);
        }

        /// <summary>
        /// Only edit mode recolours the boxes that SaveFields writes back; create mode keeps the
        /// designer colours.
        /// </summary>
        protected void SetLabelTexts()
        {
            if (this.Mode != ModeEdit)
            {
                return;
            }
            this.dialogControls.PathBox.BackColor = ProjectPanel.GetHighlightColor(165, 251);
            this.dialogControls.TimeBox.BackColor = ProjectPanel.GetHighlightColor(661, 715);
            this.dialogControls.ProxyBox.BackColor = SystemColors.Window;
            this.dialogControls.ProxyPortBox.BackColor = SystemColors.Window;
        }

        protected void FillFields()
        {
            this.dialogControls.PathBox.Text = this.Job.url;
            this.dialogControls.SizeBox.Text = this.Job.level.ToString();
            // A size of -1 is shown as a fixed text instead of the number.
            if (this.Job.size == -1)
            {
                this.dialogControls.SpeedBox.Text = OptionsForm2.DecodeSecondString(338548484, 6);
            }
            else
            {
                this.dialogControls.SpeedBox.Text = this.Job.size.ToString();
            }

            if (this.Job.queue == null)
            {
                this.dialogControls.UrlBox.Text = OptionsForm2.DecodeString(708810135, 0);
            }
            else if (this.Job.queue.jobStatus == QueueKind.Pending)
            {
                this.dialogControls.UrlBox.Text = StringTable.DecodeString(1548161225, 5);
            }
            else if (this.Job.queue.jobStatus == QueueKind.Completed)
            {
                this.dialogControls.UrlBox.Text = ProxyServerOptions.DecryptString(600300489, 2);
            }
            else if (this.Job.queue.jobStatus == QueueKind.Failed)
            {
                this.dialogControls.UrlBox.Text = MainPresenter.StatusWorker.LookupText(61050087, 8);
            }
            else if (this.Job.queue.jobStatus == QueueKind.Suspended)
            {
                this.dialogControls.UrlBox.Text = OptionsForm2.DecodeString(708810121, 4);
            }
            else
            {
                this.dialogControls.UrlBox.Text = OptionsForm2.DecodeSecondString(338548486, 4);
            }

            this.dialogControls.TimeBox.Text = this.Job.description;
            // The parent folder box stays empty for a job with no tree node or a root node.
            if (this.Job.treeNode != null && this.Job.treeNode.Parent != null)
            {
                this.dialogControls.StatusBox.Text = this.Job.treeNode.Parent.Text;
            }

            // Content type and last-modified date exist only on Job2; other jobs leave these boxes
            // at their designer text.
            if (this.Job is Job2)
            {
                Job2 job2 = (Job2)this.Job;
                this.dialogControls.ProxyBox.Text = job2.type;
                this.dialogControls.ProxyPortBox.Text = job2.lastModified;
            }
        }

        /// <summary>
        /// Writes back only the address, description and the Job2 fields; depth, size, status and
        /// folder stay read-only.
        /// </summary>
        protected void SaveFields()
        {
            this.Job.url = this.dialogControls.PathBox.Text;
            if (this.Job is Job2)
            {
                ((Job2)this.Job).type = this.dialogControls.ProxyBox.Text;
                ((Job2)this.Job).lastModified = this.dialogControls.ProxyPortBox.Text;
            }
            this.Job.description = this.dialogControls.TimeBox.Text;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.dialogControls.Components != null)
            {
                this.dialogControls.Components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dialogControls.SourceGroup = new GroupBox();
            this.dialogControls.ProxyUserBox = new TextBox();
            this.dialogControls.ProxyPortBox = new TextBox();
            this.dialogControls.ProxyBox = new TextBox();
            this.dialogControls.NoteLabel = new Label();
            this.dialogControls.HintLabel = new Label();
            this.dialogControls.HeaderLabel = new Label();
            this.dialogControls.StatusBox = new TextBox();
            this.dialogControls.TimeBox = new TextBox();
            this.dialogControls.UrlBox = new TextBox();
            this.dialogControls.SpeedBox = new TextBox();
            this.dialogControls.SizeBox = new TextBox();
            this.dialogControls.PathBox = new TextBox();
            this.dialogControls.TimeLabel = new Label();
            this.dialogControls.SpeedLabel = new Label();
            this.dialogControls.StatusLabel = new Label();
            this.dialogControls.SizeLabel = new Label();
            this.dialogControls.PathLabel = new Label();
            this.dialogControls.UrlLabel = new Label();
            this.dialogControls.BrowseButton = new Button();
            this.dialogControls.StartButton = new Button();
            this.dialogControls.SourceGroup.SuspendLayout();
            BrowserView.HideControl(this, 288, 275);

            this.dialogControls.SourceGroup.Controls.AddRange(new Control[]
            {
                this.dialogControls.ProxyUserBox,
                this.dialogControls.ProxyPortBox,
                this.dialogControls.ProxyBox,
                this.dialogControls.NoteLabel,
                this.dialogControls.HintLabel,
                this.dialogControls.HeaderLabel,
                this.dialogControls.StatusBox,
                this.dialogControls.TimeBox,
                this.dialogControls.UrlBox,
                this.dialogControls.SpeedBox,
                this.dialogControls.SizeBox,
                this.dialogControls.PathBox,
                this.dialogControls.TimeLabel,
                this.dialogControls.SpeedLabel,
                this.dialogControls.StatusLabel,
                this.dialogControls.SizeLabel,
                this.dialogControls.PathLabel,
                this.dialogControls.UrlLabel
            });
            this.dialogControls.SourceGroup.FlatStyle = FlatStyle.System;
            this.dialogControls.SourceGroup.Location = new Point(10, 10);
            this.dialogControls.SourceGroup.Name = ProxyServerOptions.DecryptString(600300509, 2);
            this.dialogControls.SourceGroup.Size = new Size(454, 193);
            this.dialogControls.SourceGroup.TabIndex = 0;
            this.dialogControls.SourceGroup.TabStop = false;

            this.dialogControls.ProxyUserBox.BackColor = BrowserView.GetBorderColor(208, 234);
            this.dialogControls.ProxyUserBox.Location = new Point(112, 132);
            this.dialogControls.ProxyUserBox.Name = SpiderResponse.DecodeString(1548445594, 5);
            this.dialogControls.ProxyUserBox.Size = new Size(328, 20);
            this.dialogControls.ProxyUserBox.TabIndex = 16;
            this.dialogControls.ProxyUserBox.Text = SpiderResponse.DecodeString(1548444451, 4);

            this.dialogControls.ProxyPortBox.BackColor = BrowserView.GetBorderColor(559, 533);
            this.dialogControls.ProxyPortBox.Location = new Point(272, 74);
            this.dialogControls.ProxyPortBox.Name = OptionsForm2.DecodeString(708810116, 5);
            this.dialogControls.ProxyPortBox.Size = new Size(168, 20);
            this.dialogControls.ProxyPortBox.TabIndex = 14;
            this.dialogControls.ProxyPortBox.Text = SpiderResponse.DecodeString(1548444451, 4);

            this.dialogControls.ProxyBox.BackColor = BrowserView.GetBorderColor(1010, 968);
            this.dialogControls.ProxyBox.Location = new Point(88, 74);
            this.dialogControls.ProxyBox.Name = StringTable.DecodeString(1548161265, 3);
            this.dialogControls.ProxyBox.TabIndex = 13;
            this.dialogControls.ProxyBox.Text = SpiderResponse.DecodeString(1548444452, 3);

            this.dialogControls.NoteLabel.Location = new Point(48, 132);
            this.dialogControls.NoteLabel.Name = DownloadManager.DecryptString(806475919, 4);
            this.dialogControls.NoteLabel.Size = new Size(56, 23);
            this.dialogControls.NoteLabel.TabIndex = 7;
            this.dialogControls.NoteLabel.Text = OptionsForm2.DecodeString(708810154, 1);

            this.dialogControls.HintLabel.Location = new Point(204, 76);
            this.dialogControls.HintLabel.Name = MainPresenter.StatusWorker.LookupText(61050102, 2);
            this.dialogControls.HintLabel.Size = new Size(76, 23);
            this.dialogControls.HintLabel.TabIndex = 5;
            this.dialogControls.HintLabel.Text = LoginForm.DecodeString(1304427891, 1);

            this.dialogControls.HeaderLabel.Location = new Point(48, 76);
            this.dialogControls.HeaderLabel.Name = SpiderResponse.DecodeString(1548445677, 0);
            this.dialogControls.HeaderLabel.Size = new Size(32, 23);
            this.dialogControls.HeaderLabel.TabIndex = 4;
            this.dialogControls.HeaderLabel.Text = OptionsForm2.DecodeSecondString(338548504, 0);

            this.dialogControls.StatusBox.BackColor = BrowserView.GetBorderColor(449, 507);
            this.dialogControls.StatusBox.Location = new Point(112, 161);
            this.dialogControls.StatusBox.Name = PrivacyPreference.Ⴃ(540450637, 8);
            this.dialogControls.StatusBox.Size = new Size(328, 20);
            this.dialogControls.StatusBox.TabIndex = 17;
            this.dialogControls.StatusBox.Text = SpiderResponse.DecodeString(1548444451, 4);

            this.dialogControls.TimeBox.BackColor = BrowserView.GetBorderColor(772, 830);
            this.dialogControls.TimeBox.Location = new Point(112, 103);
            this.dialogControls.TimeBox.Name = OptionsForm2.DecodeString(708810200, 7);
            this.dialogControls.TimeBox.Size = new Size(328, 20);
            this.dialogControls.TimeBox.TabIndex = 15;
            this.dialogControls.TimeBox.Text = SpiderResponse.DecodeString(1548444463, 8);

            this.dialogControls.UrlBox.BackColor = BrowserView.GetBorderColor(876, 854);
            this.dialogControls.UrlBox.Location = new Point(368, 45);
            this.dialogControls.UrlBox.Name = LoginForm.DecodeString(1304427841, 3);
            this.dialogControls.UrlBox.Size = new Size(72, 20);
            this.dialogControls.UrlBox.TabIndex = 12;
            this.dialogControls.UrlBox.Text = SpiderResponse.DecodeString(1548444454, 1);

            this.dialogControls.SpeedBox.BackColor = BrowserView.GetBorderColor(311, 269);
            this.dialogControls.SpeedBox.Location = new Point(192, 45);
            this.dialogControls.SpeedBox.Name = OptionsForm2.DecodeSecondString(338548507, 4);
            this.dialogControls.SpeedBox.Size = new Size(120, 20);
            this.dialogControls.SpeedBox.TabIndex = 11;
            this.dialogControls.SpeedBox.Text = SpiderResponse.DecodeString(1548444449, 6);

            this.dialogControls.SizeBox.BackColor = BrowserView.GetBorderColor(317, 263);
            this.dialogControls.SizeBox.Location = new Point(88, 45);
            this.dialogControls.SizeBox.Name = DownloadManager.DecryptString(806475931, 0);
            this.dialogControls.SizeBox.Size = new Size(32, 20);
            this.dialogControls.SizeBox.TabIndex = 10;
            this.dialogControls.SizeBox.Text = SpiderResponse.DecodeString(1548444453, 2);

            this.dialogControls.PathBox.BackColor = BrowserView.GetBorderColor(756, 718);
            this.dialogControls.PathBox.Location = new Point(88, 16);
            this.dialogControls.PathBox.Name = SpiderResponse.DecodeString(1548445693, 4);
            this.dialogControls.PathBox.Size = new Size(352, 20);
            this.dialogControls.PathBox.TabIndex = 9;
            this.dialogControls.PathBox.Text = SpiderResponse.DecodeString(1548444454, 1);

            this.dialogControls.TimeLabel.Location = new Point(48, 160);
            this.dialogControls.TimeLabel.Name = StringTable.DecodeString(1548161252, 0);
            this.dialogControls.TimeLabel.Size = new Size(48, 16);
            this.dialogControls.TimeLabel.TabIndex = 8;
            this.dialogControls.TimeLabel.Text = DownloadManager.DecryptString(806475949, 7);

            this.dialogControls.SpeedLabel.Location = new Point(48, 104);
            this.dialogControls.SpeedLabel.Name = ProxyServerOptions.DecryptString(600300792, 0);
            this.dialogControls.SpeedLabel.Size = new Size(64, 20);
            this.dialogControls.SpeedLabel.TabIndex = 6;
            this.dialogControls.SpeedLabel.Text = PrivacyPreference.Ⴃ(540450742, 1);

            this.dialogControls.StatusLabel.Location = new Point(328, 48);
            this.dialogControls.StatusLabel.Name = StartupController.DecodeString(527352119, 2);
            this.dialogControls.StatusLabel.Size = new Size(40, 16);
            this.dialogControls.StatusLabel.TabIndex = 3;
            this.dialogControls.StatusLabel.Text = SpiderResponse.DecodeString(1548445684, 0);

            this.dialogControls.SizeLabel.Location = new Point(136, 48);
            this.dialogControls.SizeLabel.Name = DownloadManager.DecryptString(806475940, 1);
            this.dialogControls.SizeLabel.Size = new Size(64, 14);
            this.dialogControls.SizeLabel.TabIndex = 2;
            this.dialogControls.SizeLabel.Text = OptionsForm2.DecodeString(708810191, 5);

            this.dialogControls.PathLabel.Location = new Point(48, 48);
            this.dialogControls.PathLabel.Name = PrivacyPreference.Ⴃ(540450725, 0);
            this.dialogControls.PathLabel.Size = new Size(40, 16);
            this.dialogControls.PathLabel.TabIndex = 1;
            this.dialogControls.PathLabel.Text = StringTable.DecodeString(1548161172, 0);

            this.dialogControls.UrlLabel.Location = new Point(48, 20);
            this.dialogControls.UrlLabel.Name = OptionsForm2.DecodeString(708810238, 2);
            this.dialogControls.UrlLabel.Size = new Size(40, 12);
            this.dialogControls.UrlLabel.TabIndex = 0;
            this.dialogControls.UrlLabel.Text = ProxyServerOptions.DecryptString(600301393, 3);

            this.dialogControls.BrowseButton.FlatStyle = FlatStyle.System;
            this.dialogControls.BrowseButton.Location = new Point(160, 211);
            this.dialogControls.BrowseButton.Name = MainPresenter.StatusWorker.LookupText(61050833, 1);
            this.dialogControls.BrowseButton.TabIndex = 18;
            this.dialogControls.BrowseButton.Text = MainPresenter.StatusWorker.LookupText(61050761, 6);
            this.dialogControls.BrowseButton.Click += this.OnOkClick;

            this.dialogControls.StartButton.DialogResult = DialogResult.Cancel;
            this.dialogControls.StartButton.FlatStyle = FlatStyle.System;
            this.dialogControls.StartButton.Location = new Point(255, 211);
            this.dialogControls.StartButton.Name = PrivacyPreference.Ⴃ(540449624, 4);
            this.dialogControls.StartButton.TabIndex = 19;
            this.dialogControls.StartButton.Text = StartupController.DecodeString(527353112, 4);
            this.dialogControls.StartButton.Click += this.OnCancelClick;

            base.AcceptButton = this.dialogControls.BrowseButton;
            base.AutoScaleBaseSize = new Size(5, 13);
            base.CancelButton = this.dialogControls.StartButton;
            base.ClientSize = new Size(474, 242);
            base.Controls.AddRange(new Control[]
            {
                this.dialogControls.StartButton,
                this.dialogControls.BrowseButton,
                this.dialogControls.SourceGroup
            });
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = MainPresenter.StatusWorker.LookupText(61049607, 7);
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.dialogControls.SourceGroup.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        private void OnOkClick(object sender, EventArgs e)
        {
            // In create mode OK returns without touching the job, so the caller must read the
            // fields itself.
            if (this.Mode == ModeEdit)
            {
                this.SaveFields();
            }
            this.DialogResult = DialogResult.OK;
        }

        private void OnCancelClick(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
