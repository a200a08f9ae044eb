/*
 * Keeps the main view and three strings built from it at construction, then routes click events
 * from the menu bar and toolbar to four actions: opening the help page, the web site, the about
 * dialog or the tell-a-friend link. Failures to open a browser are swallowed, so the user gets no
 * error. The static helpers set a property or call a method on a WinForms or ActiveX object only
 * when their two index arguments XOR to one fixed value, and otherwise do nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Velrinia.WebSpider;
using Velrinia.Application.WebSpiderFamily.UserInterface.Model;

namespace Crawler
{
    public class BrowserSessionController : IEventSink
    {
        public readonly string HelpUrl;
        public readonly string WebSiteUrl;
        public readonly string LogFilePath;
        /// <summary>
        /// Holds the view that HandleEvent and ShowAbout read later; the constructor sets it before
        /// anything else uses it.
        /// </summary>
        private CookieEditDialog.ContainerHolder holder;

        public BrowserSessionController(IMainView view)
        {
            holder.container = view;
            // The two trailing integers are passed through unchanged to the concatenation helper,
            // as in every call to these helpers below.
            HelpUrl = CollectionHelpers.Concat(view.GetApplicationDirectory(), OptionsForm2.DecodeSecondString(338548528, 7), 542, 518);
            this.WebSiteUrl = CollectionHelpers.Concat(ProxyServerOptions.DecryptString(600301363, 0), view.GetApplicationId(), 220, 196);
            // The same looked-up text is reused as the prefix of the fallback target in
            // TellAFriend.
            this.LogFilePath = MainPresenter.StatusWorker.LookupText(61050043, 3) + view.GetApplicationId();
        }

        /// <summary>
        /// The sender is compared by reference, and the first match wins. The toolbar is only
        /// fetched when no menu item matched, and senders that match nothing are ignored.
        /// </summary>
        public void HandleEvent(object sender, EventArgs e)
        {
            AppMainMenu menu = holder.container.GetMenuBar();
            if (sender == menu.HelpItem)
            {
                OpenHelp();
            }
            else if (sender == menu.WebSiteItem)
            {
                OpenWebSite();
            }
            else if (sender == menu.AboutItem)
            {
                ShowAbout();
            }
            else if (sender == menu.TellAFriendItem)
            {
                // The menu item and the seventeenth toolbar button lead to the same action, with
                // no view passed.
                TellAFriend(null);
            }
            else if (sender == holder.container.GetToolBar().SeventeenthButton)
            {
                TellAFriend(null);
            }
        }

        public void OpenHelp()
        {
            try
            {
                JobQueue.OpenInBrowser(HelpUrl, 704, 744);
            }
            catch
            {
            }
        }

        public void OpenWebSite()
        {
            try
            {
                JobQueue.OpenInBrowser(this.WebSiteUrl, 427, 387);
            }
            catch
            {
            }
        }

        public void ShowAbout()
        {
            // The view is passed as the dialog owner. Unlike the other actions, this call has no
            // try block, so any exception reaches the caller.
            SystemHelpers.ShowFormDialog(new LauncherForm(holder.container.GetApplicationId(), holder.container.GetProductVersion(), holder.container.IsProjectOpen(), false), holder.container, 601, 585);
        }

        /// <summary>
        /// The view parameter is not read. If opening the built address throws, a second target is
        /// started through Process.Start instead; if that also fails, nothing is reported.
        /// </summary>
        public void TellAFriend(BrowserView view)
        {
            try
            {
                JobQueue.OpenInBrowser(LinkClassifier.ReplaceOrJoin(PrivacyPreference.DecodeString(540450619, 6), AppResources.gv, PrivacyPreference.DecodeString(540450602, 4), 628, 611), 842, 866);
            }
            catch
            {
                try
                {
                    System.Diagnostics.Process.Start(CollectionHelpers.Concat(MainPresenter.StatusWorker.LookupText(61050043, 3), AppResources.gy, 351, 327));
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Sets the delay only when index2 ^ index1 is 11; for example, 5 and 14 give 0101 ^ 1110 =
        /// 1011 = 11. Any other pair leaves the tooltip unchanged.
        /// </summary>
        internal static void SetToolTipDelay(ToolTip instance, int value, int index1, int index2)
        {
            ToolTip tooltip1;
            switch (index2 ^ index1)
            {
                case 11:
                    tooltip1 = instance;
                    tooltip1.InitialDelay = value;
                    break;
            }
        }

        internal static void RefreshControl(Control instance, int index1, int index2)
        {
            switch (index2 ^ index1)
            {
                case 89:
                    instance.Refresh();
                    break;
            }
        }

        internal static void SetTransparentColor(ImageList instance, Color value, int index1, int index2)
        {
            switch (index2 ^ index1)
            {
                case 67:
                    instance.TransparentColor = value;
                    break;
            }
        }

        /// <summary>
        /// A mismatched key returns the default flag value instead of querying the browser.
        /// </summary>
        internal static SHDocVw.OLECMDF QueryBrowserStatus(AxSHDocVw.AxWebBrowser instance, SHDocVw.OLECMDID cmdID, int index1, int index2)
        {
            switch (index2 ^ index1)
            {
                case 52:
                    return instance.QueryStatusWB(cmdID);
            }

            return default(SHDocVw.OLECMDF);
        }

        internal static void SetContainingControl(AxHost instance, ContainerControl value, int index1, int index2)
        {
            switch (index2 ^ index1)
            {
                case 48:
                    instance.ContainingControl = value;
                    break;
            }
        }

        internal static void DrawImageAt(Graphics instance, Image image, int x, int y, int index1, int index2)
        {
            switch (index2 ^ index1)
            {
                case 103:
                    instance.DrawImage(image, x, y);
                    break;
            }
        }

        /// <summary>
        /// Uses the same key, 103, as DrawImageAt.
        /// </summary>
        internal static void SetShowToolTips(TabControl instance, bool value, int index1, int index2)
        {
            TabControl hg;
            switch (index2 ^ index1)
            {
                case 103:
                    hg = instance;
                    hg.ShowToolTips = value;
                    break;
            }
        }
    }
}
