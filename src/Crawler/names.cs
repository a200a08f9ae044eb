/*
 * MainMenuHandler responds to main-menu clicks: it flips the check mark on the clicked item, then
 * shows or hides the matching toolbar, link tree or status bar and records the new state in the
 * app context's ViewOptions. The two mode items switch all three panels off or on together.
 * ViewOptions is a serializable set of five view flags that can be cloned. The remaining static
 * members are one-line pass-throughs to framework properties and calls.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Windows.Forms;
namespace Crawler
{
	public class MainMenuHandler : IEventSink
	{
		protected IMainView Form;

		public MainMenuHandler(IMainView view)
		{
			Form = view;
		}
		/// <summary>
		/// Routes one click to the setter for the item that raised it, after toggling its check
		/// state.
		/// </summary>
		public void HandleEvent(object sender, EventArgs e)
		{
			AppMainMenu menu = Form.GetMenuBar();
			if(sender is MenuItem)
			{
				// The two display-mode items are left out here because they route to HidePanels
				// and ShowPanels, which set the three panel items themselves.
				if(sender != menu.BrowserModeItem && sender != menu.ProjectModeItem)
				{
					// Toggling happens before the dispatch below, so each branch reads the new
					// state: a checked toolbar item becomes unchecked, IsChecked returns false,
					// and the toolbar is hidden.
					StreamHelper.SetMenuItemChecked((MenuItem) sender, !MenuItemCheck.IsChecked((MenuItem) sender, 142, 194), 290, 264);
				}
			}
			if(sender == menu.ToolbarItem)
			{
				SetToolbarVisible(MenuItemCheck.IsChecked(menu.ToolbarItem, 788, 856));
			}
			else if(sender == menu.LinkStructureTreeItem)
			{
				SetLinkTreeVisible(MenuItemCheck.IsChecked(menu.LinkStructureTreeItem, 1022, 946));
			}
			else if(sender == menu.StatusBarItem)
			{
				SetStatusBarVisible(MenuItemCheck.IsChecked(menu.StatusBarItem, 327, 267));
			}
			else if(sender == menu.BrowserModeItem)
			{
				this.HidePanels();
			}
			else if(sender == menu.ProjectModeItem)
			{
				this.ShowPanels();
			}
			else if(sender == menu.MinimizeToTrayItem)
			{
				// This reads the item's Checked state directly rather than going through
				// MenuItemCheck.IsChecked like the other items.
				SetMinimizeToTray(menu.MinimizeToTrayItem.Checked);
			}
		}
		/// <summary>
		/// Browser mode: unchecks the three panel items and hides their controls, so menu and
		/// layout stay in step; contentPanelVisible is left as it is.
		/// </summary>
		public void HidePanels()
		{
			AppMainMenu menu = Form.GetMenuBar();
			StreamHelper.SetMenuItemChecked(menu.ToolbarItem, false, 757, 735);
			StreamHelper.SetMenuItemChecked(menu.LinkStructureTreeItem, false, 202, 224);
			StreamHelper.SetMenuItemChecked(menu.StatusBarItem, false, 930, 904);
			SetToolbarVisible(false);
			SetLinkTreeVisible(false);
			SetStatusBarVisible(false);
		}
		/// <summary>
		/// Project mode mirrors HidePanels, checking all three items and showing all three
		/// controls.
		/// </summary>
		public void ShowPanels()
		{
			AppMainMenu menu = Form.GetMenuBar();
			StreamHelper.SetMenuItemChecked(menu.ToolbarItem, true, 542, 564);
			StreamHelper.SetMenuItemChecked(menu.LinkStructureTreeItem, true, 772, 814);
			StreamHelper.SetMenuItemChecked(menu.StatusBarItem, true, 439, 413);
			SetToolbarVisible(true);
			SetLinkTreeVisible(true);
			SetStatusBarVisible(true);
		}
		/// <summary>
		/// Each Set*Visible method first changes the control and then stores the same flag in
		/// viewOptions, so the saved options follow what is on screen.
		/// </summary>
		public void SetToolbarVisible(bool visible)
		{
			FileFilter.SetControlVisible(Form.GetToolBar(), visible, 667, 645);
			Form.GetAppContext().viewOptions.toolbarVisible = visible;
		}
		public void SetLinkTreeVisible(bool visible)
		{
			// The link tree visibility is applied through ShowLinkTree, which receives the visibility
			// flag.
			Form.ShowLinkTree(visible);
			Form.GetAppContext().viewOptions.linkStructureTreeVisible = visible;
		}
		public void SetStatusBarVisible(bool visible)
		{
			FileFilter.SetControlVisible(Form.GetStatusBar(), visible, 504, 486);
			Form.GetAppContext().viewOptions.statusBarVisible = visible;
		}
		public void SetMinimizeToTray(bool minimize)
		{
			Form.SetMinimizeToTray(minimize, true);
			Form.GetAppContext().viewOptions.minimizedToSystemTray = minimize;
		}
		internal static void SetProtocolVersion(HttpWebRequest request, Version version, int keyA, int keyB)
		{
			request.ProtocolVersion = version;
		}
		internal static bool ValidateContainer(ContainerControl container, int keyA, int keyB)
		{
			return container.Validate();
		}
		[StructLayout(LayoutKind.Auto)]
		internal struct CipherHolder
		{
			internal SymmetricAlgorithm Cipher;
		}
	}
}
namespace Velrinia.Application.WebSpiderFamily.UserInterface.Model
{
	/// <summary>
	/// Holds the persisted layout choices that MainMenuHandler writes into the app context.
	/// </summary>
	[Serializable]
	public class ViewOptions : ICloneable
	{
		public bool toolbarVisible;
		public bool linkStructureTreeVisible;
		public bool contentPanelVisible;
		public bool statusBarVisible;
		public bool minimizedToSystemTray;

		/// <summary>
		/// By default every panel is shown and the window does not minimize to the tray.
		/// </summary>
		public ViewOptions()
		{
			toolbarVisible = true;
			linkStructureTreeVisible = true;
			contentPanelVisible = true;
			statusBarVisible = true;
			minimizedToSystemTray = false;
		}
		/// <summary>
		/// Builds a new instance and copies all five flags one by one; a field added to the class
		/// must also be copied here or the clone keeps its constructor default.
		/// </summary>
		public object Clone()
		{
			ViewOptions result = new ViewOptions();
			result.toolbarVisible = toolbarVisible;
			result.linkStructureTreeVisible = linkStructureTreeVisible;
			result.contentPanelVisible = contentPanelVisible;
			result.statusBarVisible = statusBarVisible;
			result.minimizedToSystemTray = minimizedToSystemTray;
			return result;
		}
		/// <summary>
		/// This and the helpers below each forward to a single framework property or method and
		/// return its result unchanged.
		/// </summary>
		internal static object GetResourceObject(ResourceManager resources, string name, int keyA, int keyB)
		{
			return resources.GetObject(name);
		}
		internal static void SetCreatePrompt(SaveFileDialog dialog, bool createPrompt, int keyA, int keyB)
		{
			dialog.CreatePrompt = createPrompt;
		}
		internal static bool IsDigitChar(char value, int keyA, int keyB)
		{
			return char.IsDigit(value);
		}
		internal static object InvokeDelegate(Delegate method, object[] args, int keyA, int keyB)
		{
			return method.DynamicInvoke(args);
		}
		internal static object InvokeMemberByName(Type type, string name, BindingFlags flags, Binder binder, object target, object[] args, int keyA, int keyB)
		{
			return type.InvokeMember(name, flags, binder, target, args);
		}
		internal static void SetCredentials(WebRequest request, ICredentials credentials, int keyA, int keyB)
		{
			request.Credentials = credentials;
		}
		internal static void SetToolbarWrappable(ToolBar toolBar, bool wrappable, int keyA, int keyB)
		{
			toolBar.Wrappable = wrappable;
		}
		internal static ISite GetSite(Component component, int keyA, int keyB)
		{
			return component.Site;
		}
	}
}
