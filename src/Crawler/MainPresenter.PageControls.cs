namespace Crawler
{
	using System.Windows.Forms;
	using Velrinia.WebSpider;

	partial class MainPresenter
	{
		partial class StatusWorker
		{
			/// <summary>
			/// Controls of the project preference pages (ControlHelpers2). The designer code
			/// creates them under their designer names; the page code reads the same controls
			/// under the names given below.
			/// </summary>
			internal struct PageControls
			{
			internal System.ComponentModel.Container components;
			internal Preferences Preferences;
			internal TabControl tabControl;
			internal TabPage tabPage1;
			internal TabPage tabPage2;
			internal TabPage tabPage3;
			internal TabPage tabPage4;
			internal TabPage tabPage5;
			internal TabPage tabPage6;
			internal GroupBox groupBox1;
			internal GroupBox groupBox2;
			internal GroupBox groupBox3;
			internal GroupBox groupBox4;
			internal GroupBox groupBox5;
			internal GroupBox groupBox6;
			internal GroupBox groupBox7;
			internal GroupBox groupBox8;
			internal GroupBox groupBox9;
			internal GroupBox groupBox10;
			internal GroupBox groupBox11;
			internal GroupBox groupBox12;
			internal GroupBox groupBox13;
			internal GroupBox groupBox14;
			internal GroupBox groupBox15;
			internal GroupBox groupBox16;
			internal PictureBox pictureBox1;
			internal PictureBox pictureBox2;
			internal PictureBox pictureBox3;
			internal PictureBox pictureBox4;
			internal PictureBox pictureBox5;
			internal PictureBox pictureBox6;
			internal PictureBox pictureBox7;
			internal PictureBox pictureBox8;
			internal PictureBox pictureBox9;
			internal PictureBox pictureBox10;
			internal PictureBox pictureBox11;
			internal PictureBox pictureBox12;
			internal PictureBox pictureBox13;
			internal PictureBox pictureBox14;
			internal Button button1;
			internal Button button2;
			internal Button button3;
			internal Button button4;
			internal Button button5;
			internal Button button6;
			internal Button button7;
			internal TextBox textBox1;
			internal TextBox textBox2;
			internal TextBox textBox3;
			internal TextBox textBox4;
			internal TextBox textBox5;
			internal TextBox textBox6;
			internal TextBox textBox7;
			internal TextBox textBox8;
			internal TextBox textBox9;
			internal TextBox textBox10;
			internal TextBox textBox11;
			internal TextBox textBox12;
			internal RadioButton radioButton1;
			internal RadioButton radioButton2;
			internal RadioButton radioButton3;
			internal RadioButton radioButton4;
			internal RadioButton radioButton5;
			internal RadioButton radioButton6;
			internal RadioButton radioButton7;
			internal RadioButton radioButton8;
			internal RadioButton radioButton9;
			internal RadioButton radioButton10;
			internal RadioButton radioButton11;
			internal RadioButton radioButton12;
			internal RadioButton radioButton13;
			internal RadioButton radioButton14;
			internal RadioButton radioButton15;
			internal RadioButton radioButton16;
			internal RadioButton radioButton17;
			internal CheckBox checkBox1;
			internal CheckBox checkBox2;
			internal CheckBox checkBox3;
			internal CheckBox checkBox4;
			internal CheckBox checkBox5;
			internal CheckBox checkBox6;
			internal Label label1;
			internal Label label2;
			internal Label label3;
			internal Label label4;
			internal Label label5;
			internal Label label6;
			internal Label label7;
			internal Label label8;
			internal Label label9;
			internal Label label10;
			internal Label label11;
			internal Label label12;
			internal Label label13;
			internal Label label14;
			internal Label label15;
			internal Label label16;
			internal Label label17;
			internal Label label18;
			internal Label label19;
			internal Label label20;
			internal Label label21;
			internal Label label22;
			internal ComboBox comboBox1;
			internal ComboBox comboBox2;
			internal TrackBar trackBar1;
			internal ListView listView1;
			internal ColumnHeader columnHeader1;
			internal ColumnHeader columnHeader2;
			internal ColumnHeader columnHeader3;
			internal ColumnHeader columnHeader4;

			// The six connection-setting boxes that get the digit filter, and the box focused first.
			internal TextBox inputControl1 { get { return this.textBox7; } }
			internal TextBox inputControl2 { get { return this.textBox8; } }
			internal TextBox inputControl3 { get { return this.textBox9; } }
			internal TextBox inputControl4 { get { return this.textBox4; } }
			internal TextBox inputControl5 { get { return this.textBox5; } }
			internal TextBox inputControl6 { get { return this.textBox6; } }
			internal TextBox initialFocusControl { get { return this.textBox2; } }

			// The preferences being edited.
			internal Preferences preferences { get { return this.Preferences; } }
			internal Preferences ProjectPreferences { get { return this.Preferences; } }

			// Tabs.
			internal TabControl PreferencesTabControl { get { return this.tabControl; } }
			internal TabControl generalTabbedControl { get { return this.tabControl; } }
			internal TabPage SaveTabPage { get { return this.tabPage1; } }
			internal TabPage downloadTab { get { return this.tabPage2; } }
			internal TabPage DownloadTabPage { get { return this.tabPage3; } }
			internal TabPage authenticationTab { get { return this.tabPage6; } }

			// Save tab: save folder, temporary folder, save method and file-name pollution control.
			internal TextBox SaveDirectoryTextBox { get { return this.textBox2; } }
			internal TextBox TempDirectoryTextBox { get { return this.textBox1; } }
			internal Button TempDirectoryBrowseButton { get { return this.button1; } }
			internal RadioButton SameTempDirectoryRadio { get { return this.radioButton2; } }
			internal RadioButton SeparateTempDirectoryRadio { get { return this.radioButton1; } }
			internal RadioButton useDefaultDownloadRadioButton { get { return this.radioButton2; } }
			internal TextBox downloadOptionControl { get { return this.textBox1; } }
			internal Button downloadOptionLabel { get { return this.button1; } }
			internal RadioButton SaveMethodRadio0 { get { return this.radioButton9; } }
			internal RadioButton SaveMethodRadio1 { get { return this.radioButton8; } }
			internal RadioButton SaveMethodRadio2 { get { return this.radioButton7; } }
			internal RadioButton SaveMethodRadio3 { get { return this.radioButton6; } }
			internal RadioButton PollutionControlRadio0 { get { return this.radioButton5; } }
			internal RadioButton PollutionControlRadio1 { get { return this.radioButton4; } }
			internal RadioButton PollutionControlRadio2 { get { return this.radioButton3; } }

			// Parser tab.
			internal ComboBox ParsingPriorityComboBox { get { return this.comboBox1; } }
			internal ComboBox threadPriorityComboBox { get { return this.comboBox1; } }
			internal TextBox ParsingTimeoutTextBox { get { return this.textBox6; } }
			internal TextBox connectionTimeoutTextBox { get { return this.textBox6; } }
			internal TextBox ParsingRetriesTextBox { get { return this.textBox5; } }
			internal TextBox connectionRetriesTextBox { get { return this.textBox5; } }
			internal TextBox ParsingPauseTextBox { get { return this.textBox4; } }
			internal TextBox connectionPauseTextBox { get { return this.textBox4; } }
			internal CheckBox ParseScriptsCheckBox { get { return this.checkBox1; } }
			internal CheckBox parseScriptsCheckBox { get { return this.checkBox1; } }
			internal TextBox PageExtensionsTextBox { get { return this.textBox3; } }
			internal TextBox pageInfoTextBox { get { return this.textBox3; } }

			// Downloaders tab.
			internal TrackBar ConnectionTrackBar { get { return this.trackBar1; } }
			internal Label ConnectionCountLabel { get { return this.label14; } }
			internal ComboBox DownloadPriorityComboBox { get { return this.comboBox2; } }
			internal TextBox DownloadTimeoutTextBox { get { return this.textBox9; } }
			internal TextBox DownloadRetriesTextBox { get { return this.textBox8; } }
			internal TextBox DownloadPauseTextBox { get { return this.textBox7; } }

			// Mirroring tab.
			internal CheckBox LocalizeLinksCheckBox { get { return this.checkBox3; } }
			internal CheckBox localizeLinksCheckBox { get { return this.checkBox3; } }
			internal CheckBox AppendDefaultExtensionCheckBox { get { return this.checkBox2; } }
			internal CheckBox appendDefaultPageFileExtensionCheckBox { get { return this.checkBox2; } }
			internal GroupBox UnretrievedLinkGroupBox { get { return this.groupBox14; } }
			internal GroupBox stylesheetOptionControl { get { return this.groupBox14; } }
			internal RadioButton LinkToMessageRadio { get { return this.radioButton17; } }
			internal RadioButton linkToMessageForExplanationRadioButton { get { return this.radioButton17; } }
			internal RadioButton LinkToInternetAddressRadio { get { return this.radioButton16; } }
			internal RadioButton linkToInternetAddressRadioButton { get { return this.radioButton16; } }
			internal RadioButton LinkToFileDirectoryRadio { get { return this.radioButton15; } }
			internal RadioButton linkToFileDirectoryRadioButton { get { return this.radioButton15; } }
			internal RadioButton LinkToFileLocationRadio { get { return this.radioButton14; } }
			internal RadioButton linkToFileLocationRadioButton { get { return this.radioButton14; } }
			internal RadioButton NoFileNameConversionRadio { get { return this.radioButton13; } }
			internal RadioButton doNotConvertFileNamesRadioButton { get { return this.radioButton13; } }
			internal RadioButton ConvertPageFileNamesRadio { get { return this.radioButton12; } }
			internal RadioButton convertPageFileNamesRadioButton { get { return this.radioButton12; } }
			internal RadioButton ConvertMediaFileNamesRadio { get { return this.radioButton11; } }
			internal RadioButton convertMediaFileNamesRadioButton { get { return this.radioButton11; } }
			internal RadioButton ConvertAllFileNamesRadio { get { return this.radioButton10; } }
			internal RadioButton convertBothPageMediaFileNamesRadioButton { get { return this.radioButton10; } }

			// Cookies tab.
			internal CheckBox AcceptCookiesCheckBox { get { return this.checkBox6; } }
			internal CheckBox acceptAndReturnCookiesCheckBox { get { return this.checkBox6; } }
			internal CheckBox ImportIECookiesCheckBox { get { return this.checkBox5; } }
			internal CheckBox importInternetExplorerCookiesCheckBox { get { return this.checkBox5; } }
			internal CheckBox UseCustomCookiesCheckBox { get { return this.checkBox4; } }
			internal CheckBox useCustomCookiesCheckBox { get { return this.checkBox4; } }
			internal ListView CookieListView { get { return this.listView1; } }
			internal ListView customCookieListView { get { return this.listView1; } }
			internal Button newCookieButton { get { return this.button7; } }
			internal Button editCookieButton { get { return this.button6; } }
			internal Button deleteCookieButton { get { return this.button5; } }

			// Privacy tab: the project password, its confirmation and the hint.
			internal TextBox PasswordTextBox { get { return this.textBox12; } }
			internal TextBox usernameTextBox { get { return this.textBox12; } }
			internal TextBox PasswordConfirmTextBox { get { return this.textBox11; } }
			internal TextBox confirmationTextBox { get { return this.textBox11; } }
			internal TextBox PasswordHintTextBox { get { return this.textBox10; } }
			internal TextBox passwordTextBox { get { return this.textBox10; } }
			}
		}
	}
}
