/*
 * A borderless About window that also serves as a splash screen, showing a Trial or Full label,
 * the trimmed product version and the runtime version. ShowSplash keeps one form and one thread in
 * static fields and runs the form's message loop on a background STA thread; CloseSplash closes
 * that form, aborts the thread and clears both fields. Clicking the panel or logo sets
 * DialogResult to OK. OpenSupportPage builds a query string and sends it to the system handler or
 * to a given browser. Each of these paths swallows exceptions.
 */
namespace WebsiteRipperCopier
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Resources;
    using System.Threading;
    using System.Windows.Forms;

    public sealed class AboutForm : Form
    {
        internal Container components;
        internal string productId;
        internal string productVersion;
        internal PictureBox pictureBoxLogo;
        internal Label labelEnvironmentVersionNum;
        internal Label labelProductVersionNum;
        internal TextBox textBoxMachineId;
        internal Label labelId;
        internal Label labelEnvironmentVersion;
        internal Label labelProductVersion;
        internal bool isTrial;
        /// <summary>
        /// Static so that CloseSplash can reach the form and thread that ShowSplash created.
        /// </summary>
        public static AboutForm splashForm = null;
        public static Thread splashThread = null;
        internal Panel panelMain;
        internal LinkLabel linkLabelHomeSite;

        public AboutForm(string productId, string productVersion, bool isTrial, bool isSplash)
        {
            this.components = null;
            this.productId = productId;
            this.productVersion = productVersion;
            this.isTrial = isTrial;
            this.InitializeComponent();
            this.labelProductVersion.Text = (isTrial ? "Trial" : "Full") + " Version:";
            this.labelProductVersionNum.Text = productVersion.TrimEnd(new char[] { '0', '.' });
            this.labelEnvironmentVersionNum.Text = Environment.Version.ToString();
        }

        private static void RunSplash()
        {
            try
            {
                // Runs the message loop until the form closes; any exception, including one from
                // an abort, is swallowed.
                Application.Run(splashForm);
            }
            catch
            {
            }
        }

        public static void ShowSplash(string productId, string productVersion, bool isTrial)
        {
            try
            {
                // A thread left by an earlier call is aborted before a new one starts.
                if (splashThread != null)
                {
                    splashThread.Abort();
                }
                // An existing form is reused, so arguments of later calls are ignored until
                // CloseSplash sets the field back to null.
                if (splashForm == null)
                {
                    splashForm = new AboutForm(productId, productVersion, isTrial, true);
                }
                splashThread = new Thread(new ThreadStart(AboutForm.RunSplash));
                splashThread.IsBackground = true;
                // Windows Forms needs a single-threaded apartment on the thread that runs the
                // form.
                splashThread.ApartmentState = ApartmentState.STA;
                splashThread.Start();
            }
            catch
            {
            }
        }

        public static void CloseSplash()
        {
            try
            {
                if (splashForm != null)
                {
                    splashForm.Close();
                    splashForm = null;
                }
                // The thread is aborted and cleared only while it is still running.
                if ((splashThread != null) && splashThread.IsAlive)
                {
                    splashThread.Abort();
                    splashThread = null;
                }
            }
            catch
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The panel fills the form inside two pixels of dock padding, so the black form background
        /// shows as a border. The ID label and text box start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            ResourceManager resources = new ResourceManager(typeof(AboutForm));
            this.panelMain = new Panel();
            this.pictureBoxLogo = new PictureBox();
            this.labelEnvironmentVersionNum = new Label();
            this.labelProductVersionNum = new Label();
            this.textBoxMachineId = new TextBox();
            this.labelId = new Label();
            this.labelEnvironmentVersion = new Label();
            this.labelProductVersion = new Label();
            this.linkLabelHomeSite = new LinkLabel();
            this.panelMain.SuspendLayout();
            base.SuspendLayout();
            this.panelMain.BackColor = Color.White;
            this.panelMain.BackgroundImage = (Bitmap) resources.GetObject("panelMain.BackgroundImage");
            this.panelMain.Controls.AddRange(new Control[] { this.pictureBoxLogo, this.labelEnvironmentVersionNum, this.labelProductVersionNum, this.textBoxMachineId, this.labelId, this.labelEnvironmentVersion, this.labelProductVersion, this.linkLabelHomeSite });
            this.panelMain.Dock = DockStyle.Fill;
            this.panelMain.Location = new Point(2, 2);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new Size(510, 0x116);
            this.panelMain.TabIndex = 0;
            this.panelMain.Click += new EventHandler(this.panelMain_Click);
            this.pictureBoxLogo.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right);
            this.pictureBoxLogo.BackColor = Color.Transparent;
            this.pictureBoxLogo.Image = (Bitmap) resources.GetObject("pictureBoxLogo.Image");
            this.pictureBoxLogo.Location = new Point(0x75, 0x11);
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.Size = new Size(0x114, 0x84);
            this.pictureBoxLogo.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pictureBoxLogo.TabIndex = 0x11;
            this.pictureBoxLogo.TabStop = false;
            this.pictureBoxLogo.Click += new EventHandler(this.pictureBoxLogo_Click);
            this.labelEnvironmentVersionNum.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right);
            this.labelEnvironmentVersionNum.Location = new Point(0xda, 0xc9);
            this.labelEnvironmentVersionNum.Name = "labelEnvironmentVersionNum";
            this.labelEnvironmentVersionNum.Size = new Size(0xbc, 0x10);
            this.labelEnvironmentVersionNum.TabIndex = 0x10;
            this.labelProductVersionNum.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right);
            this.labelProductVersionNum.Location = new Point(0xda, 0xb6);
            this.labelProductVersionNum.Name = "labelProductVersionNum";
            this.labelProductVersionNum.Size = new Size(0xbc, 0x10);
            this.labelProductVersionNum.TabIndex = 15;
            this.textBoxMachineId.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right);
            this.textBoxMachineId.BorderStyle = BorderStyle.None;
            this.textBoxMachineId.Location = new Point(220, 220);
            this.textBoxMachineId.Name = "textBoxMachineId";
            this.textBoxMachineId.Size = new Size(0xbc, 13);
            this.textBoxMachineId.TabIndex = 14;
            this.textBoxMachineId.Text = "";
            this.textBoxMachineId.Visible = false;
            this.labelId.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right);
            this.labelId.Location = new Point(0x58, 220);
            this.labelId.Name = "labelId";
            this.labelId.Size = new Size(0x26, 0x10);
            this.labelId.TabIndex = 13;
            this.labelId.Text = "ID:";
            this.labelId.Visible = false;
            this.labelEnvironmentVersion.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right);
            this.labelEnvironmentVersion.Location = new Point(0x58, 0xc9);
            this.labelEnvironmentVersion.Name = "labelEnvironmentVersion";
            this.labelEnvironmentVersion.Size = new Size(0x71, 0x10);
            this.labelEnvironmentVersion.TabIndex = 12;
            this.labelEnvironmentVersion.Text = "Environment Version:";
            this.labelProductVersion.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right);
            this.labelProductVersion.Location = new Point(0x58, 0xb6);
            this.labelProductVersion.Name = "labelProductVersion";
            this.labelProductVersion.Size = new Size(0x71, 0x10);
            this.labelProductVersion.TabIndex = 11;
            this.labelProductVersion.Text = "Product Version:";
            this.linkLabelHomeSite.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right);
            this.linkLabelHomeSite.LinkColor = Color.Black;
            this.linkLabelHomeSite.Location = new Point(0x58, 0xf5);
            this.linkLabelHomeSite.Name = "linkLabelHomeSite";
            this.linkLabelHomeSite.Size = new Size(0x183, 0x11);
            this.linkLabelHomeSite.TabIndex = 10;
            this.linkLabelHomeSite.TabStop = true;
            this.linkLabelHomeSite.Text = "Copyright © 2005 - 2013 Velrinia Corporation. All rights reserved.";
            this.linkLabelHomeSite.VisitedLinkColor = Color.Black;
            this.linkLabelHomeSite.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelHomeSite_LinkClicked);
            base.AutoScaleBaseSize = new Size(5, 13);
            this.BackColor = Color.Black;
            base.ClientSize = new Size(0x202, 0x11a);
            base.Controls.AddRange(new Control[] { this.panelMain });
            base.DockPadding.All = 2;
            base.FormBorderStyle = FormBorderStyle.None;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "AboutForm";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.panelMain.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        public static void OpenSupportPage(WebBrowser browser, string productId, string productVersion, bool isTrial)
        {
            string url = "http://www.velrinia.com/support/?pid=" + productId + "&v=" + productVersion + "&trial=" + (isTrial ? "1" : "0") + "&ev=" + Environment.Version.ToString();
            try
            {
                // With no browser given, Process.Start hands the URL to the system's default
                // handler.
                if (browser == null)
                {
                    Process.Start(url);
                }
                else
                {
                    browser.method_6(url);
                }
            }
            catch
            {
            }
        }

        private void linkLabelHomeSite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Process.Start("http://www.velrinia.com/?pid=" + this.productId);
            }
            catch
            {
            }
        }

        private void panelMain_Click(object sender, EventArgs e)
        {
            // On a modal form, setting DialogResult closes it.
            base.DialogResult = DialogResult.OK;
        }

        private void pictureBoxLogo_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.OK;
        }
    }
}
