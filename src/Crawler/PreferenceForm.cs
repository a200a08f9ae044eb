/*
 * Shows a fixed-size dialog with two text boxes, an OK button and a cancel button, and hands the
 * entered pair to the IMainView passed to the constructor. OnOkClick trims nothing itself: it
 * normalizes both texts and asks the view's TryRenameItem to accept them. On success it logs them,
 * calls TimeSpanAccumulator.ExitApplication and then tries to open the executable path. On failure
 * it shows an error box and leaves the dialog open. Cancel sets DialogResult.Cancel and exits the
 * application.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Crawler
{
	public sealed class PreferenceForm : Form
	{
		private Velrinia.Application.WebSpiderFamily.UserInterface.Model.ApplicationContext.DialogControls controls;

		/// <summary>
		/// mainView is stored before InitializeComponent and is used again for the title, the OK
		/// handler and the error box, so it must not be null.
		/// </summary>
		public PreferenceForm(IMainView mainView)
		{
			this.controls.HeaderText = DownloadManager.DecryptString(806473780, 5);
			// A null container lets Dispose skip disposing components.
			this.controls.Components = null;
			this.controls.OptionsPanel = mainView;
			InitializeComponent();
			// NameTextBox exists only after InitializeComponent, so this step must come after it
			// to give that box the first focus.
			base.ActiveControl = controls.NameTextBox;
			// This replaces the Text set at the end of InitializeComponent, so the title ends up
			// including the application name from mainView.
			Text = CollectionHelpers.Concat(Velrinia.WebSpider.Authentication.GetControlText(this, 280, 278), mainView.GetApplicationName(), 206, 214);
			Velrinia.Tool.Windows.WinXPControlStyle.apply(base.Controls);
		}

		protected override void Dispose(bool disposing)
		{
			// Components are released only on an explicit Dispose, not from a finalizer.
			if(disposing)
			{
				if(controls.Components != null)
				{
					SettingsStore.SaveException.DisposeContainer(controls.Components, 598, 552);
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the seven controls, places them on a 594 by 224 client area and numbers their tab
		/// order 1 to 7. It wires the second button both as CancelButton and to OnCancelClick, so
		/// Esc and a click end the same way.
		/// </summary>
		private void InitializeComponent()
        {
			controls.PathLabel = new Label();
			controls.StatusLabel = new Label();
			controls.HintLabel = new Label();
			controls.NameTextBox = new TextBox();
			controls.UrlTextBox = new TextBox();
			controls.OkButton = new Button();
			controls.BrowseButton = new Button();
			BrowserView.HideControl(this, 386, 433);

			MainWindow.SetControlLocation(controls.PathLabel, new Point(48, 20), 215, 237);
			OptionsForm.SetControlName(controls.PathLabel, DownloadManager.DecryptString(806474590, 5), 250, 196);
			OptionBinder.SetControlSize(controls.PathLabel, new Size(520, 28), 428, 394);
			Velrinia.Application.WebSpiderFamily.UserInterface.Model.GeneralOptions.SetTabIndex(controls.PathLabel, 1, 187, 173);
			Velrinia.WebSpider.JobType.SetControlText(controls.PathLabel, SpiderResponse.DecodeString(1548446423, 1), 337, 291);
			
			MainWindow.SetControlLocation(controls.StatusLabel, new Point(48, 68), 751, 725);
			OptionsForm.SetControlName(controls.StatusLabel, OptionsForm2.DecodeSecondString(338549447, 3), 844, 882);
			OptionBinder.SetControlSize(controls.StatusLabel, new Size(120, 23), 760, 734);
			Velrinia.Application.WebSpiderFamily.UserInterface.Model.GeneralOptions.SetTabIndex(controls.StatusLabel, 2, 630, 608);
			Velrinia.WebSpider.JobType.SetControlText(controls.StatusLabel, LoginForm.DecodeString(1304426128, 1), 69, 55);
			
			MainWindow.SetControlLocation(controls.HintLabel, new Point(48, 128), 21, 47);
			OptionsForm.SetControlName(controls.HintLabel, Velrinia.WebSpider.PrivacyPreference.Ⴃ(540446987, 2), 812, 786);
			Velrinia.Application.WebSpiderFamily.UserInterface.Model.GeneralOptions.SetTabIndex(controls.HintLabel, 4, 669, 651);
			Velrinia.WebSpider.JobType.SetControlText(controls.HintLabel, StringTable.DecodeString(1548164249, 8), 401, 483);
			
			LinkEditForm.SetFont(controls.NameTextBox, new System.Drawing.Font(OptionsForm2.DecodeString(708810988, 7), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0), 883, 838);
			MainWindow.SetControlLocation(controls.NameTextBox, new Point(48, 88), 270, 308);
			OptionsForm.SetControlName(controls.NameTextBox, MainPresenter.StatusWorker.LookupText(61048505, 0), 985, 999);
			OptionBinder.SetControlSize(controls.NameTextBox, new Size(528, 20), 915, 949);
			Velrinia.Application.WebSpiderFamily.UserInterface.Model.GeneralOptions.SetTabIndex(controls.NameTextBox, 3, 677, 691);
			Velrinia.WebSpider.JobType.SetControlText(controls.NameTextBox, SpiderResponse.DecodeString(1548444450, 5), 187, 201);
			
			LinkEditForm.SetFont(controls.UrlTextBox, new System.Drawing.Font(OptionsForm2.DecodeString(708810987, 0), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0), 469, 480);
			MainWindow.SetControlLocation(controls.UrlTextBox, new Point(48, 148), 819, 777);
			OptionsForm.SetControlName(controls.UrlTextBox, Velrinia.Application.WebSpiderFamily.UserInterface.Model.ProxyServerOptions.DecryptString(600298529, 6), 601, 615);
			OptionBinder.SetControlSize(controls.UrlTextBox, new Size(528, 20), 246, 208);
			Velrinia.Application.WebSpiderFamily.UserInterface.Model.GeneralOptions.SetTabIndex(controls.UrlTextBox, 5, 142, 152);
			Velrinia.WebSpider.JobType.SetControlText(controls.UrlTextBox, SpiderResponse.DecodeString(1548444463, 8), 446, 460);
			
			MainWindow.SetControlLocation(controls.OkButton, new Point(210, 188), 966, 1020);
			OptionsForm.SetControlName(controls.OkButton, MainPresenter.StatusWorker.LookupText(61050840, 8), 368, 334);
			Velrinia.Application.WebSpiderFamily.UserInterface.Model.GeneralOptions.SetTabIndex(controls.OkButton, 6, 964, 978);
			Velrinia.WebSpider.JobType.SetControlText(controls.OkButton, MainPresenter.StatusWorker.LookupText(61050762, 5), 61, 79);
			Velrinia.WebSpider.Authentication.AddClickHandler(controls.OkButton, new EventHandler(OnOkClick), 231, 212);
			
			MainWindow.SetControlLocation(controls.BrowseButton, new Point(315, 188), 37, 31);
			OptionsForm.SetControlName(controls.BrowseButton, Velrinia.WebSpider.PrivacyPreference.Ⴃ(540449628, 0), 244, 202);
			OptionsForm.SetDialogResult(controls.BrowseButton, DialogResult.Cancel, 845, 830);
			Velrinia.Application.WebSpiderFamily.UserInterface.Model.GeneralOptions.SetTabIndex(controls.BrowseButton, 7, 11, 29);
			Velrinia.WebSpider.JobType.SetControlText(controls.BrowseButton, StartupController.DecodeString(527353116, 0), 193, 179);
			controls.BrowseButton.Click += new EventHandler(OnCancelClick);
			
			AcceptButton = controls.OkButton;
			AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			CancelButton = controls.BrowseButton;
			ClientSize = new Size(594, 224);
			Controls.AddRange(new Control[] {
														  controls.BrowseButton,
														  controls.OkButton,
														  controls.UrlTextBox,
														  controls.NameTextBox,
														  controls.HintLabel,
														  controls.StatusLabel,
														  controls.PathLabel});
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = OptionsForm2.DecodeString(708810979, 0);
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = StartupController.DecodeString(527354881, 2);
			ResumeLayout(false);
		}

		private void OnOkClick(object sender, EventArgs e)
        {
			string nameText = TextNormalizer.Normalize(Velrinia.WebSpider.Authentication.GetControlText(controls.NameTextBox, 753, 767), 121, 81);
			string urlText = TextNormalizer.Normalize(Velrinia.WebSpider.Authentication.GetControlText(controls.UrlTextBox, 676, 682), 151, 191);
			if(controls.OptionsPanel.TryRenameItem(nameText, urlText))
			{
				controls.OptionsPanel.LogMessage(nameText, urlText);
				TimeSpanAccumulator.ExitApplication(254, 175);
				// Any exception from opening the executable path is discarded, so the OK path
				// finishes even if that launch fails.
				try
				{
					Velrinia.WebSpider.JobQueue.Open(DownloadManager.GetExecutablePath(861, 792), 435, 411);
				}
				catch{}
			}
			else 
			{
				// HeaderText, set in the constructor, is the message and the application name is
				// the caption.
				MessageBox.Show(this, controls.HeaderText, controls.OptionsPanel.GetApplicationName(), System.Windows.Forms.MessageBoxButtons.OK);
			}
		}

		private void OnCancelClick(object sender, EventArgs e)
		{
			Velrinia.WebSpider.LinkTag.SetDialogResult(this, DialogResult.Cancel, 638, 627);
			System.Windows.Forms.Application.Exit();
		}

		internal static string TrimEndChars(string text, char[] trimChars, int key1, int key2)
		{
			return text.TrimEnd(trimChars);
		}

		internal static bool IsEqual(string text, string other, int key1, int key2)
		{
			return text.Equals(other);
		}

		internal static string Concatenate(string first, string second, string third, string fourth, int key1, int key2)
		{
			return string.Concat(first, second, third, fourth);
		}

		internal static void SetVisible(Control control, bool visible, int key1, int key2)
		{
			control.Visible = visible;
		}

		internal static void SetDialogResult(Form form, DialogResult result, int key1, int key2)
		{
			form.DialogResult = result;
		}
	}
}
