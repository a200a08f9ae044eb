using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Velrinia.Application.WebSpiderFamily.UserInterface.Model;
using Velrinia.WebSpider;

namespace Crawler
{
	public partial class OptionsForm2 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Builds every control while layout is suspended, so positions apply in one pass at the
		/// end.
		/// </summary>
		private void InitializeComponent()
		{
			ResourceManager resources = new ResourceManager(typeof(OptionsForm2));
			this.controls.tabControl = new System.Windows.Forms.TabControl();
			this.controls.generalTabPage = new System.Windows.Forms.TabPage();
			this.controls.resetGroupBox = new System.Windows.Forms.GroupBox();
			this.controls.resetPictureBox = new System.Windows.Forms.PictureBox();
			this.controls.resetButton = new System.Windows.Forms.Button();
			this.controls.resetCheckBox = new System.Windows.Forms.CheckBox();
			this.controls.appearanceGroupBox = new System.Windows.Forms.GroupBox();
			this.controls.dependentCheckBox = new System.Windows.Forms.CheckBox();
			this.controls.behaviourComboBox = new System.Windows.Forms.ComboBox();
			this.controls.separatorGroupBox = new System.Windows.Forms.GroupBox();
			this.controls.behaviourCheckBox = new System.Windows.Forms.CheckBox();
			this.controls.behaviourLabel = new System.Windows.Forms.Label();
			this.controls.viewComboBox = new System.Windows.Forms.ComboBox();
			this.controls.appearancePictureBox = new System.Windows.Forms.PictureBox();
			this.controls.limitUnitLabel = new System.Windows.Forms.Label();
			this.controls.limitTextBox = new System.Windows.Forms.TextBox();
			this.controls.limitCheckBox = new System.Windows.Forms.CheckBox();
			this.controls.thirdBehaviourCheckBox = new System.Windows.Forms.CheckBox();
			this.controls.secondBehaviourCheckBox = new System.Windows.Forms.CheckBox();
			this.controls.viewCheckBox = new System.Windows.Forms.CheckBox();
			this.controls.filesTabPage = new System.Windows.Forms.TabPage();
			this.controls.fileTypeGroupBox = new System.Windows.Forms.GroupBox();
			this.controls.fileTypePictureBox = new System.Windows.Forms.PictureBox();
			this.controls.clearButton = new System.Windows.Forms.Button();
			this.controls.removeButton = new System.Windows.Forms.Button();
			this.controls.detailsButton = new System.Windows.Forms.Button();
			this.controls.previewButton = new System.Windows.Forms.Button();
			this.controls.fileTypeListView = new System.Windows.Forms.ListView();
			this.controls.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.controls.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.controls.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.controls.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.controls.fileTypeLabel = new System.Windows.Forms.Label();
			this.controls.folderGroupBox = new System.Windows.Forms.GroupBox();
			this.controls.folderPictureBox = new System.Windows.Forms.PictureBox();
			this.controls.folderTextBox = new System.Windows.Forms.TextBox();
			this.controls.folderLabel = new System.Windows.Forms.Label();
			this.controls.proxyTabPage = new System.Windows.Forms.TabPage();
			this.controls.proxyGroupBox = new System.Windows.Forms.GroupBox();
			this.controls.proxyPictureBox = new System.Windows.Forms.PictureBox();
			this.controls.proxyPasswordTextBox = new System.Windows.Forms.TextBox();
			this.controls.proxyUserNameTextBox = new System.Windows.Forms.TextBox();
			this.controls.proxyPortTextBox = new System.Windows.Forms.TextBox();
			this.controls.proxyAddressTextBox = new System.Windows.Forms.TextBox();
			this.controls.proxyAuthenticationLabel = new System.Windows.Forms.Label();
			this.controls.proxyPasswordLabel = new System.Windows.Forms.Label();
			this.controls.proxyUserNameLabel = new System.Windows.Forms.Label();
			this.controls.proxyColonLabel = new System.Windows.Forms.Label();
			this.controls.proxyPortLabel = new System.Windows.Forms.Label();
			this.controls.proxyAddressLabel = new System.Windows.Forms.Label();
			this.controls.useProxyCheckBox = new System.Windows.Forms.CheckBox();
			this.controls.memoryTabPage = new System.Windows.Forms.TabPage();
			this.controls.memoryGroupBox = new System.Windows.Forms.GroupBox();
			this.controls.memoryPictureBox = new System.Windows.Forms.PictureBox();
			this.controls.memoryUnitLabel = new System.Windows.Forms.Label();
			this.controls.memoryTextBox = new System.Windows.Forms.TextBox();
			this.controls.memoryLabel = new System.Windows.Forms.Label();
			this.controls.infoTabPage = new System.Windows.Forms.TabPage();
			this.controls.infoPictureBox = new System.Windows.Forms.PictureBox();
			this.controls.infoLabel = new System.Windows.Forms.Label();
			this.controls.okButton = new System.Windows.Forms.Button();
			this.controls.cancelButton = new System.Windows.Forms.Button();
			this.controls.fourthBehaviourCheckBox = new System.Windows.Forms.CheckBox();
			this.controls.optionsButton = new System.Windows.Forms.Button();

			this.controls.tabControl.SuspendLayout();
			this.controls.generalTabPage.SuspendLayout();
			this.controls.resetGroupBox.SuspendLayout();
			this.controls.appearanceGroupBox.SuspendLayout();
			this.controls.filesTabPage.SuspendLayout();
			this.controls.fileTypeGroupBox.SuspendLayout();
			this.controls.folderGroupBox.SuspendLayout();
			this.controls.proxyTabPage.SuspendLayout();
			this.controls.proxyGroupBox.SuspendLayout();
			this.controls.memoryTabPage.SuspendLayout();
			this.controls.memoryGroupBox.SuspendLayout();
			this.controls.infoTabPage.SuspendLayout();
			this.SuspendLayout();

			// 
			// tabControl
			// 
			this.controls.tabControl.Controls.AddRange(
				new System.Windows.Forms.Control[] {
													   this.controls.generalTabPage,
													   this.controls.filesTabPage,
													   this.controls.proxyTabPage,
													   this.controls.memoryTabPage,
													   this.controls.infoTabPage
												   });
			this.controls.tabControl.Location = new System.Drawing.Point(10, 10);
			this.controls.tabControl.Name = DecodeSecondString(338547387, 6);
			this.controls.tabControl.SelectedIndex = 0;
			this.controls.tabControl.Size = new System.Drawing.Size(414, 450);
			this.controls.tabControl.TabIndex = 0;
			
			// 
			// generalTabPage
			// 
			this.controls.generalTabPage.Controls.AddRange(
				new System.Windows.Forms.Control[] {
													   this.controls.resetGroupBox,
													   this.controls.appearanceGroupBox
												   });
			this.controls.generalTabPage.Location = new System.Drawing.Point(4, 22);
			this.controls.generalTabPage.Name = ProxyServerOptions.DecryptString(600301515, 7);
			this.controls.generalTabPage.Size = new System.Drawing.Size(406, 424);
			this.controls.generalTabPage.TabIndex = 0;
			this.controls.generalTabPage.Text = DownloadManager.DecryptString(806476897, 0);
			this.controls.generalTabPage.ToolTipText = ProxyServerOptions.DecryptString(600301534, 3);

			// 
			// resetGroupBox
			// 
			this.controls.resetGroupBox.Controls.AddRange(
				new System.Windows.Forms.Control[] {
													   this.controls.resetPictureBox,
													   this.controls.resetButton,
													   this.controls.resetCheckBox
												   });
			this.controls.resetGroupBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.controls.resetGroupBox.Location = new System.Drawing.Point(10, 284);
			this.controls.resetGroupBox.Name = DecodeString(708808942, 4);
			this.controls.resetGroupBox.Size = new System.Drawing.Size(382, 62);
			this.controls.resetGroupBox.TabIndex = 1;
			this.controls.resetGroupBox.TabStop = false;
			this.controls.resetGroupBox.Text = SpiderResponse.DecodeString(1548444592, 7);

			// 
			// resetPictureBox
			// 
			this.controls.resetPictureBox.Image = (System.Drawing.Bitmap) resources.GetObject(DecodeString(708809502, 6));
			this.controls.resetPictureBox.Location = new System.Drawing.Point(8, 20);
			this.controls.resetPictureBox.Name = StartupController.DecodeString(527353238, 1);
			this.controls.resetPictureBox.Size = new System.Drawing.Size(32, 32);
			this.controls.resetPictureBox.TabIndex = 2;
			this.controls.resetPictureBox.TabStop = false;

			// 
			// resetButton
			// 
			this.controls.resetButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.controls.resetButton.Location = new System.Drawing.Point(242, 20);
			this.controls.resetButton.Name = DecodeString(708809526, 8);
			this.controls.resetButton.Size = new System.Drawing.Size(128, 23);
			this.controls.resetButton.TabIndex = 1;
			this.controls.resetButton.Text = DecodeSecondString(338547337, 3);
			this.controls.resetButton.Click += new System.EventHandler(this.ResetOptions);

			// 
			// resetCheckBox
			// 
			this.controls.resetCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.controls.resetCheckBox.Location = new System.Drawing.Point(48, 20);
			this.controls.resetCheckBox.Name = DownloadManager.DecryptString(806476924, 7);
			this.controls.resetCheckBox.Size = new System.Drawing.Size(192, 24);
			this.controls.resetCheckBox.TabIndex = 0;
			this.controls.resetCheckBox.Text = SpiderResponse.DecodeString(1548444549, 8);

			// 
			// appearanceGroupBox
			// 
			this.controls.appearanceGroupBox.Controls.AddRange(
				new System.Windows.Forms.Control[] {
													   this.controls.optionsButton,
													   this.controls.fourthBehaviourCheckBox,
													   this.controls.dependentCheckBox,
													   this.controls.behaviourComboBox,
													   this.controls.separatorGroupBox,
													   this.controls.behaviourCheckBox,
													   this.controls.behaviourLabel,
													   this.controls.viewComboBox,
													   this.controls.appearancePictureBox,
													   this.controls.limitUnitLabel,
													   this.controls.limitTextBox,
													   this.controls.limitCheckBox,
													   this.controls.thirdBehaviourCheckBox,
													   this.controls.secondBehaviourCheckBox,
													   this.controls.viewCheckBox
												   });
			this.controls.appearanceGroupBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.controls.appearanceGroupBox.Location = new System.Drawing.Point(10, 10);
			this.controls.appearanceGroupBox.Name = LoginForm.DecodeString(1304428234, 2);
			this.controls.appearanceGroupBox.Size = new System.Drawing.Size(382, 264);
			this.controls.appearanceGroupBox.TabIndex = 0;
			this.controls.appearanceGroupBox.TabStop = false;
			this.controls.appearanceGroupBox.Text = SpiderResponse.DecodeString(1548444649, 4);

			// 
			// dependentCheckBox
			// 
			this.controls.dependentCheckBox.Location = new System.Drawing.Point(68, 199);
			this.controls.dependentCheckBox.Name = DownloadManager.DecryptString(806476818, 3);
			this.controls.dependentCheckBox.Size = new System.Drawing.Size(300, 24);
			this.controls.dependentCheckBox.TabIndex = 12;
			this.controls.dependentCheckBox.Text = StringTable.DecodeString(1548162939, 3);

			// 
			// behaviourComboBox
			// 
			this.controls.behaviourComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.controls.behaviourComboBox.Items.AddRange(
				new object[] {
								 PrivacyPreference.DecodeString(540449402, 4),
								 StringTable.DecodeString(1548162841, 7),
								 DownloadManager.DecryptString(806476848, 2),
								 DecodeString(708809565, 1),
								 ProxyServerOptions.DecryptString(600301560, 4),
								 PrivacyPreference.DecodeString(540449379, 8)
							 });
			this.controls.behaviourComboBox.Location = new System.Drawing.Point(272, 175);
			this.controls.behaviourComboBox.Name = DecodeString(708809555, 6);
			this.controls.behaviourComboBox.Size = new System.Drawing.Size(97, 21);
			this.controls.behaviourComboBox.TabIndex = 11;

			// 
			// separatorGroupBox
			// 
			this.controls.separatorGroupBox.Location = new System.Drawing.Point(48, 86);
			this.controls.separatorGroupBox.Name = MainPresenter.StatusWorker.LookupText(61050849, 6);
			this.controls.separatorGroupBox.Size = new System.Drawing.Size(320, 3);
			this.controls.separatorGroupBox.TabIndex = 6;
			this.controls.separatorGroupBox.TabStop = false;

			// 
			// behaviourCheckBox
			// 
			this.controls.behaviourCheckBox.Location = new System.Drawing.Point(48, 119);
			this.controls.behaviourCheckBox.Name = DecodeSecondString(338547346, 0);
			this.controls.behaviourCheckBox.Size = new System.Drawing.Size(320, 24);
			this.controls.behaviourCheckBox.TabIndex = 8;
			this.controls.behaviourCheckBox.Text = DownloadManager.DecryptString(806477768, 6);

			// 
			// behaviourLabel
			// 
			this.controls.behaviourLabel.Location = new System.Drawing.Point(48, 96);
			this.controls.behaviourLabel.Name = LoginForm.DecodeString(1304428044, 8);
			this.controls.behaviourLabel.Size = new System.Drawing.Size(312, 23);
			this.controls.behaviourLabel.TabIndex = 7;
			this.controls.behaviourLabel.Text = MainPresenter.StatusWorker.LookupText(61050858, 1);

			// 
			// viewComboBox
			// 
			this.controls.viewComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.controls.viewComboBox.Items.AddRange(
				new object[] {
								 DecodeSecondString(338547444, 5),
								 PrivacyPreference.DecodeString(540449388, 7),
								 LoginForm.DecodeString(1304428243, 6),
								 StartupController.DecodeString(527352954, 1),
								 SpiderResponse.DecodeString(1548444667, 3)
							 });
			this.controls.viewComboBox.Location = new System.Drawing.Point(272, 22);
			this.controls.viewComboBox.Name = StringTable.DecodeString(1548162823, 1);
			this.controls.viewComboBox.Size = new System.Drawing.Size(97, 21);
			this.controls.viewComboBox.TabIndex = 2;

			// 
			// appearancePictureBox
			// 
			this.controls.appearancePictureBox.Image = ((System.Drawing.Bitmap) (resources.GetObject(SpiderResponse.DecodeString(1548444622, 5))));
			this.controls.appearancePictureBox.Location = new System.Drawing.Point(8, 20);
			this.controls.appearancePictureBox.Name = ProxyServerOptions.DecryptString(600301063, 2);
			this.controls.appearancePictureBox.Size = new System.Drawing.Size(24, 28);
			this.controls.appearancePictureBox.TabIndex = 7;
			this.controls.appearancePictureBox.TabStop = false;

			// 
			// limitUnitLabel
			// 
			this.controls.limitUnitLabel.Location = new System.Drawing.Point(328, 48);
			this.controls.limitUnitLabel.Name = DecodeSecondString(338547446, 1);
			this.controls.limitUnitLabel.Size = new System.Drawing.Size(50, 24);
			this.controls.limitUnitLabel.TabIndex = 5;
			this.controls.limitUnitLabel.Text = MainPresenter.StatusWorker.LookupText(61050386, 0);
			this.controls.limitUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			// 
			// limitTextBox
			// 
			this.controls.limitTextBox.Location = new System.Drawing.Point(272, 48);
			this.controls.limitTextBox.Name = DecodeSecondString(338547398, 0);
			this.controls.limitTextBox.Size = new System.Drawing.Size(48, 20);
			this.controls.limitTextBox.TabIndex = 4;
			this.controls.limitTextBox.Text = SpiderResponse.DecodeString(1548444450, 5);

			// 
			// limitCheckBox
			// 
			this.controls.limitCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.controls.limitCheckBox.Location = new System.Drawing.Point(48, 48);
			this.controls.limitCheckBox.Name = LoginForm.DecodeString(1304428192, 7);
			this.controls.limitCheckBox.Size = new System.Drawing.Size(184, 24);
			this.controls.limitCheckBox.TabIndex = 3;
			this.controls.limitCheckBox.Text = ProxyServerOptions.DecryptString(600301082, 6);
			this.controls.limitCheckBox.CheckedChanged += new System.EventHandler(this.UpdateSaveEnabled);

			// 
			// thirdBehaviourCheckBox
			// 
			this.controls.thirdBehaviourCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.controls.thirdBehaviourCheckBox.Location = new System.Drawing.Point(48, 175);
			this.controls.thirdBehaviourCheckBox.Name = DownloadManager.DecryptString(806477788, 1);
			this.controls.thirdBehaviourCheckBox.Size = new System.Drawing.Size(176, 24);
			this.controls.thirdBehaviourCheckBox.TabIndex = 10;
			this.controls.thirdBehaviourCheckBox.Text = StringTable.DecodeString(1548162854, 4);
			this.controls.thirdBehaviourCheckBox.CheckedChanged += new System.EventHandler(this.SyncCheckboxDependents);

			// 
			// secondBehaviourCheckBox
			// 
			this.controls.secondBehaviourCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.controls.secondBehaviourCheckBox.Location = new System.Drawing.Point(48, 147);
			this.controls.secondBehaviourCheckBox.Name = ProxyServerOptions.DecryptString(600301109, 6);
			this.controls.secondBehaviourCheckBox.Size = new System.Drawing.Size(328, 24);
			this.controls.secondBehaviourCheckBox.TabIndex = 9;
			this.controls.secondBehaviourCheckBox.Text = DecodeString(708809595, 3);

			// 
			// viewCheckBox
			// 
			this.controls.viewCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.controls.viewCheckBox.Location = new System.Drawing.Point(48, 20);
			this.controls.viewCheckBox.Name = ProxyServerOptions.DecryptString(600301136, 2);
			this.controls.viewCheckBox.Size = new System.Drawing.Size(224, 24);
			this.controls.viewCheckBox.TabIndex = 1;
			this.controls.viewCheckBox.Text = MainPresenter.StatusWorker.LookupText(61050394, 2);
			this.controls.viewCheckBox.CheckedChanged += new System.EventHandler(this.UpdateApplyEnabled);

			// 
			// filesTabPage
			// 
			this.controls.filesTabPage.Controls.AddRange(
				new System.Windows.Forms.Control[] {
													   this.controls.fileTypeGroupBox,
													   this.controls.folderGroupBox
												   });
			this.controls.filesTabPage.Location = new System.Drawing.Point(4, 22);
			this.controls.filesTabPage.Name = MainPresenter.StatusWorker.LookupText(61050440, 4);
			this.controls.filesTabPage.Size = new System.Drawing.Size(406, 424);
			this.controls.filesTabPage.TabIndex = 1;
			this.controls.filesTabPage.Text = SpiderResponse.DecodeString(1548444626, 4);
			this.controls.filesTabPage.ToolTipText = MainPresenter.StatusWorker.LookupText(61050461, 6);

			// 
			// fileTypeGroupBox
			// 
			this.controls.fileTypeGroupBox.Controls.AddRange(
				new System.Windows.Forms.Control[] {
													   this.controls.fileTypePictureBox,
													   this.controls.clearButton,
													   this.controls.removeButton,
													   this.controls.detailsButton,
													   this.controls.previewButton,
													   this.controls.fileTypeListView,
													   this.controls.fileTypeLabel
												   });
			this.controls.fileTypeGroupBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.controls.fileTypeGroupBox.Location = new System.Drawing.Point(10, 194);
			this.controls.fileTypeGroupBox.Name = LoginForm.DecodeString(1304428170, 7);
			this.controls.fileTypeGroupBox.Size = new System.Drawing.Size(382, 222);
			this.controls.fileTypeGroupBox.TabIndex = 1;
			this.controls.fileTypeGroupBox.TabStop = false;
			this.controls.fileTypeGroupBox.Text = SpiderResponse.DecodeString(1548444195, 4);

			// 
			// fileTypePictureBox
			// 
			this.controls.fileTypePictureBox.Image = ((System.Drawing.Bitmap) (resources.GetObject(DecodeString(708809580, 5))));
			this.controls.fileTypePictureBox.Location = new System.Drawing.Point(8, 20);
			this.controls.fileTypePictureBox.Name = StartupController.DecodeString(527352946, 6);
			this.controls.fileTypePictureBox.Size = new System.Drawing.Size(32, 44);
			this.controls.fileTypePictureBox.TabIndex = 9;
			this.controls.fileTypePictureBox.TabStop = false;

			// 
			// clearButton
			// 
			this.controls.clearButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.controls.clearButton.Location = new System.Drawing.Point(296, 192);
			this.controls.clearButton.Name = StringTable.DecodeString(1548162245, 6);
			this.controls.clearButton.TabIndex = 8;
			this.controls.clearButton.Text = DownloadManager.DecryptString(806477809, 1);
			this.controls.clearButton.Click += new System.EventHandler(this.ClearFavorites);

			// 
			// removeButton
			// 
			this.controls.removeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.controls.removeButton.Location = new System.Drawing.Point(208, 192);
			this.controls.removeButton.Name = MainPresenter.StatusWorker.LookupText(61050473, 3);
			this.controls.removeButton.TabIndex = 7;
			this.controls.removeButton.Text = LoginForm.DecodeString(1304428179, 2);
			this.controls.removeButton.Click += new System.EventHandler(this.RemoveSelectedItems);

			// 
			// detailsButton
			// 
			this.controls.detailsButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.controls.detailsButton.Location = new System.Drawing.Point(128, 192);
			this.controls.detailsButton.Name = StringTable.DecodeString(1548162278, 6);
			this.controls.detailsButton.TabIndex = 6;
			this.controls.detailsButton.Text = DownloadManager.DecryptString(806477698, 8);
			this.controls.detailsButton.Click += new System.EventHandler(this.ShowSelectedItemDetails);

			// 
			// previewButton
			// 
			this.controls.previewButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.controls.previewButton.Location = new System.Drawing.Point(48, 192);
			this.controls.previewButton.Name = PrivacyPreference.DecodeString(540449360, 5);
			this.controls.previewButton.TabIndex = 5;
			this.controls.previewButton.Text = StringTable.DecodeString(1548162176, 5);
			this.controls.previewButton.Click += new System.EventHandler(this.OpenPreview);

			// 
			// fileTypeListView
			// 
			this.controls.fileTypeListView.Columns.AddRange(
				new System.Windows.Forms.ColumnHeader[] {
															this.controls.columnHeader1,
															this.controls.columnHeader2,
															this.controls.columnHeader3,
															this.controls.columnHeader4
														});
			this.controls.fileTypeListView.FullRowSelect = true;
			this.controls.fileTypeListView.GridLines = true;
			this.controls.fileTypeListView.HideSelection = false;
			this.controls.fileTypeListView.Location = new System.Drawing.Point(48, 48);
			this.controls.fileTypeListView.MultiSelect = false;
			this.controls.fileTypeListView.Name = DecodeSecondString(338546982, 0);
			this.controls.fileTypeListView.Size = new System.Drawing.Size(326, 136);
			this.controls.fileTypeListView.TabIndex = 4;
			this.controls.fileTypeListView.View = System.Windows.Forms.View.Details;

			// 
			// columnHeader1
			// 
			this.controls.columnHeader1.Text = LoginForm.DecodeString(1304428387, 5);
			this.controls.columnHeader1.Width = 55;

			// 
			// columnHeader2
			// 
			this.controls.columnHeader2.Text = PrivacyPreference.DecodeString(540449463, 6);
			this.controls.columnHeader2.Width = 147;

			// 
			// columnHeader3
			// 
			this.controls.columnHeader3.Text = ProxyServerOptions.DecryptString(600301179, 5);

			// 
			// columnHeader4
			// 
			this.controls.columnHeader4.Text = StringTable.DecodeString(1548162186, 0);

			// 
			// fileTypeLabel
			// 
			this.controls.fileTypeLabel.Location = new System.Drawing.Point(48, 20);
			this.controls.fileTypeLabel.Name = DecodeString(708809613, 8);
			this.controls.fileTypeLabel.Size = new System.Drawing.Size(328, 28);
			this.controls.fileTypeLabel.TabIndex = 0;
			this.controls.fileTypeLabel.Text = DecodeSecondString(338546968, 0);

			// 
			// folderGroupBox
			// 
			this.controls.folderGroupBox.Controls.AddRange(
				new System.Windows.Forms.Control[] {
													   this.controls.folderPictureBox,
													   this.controls.folderTextBox,
													   this.controls.folderLabel
												   });
			this.controls.folderGroupBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.controls.folderGroupBox.Location = new System.Drawing.Point(10, 10);
			this.controls.folderGroupBox.Name = DecodeString(708809643, 2);
			this.controls.folderGroupBox.Size = new System.Drawing.Size(382, 174);
			this.controls.folderGroupBox.TabIndex = 0;
			this.controls.folderGroupBox.TabStop = false;
			this.controls.folderGroupBox.Text = PrivacyPreference.DecodeString(540449446, 3);

			// 
			// folderPictureBox
			// 
			this.controls.folderPictureBox.Image = ((System.Drawing.Bitmap) (resources.GetObject(SpiderResponse.DecodeString(1548444168, 6))));
			this.controls.folderPictureBox.Location = new System.Drawing.Point(8, 20);
			this.controls.folderPictureBox.Name = ProxyServerOptions.DecryptString(600301188, 6);
			this.controls.folderPictureBox.Size = new System.Drawing.Size(32, 44);
			this.controls.folderPictureBox.TabIndex = 2;
			this.controls.folderPictureBox.TabStop = false;

			// 
			// folderTextBox
			// 
			this.controls.folderTextBox.AcceptsReturn = true;
			this.controls.folderTextBox.Location = new System.Drawing.Point(48, 48);
			this.controls.folderTextBox.Multiline = true;
			this.controls.folderTextBox.Name = DownloadManager.DecryptString(806477702, 2);
			this.controls.folderTextBox.Size = new System.Drawing.Size(328, 120);
			this.controls.folderTextBox.TabIndex = 1;
			this.controls.folderTextBox.Text = SpiderResponse.DecodeString(1548444449, 6);
			this.controls.folderTextBox.WordWrap = false;

			// 
			// folderLabel
			// 
			this.controls.folderLabel.Location = new System.Drawing.Point(48, 20);
			this.controls.folderLabel.Name = DecodeSecondString(338547120, 6);
			this.controls.folderLabel.Size = new System.Drawing.Size(328, 28);
			this.controls.folderLabel.TabIndex = 0;
			this.controls.folderLabel.Text = DownloadManager.DecryptString(806477739, 1);

			// 
			// proxyTabPage
			// 
			this.controls.proxyTabPage.Controls.AddRange(
				new System.Windows.Forms.Control[] {
													   this.controls.proxyGroupBox
												   });
			this.controls.proxyTabPage.Location = new System.Drawing.Point(4, 22);
			this.controls.proxyTabPage.Name = DecodeString(708809690, 8);
			this.controls.proxyTabPage.Size = new System.Drawing.Size(406, 424);
			this.controls.proxyTabPage.TabIndex = 2;
			this.controls.proxyTabPage.Text = StringTable.DecodeString(1548162232, 6);
			this.controls.proxyTabPage.ToolTipText = DecodeString(708809671, 4);

			// 
			// proxyGroupBox
			// 
			this.controls.proxyGroupBox.Controls.AddRange(
				new System.Windows.Forms.Control[] {
													   this.controls.proxyPictureBox,
													   this.controls.proxyPasswordTextBox,
													   this.controls.proxyUserNameTextBox,
													   this.controls.proxyPortTextBox,
													   this.controls.proxyAddressTextBox,
													   this.controls.proxyAuthenticationLabel,
													   this.controls.proxyPasswordLabel,
													   this.controls.proxyUserNameLabel,
													   this.controls.proxyColonLabel,
													   this.controls.proxyPortLabel,
													   this.controls.proxyAddressLabel,
													   this.controls.useProxyCheckBox
												   });
			this.controls.proxyGroupBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.controls.proxyGroupBox.Location = new System.Drawing.Point(10, 10);
			this.controls.proxyGroupBox.Name = StringTable.DecodeString(1548162212, 5);
			this.controls.proxyGroupBox.Size = new System.Drawing.Size(382, 190);
			this.controls.proxyGroupBox.TabIndex = 0;
			this.controls.proxyGroupBox.TabStop = false;
			this.controls.proxyGroupBox.Text = DecodeString(708809710, 5);

			// 
			// proxyPictureBox
			// 
			this.controls.proxyPictureBox.Image = ((System.Drawing.Bitmap) (resources.GetObject(LoginForm.DecodeString(1304428413, 0))));
			this.controls.proxyPictureBox.Location = new System.Drawing.Point(8, 20);
			this.controls.proxyPictureBox.Name = DownloadManager.DecryptString(806477591, 1);
			this.controls.proxyPictureBox.Size = new System.Drawing.Size(32, 32);
			this.controls.proxyPictureBox.TabIndex = 11;
			this.controls.proxyPictureBox.TabStop = false;

			// 
			// proxyPasswordTextBox
			// 
			this.controls.proxyPasswordTextBox.Location = new System.Drawing.Point(224, 152);
			this.controls.proxyPasswordTextBox.Name = MainPresenter.StatusWorker.LookupText(61050506, 7);
			this.controls.proxyPasswordTextBox.PasswordChar = '*';
			this.controls.proxyPasswordTextBox.Size = new System.Drawing.Size(136, 20);
			this.controls.proxyPasswordTextBox.TabIndex = 10;
			this.controls.proxyPasswordTextBox.Text = SpiderResponse.DecodeString(1548444450, 5);

			// 
			// proxyUserNameTextBox
			// 
			this.controls.proxyUserNameTextBox.Location = new System.Drawing.Point(48, 152);
			this.controls.proxyUserNameTextBox.Name = SpiderResponse.DecodeString(1548444265, 6);
			this.controls.proxyUserNameTextBox.Size = new System.Drawing.Size(136, 20);
			this.controls.proxyUserNameTextBox.TabIndex = 9;
			this.controls.proxyUserNameTextBox.Text = SpiderResponse.DecodeString(1548444451, 4);
			
			// 
			// proxyPortTextBox
			// 
			this.controls.proxyPortTextBox.Location = new System.Drawing.Point(304, 72);
			this.controls.proxyPortTextBox.Name = StringTable.DecodeString(1548162131, 8);
			this.controls.proxyPortTextBox.Size = new System.Drawing.Size(48, 20);
			this.controls.proxyPortTextBox.TabIndex = 8;
			this.controls.proxyPortTextBox.Text = DownloadManager.DecryptString(806477631, 1);
			
			// 
			// proxyAddressTextBox
			// 
			this.controls.proxyAddressTextBox.Location = new System.Drawing.Point(48, 72);
			this.controls.proxyAddressTextBox.Name = ProxyServerOptions.DecryptString(600301212, 7);
			this.controls.proxyAddressTextBox.Size = new System.Drawing.Size(232, 20);
			this.controls.proxyAddressTextBox.TabIndex = 7;
			this.controls.proxyAddressTextBox.Text = SpiderResponse.DecodeString(1548444449, 6);
			
			// 
			// proxyAuthenticationLabel
			// 
			this.controls.proxyAuthenticationLabel.Location = new System.Drawing.Point(48, 112);
			this.controls.proxyAuthenticationLabel.Name = StartupController.DecodeString(527352913, 3);
			this.controls.proxyAuthenticationLabel.Size = new System.Drawing.Size(144, 16);
			this.controls.proxyAuthenticationLabel.TabIndex = 6;
			this.controls.proxyAuthenticationLabel.Text = PrivacyPreference.DecodeString(540449427, 5);

			// 
			// proxyPasswordLabel
			// 
			this.controls.proxyPasswordLabel.Location = new System.Drawing.Point(224, 136);
			this.controls.proxyPasswordLabel.Name = ProxyServerOptions.DecryptString(600301245, 2);
			this.controls.proxyPasswordLabel.Size = new System.Drawing.Size(56, 16);
			this.controls.proxyPasswordLabel.TabIndex = 5;
			this.controls.proxyPasswordLabel.Text = PrivacyPreference.DecodeString(540449524, 1);

			// 
			// proxyUserNameLabel
			// 
			this.controls.proxyUserNameLabel.Location = new System.Drawing.Point(48, 136);
			this.controls.proxyUserNameLabel.Name = StartupController.DecodeString(527352883, 0);
			this.controls.proxyUserNameLabel.Size = new System.Drawing.Size(64, 16);
			this.controls.proxyUserNameLabel.TabIndex = 4;
			this.controls.proxyUserNameLabel.Text = SpiderResponse.DecodeString(1548444237, 7);

			// 
			// proxyColonLabel
			// 
			this.controls.proxyColonLabel.Location = new System.Drawing.Point(288, 72);
			this.controls.proxyColonLabel.Name = DownloadManager.DecryptString(806477619, 0);
			this.controls.proxyColonLabel.Size = new System.Drawing.Size(8, 23);
			this.controls.proxyColonLabel.TabIndex = 3;
			this.controls.proxyColonLabel.Text = MainPresenter.StatusWorker.LookupText(61050537, 7);

			// 
			// proxyPortLabel
			// 
			this.controls.proxyPortLabel.Location = new System.Drawing.Point(304, 56);
			this.controls.proxyPortLabel.Name = ProxyServerOptions.DecryptString(600301267, 1);
			this.controls.proxyPortLabel.Size = new System.Drawing.Size(32, 16);
			this.controls.proxyPortLabel.TabIndex = 2;
			this.controls.proxyPortLabel.Text = PrivacyPreference.DecodeString(540449533, 3);

			// 
			// proxyAddressLabel
			// 
			this.controls.proxyAddressLabel.Location = new System.Drawing.Point(48, 56);
			this.controls.proxyAddressLabel.Name = DownloadManager.DecryptString(806477528, 3);
			this.controls.proxyAddressLabel.Size = new System.Drawing.Size(48, 16);
			this.controls.proxyAddressLabel.TabIndex = 1;
			this.controls.proxyAddressLabel.Text = DecodeString(708809246, 2);

			// 
			// useProxyCheckBox
			// 
			this.controls.useProxyCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.controls.useProxyCheckBox.Location = new System.Drawing.Point(48, 20);
			this.controls.useProxyCheckBox.Name = ProxyServerOptions.DecryptString(600301291, 2);
			this.controls.useProxyCheckBox.Size = new System.Drawing.Size(240, 24);
			this.controls.useProxyCheckBox.TabIndex = 0;
			this.controls.useProxyCheckBox.Text = MainPresenter.StatusWorker.LookupText(61050539, 1);
			this.controls.useProxyCheckBox.CheckedChanged += new System.EventHandler(this.UpdateSelectionControls);

			// 
			// memoryTabPage
			//
			this.controls.memoryTabPage.Controls.AddRange(
				new System.Windows.Forms.Control[] {
													   this.controls.memoryGroupBox
												   });
			this.controls.memoryTabPage.Location = new System.Drawing.Point(4, 22);
			this.controls.memoryTabPage.Name = DecodeString(708809237, 7);
			this.controls.memoryTabPage.Size = new System.Drawing.Size(406, 424);
			this.controls.memoryTabPage.TabIndex = 3;
			this.controls.memoryTabPage.Text = StringTable.DecodeString(1548162162, 2);
			this.controls.memoryTabPage.ToolTipText = DecodeString(708809226, 8);

			// 
			// memoryGroupBox
			// 
			this.controls.memoryGroupBox.Controls.AddRange(
				new System.Windows.Forms.Control[] {
													   this.controls.memoryPictureBox,
													   this.controls.memoryUnitLabel,
													   this.controls.memoryTextBox,
													   this.controls.memoryLabel
												   });
			this.controls.memoryGroupBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.controls.memoryGroupBox.Location = new System.Drawing.Point(10, 10);
			this.controls.memoryGroupBox.Name = ProxyServerOptions.DecryptString(600300814, 0);
			this.controls.memoryGroupBox.Size = new System.Drawing.Size(382, 70);
			this.controls.memoryGroupBox.TabIndex = 0;
			this.controls.memoryGroupBox.TabStop = false;
			this.controls.memoryGroupBox.Text = DecodeSecondString(338547093, 8);

			// 
			// memoryPictureBox
			// 
			this.controls.memoryPictureBox.Image = ((System.Drawing.Bitmap) (resources.GetObject(ProxyServerOptions.DecryptString(600300835, 3))));
			this.controls.memoryPictureBox.Location = new System.Drawing.Point(8, 20);
			this.controls.memoryPictureBox.Name = SpiderResponse.DecodeString(1548444227, 5);
			this.controls.memoryPictureBox.Size = new System.Drawing.Size(32, 20);
			this.controls.memoryPictureBox.TabIndex = 3;
			this.controls.memoryPictureBox.TabStop = false;

			// 
			// memoryUnitLabel
			// 
			this.controls.memoryUnitLabel.Location = new System.Drawing.Point(288, 33);
			this.controls.memoryUnitLabel.Name = SpiderResponse.DecodeString(1548444454, 2);
			this.controls.memoryUnitLabel.Size = new System.Drawing.Size(88, 16);
			this.controls.memoryUnitLabel.TabIndex = 2;
			this.controls.memoryUnitLabel.Text = StringTable.DecodeString(1548162171, 2);

			// 
			// memoryTextBox
			// 
			this.controls.memoryTextBox.Location = new System.Drawing.Point(248, 32);
			this.controls.memoryTextBox.Name = SpiderResponse.DecodeString(1548444324, 8);
			this.controls.memoryTextBox.Size = new System.Drawing.Size(40, 20);
			this.controls.memoryTextBox.TabIndex = 1;
			this.controls.memoryTextBox.Text = SpiderResponse.DecodeString(1548444451, 4);

			// 
			// memoryLabel
			// 
			this.controls.memoryLabel.Location = new System.Drawing.Point(48, 20);
			this.controls.memoryLabel.Name = LoginForm.DecodeString(1304428039, 8);
			this.controls.memoryLabel.Size = new System.Drawing.Size(200, 28);
			this.controls.memoryLabel.TabIndex = 0;
			this.controls.memoryLabel.Text = ProxyServerOptions.DecryptString(600300871, 7);

			// 
			// infoTabPage
			// 
			this.controls.infoTabPage.Controls.AddRange(
				new System.Windows.Forms.Control[] {
													   this.controls.infoPictureBox,
													   this.controls.infoLabel
												   });
			this.controls.infoTabPage.Location = new System.Drawing.Point(4, 22);
			this.controls.infoTabPage.Name = StartupController.DecodeString(527352862, 0);
			this.controls.infoTabPage.Size = new System.Drawing.Size(406, 424);
			this.controls.infoTabPage.TabIndex = 4;
			this.controls.infoTabPage.Text = MainPresenter.StatusWorker.LookupText(61050587, 7);
			this.controls.infoTabPage.ToolTipText = StartupController.DecodeString(527352832, 5);

			// 
			// infoPictureBox
			// 
			this.controls.infoPictureBox.Image = ((System.Drawing.Bitmap) (resources.GetObject(DownloadManager.DecryptString(806477541, 0))));
			this.controls.infoPictureBox.Location = new System.Drawing.Point(8, 10);
			this.controls.infoPictureBox.Name = LoginForm.DecodeString(1304428375, 8);
			this.controls.infoPictureBox.Size = new System.Drawing.Size(32, 32);
			this.controls.infoPictureBox.TabIndex = 1;
			this.controls.infoPictureBox.TabStop = false;

			// 
			// infoLabel
			// 
			this.controls.infoLabel.Location = new System.Drawing.Point(48, 10);
			this.controls.infoLabel.Name = LoginForm.DecodeString(1304428322, 4);
			this.controls.infoLabel.Size = new System.Drawing.Size(344, 28);
			this.controls.infoLabel.TabIndex = 0;
			this.controls.infoLabel.Text = ProxyServerOptions.DecryptString(600300940, 5);

			// 
			// okButton
			// 
			this.controls.okButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.controls.okButton.Location = new System.Drawing.Point(265, 468);
			this.controls.okButton.Name = MainPresenter.StatusWorker.LookupText(61050835, 3);
			this.controls.okButton.TabIndex = 1;
			this.controls.okButton.Text = MainPresenter.StatusWorker.LookupText(61050767, 0);
			this.controls.okButton.Click += new System.EventHandler(this.ConfirmSelection);

			// 
			// cancelButton
			// 
			this.controls.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.controls.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.controls.cancelButton.Location = new System.Drawing.Point(350, 468);
			this.controls.cancelButton.Name = PrivacyPreference.DecodeString(540449628, 0);
			this.controls.cancelButton.TabIndex = 2;
			this.controls.cancelButton.Text = StartupController.DecodeString(527353113, 5);
			this.controls.cancelButton.Click += new System.EventHandler(this.CancelClick);

			// 
			// fourthBehaviourCheckBox
			// 
			this.controls.fourthBehaviourCheckBox.Location = new System.Drawing.Point(48, 227);
			this.controls.fourthBehaviourCheckBox.Name = MainPresenter.StatusWorker.LookupText(61050617, 5);
			this.controls.fourthBehaviourCheckBox.Size = new System.Drawing.Size(208, 24);
			this.controls.fourthBehaviourCheckBox.TabIndex = 13;
			this.controls.fourthBehaviourCheckBox.Text = DecodeSecondString(338547174, 3);
			this.controls.fourthBehaviourCheckBox.CheckedChanged += new System.EventHandler(this.UpdateRemoveEnabled);

			// 
			// optionsButton
			// 
			this.controls.optionsButton.Location = new System.Drawing.Point(272, 227);
			this.controls.optionsButton.Name = PrivacyPreference.DecodeString(540449519, 8);
			this.controls.optionsButton.Size = new System.Drawing.Size(97, 23);
			this.controls.optionsButton.TabIndex = 14;
			this.controls.optionsButton.Text = StartupController.DecodeString(527353058, 7);
			this.controls.optionsButton.Click += new System.EventHandler(this.ShowOptionsDialog);

			// 
			// OptionsForm2
			// 
			this.AcceptButton = this.controls.okButton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.controls.cancelButton;
			this.ClientSize = new System.Drawing.Size(434, 499);
			this.Controls.AddRange(
				new System.Windows.Forms.Control[] {
													   this.controls.cancelButton,
													   this.controls.okButton,
													   this.controls.tabControl
												   });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = StartupController.DecodeString(527353043, 3);
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;

			this.controls.tabControl.ResumeLayout(false);
			this.controls.generalTabPage.ResumeLayout(false);
			this.controls.resetGroupBox.ResumeLayout(false);
			this.controls.appearanceGroupBox.ResumeLayout(false);
			this.controls.filesTabPage.ResumeLayout(false);
			this.controls.fileTypeGroupBox.ResumeLayout(false);
			this.controls.folderGroupBox.ResumeLayout(false);
			this.controls.proxyTabPage.ResumeLayout(false);
			this.controls.proxyGroupBox.ResumeLayout(false);
			this.controls.memoryTabPage.ResumeLayout(false);
			this.controls.memoryGroupBox.ResumeLayout(false);
			this.controls.infoTabPage.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
