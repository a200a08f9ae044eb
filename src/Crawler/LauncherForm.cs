using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Management;
using Velrinia.Application.WebSpiderFamily.UserInterface.Model;
using Velrinia.WebSpider;


namespace Crawler

{
/// <summary>
/// Borderless splash and about window, shown on its own thread through the static instance and
/// thread fields.
/// </summary>
public sealed class LauncherForm : System.Windows.Forms.Form
{
     private LoginForm.FormControls     controls;

	public static LauncherForm activeInstance = null;
    public static System.Threading.Thread workerThread = null;
	
	
	// Simple thread methods
	static private void RunForm() 
	{
		// Errors while running the form are swallowed so the splash thread never takes the
		// application down.
		try
		{
			Velrinia.WebSpider.MainJobStatistics.RunOrActivateForm(LauncherForm.activeInstance, 137, 141);
		}
		catch
		{
		}
	}

	public static void LaunchSpider (string headerText, string footerText, bool isAuthenticated)
	{
		try
		{
			if (LauncherForm.workerThread != null)
			{
				// Any earlier splash thread is aborted first, so only one form thread runs at a
				// time.
				ProjectPanel.AbortThread (workerThread, 328, 302);
			}

			if (LauncherForm.activeInstance == null)
			{
				// An existing instance is reused, so the constructor arguments only apply when no
				// form is open yet.
				LauncherForm.activeInstance = new LauncherForm (headerText, footerText, isAuthenticated, true);
			}

			workerThread = new System.Threading.Thread (new System.Threading.ThreadStart(LauncherForm.RunForm));
			// A background thread lets the process exit while the splash is still open.
			ProjectPanel.SetThreadBackground (workerThread, true, 59, 104);
		
			// Windows Forms controls need a single-threaded apartment, and the apartment state can
			// only be set before Start, so this call must come first.
			BrowserView.SetApartmentState (workerThread, System.Threading.ApartmentState.STA, 800, 866);
			workerThread.Start ();
		}
		catch {}
	}
	public static void StopSpider()
	{
		try 
		{
			if (LauncherForm.activeInstance != null)
			{
				// The splash runs its own message loop, so it is closed on its own thread.
				LauncherForm splash = activeInstance;
				if (splash.IsHandleCreated)
				{
					splash.Invoke (new System.Windows.Forms.MethodInvoker (delegate { Utilities.CloseForm (splash, 718, 757); }));
				}
				else
				{
					Utilities.CloseForm (splash, 718, 757);
				}
				// Clearing the instance makes the next LaunchSpider build a fresh form rather than
				// reuse a closed one.
				LauncherForm.activeInstance = null;
			}
			
			if (workerThread != null)
			{
				if (OptionsForm.IsThreadAlive (workerThread, 175, 190))
				{
					ProjectPanel.AbortThread (workerThread, 320, 294);
					workerThread = null;
				};
			}			
		}
		catch {}
	}

	public LauncherForm (string headerText, string footerText, bool isAuthenticated, bool showSplash) : base ()
	{
		System.ComponentModel.Container container = null;
		//
		// Required for Windows Form Designer support
		//
		this.controls.Components = container;

		this.controls.HeaderText = headerText;
		this.controls.FooterText = footerText;
		this.controls.IsAuthenticated = isAuthenticated;

		InitializeComponent();

		Velrinia.WebSpider.JobType.SetControlText(this.controls.HintLabel, CollectionHelpers.Concat(isAuthenticated? LoginForm.DecodeString(1304428142, 0):OptionsForm2.DecodeString(708808991, 0), DownloadManager.DecryptString(806477257, 1), 47, 55), 210, 160);
		// Trailing ".0" parts are dropped whole, so a zero inside a part, as in 1.10, stays.
		string version = footerText;
		while (version.EndsWith (".0"))
		{
			version = version.Substring (0, version.Length - 2);
		}
		this.controls.InfoLabel.Text = version;
		// The title label shows the runtime version, not the product version.
		this.controls.TitleLabel.Text = System.Environment.Version.ToString();
	}

	public static void QueueJob (BrowserView browser, string primaryValue, string secondaryValue, bool useFirstVariant)
	{
		string url;
		string [] parts;
		if (useFirstVariant)
		{
			parts = new string [] {Velrinia.WebSpider.PrivacyPreference.DecodeString(540449569, 7), primaryValue, Velrinia.Application.WebSpiderFamily.UserInterface.Model.ProxyServerOptions.DecryptString(600301345, 8), secondaryValue, OptionsForm2.DecodeString(708809046, 2), Velrinia.Application.WebSpiderFamily.UserInterface.Model.ProxyServerOptions.DecryptString(600301375, 8), Velrinia.WebSpider.PrivacyPreference.DecodeString(540449545, 6), LinkFilter.FormatVersion(LinkEditorForm.GetRuntimeVersion(182, 172), 10, 27)};
		}
		else 
		{
			parts = new string [] {Velrinia.WebSpider.PrivacyPreference.DecodeString(540449569, 7), primaryValue, Velrinia.Application.WebSpiderFamily.UserInterface.Model.ProxyServerOptions.DecryptString(600301345, 8), secondaryValue, OptionsForm2.DecodeString(708809046, 2), OptionsForm2.DecodeSecondString(338547564, 1), Velrinia.WebSpider.PrivacyPreference.DecodeString(540449545, 6), LinkFilter.FormatVersion(LinkEditorForm.GetRuntimeVersion(182, 172), 10, 27)};
		};

		// The parts are joined into one address, with the product values placed between fixed
		// pieces and the runtime version at the end.
		url = FileFilter.JoinLines (parts, 803, 820);
		try {
			// With no embedded browser given, the address opens in the default one instead.
			if (browser != null)
			{
				browser.Navigate (url);
			}
			else
			{
				Velrinia.WebSpider.JobQueue.LaunchUrl (url, 729, 753);
			}
		}
		catch {}
	}
	
	private void OnHelpLinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
	{
		try 
		{
			Velrinia.WebSpider.JobQueue.LaunchUrl (CollectionHelpers.Concat (Velrinia.Application.WebSpiderFamily.UserInterface.Model.ProxyServerOptions.DecryptString(600301364, 7), this.controls.HeaderText, 412, 388), 458, 482);
		}
		catch {}
	}
	/// <summary>
	/// Clicking anywhere on the panel or the logo closes the form with OK.
	/// </summary>
	private void OnPanelClick(object sender, System.EventArgs e)
	{
		Velrinia.WebSpider.LinkTag.SetDialogResult (this, System.Windows.Forms.DialogResult.OK, 515, 526);
	}
	private void OnLogoClick(object sender, System.EventArgs e)
	{
		Velrinia.WebSpider.LinkTag.SetDialogResult (this, System.Windows.Forms.DialogResult.OK, 866, 879);
	}
	
	protected override void Dispose( bool disposing ) 
	{
		if(disposing == true)
		{
			// Dispose only explicitly, not when the garbage collector collects the object
			if (this.controls.Components != null)
			{
				SettingsStore.SaveException.DisposeContainer(this.controls.Components, 527, 625);
			}
		}
		base.Dispose(disposing);
	}
	private void InitializeComponent()
	{
		System.Resources.ResourceManager resources;

		// 
		// Initialize Windows Designer managed code 
		// 
		resources = new System.Resources.ResourceManager (typeof (LauncherForm));
		this.controls.MainPanel = new System.Windows.Forms.Panel();
		this.controls.LogoBox = new System.Windows.Forms.PictureBox();
		this.controls.TitleLabel = new System.Windows.Forms.Label();
		this.controls.InfoLabel = new System.Windows.Forms.Label();
		this.controls.UserNameBox = new System.Windows.Forms.TextBox();
		this.controls.PasswordLabel = new System.Windows.Forms.Label();
		this.controls.StatusLabel = new System.Windows.Forms.Label();
		this.controls.HintLabel = new System.Windows.Forms.Label();
		this.controls.HelpLink = new System.Windows.Forms.LinkLabel();
		ControlHelper.SuspendControlLayout (this.controls.MainPanel, 793, 813);
		BrowserView.HideControl (this, 201, 250);

		ProjectSettingsDialog.SetBackColor (this.controls.MainPanel, ProjectSettingsDialog.GetBackdropColor(862, 825), 951, 1013);
		UiHelpers.SetBackgroundImage (this.controls.MainPanel, (System.Drawing.Bitmap) Velrinia.Application.WebSpiderFamily.UserInterface.Model.ViewOptions.GetResourceObject (resources, OptionsForm2.DecodeSecondString(338547501, 5), 301, 352), 999, 1017);
		this.controls.MainPanel.Controls.AddRange(new System.Windows.Forms.Control[] {this.controls.LogoBox,
			                                                       this.controls.TitleLabel,
			                                                       this.controls.InfoLabel,
			                                                       this.controls.UserNameBox,
			                                                       this.controls.PasswordLabel,
			                                                       this.controls.StatusLabel,
			                                                       this.controls.HintLabel,
			                                                       this.controls.HelpLink});
		ProjectPanel.SetDock (this.controls.MainPanel, System.Windows.Forms.DockStyle.Fill, 840, 772);
		MainWindow.SetControlLocation (this.controls.MainPanel, new System.Drawing.Point(2, 2), 861, 871);
		OptionsForm.SetControlName (this.controls.MainPanel, SpiderResponse.DecodeString (1548444451, 8), 855, 873);
		OptionBinder.SetControlSize (this.controls.MainPanel, new System.Drawing.Size(510, 278), 393, 431);
		Velrinia.Application.WebSpiderFamily.UserInterface.Model.GeneralOptions.SetTabIndex (this.controls.MainPanel, 0, 161, 183);
		Velrinia.WebSpider.Authentication.AddClickHandler(this.controls.MainPanel, new System.EventHandler(this.OnPanelClick), 759, 708);

		Velrinia.Application.WebSpiderFamily.UserInterface.Model.ApplicationContext.SetControlAnchor (this.controls.LogoBox, System.Windows.Forms.AnchorStyles.Top|
		                                                                                             System.Windows.Forms.AnchorStyles.Bottom|
		                                                                                             System.Windows.Forms.AnchorStyles.Left|
		                                                                                             System.Windows.Forms.AnchorStyles.Right, 1004, 980);
		ProjectSettingsDialog.SetBackColor (this.controls.LogoBox, LinkClassifier.PickColor(22, 98), 286, 348);
		LinkFilter.SetImage (this.controls.LogoBox, (System.Drawing.Bitmap) Velrinia.Application.WebSpiderFamily.UserInterface.Model.ViewOptions.GetResourceObject (resources, OptionsForm2.DecodeString(708808990, 6), 5, 72), 1014, 1015);
		MainWindow.SetControlLocation (this.controls.LogoBox, new System.Drawing.Point(117, 17), 520, 562);
		OptionsForm.SetControlName (this.controls.LogoBox, Velrinia.WebSpider.PrivacyPreference.DecodeString(540449589, 4), 956, 898);
		OptionBinder.SetControlSize (this.controls.LogoBox, new System.Drawing.Size(276, 132), 161, 135);
		MainPresenter.SetPictureSizeMode (this.controls.LogoBox, System.Windows.Forms.PictureBoxSizeMode.CenterImage, 395, 390);
		FilterRule.SetTabIndex (this.controls.LogoBox, 17, 705, 693);
		Velrinia.WebSpider.ParsingConstrains.SetTabStop (this.controls.LogoBox, false, 660, 720);
		Velrinia.WebSpider.Authentication.AddClickHandler(this.controls.LogoBox, new System.EventHandler(this.OnLogoClick), 458, 505);

		Velrinia.Application.WebSpiderFamily.UserInterface.Model.ApplicationContext.SetControlAnchor (this.controls.TitleLabel, System.Windows.Forms.AnchorStyles.Top|
		                                                                                               System.Windows.Forms.AnchorStyles.Bottom|
		                                                                                               System.Windows.Forms.AnchorStyles.Left|
		                                                                                               System.Windows.Forms.AnchorStyles.Right, 522, 562);
		MainWindow.SetControlLocation (this.controls.TitleLabel, new System.Drawing.Point(218, 201), 772, 830);
		OptionsForm.SetControlName (this.controls.TitleLabel, LoginForm.DecodeString (1304428129, 7), 412, 418);
		OptionBinder.SetControlSize (this.controls.TitleLabel, new System.Drawing.Size(188, 16), 879, 841);
		Velrinia.Application.WebSpiderFamily.UserInterface.Model.GeneralOptions.SetTabIndex (this.controls.TitleLabel, 16, 458, 476);

		Velrinia.Application.WebSpiderFamily.UserInterface.Model.ApplicationContext.SetControlAnchor (this.controls.InfoLabel, System.Windows.Forms.AnchorStyles.Top|
		                                                                                              System.Windows.Forms.AnchorStyles.Bottom|
		                                                                                              System.Windows.Forms.AnchorStyles.Left|
		                                                                                              System.Windows.Forms.AnchorStyles.Right, 312, 256);
		MainWindow.SetControlLocation (this.controls.InfoLabel, new System.Drawing.Point(218, 182), 774, 828);
		OptionsForm.SetControlName (this.controls.InfoLabel, Velrinia.Application.WebSpiderFamily.UserInterface.Model.ProxyServerOptions.DecryptString(600301314, 6), 489, 471);
		OptionBinder.SetControlSize (this.controls.InfoLabel, new System.Drawing.Size(188, 16), 35, 5);
		Velrinia.Application.WebSpiderFamily.UserInterface.Model.GeneralOptions.SetTabIndex (this.controls.InfoLabel, 15, 696, 686);

		Velrinia.Application.WebSpiderFamily.UserInterface.Model.ApplicationContext.SetControlAnchor (this.controls.UserNameBox, System.Windows.Forms.AnchorStyles.Top|
		                                                                                               System.Windows.Forms.AnchorStyles.Bottom|
		                                                                                               System.Windows.Forms.AnchorStyles.Left|
		                                                                                               System.Windows.Forms.AnchorStyles.Right, 98, 90);
		LinkEditForm.SetBorderStyle (this.controls.UserNameBox, System.Windows.Forms.BorderStyle.None, 124, 122);
		MainWindow.SetControlLocation (this.controls.UserNameBox, new System.Drawing.Point(220, 220), 672, 666);
		OptionsForm.SetControlName (this.controls.UserNameBox, OptionsForm2.DecodeSecondString(338547504, 4), 377, 327);
		OptionBinder.SetControlSize (this.controls.UserNameBox, new System.Drawing.Size(188, 13), 341, 371);
		Velrinia.Application.WebSpiderFamily.UserInterface.Model.GeneralOptions.SetTabIndex (this.controls.UserNameBox, 14, 840, 862);
		Velrinia.WebSpider.JobType.SetControlText (this.controls.UserNameBox, SpiderResponse.DecodeString (1548444448, 7), 248, 138);
		FileFilter.SetControlVisible (this.controls.UserNameBox, false, 302, 304);

		Velrinia.Application.WebSpiderFamily.UserInterface.Model.ApplicationContext.SetControlAnchor (this.controls.PasswordLabel, System.Windows.Forms.AnchorStyles.Top|
		                                                                                             System.Windows.Forms.AnchorStyles.Bottom|
		                                                                                             System.Windows.Forms.AnchorStyles.Left|
		                                                                                             System.Windows.Forms.AnchorStyles.Right, 363, 339);
		MainWindow.SetControlLocation (this.controls.PasswordLabel, new System.Drawing.Point(88, 220), 616, 594);
		OptionsForm.SetControlName (this.controls.PasswordLabel, LoginForm.DecodeString (1304428108, 7), 811, 789);
		OptionBinder.SetControlSize (this.controls.PasswordLabel, new System.Drawing.Size(38, 16), 550, 512);
		Velrinia.Application.WebSpiderFamily.UserInterface.Model.GeneralOptions.SetTabIndex (this.controls.PasswordLabel, 13, 299, 317);
		Velrinia.WebSpider.JobType.SetControlText (this.controls.PasswordLabel, Velrinia.WebSpider.PrivacyPreference.DecodeString(540449571, 3), 979, 929);
		FileFilter.SetControlVisible (this.controls.PasswordLabel, false, 796, 770);

		Velrinia.Application.WebSpiderFamily.UserInterface.Model.ApplicationContext.SetControlAnchor (this.controls.StatusLabel, System.Windows.Forms.AnchorStyles.Top|
		                                                                                             System.Windows.Forms.AnchorStyles.Bottom|
		                                                                                             System.Windows.Forms.AnchorStyles.Left|
		                                                                                             System.Windows.Forms.AnchorStyles.Right, 387, 443);
		MainWindow.SetControlLocation (this.controls.StatusLabel, new System.Drawing.Point(88, 201), 386, 440);
		OptionsForm.SetControlName (this.controls.StatusLabel, OptionsForm2.DecodeString(708808962, 3), 851, 877);
		OptionBinder.SetControlSize (this.controls.StatusLabel, new System.Drawing.Size(113, 16), 506, 476);
		Velrinia.Application.WebSpiderFamily.UserInterface.Model.GeneralOptions.SetTabIndex (this.controls.StatusLabel, 12, 643, 661);
		Velrinia.WebSpider.JobType.SetControlText (this.controls.StatusLabel, MainPresenter.StatusWorker.LookupText(61050628, 2), 248, 138);

		this.controls.HintLabel.Anchor = System.Windows.Forms.AnchorStyles.Top|
		                    System.Windows.Forms.AnchorStyles.Bottom|
		                    System.Windows.Forms.AnchorStyles.Left|
		                    System.Windows.Forms.AnchorStyles.Right;
		this.controls.HintLabel.Location = new System.Drawing.Point(88, 182);
		this.controls.HintLabel.Name = OptionsForm2.DecodeSecondString(338547463, 0);
		this.controls.HintLabel.Size = new System.Drawing.Size(113, 16);
		this.controls.HintLabel.TabIndex = 11;
		this.controls.HintLabel.Text = OptionsForm2.DecodeString(708809007, 8);

		this.controls.HelpLink.Anchor = System.Windows.Forms.AnchorStyles.Top|
		                    System.Windows.Forms.AnchorStyles.Bottom|
		                    System.Windows.Forms.AnchorStyles.Left|
		                    System.Windows.Forms.AnchorStyles.Right;
		this.controls.HelpLink.LinkColor = System.Drawing.Color.Black;
		this.controls.HelpLink.Location = new System.Drawing.Point(88, 245);
		this.controls.HelpLink.Name = Velrinia.Application.WebSpiderFamily.UserInterface.Model.ProxyServerOptions.DecryptString(600301339, 6);
		this.controls.HelpLink.Size = new System.Drawing.Size(387, 17);
		this.controls.HelpLink.TabIndex = 10;
		this.controls.HelpLink.TabStop = true;
		this.controls.HelpLink.Text = DownloadManager.DecryptString(806477254, 2);
		this.controls.HelpLink.VisitedLinkColor = System.Drawing.Color.Black;
		this.controls.HelpLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnHelpLinkClicked);

		this.AutoScaleBaseSize = new System.Drawing.Size (5, 13);
		this.BackColor = System.Drawing.Color.Black;
		base.ClientSize = new System.Drawing.Size(514, 282);

		base.Controls.AddRange(new System.Windows.Forms.Control[] {this.controls.MainPanel});
		base.DockPadding.All = 2;
		base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
		base.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = MainPresenter.StatusWorker.LookupText(61050645, 4);
		base.ShowInTaskbar = false;
		base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.controls.MainPanel.ResumeLayout(false);
		this.ResumeLayout(false);
	}
       
}
}
