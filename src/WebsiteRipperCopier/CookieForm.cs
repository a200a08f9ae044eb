/*
 * Dialog for creating or editing a System.Net.Cookie. The constructor builds the controls, copies
 * any given cookie into the text boxes, and adds tooltips. Clicking OK runs show, which validates
 * the trimmed name, value and domain. On failure the dialog stays open; on success the fields are
 * written into the existing cookie or a new one, and the path gets a leading '/'. The caller reads
 * the result through getCookie after the dialog closes.
 */
namespace WebsiteRipperCopier
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Net;
    using System.Resources;
    using System.Windows.Forms;

    public class CookieForm : Form
    {
        /// <summary>
        /// Validation messages, one per rule checked in show, in the same order as the checks.
        /// </summary>
        public readonly string messageNameException = "A cookie name must not be empty.";
        public readonly string messageNameException2 = "The first character of a cookie name must not be the dollarsign($).";
        public readonly string messageNameException3 = "A cookie name must not contain any of these characters:  equalsign(=), semicolon(;), comma(,), newline(\\n), return(\\r), tab(\\t), or space( ).";
        public readonly string messageValueException = "A cookie value must not contain any of these characters:  semicolon(;) or comma(,).";
        public readonly string messageDomainException = "A cookie domain must not be empty.";
        internal GroupBox groupBoxCookie;
        internal Label labelName;
        internal Label labelValue;
        internal Label labelDomain;
        internal Label labelPath;
        internal TextBox textBoxName;
        internal TextBox textBoxValue;
        internal TextBox textBoxDomain;
        internal TextBox textBoxPath;
        internal Button buttonOK;
        internal Button buttonCancel;
        internal System.ComponentModel.Container components = null;
        internal PictureBox pictureBoxCookie;
        /// <summary>
        /// Null when the dialog creates a new cookie; buttonOK_Click then assigns a new instance. A
        /// passed-in cookie is changed in place, so the caller's reference sees the edits.
        /// </summary>
        internal Cookie cookie;

        public CookieForm(Cookie cookie)
        {
            InitializeComponent();
            this.cookie = cookie;
            // Must follow InitializeComponent, because the text boxes it fills are created there.
            this.renderCookie();
            this.initToolTip();
            ClassFontColor.setFontColor(base.Controls);
        }

        private void initToolTip()
        {
            ToolTip toolTip = new ToolTip();
            toolTip.SetToolTip(this.textBoxName, "Enter a name for this cookie.");
            toolTip.SetToolTip(this.textBoxValue, "Enter a value for this cookie.");
            toolTip.SetToolTip(this.textBoxDomain, "Enter an Internet domain or URI for which this cookie is valid.  Example: http://www.example.com");
            toolTip.SetToolTip(this.textBoxPath, "Enter the subset of URIs on the origin server to which this cookie applies.  Leave it blank if this cookie will be sent to all pages on the origin server or servers.");
        }

        protected void renderCookie()
        {
            // A null cookie means a new one is being created, so the boxes keep their empty
            // defaults.
            if (this.cookie == null)
            {
                return;
            }
            this.textBoxName.Text = this.cookie.Name;
            this.textBoxValue.Text = this.cookie.Value;
            this.textBoxDomain.Text = this.cookie.Domain;
            this.textBoxPath.Text = this.cookie.Path;
        }

        /// <summary>
        /// Returns null if the dialog opened with no cookie and OK never succeeded. After Cancel it
        /// returns the passed-in cookie unchanged.
        /// </summary>
        public Cookie getCookie()
        {
            return this.cookie;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ResourceManager manager = new ResourceManager(typeof(CookieForm));
            this.groupBoxCookie = new GroupBox();
            this.pictureBoxCookie = new PictureBox();
            this.textBoxPath = new TextBox();
            this.textBoxDomain = new TextBox();
            this.textBoxValue = new TextBox();
            this.textBoxName = new TextBox();
            this.labelPath = new Label();
            this.labelDomain = new Label();
            this.labelValue = new Label();
            this.labelName = new Label();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.groupBoxCookie.SuspendLayout();
            base.SuspendLayout();
            this.groupBoxCookie.Controls.AddRange(new Control[] { this.pictureBoxCookie, this.textBoxPath, this.textBoxDomain, this.textBoxValue, this.textBoxName, this.labelPath, this.labelDomain, this.labelValue, this.labelName });
            this.groupBoxCookie.FlatStyle = FlatStyle.System;
            this.groupBoxCookie.Location = new Point(10, 5);
            this.groupBoxCookie.Name = "groupBoxCookie";
            this.groupBoxCookie.Size = new Size(360, 0x7b);
            this.groupBoxCookie.TabIndex = 0;
            this.groupBoxCookie.TabStop = false;
            this.pictureBoxCookie.Image = (Image) manager.GetObject("pictureBoxCookie.Image");
            this.pictureBoxCookie.Location = new Point(8, 20);
            this.pictureBoxCookie.Name = "pictureBoxCookie";
            this.pictureBoxCookie.Size = new Size(0x20, 0x20);
            this.pictureBoxCookie.TabIndex = 8;
            this.pictureBoxCookie.TabStop = false;
            this.textBoxPath.Location = new Point(0x68, 0x56);
            this.textBoxPath.Name = "textBoxPath";
            this.textBoxPath.Size = new Size(240, 20);
            this.textBoxPath.TabIndex = 7;
            this.textBoxPath.Text = "";
            this.textBoxDomain.Location = new Point(0x68, 0x40);
            this.textBoxDomain.Name = "textBoxDomain";
            this.textBoxDomain.Size = new Size(240, 20);
            this.textBoxDomain.TabIndex = 6;
            this.textBoxDomain.Text = "";
            this.textBoxValue.Location = new Point(0x68, 0x2a);
            this.textBoxValue.Name = "textBoxValue";
            this.textBoxValue.Size = new Size(240, 20);
            this.textBoxValue.TabIndex = 5;
            this.textBoxValue.Text = "";
            this.textBoxName.Location = new Point(0x68, 20);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new Size(240, 20);
            this.textBoxName.TabIndex = 4;
            this.textBoxName.Text = "";
            this.labelPath.Location = new Point(0x30, 0x58);
            this.labelPath.Name = "labelPath";
            this.labelPath.Size = new Size(0x20, 0x17);
            this.labelPath.TabIndex = 3;
            this.labelPath.Text = "Path:";
            this.labelDomain.Location = new Point(0x30, 0x42);
            this.labelDomain.Name = "labelDomain";
            this.labelDomain.Size = new Size(0x38, 0x17);
            this.labelDomain.TabIndex = 2;
            this.labelDomain.Text = "Domain: *";
            this.labelValue.Location = new Point(0x30, 0x2c);
            this.labelValue.Name = "labelValue";
            this.labelValue.Size = new Size(0x30, 0x17);
            this.labelValue.TabIndex = 1;
            this.labelValue.Text = "Value:";
            this.labelName.Location = new Point(0x30, 0x16);
            this.labelName.Name = "labelName";
            this.labelName.Size = new Size(0x30, 0x17);
            this.labelName.TabIndex = 0;
            this.labelName.Text = "Name: *";
            this.buttonOK.FlatStyle = FlatStyle.System;
            this.buttonOK.Location = new Point(110, 0x88);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.FlatStyle = FlatStyle.System;
            this.buttonCancel.Location = new Point(0xcd, 0x88);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            base.AcceptButton = this.buttonOK;
            base.AutoScaleBaseSize = new Size(5, 13);
            base.CancelButton = this.buttonCancel;
            base.ClientSize = new Size(0x17e, 0xa6);
            base.Controls.AddRange(new Control[] { this.buttonCancel, this.buttonOK, this.groupBoxCookie });
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "CookieForm";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Cookie";
            this.groupBoxCookie.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Checks run in a fixed order and only the first failure is reported. Example: a name of "
        /// $id " trims to "$id" and fails the dollar-sign rule. An empty value passes, and the path
        /// is not checked.
        /// </summary>
        private bool show()
        {
            string text = this.textBoxName.Text.Trim();
            string str2 = this.textBoxValue.Text.Trim();
            string str3 = this.textBoxDomain.Text.Trim();
            string message = null;
            if (text.Equals(""))
            {
                message = this.messageNameException;
                base.ActiveControl = this.textBoxName;
            }
            else if (text[0] == '$')
            {
                message = this.messageNameException2;
                base.ActiveControl = this.textBoxName;
            }
            else if (text.IndexOfAny(new char[] { '=', ';', ',', '\n', '\r', '\t', ' ' }) != -1)
            {
                message = this.messageNameException3;
                base.ActiveControl = this.textBoxName;
            }
            else if (str2.IndexOfAny(new char[] { ';', ',' }) != -1)
            {
                message = this.messageValueException;
                base.ActiveControl = this.textBoxValue;
            }
            else if (str3.Equals(""))
            {
                message = this.messageDomainException;
                base.ActiveControl = this.textBoxDomain;
            }
            if (message == null)
            {
                return true;
            }
            // The offending box was made active above, so selecting its text lets the user retype
            // it at once.
            MsgForm.show(this, null, this.Text, message, null);
            if (base.ActiveControl is TextBox)
            {
                ((TextBox) base.ActiveControl).SelectAll();
            }
            return false;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (!this.show())
            {
                // Resetting to None keeps the modal dialog open after a failed check.
                base.DialogResult = DialogResult.None;
                return;
            }
            if (this.cookie == null)
            {
                // System.Net.Cookie takes its arguments as name, value, path, domain, so path
                // comes before domain here.
                this.cookie = new Cookie(this.textBoxName.Text.Trim(), this.textBoxValue.Text.Trim(), this.textBoxPath.Text.Trim(), this.textBoxDomain.Text.Trim());
            }
            else
            {
                this.cookie.Name = this.textBoxName.Text.Trim();
                this.cookie.Value = this.textBoxValue.Text.Trim();
                this.cookie.Path = this.textBoxPath.Text.Trim();
                this.cookie.Domain = this.textBoxDomain.Text.Trim();
            }
            // Example: "images" becomes "/images". An empty path is left empty.
            if (this.cookie.Path.Length > 0)
            {
                if (this.cookie.Path[0] != '/')
                {
                    this.cookie.Path = '/' + this.cookie.Path;
                }
            }
            base.DialogResult = DialogResult.OK;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
        }
    }
}
