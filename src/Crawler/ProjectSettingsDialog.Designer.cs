namespace Crawler
{
	using System;
	using System.Drawing;
	using System.Resources;
	using System.Windows.Forms;
	using Velrinia.WebSpider;
	using Velrinia.Application.WebSpiderFamily.UserInterface.Model;
	using Velrinia.Utility.Data;

	public partial class ProjectSettingsDialog
	{
		#region Windows Form Designer generated code

		private System.ComponentModel.IContainer components;
		private Panel headerPanel;
		private PictureBox iconPictureBox;
		private Label descriptionLabel;
		private Label titleLabel;
		private Panel bodyPanel;
		private Panel contentPanel;
		private Panel globalControlsPanel;
		private PictureBox sideImagePictureBox;
		private Button backButton;
		private Button nextButton;
		private Button cancelButton;
		private GroupBox bottomSeparator;
		private GroupBox topSeparator;
		private Button finishButton;
		private ImageList navigationImages;
		private ImageList headerImages;

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
				foreach (IViewHost page in this.pages)
				{
					page.Close();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			ResourceManager resources = new ResourceManager(typeof(ProjectSettingsDialog));
			this.headerPanel = new Panel();
			this.iconPictureBox = new PictureBox();
			this.descriptionLabel = new Label();
			this.titleLabel = new Label();
			this.bodyPanel = new Panel();
			this.contentPanel = new Panel();
			this.globalControlsPanel = new Panel();
			this.sideImagePictureBox = new PictureBox();
			this.backButton = new Button();
			this.nextButton = new Button();
			this.cancelButton = new Button();
			this.bottomSeparator = new GroupBox();
			this.topSeparator = new GroupBox();
			this.finishButton = new Button();
			this.navigationImages = new ImageList(this.components);
			this.headerImages = new ImageList(this.components);
			ControlHelper.SuspendControlLayout(this.headerPanel, 616, 604);
			ControlHelper.SuspendControlLayout(this.bodyPanel, 744, 732);
			ControlHelper.SuspendControlLayout(this.globalControlsPanel, 653, 697);
			BrowserView.HideControl(this, 723, 736);
			//
			// headerPanel
			//
			SetBackColor(this.headerPanel, ProjectPanel.GetHighlightColor(919, 969), 403, 465);
			Utilities.GetControls(this.headerPanel, 759, 698).AddRange(new Control[] {
				this.iconPictureBox,
				this.descriptionLabel,
				this.titleLabel});
			ProjectPanel.SetDock(this.headerPanel, DockStyle.Top, 788, 856);
			OptionsForm.SetControlName(this.headerPanel, OptionsForm2.DecodeString(708810447, 0), 746, 724);
			OptionBinder.SetControlSize(this.headerPanel, new Size(594, 56), 811, 781);
			GeneralOptions.SetTabIndex(this.headerPanel, 0, 1018, 1004);
			//
			// iconPictureBox
			//
			LinkFilter.SetImage(this.iconPictureBox, (Bitmap)ViewOptions.GetResourceObject(resources, DownloadManager.DecryptString(806475348, 6), 951, 1018), 834, 835);
			MainWindow.SetControlLocation(this.iconPictureBox, new Point(535, 5), 746, 720);
			OptionsForm.SetControlName(this.iconPictureBox, LoginForm.DecodeString(1304427584, 0), 914, 940);
			OptionBinder.SetControlSize(this.iconPictureBox, new Size(50, 50), 850, 884);
			FilterRule.SetTabIndex(this.iconPictureBox, 2, 434, 454);
			ParsingConstrains.SetTabStop(this.iconPictureBox, false, 49, 117);
			//
			// descriptionLabel
			//
			MainWindow.SetControlLocation(this.descriptionLabel, new Point(64, 32), 360, 338);
			OptionsForm.SetControlName(this.descriptionLabel, OptionsForm2.DecodeString(708810432, 0), 967, 1017);
			OptionBinder.SetControlSize(this.descriptionLabel, new Size(440, 16), 89, 127);
			GeneralOptions.SetTabIndex(this.descriptionLabel, 1, 194, 212);
			//
			// titleLabel
			//
			LinkEditForm.SetFont(this.titleLabel, new Font(OptionsForm2.DecodeSecondString(338549418, 4), 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0), 732, 745);
			MainWindow.SetControlLocation(this.titleLabel, new Point(24, 12), 295, 285);
			OptionsForm.SetControlName(this.titleLabel, OptionsForm2.DecodeString(708810472, 3), 965, 1019);
			OptionBinder.SetControlSize(this.titleLabel, new Size(336, 16), 341, 371);
			GeneralOptions.SetTabIndex(this.titleLabel, 0, 87, 65);
			//
			// bodyPanel
			//
			Utilities.GetControls(this.bodyPanel, 727, 666).AddRange(new Control[] {
				this.contentPanel,
				this.globalControlsPanel});
			ProjectPanel.SetDock(this.bodyPanel, DockStyle.Top, 429, 481);
			MainWindow.SetControlLocation(this.bodyPanel, new Point(0, 64), 30, 36);
			OptionsForm.SetControlName(this.bodyPanel, StringTable.DecodeString(1548164697, 3), 852, 874);
			OptionBinder.SetControlSize(this.bodyPanel, new Size(594, 398), 903, 929);
			GeneralOptions.SetTabIndex(this.bodyPanel, 2, 375, 353);
			//
			// contentPanel
			//
			ProjectPanel.SetDock(this.contentPanel, DockStyle.Fill, 626, 574);
			SettingsForm.GetDockPadding(this.contentPanel, 777, 857).All = 20;
			MainWindow.SetControlLocation(this.contentPanel, new Point(168, 0), 887, 845);
			OptionsForm.SetControlName(this.contentPanel, PrivacyPreference.DecodeString(540447538, 6), 900, 954);
			OptionBinder.SetControlSize(this.contentPanel, new Size(426, 398), 281, 319);
			GeneralOptions.SetTabIndex(this.contentPanel, 1, 841, 863);
			//
			// globalControlsPanel
			//
			Utilities.GetControls(this.globalControlsPanel, 601, 532).AddRange(new Control[] {
				this.sideImagePictureBox});
			ProjectPanel.SetDock(this.globalControlsPanel, DockStyle.Left, 582, 522);
			SettingsForm.GetDockPadding(this.globalControlsPanel, 127, 47).Bottom = 5;
			SettingsForm.GetDockPadding(this.globalControlsPanel, 877, 829).Left = 10;
			SettingsForm.GetDockPadding(this.globalControlsPanel, 42, 122).Right = 10;
			SettingsForm.GetDockPadding(this.globalControlsPanel, 395, 475).Top = 10;
			OptionsForm.SetControlName(this.globalControlsPanel, OptionsForm2.DecodeString(708811033, 2), 412, 418);
			OptionBinder.SetControlSize(this.globalControlsPanel, new Size(168, 398), 87, 113);
			GeneralOptions.SetTabIndex(this.globalControlsPanel, 0, 849, 839);
			//
			// sideImagePictureBox
			//
			ProjectPanel.SetDock(this.sideImagePictureBox, DockStyle.Fill, 406, 474);
			LinkFilter.SetImage(this.sideImagePictureBox, (Bitmap)ViewOptions.GetResourceObject(resources, LoginForm.DecodeString(1304426762, 2), 990, 915), 186, 187);
			MainWindow.SetControlLocation(this.sideImagePictureBox, new Point(10, 10), 70, 124);
			OptionsForm.SetControlName(this.sideImagePictureBox, SpiderResponse.DecodeString(1548444841, 8), 810, 788);
			OptionBinder.SetControlSize(this.sideImagePictureBox, new Size(148, 383), 453, 483);
			FilterRule.SetTabIndex(this.sideImagePictureBox, 0, 514, 630);
			ParsingConstrains.SetTabStop(this.sideImagePictureBox, false, 422, 482);
			//
			// backButton
			//
			OptionsForm.SetDialogResult(this.backButton, DialogResult.None, 12, 127);
			Job.SetFlatStyle(this.backButton, FlatStyle.System, 358, 288);
			MainWindow.SetControlLocation(this.backButton, new Point(352, 470), 781, 823);
			OptionsForm.SetControlName(this.backButton, MainPresenter.StatusWorker.LookupText(61049290, 6), 578, 636);
			GeneralOptions.SetTabIndex(this.backButton, 98, 315, 301);
			JobType.SetControlText(this.backButton, ProxyServerOptions.DecryptString(600299281, 4), 31, 109);
			FileFilter.SetControlVisible(this.backButton, false, 358, 376);
			Authentication.AddClickHandler(this.backButton, new EventHandler(this.backButton_Click), 715, 760);
			//
			// nextButton
			//
			OptionsForm.SetDialogResult(this.nextButton, DialogResult.None, 982, 933);
			Job.SetFlatStyle(this.nextButton, FlatStyle.System, 114, 52);
			LinkEditForm.SetFont(this.nextButton, new Font(OptionsForm2.DecodeSecondString(338549416, 6), 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0), 575, 522);
			MainWindow.SetControlLocation(this.nextButton, new Point(427, 470), 208, 234);
			OptionsForm.SetControlName(this.nextButton, ProxyServerOptions.DecryptString(600299292, 2), 992, 990);
			GeneralOptions.SetTabIndex(this.nextButton, 99, 27, 13);
			JobType.SetControlText(this.nextButton, LoginForm.DecodeString(1304426769, 2), 974, 956);
			Authentication.AddClickHandler(this.nextButton, new EventHandler(this.OnNextClicked), 153, 170);
			//
			// cancelButton
			//
			OptionsForm.SetDialogResult(this.cancelButton, DialogResult.Cancel, 232, 155);
			Job.SetFlatStyle(this.cancelButton, FlatStyle.System, 783, 841);
			MainWindow.SetControlLocation(this.cancelButton, new Point(512, 470), 385, 443);
			OptionsForm.SetControlName(this.cancelButton, PrivacyPreference.DecodeString(540449625, 5), 986, 996);
			GeneralOptions.SetTabIndex(this.cancelButton, 100, 341, 323);
			JobType.SetControlText(this.cancelButton, StartupController.DecodeString(527353116, 0), 690, 704);
			Authentication.AddClickHandler(this.cancelButton, new EventHandler(this.CancelButton_Click), 924, 943);
			//
			// bottomSeparator
			//
			ObjectWarehouse.SetFlatStyle(this.bottomSeparator, FlatStyle.System, 553, 589);
			MainWindow.SetControlLocation(this.bottomSeparator, new Point(0, 454), 253, 199);
			OptionsForm.SetControlName(this.bottomSeparator, ProxyServerOptions.DecryptString(600299298, 1), 261, 315);
			OptionBinder.SetControlSize(this.bottomSeparator, new Size(594, 8), 321, 359);
			GeneralOptions.SetTabIndex(this.bottomSeparator, 3, 462, 472);
			JobQueue.SetTabStop(this.bottomSeparator, false, 867, 842);
			//
			// topSeparator
			//
			SetBackColor(this.topSeparator, ProjectPanel.GetHighlightColor(782, 848), 93, 31);
			ProjectPanel.SetDock(this.topSeparator, DockStyle.Top, 945, 1021);
			ObjectWarehouse.SetFlatStyle(this.topSeparator, FlatStyle.System, 112, 20);
			this.topSeparator.Location = new Point(0, 56);
			this.topSeparator.Name = MainPresenter.StatusWorker.LookupText(61049300, 5);
			this.topSeparator.Size = new Size(594, 8);
			this.topSeparator.TabIndex = 1;
			this.topSeparator.TabStop = false;
			//
			// finishButton
			//
			this.finishButton.FlatStyle = FlatStyle.System;
			this.finishButton.Location = new Point(264, 470);
			this.finishButton.Name = MainPresenter.StatusWorker.LookupText(61049323, 8);
			this.finishButton.TabIndex = 97;
			this.finishButton.Text = ProxyServerOptions.DecryptString(600299324, 0);
			this.finishButton.Visible = false;
			this.finishButton.Click += new EventHandler(this.OKButton_Click);
			//
			// navigationImages
			//
			this.navigationImages.ColorDepth = ColorDepth.Depth16Bit;
			this.navigationImages.ImageSize = new Size(50, 50);
			this.navigationImages.ImageStream = (ImageListStreamer)resources.GetObject(SpiderResponse.DecodeString(1548444854, 6));
			this.navigationImages.TransparentColor = Color.Transparent;
			//
			// headerImages
			//
			this.headerImages.ColorDepth = ColorDepth.Depth16Bit;
			this.headerImages.ImageSize = new Size(50, 50);
			this.headerImages.ImageStream = (ImageListStreamer)resources.GetObject(MainPresenter.StatusWorker.LookupText(61049329, 1));
			this.headerImages.TransparentColor = Color.Transparent;
			//
			// ProjectSettingsDialog
			//
			base.AcceptButton = this.nextButton;
			this.AutoScaleBaseSize = new Size(5, 13);
			base.CancelButton = this.cancelButton;
			base.ClientSize = new Size(594, 501);
			base.Controls.AddRange(new Control[] {
				this.finishButton,
				this.cancelButton,
				this.nextButton,
				this.backButton,
				this.bottomSeparator,
				this.bodyPanel,
				this.topSeparator,
				this.headerPanel});
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = LoginForm.DecodeString(1304426987, 3);
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterParent;
			this.headerPanel.ResumeLayout(false);
			this.bodyPanel.ResumeLayout(false);
			this.globalControlsPanel.ResumeLayout(false);
			base.ResumeLayout(false);
		}
		#endregion
	}
}
