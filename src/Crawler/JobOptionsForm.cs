/*
 * Dialog that gathers two text entries and a size range, each bound being a number plus a unit
 * picked from a four-entry list. It returns OK only after the input passes validation. Static
 * helpers turn stored "number unit" strings into a SizeRange. The Load methods fill the controls
 * from such strings, and the Get methods read values back. The OK handler parses the bound boxes,
 * stores the range in the shared control set and then checks the bound order, so callers should
 * read GetSizeRange only after the dialog returns OK.
 */
namespace Crawler
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using Velrinia.Application.WebSpiderFamily.UserInterface.Model;
	using Velrinia.WebSpider;

	public class JobOptionsForm : Form
	{
		public readonly string TitleCaption = DownloadManager.DecryptString(806476163, 0);
		public readonly string WarningCaption = SpiderResponse.DecodeString(1548443675, 4);
		public readonly string ValidationMessage = StringTable.DecodeString(1548161537, 8);
		public readonly string ErrorMessage = StartupController.DecodeString(527353581, 2);
		/// <summary>
		/// Unit names, where the array index is the unit index passed to SizeRange; the parse and
		/// load methods map text to indices through this list.
		/// </summary>
		public static string[] SelectionOptions;
		private ProjectSettingsDialog.ControlSet controls;

		static JobOptionsForm()
		{
			string[] options = new string[4];
			options[0] = StringTable.DecodeString(1548162024, 7);
			options[1] = StringTable.DecodeString(1548162034, 6);
			options[2] = DownloadManager.DecryptString(806476109, 2);
			options[3] = OptionsForm2.DecodeString(708809451, 5);
			SelectionOptions = options;
		}

		public JobOptionsForm() 
		{
			this.controls.Components = null;

			this.InitializeComponent();

			// Both unit lists start at index 1, the same unit ParseSizeRange assumes for an absent
			// bound.
			OptionsForm.SetSelectedIndex(controls.SecondComboBox, 1, 582, 571);
			OptionsForm.SetSelectedIndex(controls.FirstComboBox, 1, 903, 1018);
			base.ActiveControl = controls.FirstTextBox;

			Velrinia.Tool.Windows.WinXPControlStyle.apply(base.Controls);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The container is disposed only when it was created.
				if (this.controls.Components != null)
				{
					SettingsStore.SaveException.DisposeContainer(controls.Components, 34, 92);
				}
			}

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			controls.FirstLabel = new System.Windows.Forms.Label();
			controls.FirstTextBox = new System.Windows.Forms.TextBox();
			controls.SecondLabel = new System.Windows.Forms.Label();
			controls.SecondTextBox = new System.Windows.Forms.TextBox();
			controls.ThirdLabel = new System.Windows.Forms.Label();
			controls.ThirdTextBox = new System.Windows.Forms.TextBox();
			controls.FirstComboBox = new System.Windows.Forms.ComboBox();
			controls.FourthLabel = new System.Windows.Forms.Label();
			controls.FourthTextBox = new System.Windows.Forms.TextBox();
			controls.SecondComboBox = new System.Windows.Forms.ComboBox();

			controls.BrowseButton = new System.Windows.Forms.Button();
			controls.ClearButton = new System.Windows.Forms.Button();

			controls.DescriptionLabel = new System.Windows.Forms.Label();
			BrowserView.HideControl(this, 103, 84);

			MainWindow.SetControlLocation(controls.FirstLabel, new System.Drawing.Point(24, 16), 259, 313);

			OptionsForm.SetControlName(controls.FirstLabel, ProxyServerOptions.DecryptString(600300795, 3), 144, 174);
			OptionBinder.SetControlSize(controls.FirstLabel, new System.Drawing.Size(352, 23), 608, 582);
			GeneralOptions.SetTabIndex(controls.FirstLabel, 0, 542, 520);
			JobType.SetControlText(controls.FirstLabel, MainPresenter.StatusWorker.LookupText(61049926, 2), 808, 858);

			MainWindow.SetControlLocation(controls.FirstTextBox, new System.Drawing.Point(24, 32), 811, 785);
			OptionsForm.SetControlName(controls.FirstTextBox, StartupController.DecodeString(527353519, 0), 13, 51);
			OptionBinder.SetControlSize(controls.FirstTextBox, new System.Drawing.Size(344, 20), 57, 31);
			GeneralOptions.SetTabIndex(controls.FirstTextBox, 1, 147, 133);
			JobType.SetControlText(controls.FirstTextBox, SpiderResponse.DecodeString(1548444451, 4), 38, 84);

			MainWindow.SetControlLocation(controls.SecondLabel, new System.Drawing.Point(24, 64), 822, 780);

			OptionsForm.SetControlName(controls.SecondLabel, DownloadManager.DecryptString(806476215, 7), 144, 174);
			OptionBinder.SetControlSize(controls.SecondLabel, new System.Drawing.Size(344, 32), 139, 173);
			GeneralOptions.SetTabIndex(controls.SecondLabel, 2, 144, 134);
			JobType.SetControlText(controls.SecondLabel, SpiderResponse.DecodeString(1548443722, 3), 179, 193);

			MainWindow.SetControlLocation(controls.SecondTextBox, new System.Drawing.Point(24, 94), 130, 184);

			OptionsForm.SetControlName(controls.SecondTextBox, MainPresenter.StatusWorker.LookupText(61049995, 5), 388, 442);
			OptionBinder.SetControlSize(controls.SecondTextBox, new System.Drawing.Size(344, 20), 452, 482);
			GeneralOptions.SetTabIndex(controls.SecondTextBox, 3, 824, 814);
			JobType.SetControlText(controls.SecondTextBox, SpiderResponse.DecodeString(1548444451, 4), 960, 946);

			MainWindow.SetControlLocation(controls.ThirdLabel, new System.Drawing.Point(24, 160), 554, 528);

			OptionsForm.SetControlName(controls.ThirdLabel, MainPresenter.StatusWorker.LookupText(61050030, 8), 568, 518);
			OptionBinder.SetControlSize(controls.ThirdLabel, new System.Drawing.Size(88, 23), 105, 79);
			GeneralOptions.SetTabIndex(controls.ThirdLabel, 4, 443, 429);
			JobType.SetControlText(controls.ThirdLabel, LoginForm.DecodeString(1304427701, 4), 862, 812);

			MainWindow.SetControlLocation(controls.ThirdTextBox, new System.Drawing.Point(102, 160), 476, 486);

			OptionsForm.SetControlName(controls.ThirdTextBox, PrivacyPreference.DecodeString(540448959, 4), 656, 686);
			GeneralOptions.SetTabIndex(controls.ThirdTextBox, 5, 594, 580);
			JobType.SetControlText(controls.ThirdTextBox, SpiderResponse.DecodeString(1548444449, 6), 967, 949);

			SettingsForm2.SetDropDownStyle(controls.FirstComboBox, System.Windows.Forms.ComboBoxStyle.DropDownList, 339, 332);

			object[] fov;

			fov = new object[4];
			fov[0] = PrivacyPreference.DecodeString(540448937, 3);
			fov[1] = StringTable.DecodeString(1548162032, 4);
			fov[2] = DownloadManager.DecryptString(806476108, 3);
			fov[3] = OptionsForm2.DecodeString(708809449, 7);

			OptionsForm.GetComboItems(controls.FirstComboBox, 963, 987).AddRange(fov);

			MainWindow.SetControlLocation(controls.FirstComboBox, new System.Drawing.Point(206, 160), 130, 184);
			OptionsForm.SetControlName(controls.FirstComboBox, StringTable.DecodeString(1548162037, 4), 176, 142);
			OptionBinder.SetControlSize(controls.FirstComboBox, new System.Drawing.Size(56, 21), 397, 427);
			GeneralOptions.SetTabIndex(controls.FirstComboBox, 6, 58, 44);

			MainWindow.SetControlLocation(controls.FourthLabel, new System.Drawing.Point(24, 192), 699, 641);

			OptionsForm.SetControlName(controls.FourthLabel, StartupController.DecodeString(527353488, 4), 754, 716);
			OptionBinder.SetControlSize(controls.FourthLabel, new System.Drawing.Size(88, 23), 565, 531);
			GeneralOptions.SetTabIndex(controls.FourthLabel, 7, 451, 469);
			JobType.SetControlText(controls.FourthLabel, SpiderResponse.DecodeString(1548443896, 8), 764, 654);

			MainWindow.SetControlLocation(controls.FourthTextBox, new System.Drawing.Point(102, 192), 520, 562);
			OptionsForm.SetControlName(controls.FourthTextBox, DownloadManager.DecryptString(806476101, 1), 826, 772);
			GeneralOptions.SetTabIndex(controls.FourthTextBox, 8, 111, 121);
			JobType.SetControlText(controls.FourthTextBox, SpiderResponse.DecodeString(1548444451, 4), 342, 292);

			SettingsForm2.SetDropDownStyle(controls.SecondComboBox, System.Windows.Forms.ComboBoxStyle.DropDownList, 264, 279);

			object[] fov1;
			fov1 = new object[4];
			fov1[0] = PrivacyPreference.DecodeString(540448937, 3);
			fov1[1] = StringTable.DecodeString(1548162038, 2);
			fov1[2] = DownloadManager.DecryptString(806476103, 8);
			fov1[3] = OptionsForm2.DecodeString(708809450, 4);
			OptionsForm.GetComboItems(controls.SecondComboBox, 1016, 992).AddRange(fov1);


			MainWindow.SetControlLocation(controls.SecondComboBox, new System.Drawing.Point(206, 192), 551, 541);
			OptionsForm.SetControlName(controls.SecondComboBox, OptionsForm2.DecodeString(708809449, 0), 698, 644);
			OptionBinder.SetControlSize(controls.SecondComboBox, new System.Drawing.Size(56, 21), 592, 630);
			GeneralOptions.SetTabIndex(controls.SecondComboBox, 9, 192, 214);

			Job.SetFlatStyle(controls.BrowseButton, System.Windows.Forms.FlatStyle.System, 200, 142);
			MainWindow.SetControlLocation(controls.BrowseButton, new System.Drawing.Point(296, 160), 130, 184);
			OptionsForm.SetControlName(controls.BrowseButton, MainPresenter.StatusWorker.LookupText(61050833, 1), 78, 112);
			GeneralOptions.SetTabIndex(controls.BrowseButton, 10, 97, 119);
			JobType.SetControlText(controls.BrowseButton, MainPresenter.StatusWorker.LookupText(61050763, 4), 573, 591);
			Authentication.AddClickHandler(controls.BrowseButton, new System.EventHandler(this.OnOkClicked), 715, 760);

			OptionsForm.SetDialogResult(controls.ClearButton, System.Windows.Forms.DialogResult.Cancel, 39, 84);
			Job.SetFlatStyle(controls.ClearButton, System.Windows.Forms.FlatStyle.System, 164, 226);
			MainWindow.SetControlLocation(controls.ClearButton, new System.Drawing.Point(296, 192), 703, 645);
			OptionsForm.SetControlName(controls.ClearButton, PrivacyPreference.DecodeString(540449630, 2), 331, 373);
			GeneralOptions.SetTabIndex(controls.ClearButton, 11, 155, 141);
			JobType.SetControlText(controls.ClearButton, StartupController.DecodeString(527353115, 7), 443, 457);

			controls.ClearButton.Click += new System.EventHandler(this.OnCancelClicked);

			controls.DescriptionLabel.Location = new System.Drawing.Point(24, 128);
			controls.DescriptionLabel.Name = SpiderResponse.DecodeString(1548444454, 2);
			controls.DescriptionLabel.Size = new System.Drawing.Size(264, 32);
			controls.DescriptionLabel.TabIndex = 12;
			((Control)controls.DescriptionLabel).Text = ProxyServerOptions.DecryptString(600300299, 0);

			this.AcceptButton = controls.BrowseButton;
			AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = controls.ClearButton;
			this.ClientSize = new System.Drawing.Size(392, 232);

			base.Controls.AddRange(new Control[] 
				{
					controls.DescriptionLabel,
					controls.ClearButton,
					controls.BrowseButton,
					controls.SecondComboBox,
					controls.FourthTextBox,
					controls.FourthLabel,
					controls.FirstComboBox,
					controls.ThirdTextBox,
					controls.ThirdLabel,
					controls.SecondTextBox,
					controls.SecondLabel,
					controls.FirstTextBox,
					controls.FirstLabel
				}
			);
			
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = OptionsForm2.DecodeString(708810005, 2);
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = StartupController.DecodeString(527353479, 4);

			base.ResumeLayout(false);
		}

		public static void ParseSizeBound(string text, ref double value, ref int unitIndex)
		{
			// Null text, or text equal to the string compared here, means no bound: value becomes
			// -1 and unitIndex keeps the caller's value.
			if ((text == null) || PreferenceForm.IsEqual(text, SpiderResponse.DecodeString(1548444451, 4), 114, 58))
			{
				value = -1;
				return;
			}

			// Splitting at the last space makes "12.5 U" give number "12.5" and unit "U".
			int separator = ParsingConstrains.FindLastIndexOfChar(text, ' ', 832, 805);

			string unit = TextNormalizer.Normalize(ProxyServerOptions.SubstringFrom(text, separator + 1, 99, 109), 691, 667);
			string number = TextNormalizer.Normalize(StartupController.ExtractSubstring(text, 0, separator, 992, 1022), 765, 725);

			value = CollectionHelpers.ParseDouble(number, 847, 894);

			// On a match, unitIndex is that option's index. With no match the loop exits with
			// unitIndex equal to SelectionOptions.Length, which is 4 and outside the list.
			for (unitIndex = 0; unitIndex < JobOptionsForm.SelectionOptions.Length; unitIndex++)
			{
				if (unit.Equals(JobOptionsForm.SelectionOptions[unitIndex]))
				{
					return;
				}
			}
		}

		public static Velrinia.WebSpider.SizeRange ParseSizeRange(string fromText, string toText)
		{
			// -1 marks an absent bound. Units default to 1 and keep that value when ParseSizeBound
			// returns early.
			double from = -1;
			double to = -1;
			int fromUnit = 1;
			int toUnit = 1;

			ParseSizeBound(fromText, ref from, ref fromUnit);
			ParseSizeBound(toText, ref to, ref toUnit);

			return new Velrinia.WebSpider.SizeRange(from, fromUnit, to, toUnit);
		}

		public void LoadWidthRange(string text)
		{
			JobType.SetControlText(controls.FirstTextBox, text, 0, 114);
		}

		public void LoadHeightRange(string text)
		{
			JobType.SetControlText(controls.SecondTextBox, text, 60, 78);
		}
		
		public void LoadPrimaryFilter(string text)
		{
			// The number part goes to the text box and the unit part selects the matching list
			// entry.
			if ((text != null) && (!PreferenceForm.IsEqual(text, SpiderResponse.DecodeString(1548444448, 7), 439, 511)))
			{
				int number = ParsingConstrains.FindLastIndexOfChar(text, ' ', 751, 650);

				string resolution = ProxyServerOptions.SubstringFrom(text, number + 1, 456, 454);

				JobType.SetControlText(controls.ThirdTextBox, StartupController.ExtractSubstring(text, 0, number, 786, 780), 179, 193);

				// There is no break, so the last matching option wins; if none matches, the
				// previous selection stays.
				for (int number2 = 0; number2 < JobOptionsForm.SelectionOptions.Length; number2++)
				{
					if (PreferenceForm.IsEqual(resolution, JobOptionsForm.SelectionOptions[number2], 870, 814))
					{
						controls.FirstComboBox.SelectedIndex = number2;
					}
				}
			}
		}

		public void LoadSecondaryFilter(string text)
		{
			if ((text != null) && (!PreferenceForm.IsEqual(text, SpiderResponse.DecodeString(1548444453, 2), 949, 1021)))
			{
				int number = ParsingConstrains.FindLastIndexOfChar(text, ' ', 981, 944);

				string resolution = ProxyServerOptions.SubstringFrom(text, number + 1, 1, 15);

				JobType.SetControlText(controls.FourthTextBox, StartupController.ExtractSubstring(text, 0, number, 774, 792), 139, 249);

				for (int number2 = 0; number2 < JobOptionsForm.SelectionOptions.Length; number2++)
				{
					if (PreferenceForm.IsEqual(resolution, JobOptionsForm.SelectionOptions[number2], 833, 777))
					{
						controls.SecondComboBox.SelectedIndex = number2;
					}
				}
			}
		}

		public string GetWidthText()
		{
			return Authentication.GetControlText(controls.FirstTextBox, 52, 58);
		}

		public string GetHeightText()
		{
			return Authentication.GetControlText(controls.SecondTextBox, 78, 64);
		}

		public Velrinia.WebSpider.SizeRange GetSizeRange()
		{
			// Holds the range built by the last OK click; it is set even when that click failed
			// the order check.
			return controls.Range;
		}

		private void OnOkClicked(object sender, System.EventArgs e)
		{
			// The second box is normalized first, so the check below and GetHeightText see the
			// normalized text.
			JobType.SetControlText(controls.SecondTextBox, FilterRuleCollection.NormalizePath(Authentication.GetControlText(controls.SecondTextBox, 848, 862), 367, 351), 660, 742);

			if (PreferenceForm.IsEqual(TextNormalizer.Normalize(Authentication.GetControlText(controls.FirstTextBox, 589, 579), 885, 861), SpiderResponse.DecodeString(1548444452, 3), 119, 63))
			{
				MessageDialog.ShowNotice(this, null, Authentication.GetControlText(this, 608, 622), this.TitleCaption, null);
				base.ActiveControl = controls.FirstTextBox;
			}
			else if (PreferenceForm.IsEqual(TextNormalizer.Normalize(Authentication.GetControlText(controls.SecondTextBox, 77, 67), 712, 736), SpiderResponse.DecodeString(1548444455, 0), 303, 359))
			{
				MessageDialog.ShowNotice(this, null, Authentication.GetControlText(this, 243, 253), WarningCaption, null);
				base.ActiveControl = controls.SecondTextBox;
			}
			else
			{
				string message = null;

				double from = -1;
				double to = -1;

				try
				{
					// A box equal to the compared string keeps -1 as an open bound. Any other text
					// goes through ParseDouble, and a parse exception ends in the catch below.
					if (!PreferenceForm.IsEqual(Authentication.GetControlText(controls.ThirdTextBox, 596, 602), SpiderResponse.DecodeString(1548444454, 1), 23, 95))
					{
						from = CollectionHelpers.ParseDouble(Authentication.GetControlText(controls.ThirdTextBox, 809, 807), 612, 597);
					}

					if (!PreferenceForm.IsEqual(Authentication.GetControlText(controls.FourthTextBox, 89, 87), SpiderResponse.DecodeString(1548444449, 6), 816, 888))
					{
						to = CollectionHelpers.ParseDouble(Authentication.GetControlText(controls.FourthTextBox, 376, 374), 129, 176);
					}

					// The range is stored before the order check, so a rejected range stays in
					// controls.Range while the dialog remains open.
					controls.Range = new Velrinia.WebSpider.SizeRange(from, MessageDialog.GetSelectedIndex(controls.FirstComboBox, 17, 47), to, controls.SecondComboBox.SelectedIndex);

					// Order is checked only when an upper bound exists, and the comparison is in
					// bytes so bounds in different units compare correctly.
					if ((to != -1) && (controls.Range.GetFromBytes() > controls.Range.GetToBytes()))
					{
						message = this.ValidationMessage;
					}
				}
				catch
				{
					message = this.ErrorMessage;
				}

				// A null message means every check passed and the dialog closes with OK. Otherwise
				// the notice is shown and focus returns to the lower-bound box.
				switch (message) 
				{
					case null:
						base.DialogResult = System.Windows.Forms.DialogResult.OK;
						break;

					default:
						MessageDialog.ShowNotice(this, null, this.Text, message, null);

						base.ActiveControl = controls.ThirdTextBox;
						break;
				}
			}
			// Selecting all text in the focused box lets the user retype the rejected entry
			// directly.
			if (this.ActiveControl is System.Windows.Forms.TextBox)
			{
				((TextBox) this.ActiveControl).SelectAll();
			}
		}

		private void OnCancelClicked(object sender, System.EventArgs e)
		{
			// Setting Cancel closes the dialog when it is shown modally.
			LinkTag.SetDialogResult(this, DialogResult.Cancel, 681, 676);
		}
	}
}
