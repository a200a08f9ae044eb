/*
 * Shows a dialog that takes an e-mail address and an activation code, checks both locally, then
 * builds an ActivationInfo from the product name, the parent form's ProductVersion, the inputs and
 * a hardware id, and sends an activation request. When SendRequest returns, the dialog closes, the
 * application exits and the executable is started again. Any exception from building or sending
 * the request is swallowed, leaving the dialog open.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;

namespace ns0
{
	public class GiCaForm : System.Windows.Forms.Form
	{
		internal string fillAllFieldsText;
		internal string invalidEmailText;

		internal System.Windows.Forms.Label label2;
		internal System.Windows.Forms.Label label3;
		internal System.Windows.Forms.TextBox textBoxEmail;
		internal System.Windows.Forms.TextBox textBoxActivationCode;
		internal System.Windows.Forms.TextBox textBoxInfo;
		internal System.Windows.Forms.Button buttonHowToLicense;
		internal System.Windows.Forms.Button buttonOk;
		internal System.Windows.Forms.Button buttonCancel;
		internal System.ComponentModel.Container components;
		/// <summary>
		/// Read only for its ProductVersion when the activation request is built, so it must not be
		/// null by the time OK is pressed.
		/// </summary>
		internal System.Windows.Forms.Form parentForm;

		public GiCaForm(Form parent)
		{
			fillAllFieldsText = "Fill in all fields to continue.";
			invalidEmailText = "Enter a correct email address to continue.";

			components = null;
			parentForm = parent;

			InitializeComponent();

			// The title is set here because InitializeComponent leaves Text unset.
			this.Text = "Enter activation code";
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.textBoxEmail = new System.Windows.Forms.TextBox();
			this.textBoxActivationCode = new System.Windows.Forms.TextBox();
			this.textBoxInfo = new System.Windows.Forms.TextBox();
			this.buttonHowToLicense = new System.Windows.Forms.Button();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();

			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(10, 10);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(100, 20);
			this.label2.TabIndex = 1;
			this.label2.Text = "E-mail:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(10, 40);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(100, 20);
			this.label3.TabIndex = 2;
			this.label3.Text = "Activation code:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBoxEmail
			// 
			this.textBoxEmail.Location = new System.Drawing.Point(110, 10);
			this.textBoxEmail.Name = "textBoxEmail";
			this.textBoxEmail.Size = new System.Drawing.Size(308, 20);
			this.textBoxEmail.TabIndex = 4;
			this.textBoxEmail.Text = "";
			// 
			// textBoxActivationCode
			// 
			this.textBoxActivationCode.Location = new System.Drawing.Point(110, 40);
			this.textBoxActivationCode.Name = "textBoxActivationCode";
			this.textBoxActivationCode.Size = new System.Drawing.Size(308, 20);
			this.textBoxActivationCode.TabIndex = 5;
			this.textBoxActivationCode.Text = "";
			// 
			// textBoxInfo
			// 
			this.textBoxInfo.Enabled = false;
			this.textBoxInfo.Location = new System.Drawing.Point(10, 70);
			this.textBoxInfo.Name = "textBoxInfo";
			this.textBoxInfo.Size = new System.Drawing.Size(408, 20);
			this.textBoxInfo.TabIndex = 6;
			this.textBoxInfo.Text = "";
			this.textBoxInfo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// buttonHowToLicense
			// 
			this.buttonHowToLicense.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonHowToLicense.Location = new System.Drawing.Point(10, 100);
			this.buttonHowToLicense.Name = "buttonHowToLicense";
			this.buttonHowToLicense.Size = new System.Drawing.Size(128, 23);
			this.buttonHowToLicense.TabIndex = 7;
			this.buttonHowToLicense.Text = "How to License";
			this.buttonHowToLicense.Click += new System.EventHandler(this.buttonHowToLicense_Click);
			// 
			// buttonOk
			// 
			this.buttonOk.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonOk.Location = new System.Drawing.Point(259, 100);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.TabIndex = 8;
			this.buttonOk.Text = "OK";
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonCancel.Location = new System.Drawing.Point(344, 100);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.TabIndex = 9;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// GiCaForm
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(431, 135);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.buttonHowToLicense);
			this.Controls.Add(this.textBoxInfo);
			this.Controls.Add(this.textBoxActivationCode);
			this.Controls.Add(this.textBoxEmail);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "GiCaForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);

		}
		#endregion

		private void buttonHowToLicense_Click(object sender, System.EventArgs e)
		{
			ClassLicense.OpenHowToLicense();
		}

		private void buttonOk_Click(object sender, System.EventArgs e)
		{
			string error = null;
	
			string email = textBoxEmail.Text.Trim();
			string activationCode = textBoxActivationCode.Text.Trim();

			// Validate fields
			if (email.Equals(""))
			{
				error = fillAllFieldsText;
				ActiveControl = textBoxEmail;
			}
			else if (activationCode.Equals(""))
			{
				error = fillAllFieldsText;
				ActiveControl = textBoxActivationCode;
			}
			else if (email.IndexOf('@') == -1 || email.IndexOf('.') == -1)
			{
				error = invalidEmailText;
				ActiveControl = textBoxEmail;
			}

			if (error != null)
			{
				MessageBox.Show(error);
				if (ActiveControl is TextBox)
 					((TextBox) ActiveControl).SelectAll();
				return;
			}

			// Tell user that validation is occurring.
			textBoxInfo.Text = "Processing, please wait...";
			// Repaints now so "Processing, please wait..." shows before the request blocks the UI
			// thread.
			this.Refresh();

			// A failure anywhere below skips the close and restart and keeps the processing text
			// on screen.
			try
			{
                ActivationInfo info = new ActivationInfo(
					WebsiteRipperCopier.ProductName, 
					"", 

					/* productVersion */ 
					parentForm.ProductVersion, 

					null, 
						
					// Input params
					email, 
					activationCode, 

					/* hardwareId */ 
					ClassHardware.GetHardwareId()
				);

				// ShowMessage is passed twice as a MessageCallback, in the third and fifth
				// argument slots.
				ActivationRequest request = new ActivationRequest(
                    RequestType.Activation,
					info,
                    new MessageCallback(WebsiteRipperCopier.ShowMessage),
					null,
					new MessageCallback(WebsiteRipperCopier.ShowMessage));
				request.SendRequest(false);

				Close();

				// Application.Exit returns to this method, so Process.Start still runs and
				// launches a new instance of the same executable.
				Application.Exit();
				Process.Start(Application.ExecutablePath);
			}
			catch {}
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}
	}
}
