/*
 * Runs a modal dialog that edits an existing System.Net.Cookie or builds a new one. The
 * constructor stores the given cookie, builds the controls and copies the cookie's fields into the
 * text boxes. The OK handler validates the trimmed input, then either writes it back into the same
 * cookie object or creates a new Cookie. It then adds a leading slash to the path and closes with
 * DialogResult.OK. Callers read the result through GetCookie after the dialog closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net;
using System.Resources;

namespace Crawler
{
	public partial class CookieEditDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// One message per rule in ValidateInput, shown for the first rule that fails.
		/// </summary>
		public readonly string NameEmptyMessage = StartupController.DecodeString(527352995, 0);
		public readonly string NameDollarMessage = DownloadManager.DecryptString(806477392, 4);
		public readonly string NameCharactersMessage = StringTable.DecodeString(1548162469, 8);
		public readonly string ValueCharactersMessage = SpiderResponse.DecodeString(1548443916, 4);
		public readonly string DomainEmptyMessage = Velrinia.WebSpider.PrivacyPreference.DecodeString(540449177, 5);
		/// <summary>
		/// Holds every child control, the cookie being edited and the component container that
		/// Dispose tears down.
		/// </summary>
		private Velrinia.WebSpider.ProjectContext.DialogControls controls;

		/// <summary>
		/// The cookie may be null; the boxes then keep the defaults set in InitializeComponent, and
		/// OK builds a new Cookie.
		/// </summary>
		public CookieEditDialog(Cookie cookie)
		{
			// Components starts as null, so Dispose skips DisposeContainer unless something
			// assigns a container.
			controls.Components = null;
			InitializeComponent();
			// Stored after InitializeComponent creates the boxes and before ShowCookie reads it.
			this.controls.SessionCookie = cookie;
			ShowCookie();
			InitializeToolTips();
			Velrinia.Tool.Windows.WinXPControlStyle.apply(Utilities.GetControls(this, 220, 169));
		}

		private void InitializeToolTips()
		{
			ToolTip toolTip = new ToolTip();
			SettingsStore.SaveException.SetToolTipText(toolTip, controls.NameTextBox, StartupController.DecodeString(527353676, 5), 386, 439);
			SettingsStore.SaveException.SetToolTipText(toolTip, controls.ValueTextBox, DownloadManager.DecryptString(806477424, 7), 227, 214);
			SettingsStore.SaveException.SetToolTipText(toolTip, controls.DomainTextBox, MainPresenter.StatusWorker.LookupText(61050268, 0), 653, 696);
			toolTip.SetToolTip(controls.PathTextBox
				, Velrinia.WebSpider.PrivacyPreference.DecodeString(540449253, 6));
		}

		/// <summary>
		/// Copies the cookie's name, value, domain and path into the boxes; with a null cookie
		/// nothing is changed.
		/// </summary>
		protected void ShowCookie()
		{
			if (controls.SessionCookie != null)
			{
				Velrinia.WebSpider.JobType.SetControlText(controls.NameTextBox
					, ListViewHelper.GetCookieName(controls.SessionCookie, 106, 40)
					, 18
					, 96
					);
				Velrinia.WebSpider.JobType.SetControlText(controls.ValueTextBox
						, Velrinia.Application.
							WebSpiderFamily.UserInterface.Model.ApplicationContext.GetCookieText(controls.SessionCookie, 895, 847)
					, 676
					, 726
					);
				controls.DomainTextBox.Text = StringTable.CookieReader.GetDomain(controls.SessionCookie, 970, 923);
				controls.PathTextBox.Text = controls.SessionCookie.Path;
			}
		}

		/// <summary>
		/// Returns the cookie passed to the constructor, edited in place by OK, or the one OK
		/// created; it stays null if none was given and OK never succeeded.
		/// </summary>
		public Cookie GetCookie()
		{
			return controls.SessionCookie;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (controls.Components != null)
				{
					SettingsStore.SaveException.DisposeContainer(controls.Components, 627, 525);
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Inside the group box the tab order runs labels 0 to 3, then name 4, value 5, domain 6,
		/// path 7; OK and Cancel also act as the form's Enter and Esc buttons.
		/// </summary>
		private void InitializeComponent()
		{
			ResourceManager resources = new ResourceManager(typeof(CookieEditDialog));
			this.controls.OptionsGroupBox = new System.Windows.Forms.GroupBox();
			this.controls.LogoPictureBox = new System.Windows.Forms.PictureBox();
			this.controls.PathTextBox = new System.Windows.Forms.TextBox();
			this.controls.DomainTextBox = new System.Windows.Forms.TextBox();
			this.controls.ValueTextBox = new System.Windows.Forms.TextBox();
			this.controls.NameTextBox = new System.Windows.Forms.TextBox();
			this.controls.BottomLabel = new System.Windows.Forms.Label();
			this.controls.LowerLabel = new System.Windows.Forms.Label();
			this.controls.MiddleLabel = new System.Windows.Forms.Label();
			this.controls.TopLabel = new System.Windows.Forms.Label();
			this.controls.OkButton = new System.Windows.Forms.Button();
			this.controls.CancelButton = new System.Windows.Forms.Button();
			ControlHelper.SuspendControlLayout(controls.OptionsGroupBox, 969, 1021);
			BrowserView.HideControl(this, 576, 627);
			// 
			// OptionsGroupBox
			// 
			this.controls.OptionsGroupBox.Controls.AddRange(new System.Windows.Forms.Control[]
				{
					this.controls.LogoPictureBox,
					this.controls.PathTextBox,
					this.controls.DomainTextBox,
					this.controls.ValueTextBox,
					this.controls.NameTextBox,
					this.controls.BottomLabel,
					this.controls.LowerLabel,
					this.controls.MiddleLabel,
					this.controls.TopLabel
				});
			Velrinia.Utility.Data.ObjectWarehouse.SetFlatStyle(controls.OptionsGroupBox, FlatStyle.System, 594, 566);
			MainWindow.SetControlLocation(controls.OptionsGroupBox, new System.Drawing.Point(10, 5), 924, 934);
			this.controls.OptionsGroupBox.Name = StringTable.DecodeString(1548161744, 7);
			OptionBinder.SetControlSize(controls.OptionsGroupBox, new Size(360, 123), 857, 895);
			Velrinia.Application.WebSpiderFamily.UserInterface.Model.GeneralOptions.SetTabIndex(controls.OptionsGroupBox, 0, 475, 461);
			Velrinia.WebSpider.JobQueue.SetTabStop(controls.OptionsGroupBox, false, 424, 385);
			// 
			// LogoPictureBox
			// 
			LinkFilter.SetImage(controls.LogoPictureBox, (System.Drawing.Bitmap)Velrinia.Application.WebSpiderFamily.UserInterface.Model.ViewOptions.GetResourceObject
				(resources, Velrinia.Application.WebSpiderFamily.UserInterface.Model.ProxyServerOptions.DecryptString(600300623, 6), 750, 675)
				, 42
				, 43);
			MainWindow.SetControlLocation(controls.LogoPictureBox, new Point(8, 20), 203, 241);
			this.controls.LogoPictureBox.Name = SpiderResponse.DecodeString(1548443978, 8);
			OptionBinder.SetControlSize(controls.LogoPictureBox, new Size(32, 32), 1003, 973);
			FilterRule.SetTabIndex(controls.LogoPictureBox, 8, 695, 707);
			Velrinia.WebSpider.ParsingConstrains.SetTabStop(controls.LogoPictureBox, false, 942, 1002);
			// 
			// PathTextBox
			// 
			MainWindow.SetControlLocation(controls.PathTextBox, new System.Drawing.Point(104, 86), 969, 1011);
			this.controls.PathTextBox.Name = SpiderResponse.DecodeString(1548443991, 0);
			OptionBinder.SetControlSize(controls.PathTextBox, new Size(240, 20), 705, 743);
			Velrinia.Application.WebSpiderFamily.UserInterface.Model.GeneralOptions.SetTabIndex(controls.PathTextBox, 7, 28, 10);
			Velrinia.WebSpider.JobType.SetControlText(controls.PathTextBox, SpiderResponse.DecodeString(1548444452, 3), 788, 870);
			// 
			// DomainTextBox
			// 
			MainWindow.SetControlLocation(controls.DomainTextBox, new System.Drawing.Point(104, 64), 589, 631);
			this.controls.DomainTextBox.Name = OptionsForm2.DecodeString(708809379, 5);
			OptionBinder.SetControlSize(controls.DomainTextBox, new System.Drawing.Size(240, 20), 767, 729);
			Velrinia.Application.WebSpiderFamily.UserInterface.Model.GeneralOptions.SetTabIndex(controls.DomainTextBox, 6, 423, 433);
			Velrinia.WebSpider.JobType.SetControlText(controls.DomainTextBox, SpiderResponse.DecodeString(1548444463, 8), 437, 455);
			// 
			// ValueTextBox
			// 
			MainWindow.SetControlLocation(controls.ValueTextBox, new System.Drawing.Point(104, 42), 87, 109);
			this.controls.ValueTextBox.Name = LoginForm.DecodeString(1304427623, 8);
			OptionBinder.SetControlSize(controls.ValueTextBox, new System.Drawing.Size(240, 20), 394, 428);
			Velrinia.Application.WebSpiderFamily.UserInterface.Model.GeneralOptions.SetTabIndex(controls.ValueTextBox, 5, 689, 679);
			Velrinia.WebSpider.JobType.SetControlText(controls.ValueTextBox, SpiderResponse.DecodeString(1548444463, 8), 6, 116);
			// 
			// NameTextBox
			// 
			MainWindow.SetControlLocation(controls.NameTextBox, new System.Drawing.Point(104, 20), 604, 614);
			this.controls.NameTextBox.Name = StringTable.DecodeString(1548161740, 8);
			OptionBinder.SetControlSize(controls.NameTextBox, new System.Drawing.Size(240, 20), 949, 915);
			Velrinia.Application.WebSpiderFamily.UserInterface.Model.GeneralOptions.SetTabIndex(controls.NameTextBox, 4, 995, 1013);
			Velrinia.WebSpider.JobType.SetControlText(controls.NameTextBox, SpiderResponse.DecodeString(1548444453, 2), 668, 750);
			// 
			// BottomLabel
			// 
			MainWindow.SetControlLocation(controls.BottomLabel, new System.Drawing.Point(48, 88), 269, 311);
			this.controls.BottomLabel.Name = OptionsForm2.DecodeSecondString(338547156, 1);
			OptionBinder.SetControlSize(controls.BottomLabel, new System.Drawing.Size(32, 23), 752, 726);
			Velrinia.Application.WebSpiderFamily.UserInterface.Model.GeneralOptions.SetTabIndex(controls.BottomLabel, 3, 983, 961);
			Velrinia.WebSpider.JobType.SetControlText(controls.BottomLabel, MainPresenter.StatusWorker.LookupText(61050364, 7), 447, 461);
			// 
			// LowerLabel
			// 
			MainWindow.SetControlLocation(controls.LowerLabel, new System.Drawing.Point(48, 66), 54, 12);
			this.controls.LowerLabel.Name = StartupController.DecodeString(527353644, 5);
			OptionBinder.SetControlSize(controls.LowerLabel, new System.Drawing.Size(56, 23), 292, 258);
			Velrinia.Application.WebSpiderFamily.UserInterface.Model.GeneralOptions.SetTabIndex(controls.LowerLabel, 2, 960, 982);
			Velrinia.WebSpider.JobType.SetControlText(controls.LowerLabel, SpiderResponse.DecodeString(1548444067, 2), 846, 828);
			// 
			// MiddleLabel
			// 
			MainWindow.SetControlLocation(controls.MiddleLabel, new System.Drawing.Point(48, 44), 211, 233);
			this.controls.MiddleLabel.Name = MainPresenter.StatusWorker.LookupText(61049857, 2);
			OptionBinder.SetControlSize(controls.MiddleLabel, new System.Drawing.Size(48, 23), 1004, 970);
			Velrinia.Application.WebSpiderFamily.UserInterface.Model.GeneralOptions.SetTabIndex(controls.MiddleLabel, 1, 208, 198);
			Velrinia.WebSpider.JobType.SetControlText(controls.MiddleLabel, LoginForm.DecodeString(1304427640, 6), 993, 915);
			// 
			// TopLabel
			// 
			MainWindow.SetControlLocation(controls.TopLabel, new System.Drawing.Point(48, 22), 439, 397);
			this.controls.TopLabel.Name = SpiderResponse.DecodeString(1548444093, 0);
			OptionBinder.SetControlSize(controls.TopLabel, new System.Drawing.Size(48, 23), 598, 624);
			Velrinia.Application.WebSpiderFamily.UserInterface.Model.GeneralOptions.SetTabIndex(controls.TopLabel, 0, 27, 13);
			Velrinia.WebSpider.JobType.SetControlText(controls.TopLabel, OptionsForm2.DecodeSecondString(338546727, 6), 380, 270);
			// 
			// OkButton
			// 
			Velrinia.WebSpider.Job.SetFlatStyle(controls.OkButton, FlatStyle.System, 592, 534);
			this.controls.OkButton.Location = new System.Drawing.Point(110, 136);
			this.controls.OkButton.Name = MainPresenter.StatusWorker.LookupText(61050835, 3);
			this.controls.OkButton.TabIndex = 1;
			this.controls.OkButton.Text = MainPresenter.StatusWorker.LookupText(61050760, 7);
			this.controls.OkButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// CancelButton
			// 
			this.controls.CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.controls.CancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.controls.CancelButton.Location = new System.Drawing.Point(205, 136);
			this.controls.CancelButton.Name = Velrinia.WebSpider.PrivacyPreference.DecodeString(540449620, 8);
			this.controls.CancelButton.TabIndex = 2;
			this.controls.CancelButton.Text = StartupController.DecodeString(527353108, 8);
			this.controls.CancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// CookieEditDialog
			// 
			this.AcceptButton = this.controls.OkButton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.controls.CancelButton;
			this.ClientSize = new System.Drawing.Size(382, 166);
			this.Controls.AddRange(new System.Windows.Forms.Control[]
				{
					this.controls.CancelButton,
					this.controls.OkButton,
					this.controls.OptionsGroupBox
				});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = LoginForm.DecodeString(1304427635, 4);
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = DownloadManager.DecryptString(806477357, 5);
			this.controls.OptionsGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private void okButton_Click(object sender, System.EventArgs e)
		{
			if (!ValidateInput())
			{
				// DialogResult.None keeps the modal dialog open so the user can correct the box
				// that ValidateInput focused.
				Velrinia.WebSpider.LinkTag.SetDialogResult(this, DialogResult.None, 604, 593);
				return;
			}
			// An existing cookie is changed in place, so any other holder of that reference sees
			// the new fields.
			if (controls.SessionCookie != null)
			{
				Velrinia.Application.WebSpiderFamily.
					UserInterface.Model.GeneralOptions.CookieWriter.SetName(controls.SessionCookie
					, StreamHelper.TrimText(Velrinia.WebSpider.Authentication.GetControlText(controls.NameTextBox, 186, 180), 719, 743), 922, 978);

				Velrinia.WebSpider.Job2.SetCookieValue(controls.SessionCookie, StreamHelper.TrimText(Velrinia.WebSpider.
					Authentication.GetControlText(controls.ValueTextBox, 615, 617), 75, 99), 123, 90);

				controls.SessionCookie.Path = Velrinia.WebSpider.Authentication.GetControlText(controls.PathTextBox, 893, 883).Trim();
				controls.SessionCookie.Domain = controls.DomainTextBox.Text.Trim();
			}
			else
			{
				// The Cookie constructor takes name, value, path, domain in that order. It throws
				// CookieException on an empty or invalid name.
				controls.SessionCookie = new Cookie(
					StreamHelper.TrimText(Velrinia.WebSpider.Authentication.GetControlText(controls.NameTextBox, 734, 720), 907, 931)
					, StreamHelper.TrimText(Velrinia.WebSpider.Authentication.GetControlText(controls.ValueTextBox, 715, 709), 830, 790)
					, StreamHelper.TrimText(Velrinia.WebSpider.Authentication.GetControlText(controls.PathTextBox, 600, 598), 225, 201)
					, StreamHelper.TrimText(Velrinia.WebSpider.Authentication.GetControlText(controls.DomainTextBox, 194, 204), 298, 258));
			}
			// Normalises the path, e.g. "docs" becomes "/docs"; an empty path is left empty and
			// "/a" is unchanged.
			if (controls.SessionCookie.Path.Length > 0)
			{
				if (controls.SessionCookie.Path[0] != '/')
				{
					controls.SessionCookie.Path = "/" + controls.SessionCookie.Path;
				}
			}
			// Setting a non-None result closes the modal dialog and returns OK to the caller of
			// ShowDialog.
			base.DialogResult = System.Windows.Forms.DialogResult.OK;
		}

		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			Velrinia.WebSpider.LinkTag.SetDialogResult(this, DialogResult.Cancel, 998, 1003);
		}

		/// <summary>
		/// Checks the trimmed name, value and domain in that order and reports only the first
		/// rule that fails, focusing its box. An empty value and an empty path are allowed.
		/// </summary>
		private bool ValidateInput()
		{
			string name = controls.NameTextBox.Text.Trim();
			string value = controls.ValueTextBox.Text.Trim();
			string domain = controls.DomainTextBox.Text.Trim();
			string message = null;
			// With the branch order, a name such as "$a b" reports only the dollar rule, not the
			// space.
			if (name.Length == 0)
			{
				message = NameEmptyMessage;
				base.ActiveControl = controls.NameTextBox;
			}
			else if (name[0] == '$')
			{
				message = NameDollarMessage;
				base.ActiveControl = controls.NameTextBox;
			}
			else if (name.IndexOfAny(new char[] { '=', ';', ',', '\n', '\r', '\t', ' ' }) != -1)
			{
				message = NameCharactersMessage;
				base.ActiveControl = controls.NameTextBox;
			}
			else if (value.IndexOfAny(new char[] { ';', ',' }) != -1)
			{
				message = ValueCharactersMessage;
				base.ActiveControl = controls.ValueTextBox;
			}
			else if (domain.Length == 0)
			{
				message = DomainEmptyMessage;
				base.ActiveControl = controls.DomainTextBox;
			}
			// No branch set a message, so every check passed.
			if (message == null)
			{
				return true;
			}
			MessageDialog.ShowNotice(this, null, this.Text, message, null);
			// ActiveControl was set by the failing branch; selecting its text lets the user
			// overwrite the bad entry at once.
			if (base.ActiveControl is TextBox)
			{
				((TextBox) base.ActiveControl).SelectAll();
			}
			return false;
		}

		/// <summary>
		/// Returns the height; both key arguments are ignored.
		/// </summary>
		internal static int GetSizeHeight(ref Size size, int key1, int key2)
		{
			return size.Height;
		}

		/// <summary>
		/// Auto layout lets the runtime choose the field order in memory.
		/// </summary>
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
		internal struct ContainerHolder
		{
			internal IMainView container;
		}

		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
		internal struct ControlSet
		{
			internal string nameCaption;
			internal string valueCaption;
			internal System.Windows.Forms.Label domainLabel;
			internal System.Windows.Forms.Label pathLabel;
			internal System.Windows.Forms.TextBox nameBox;
			internal System.Windows.Forms.TextBox valueBox;
			internal System.Windows.Forms.TextBox domainBox;
			internal System.Windows.Forms.Button pathBox;
			internal System.Windows.Forms.Button okButton;
			internal System.Windows.Forms.Button cancelButton;
			internal System.ComponentModel.Container components;
			internal System.Windows.Forms.Form ownerForm;
		}
	}
}
