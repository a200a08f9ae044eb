/*
 * Shows a small fixed-size dialog with two input boxes, a disabled text box and three buttons, all
 * laid out in InitializeComponent. The constructor stores two message strings, a null component
 * container and the owner form in the shared controls set before building the layout. When OK is
 * pressed, OnOkClick checks the two inputs and reports the first failure. If all checks pass, it
 * writes a status text, starts a WindowController with the entered values, then closes, exits and
 * relaunches the application. The static helpers at the end each forward to one framework member.
 */
using System;
using System.Web;
using System.ComponentModel;
using System.Windows.Forms;

using System.Collections;
using System.Data;
using System.Drawing;
using System.Net;
using Microsoft.Win32;

namespace Crawler
{
	public class SettingsForm : Form
	{
		/// <summary>
		/// Holds the child controls, the two messages, the component container and the owner form;
		/// every instance method reads or writes this one set.
		/// </summary>
		private CookieEditDialog.ControlSet controls;

		public SettingsForm(Form owner)
		{
			// nameCaption is shown when either input matches its rejected value; valueCaption is
			// shown when the name lacks '@' or '.'.
			string missingInputMessage = DownloadManager.DecryptString(806476014, 7);
			controls.nameCaption = missingInputMessage;

			string invalidNameMessage = SpiderResponse.DecodeString(1548445518, 4);
			controls.valueCaption = invalidNameMessage;

			Container components = null;
			controls.components = components;

			Form ownerForm = owner;
			// The owner's ProductVersion is later passed into the ProxySettings built in
			// OnOkClick.
			controls.ownerForm = ownerForm;

			InitializeComponent();
			Velrinia.WebSpider.JobType.SetControlText(this, OptionsForm2.DecodeString(708810094, 1), 103, 21);
		}

		protected override void Dispose(bool disposing)
		{
			// The constructor stores null here and no shown code replaces it, so this branch is
			// skipped unless a container is assigned elsewhere.
			if (disposing && controls.components != null)
				SettingsStore.SaveException.DisposeContainer(controls.components, 427, 469);

			base.Dispose(disposing);
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			controls.domainLabel = new System.Windows.Forms.Label();
			controls.pathLabel = new System.Windows.Forms.Label();
			controls.nameBox = new System.Windows.Forms.TextBox();
			controls.valueBox = new System.Windows.Forms.TextBox();
			controls.domainBox = new System.Windows.Forms.TextBox();
			controls.pathBox = new System.Windows.Forms.Button();
			controls.okButton = new System.Windows.Forms.Button();
			controls.cancelButton = new System.Windows.Forms.Button();

			BrowserView.HideControl(this, 960, 1011);
			// 
			// domainLabel
			// 
			MainWindow.SetControlLocation(controls.domainLabel, new System.Drawing.Point(10, 10), 712, 754);
			OptionsForm.SetControlName(controls.domainLabel, LoginForm.DecodeString(1304428041, 6), 69, 123);
			OptionBinder.SetControlSize(controls.domainLabel, new System.Drawing.Size(100, 20), 726, 752);
			Velrinia.Application.WebSpiderFamily.UserInterface.Model.GeneralOptions.SetTabIndex(controls.domainLabel, 1, 188, 170);
			Velrinia.WebSpider.JobType.SetControlText(controls.domainLabel, OptionsForm2.DecodeSecondString(338548539, 6), 48, 66);
			ProjectSettingsDialog.SetTextAlign(controls.domainLabel, System.Drawing.ContentAlignment.MiddleLeft, 379, 359);
			// 
			// pathLabel
			// 
			MainWindow.SetControlLocation(controls.pathLabel, new System.Drawing.Point(10, 40), 793, 803);
			OptionsForm.SetControlName(controls.pathLabel, LoginForm.DecodeString(1304428037, 1), 420, 410);
			OptionBinder.SetControlSize(controls.pathLabel, new System.Drawing.Size(100, 20), 58, 28);
			Velrinia.Application.WebSpiderFamily.UserInterface.Model.GeneralOptions.SetTabIndex(controls.pathLabel, 2, 584, 606);
			Velrinia.WebSpider.JobType.SetControlText(controls.pathLabel, Velrinia.Application.WebSpiderFamily.UserInterface.Model.ProxyServerOptions.DecryptString(600300411, 5), 785, 867);
			ProjectSettingsDialog.SetTextAlign(controls.pathLabel, System.Drawing.ContentAlignment.MiddleLeft, 972, 976);
			// 
			// nameBox
			// 
			MainWindow.SetControlLocation(controls.nameBox, new System.Drawing.Point(110, 10), 248, 194);
			OptionsForm.SetControlName(controls.nameBox, LoginForm.DecodeString(1304427674, 3), 538, 548);
			OptionBinder.SetControlSize(controls.nameBox, new global::System.Drawing.Size(308, 20), 638, 600);
			Velrinia.Application.WebSpiderFamily.UserInterface.Model.GeneralOptions.SetTabIndex(controls.nameBox, 4, 806, 816);
			Velrinia.WebSpider.JobType.SetControlText(controls.nameBox, SpiderResponse.DecodeString(1548444448, 7), 443, 457);
			// 
			// valueBox
			// 
			MainWindow.SetControlLocation(controls.valueBox, new System.Drawing.Point(110, 40), 42, 16);
			OptionsForm.SetControlName(controls.valueBox, StringTable.DecodeString(1548161801, 4), 670, 672);
			OptionBinder.SetControlSize(controls.valueBox, new global::System.Drawing.Size(308, 20), 902, 928);
			Velrinia.Application.WebSpiderFamily.UserInterface.Model.GeneralOptions.SetTabIndex(controls.valueBox, 5, 997, 1011);
			Velrinia.WebSpider.JobType.SetControlText(controls.valueBox, SpiderResponse.DecodeString(1548444455, 0), 603, 553);
			// 
			// domainBox
			// 
			LoginForm.SetEnabled(controls.domainBox, false, 256, 300);
			MainWindow.SetControlLocation(controls.domainBox, new System.Drawing.Point(10, 70), 779, 817);
			OptionsForm.SetControlName(controls.domainBox, SpiderResponse.DecodeString(1548445603, 6), 548, 538);
			OptionBinder.SetControlSize(controls.domainBox, new global::System.Drawing.Size(408, 20), 275, 309);
			Velrinia.Application.WebSpiderFamily.UserInterface.Model.GeneralOptions.SetTabIndex(controls.domainBox, 6, 367, 377);
			Velrinia.WebSpider.JobType.SetControlText(controls.domainBox, SpiderResponse.DecodeString(1548444450, 5), 41, 91);
			ControlState.SetTextAlign(controls.domainBox, global::System.Windows.Forms.HorizontalAlignment.Center, 654, 697);
			// 
			// pathBox
			// 
			Velrinia.WebSpider.Job.SetFlatStyle(controls.pathBox, FlatStyle.System, 269, 331);
			MainWindow.SetControlLocation(controls.pathBox, new System.Drawing.Point(10, 100), 201, 243);
			OptionsForm.SetControlName(controls.pathBox, StringTable.DecodeString(1548161830, 3), 888, 838);
			OptionBinder.SetControlSize(controls.pathBox, new global::System.Drawing.Size(128, 23), 326, 352);
			Velrinia.Application.WebSpiderFamily.UserInterface.Model.GeneralOptions.SetTabIndex(controls.pathBox, 7, 168, 190);
			Velrinia.WebSpider.JobType.SetControlText(controls.pathBox, StartupController.DecodeString(527352135, 3), 312, 330);
			Velrinia.WebSpider.Authentication.AddClickHandler(controls.pathBox, new System.EventHandler(this.OnPathButtonClick), 999, 980);
			// 
			// okButton
			// 
			Velrinia.WebSpider.Job.SetFlatStyle(controls.okButton, FlatStyle.System, 402, 468);
			MainWindow.SetControlLocation(controls.okButton, new global::System.Drawing.Point(259, 100), 819, 777);
			OptionsForm.SetControlName(controls.okButton, OptionsForm2.DecodeString(708809069, 0), 18, 44);
			Velrinia.Application.WebSpiderFamily.UserInterface.Model.GeneralOptions.SetTabIndex(controls.okButton, 8, 384, 406);
			Velrinia.WebSpider.JobType.SetControlText(controls.okButton, MainPresenter.StatusWorker.LookupText(61050763, 4), 525, 639);
			Velrinia.WebSpider.Authentication.AddClickHandler(controls.okButton, new System.EventHandler(this.OnOkClick), 799, 812);
			// 
			// cancelButton
			// 
			OptionsForm.SetDialogResult(controls.cancelButton, global::System.Windows.Forms.DialogResult.Cancel, 220, 175);
			Velrinia.WebSpider.Job.SetFlatStyle(controls.cancelButton, FlatStyle.System, 583, 513);
			controls.cancelButton.Location = new global::System.Drawing.Point(344, 100);
			controls.cancelButton.Name = Velrinia.WebSpider.PrivacyPreference.Ⴃ(540449629, 1);
			controls.cancelButton.TabIndex = 9;
			controls.cancelButton.Text = StartupController.DecodeString(527353115, 7);
			controls.cancelButton.Click += new System.EventHandler(this.OnCancelClick);
			// 
			// SettingsForm
			// 
			base.AcceptButton = controls.okButton;
			AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			base.CancelButton = controls.cancelButton;
			base.ClientSize = new System.Drawing.Size(431, 135);
			System.Windows.Forms.Control.ControlCollection formControls = base.Controls;
			System.Windows.Forms.Control[] children = new System.Windows.Forms.Control[8];
			children[0] = controls.cancelButton;
			children[1] = controls.okButton;
			children[2] = controls.pathBox;
			children[3] = controls.domainBox;
			children[4] = controls.valueBox;
			children[5] = controls.nameBox;
			children[6] = controls.pathLabel;
			children[7] = controls.domainLabel;
			formControls.AddRange(children);
			base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			base.Name = SpiderResponse.DecodeString(1548445620, 3);
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			base.ResumeLayout(false);
		}

		private void OnPathButtonClick(object sender, EventArgs e)
		{
			StartupController.StartJobQueue();
		}

		private void OnOkClick(object sender, EventArgs e)
		{
			string errorMessage = null;

			string userName = TextNormalizer.Normalize(Velrinia.WebSpider.Authentication.GetControlText(controls.nameBox, 851, 861), 422, 398);
			string password = TextNormalizer.Normalize(Velrinia.WebSpider.Authentication.GetControlText(controls.valueBox, 28, 18), 785, 825);

			// Checks run in order and only the first failing one sets the message and focus: name
			// value, then password value, then name format.
			if (PreferenceForm.IsEqual(userName, SpiderResponse.DecodeString(1548444455, 0), 691, 763))
			{
				errorMessage = controls.nameCaption;
				ActiveControl = controls.nameBox;
			}
			else if (PreferenceForm.IsEqual(password, SpiderResponse.DecodeString(1548444448, 7), 457, 385))
			{
				errorMessage = controls.nameCaption;
				ActiveControl = controls.valueBox;
			}
			else if (CharSearch.IndexOf(userName, '@', 548, 582) == -1 || CharSearch.IndexOf(userName, '.', 986, 952) == -1)
			{
				errorMessage = controls.valueCaption;
				ActiveControl = controls.nameBox;
			}

			if (errorMessage != null)
			{
				MainPresenter.ShowMessage(errorMessage, 663, 750);

				// Every branch above focuses a TextBox, so its text is always selected, letting
				// the user type over it.
				if ((ActiveControl is System.Windows.Forms.TextBox) == true)
					LinkEditorForm.SelectAllText((System.Windows.Forms.TextBox)ActiveControl, 796, 846);
				return;
			}

			// The status text is set and the form refreshed before the controller starts, so the
			// text is visible while Start runs.
			Velrinia.WebSpider.JobType.SetControlText(controls.domainBox, Velrinia.WebSpider.PrivacyPreference.Ⴃ(540448991, 1), 12, 126);
			BrowserSessionController.RefreshControl(this, 141, 235);
			try
			{
				// Any exception from building or starting the controller is caught and ignored,
				// which leaves the dialog open showing the status text.
				WindowController controller = new WindowController(
					ActivationState.Disabled,
					new ProxySettings(AppResources.gy, SpiderResponse.DecodeString(1548444449, 6), controls.ownerForm.ProductVersion, null, userName, password, TextNormalizer.ႠႳ()),
					new StatusChangedHandler(AppResources.ႷႠ),
					null,
					new StatusChangedHandler(AppResources.ႷႠ));
				controller.Start(false);
				Close();
				System.Windows.Forms.Application.Exit();
				// Application.Exit is followed by launching the same executable again, so a
				// successful start restarts the program.
				System.Diagnostics.Process.Start(System.Windows.Forms.Application.ExecutablePath);
			}
			catch
			{
			}
		}

		void OnCancelClick(object sender, EventArgs e)
		{
			ControlHelpers2.ActivateOrCloseForm(this, 674, 679);
		}

		/// <summary>
		/// This helper and those below ignore key1 and key2 and only forward to a single framework
		/// member.
		/// </summary>
		internal static string GetItemText(ListViewItem item, int key1, int key2)
		{
			return item.Text;
		}

		internal static IEnumerator GetNodeEnumerator(TreeNodeCollection nodes, int key1, int key2)
		{
			return nodes.GetEnumerator();
		}

		internal static Control GetParentControl(Control control, int key1, int key2)
		{
			return control.Parent;
		}

		internal static object ReadRegistryValue(RegistryKey key, string name, object defaultValue, int key1, int key2)
		{
			return key.GetValue(name, defaultValue);
		}

		internal static ScrollableControl.DockPaddingEdges GetDockPadding(ScrollableControl control, int key1, int key2)
		{
			return control.DockPadding;
		}

		internal static void SetAcceptHeader(HttpWebRequest request, string accept, int key1, int key2)
		{
			request.Accept = accept;
		}

		internal static Uri GetResponseUri(WebResponse response, int key1, int key2)
		{
			return response.ResponseUri;
		}

		internal static void BeginTableInit(DataTable table, int key1, int key2)
		{
			table.BeginInit();
		}
	}
}
