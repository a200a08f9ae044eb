/*
 * Routes Help-menu and toolbar clicks to handlers that open the help file or an info page, show
 * the About dialog or start a mail message. The constructor builds the help path and page
 * addresses once from the host application's directory and id.
 */
namespace Velrinia.Application.WebSpiderFamily.UserInterface.Controller {
	using System;
	using System.Windows.Forms;
	
	using Velrinia.Application.WebSpiderFamily.UserInterface.View;

	public class HelpActions : IActionListener {
		public readonly string HELP_FILE_PATH;
		public readonly string WEB_INFO_URL;
		public readonly string WEB_TELL_A_FRIEND_URL;

		private IWebSpiderFamilyMember mainApp;

		public HelpActions(IWebSpiderFamilyMember mainApp) {
			this.mainApp = mainApp;
			// Plain concatenation, so the directory path must already end with a separator.
			HELP_FILE_PATH = mainApp.getApplicationDirectoryPath()+"help.chm";
			WEB_INFO_URL = "http://www.velrinia.com/?pid="+mainApp.getApplicationId();
			WEB_TELL_A_FRIEND_URL = "http://www.velrinia.com/tellafriend/?pid="+mainApp.getApplicationId();
		}

		/// <summary>
		/// Compares the sender by reference with each known control. The first match runs its
		/// handler and returns, and any other sender is ignored.
		/// </summary>
		public void actionPerformed(object sender, System.EventArgs e)
		{
			MenuBarView mbv = mainApp.getMenuBarView();


			if (sender == mbv.menuItemHelpTopics) {	
				handleCommandHelp();
				return ;
			} 
			if (sender == mbv.menuItemWeb) {
				handleCommandWeb();
				return ;
			}			
			if (sender == mbv.menuItemAbout) {
				handleCommandAbout();
				return;
			} 
			if (sender == mbv.menuItemTellaFriend || 
				sender == mainApp.getToolBarView().toolBarButtonTellaFriend) {
				handleCommandTellaFriend(null);
				return; 
			} 



		}


		public void handleCommandHelp() {
			try {
				System.Diagnostics.Process.Start(HELP_FILE_PATH);
			} catch {}
		}

		public void handleCommandWeb() {
			try {
				System.Diagnostics.Process.Start(WEB_INFO_URL);
			} catch {}
		}


		public void handleCommandAbout() {
			AboutForm af = new AboutForm(mainApp.getApplicationId(),mainApp.getProductVersion(),mainApp.isTrialVersion(),false);
			// The cast needs the application object to also be a window; otherwise it throws.
			af.ShowDialog((IWin32Window)mainApp);
		}


		public void handleCommandTellaFriend(Velrinia.Application.WebSpiderFamily.UserInterface.View.WebBrowser wb) {
            string url = "mailto:?subject=Website Ripper Copier — a very useful program!!&body=Download from:  http://www.product-download.example";
			try {
				System.Diagnostics.Process.Start(url);
			} catch  {
                // If no mail handler can be started, a web page is opened instead; a second
                // failure is silently dropped.
                try {
                    System.Diagnostics.Process.Start("http://www.velrinia.com/tellafriend/?pid=002");
                } catch {
                }
			}
		}

	}
}
