/*
 * Shows a modal dialog that asks for a project's password and shows its stored hint. The
 * constructor builds the controls in InitializeComponent and only then fills the hint box, since
 * that box does not exist earlier. The OK handler compares the normalized entry with the stored
 * password: a match ends the dialog with OK, while a mismatch leaves it open for another try. The
 * static helpers at the end apply a single property or call and ignore their two key arguments.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Velrinia.WebSpider;
using Velrinia.Application.WebSpiderFamily.UserInterface.Model;

namespace Crawler
{
	/// <summary>
	/// Asks for the password of a project and checks it against the stored one
	/// </summary>
	public class LoginForm : Form
	{
		// Stand-in for the hidden-string decoder: the texts are not in the tree.
		public static string DecodeString(int id, int key)
		{
			// The result is "#" followed by id XOR key in decimal; for example, id 12 and key 5
			// give "#9".
			return "#" + (id ^ key);
		}

		/// <summary>
		/// Set once in the constructor and used as the title of the wrong-password notice.
		/// </summary>
		public readonly string Caption;

		/// <summary>
		/// Holds the authentication and every control that InitializeComponent creates.
		/// </summary>
		private struct Parameters
		{
			public Container compontents;
			public Authentication authentication;

			internal Label message_label;
			internal Label password_label;
			internal Label hint_label;
			internal TextBox password_textbox;
			internal TextBox hint_textbox;
			internal Button ok_button;
			internal Button cancel_button;
			internal PictureBox icon;
		}
		private Parameters par;

		/// <summary>
		/// Initializes an instance of the LoginForm class for the given authentication
		/// </summary>
		/// <param name="authentication">the authentication that holds the password and its hint</param>
		public LoginForm(Authentication authentication) : base()
		{
			Caption = DownloadManager.DecryptString(806473756, 8);
			par.compontents = null;
			if (authentication.IsEncrypted())
				authentication.Encrypt();

			par.authentication = authentication;

			// This must run before the hint text is set below, because it creates hint_textbox.
			InitializeComponent();

			JobType.SetControlText(par.hint_textbox, authentication.hint, 760, 650);
			Velrinia.Tool.Windows.WinXPControlStyle.apply(Controls);
		}

		/// <summary>
		/// disposes of any unmanaged resources and optionally disposes of any managed resources
		/// </summary>
		/// <param name="disposing">if true, all resources will be disposed of</param>
		protected override void Dispose(bool disposing)
		{
			// The container is handled only when disposing and when it was set, but base.Dispose
			// always runs.
			if (disposing && par.compontents != null)
			{
				SettingsStore.SaveException.DisposeContainer(par.compontents, 199, 185);
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ResourceManager resources = new ResourceManager(typeof (LoginForm));
			par.message_label = new Label();
			par.password_label = new Label();
			par.hint_label = new Label();
			par.password_textbox = new TextBox();
			par.hint_textbox = new TextBox();
			par.ok_button = new Button();
			par.cancel_button = new Button();
			par.icon = new PictureBox();
			BrowserView.HideControl(this, 678, 661);

			MainWindow.SetControlLocation(par.message_label, new Point(48, 15), 501, 463);
			OptionsForm.SetControlName(par.message_label, SpiderResponse.DecodeString(1548444460, 8), 275, 301);
			OptionBinder.SetControlSize(par.message_label, new Size(288, 32), 1017, 991);
			GeneralOptions.SetTabIndex(par.message_label, 0, 440, 430);
			JobType.SetControlText(par.message_label, OptionsForm2.DecodeString(708810881, 6), 613, 535);

			MainWindow.SetControlLocation(par.password_label, new Point(48, 56), 355, 345);
			OptionsForm.SetControlName(par.password_label, DownloadManager.DecryptString(806474220, 5), 261, 315);
			OptionBinder.SetControlSize(par.password_label, new Size(64, 23), 942, 904);
			GeneralOptions.SetTabIndex(par.password_label, 1, 526, 536);
			JobType.SetControlText(par.password_label, OptionsForm2.DecodeString(708811068, 3), 481, 403);

			MainWindow.SetControlLocation(par.hint_label, new Point(48, 88), 404, 430);
			OptionsForm.SetControlName(par.hint_label, OptionsForm2.DecodeString(708810957, 0), 433, 399);
			OptionBinder.SetControlSize(par.hint_label, new Size(48, 16), 811, 781);
			GeneralOptions.SetTabIndex(par.hint_label, 2, 483, 501);
			JobType.SetControlText(par.hint_label, ProxyServerOptions.DecryptString(600298992, 1), 106, 24);

			MainWindow.SetControlLocation(par.password_textbox, new Point(104, 56), 799, 805);
			OptionsForm.SetControlName(par.password_textbox, MainPresenter.StatusWorker.LookupText(61048597, 5), 616, 598);
			ControlHelpers3.SetPasswordChar(par.password_textbox, '*', 797, 773);
			OptionBinder.SetControlSize(par.password_textbox, new Size(232, 20), 850, 884);
			GeneralOptions.SetTabIndex(par.password_textbox, 4, 889, 879);
			JobType.SetControlText(par.password_textbox, SpiderResponse.DecodeString(1548444463, 8), 123, 9);

			ProjectSettingsDialog.SetBackColor(par.hint_textbox, BrowserView.GetBorderColor(785, 810), 82, 16);
			MainWindow.SetControlLocation(par.hint_textbox, new Point(104, 88), 965, 1023);
			OptionsForm.SetControlName(par.hint_textbox, OptionsForm2.DecodeString(708810945, 0), 566, 520);
			PreferenceEventHandler.SetReadOnly(par.hint_textbox, true, 181, 225);
			OptionBinder.SetControlSize(par.hint_textbox, new Size(232, 20), 404, 434);
			GeneralOptions.SetTabIndex(par.hint_textbox, 5, 267, 285);
			JobType.SetControlText(par.hint_textbox, SpiderResponse.DecodeString(1548444450, 5), 131, 241);

			Job.SetFlatStyle(par.ok_button, FlatStyle.System, 343, 273);
			MainWindow.SetControlLocation(par.ok_button, new Point(104, 120), 287, 293);
			OptionsForm.SetControlName(par.ok_button, MainPresenter.StatusWorker.LookupText(61050839, 7), 322, 380);
			GeneralOptions.SetTabIndex(par.ok_button, 6, 410, 396);
			JobType.SetControlText(par.ok_button, MainPresenter.StatusWorker.LookupText(61050760, 7), 653, 767);
			Authentication.AddClickHandler(par.ok_button, new EventHandler(ok_button_Click), 604, 623);

			OptionsForm.SetDialogResult(par.cancel_button, DialogResult.Cancel, 325, 310);
			Job.SetFlatStyle(par.cancel_button, FlatStyle.System, 718, 648);
			MainWindow.SetControlLocation(par.cancel_button, new Point(187, 120), 184, 130);
			OptionsForm.SetControlName(par.cancel_button, PrivacyPreference.DecodeString(540449627, 7), 46, 16);
			GeneralOptions.SetTabIndex(par.cancel_button, 7, 407, 385);
			JobType.SetControlText(par.cancel_button, StartupController.DecodeString(527353114, 6), 488, 410);
			Authentication.AddClickHandler(par.cancel_button, new EventHandler(cancel_button_Click), 386, 433);

			LinkFilter.SetImage(par.icon, (Bitmap)ViewOptions.GetResourceObject(resources, SpiderResponse.DecodeString(1548446354, 2), 905, 964), 819, 818);
			MainWindow.SetControlLocation(par.icon, new Point(8, 15), 719, 757);
			par.icon.Name = ProxyServerOptions.DecryptString(600299006, 7);
			par.icon.Size = new Size(32, 41);
			par.icon.TabIndex = 8;
			par.icon.TabStop = false;

			AcceptButton = par.ok_button;
			AutoScaleBaseSize = new Size(5, 13);
			CancelButton = par.cancel_button;
			ClientSize = new Size(346, 151);
			Controls.AddRange(new Control[]
					{
						par.icon,
						par.cancel_button,
						par.ok_button,
						par.hint_textbox,
						par.password_textbox,
						par.hint_label,
						par.password_label,
						par.message_label
					});
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = StringTable.DecodeString(1548164351, 2);
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = MainPresenter.StatusWorker.LookupText(61048491, 1);
			base.ResumeLayout(false);
		}

		private void ok_button_Click(object sender, EventArgs e)
		{
			// The typed text is normalized before it is compared with the stored password.
			if (PreferenceForm.IsEqual(TextNormalizer.Normalize(Authentication.GetControlText(par.password_textbox, 489, 487), 572, 532), par.authentication.GetPassword(), 987, 915))
			{
				LinkTag.SetDialogResult(this, DialogResult.OK, 373, 376);
				return;
			}
			// On a mismatch, the notice uses this form's text and Caption, then the box is cleared
			// and focused.
			MessageDialog.ShowNotice(this, null, Authentication.GetControlText(this, 960, 974), Caption, null);
			par.password_textbox.Clear();
			base.ActiveControl = par.password_textbox;
			// Setting DialogResult back to None keeps the modal dialog open for another attempt.
			base.DialogResult = DialogResult.None;
		}

		private void cancel_button_Click(object sender, EventArgs e)
		{
			LinkTag.SetDialogResult(this, DialogResult.Cancel, 555, 550);
		}

		internal static void SerializeTo(System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter, System.IO.Stream stream, object graph, int key1, int key2)
		{
			formatter.Serialize(stream, graph);
		}

		internal static void SetEnabled(Control control, bool enabled, int key1, int key2)
		{
			control.Enabled = enabled;
		}

		internal static void BindSelectionChanged(ComboBox comboBox, EventHandler handler, int key1, int key2)
		{
			comboBox.SelectedIndexChanged += handler;
		}

		/// <summary>
		/// With automatic layout, the runtime may reorder these fields, so they have no fixed
		/// memory layout.
		/// </summary>
		[StructLayout(LayoutKind.Auto)]
		internal struct FormControls
		{
			internal Container Components;
			internal string HeaderText;
			internal string FooterText;
			internal Panel MainPanel;
			internal PictureBox LogoBox;
			internal Label TitleLabel;
			internal Label InfoLabel;
			internal TextBox UserNameBox;
			internal Label PasswordLabel;
			internal Label StatusLabel;
			internal Label HintLabel;
			internal LinkLabel HelpLink;
			internal bool IsAuthenticated;
		}
	}
}
