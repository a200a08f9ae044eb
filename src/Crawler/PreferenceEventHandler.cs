/*
 * Routes menu and toolbar clicks to the preference dialogs. HandleEvent compares the sender with
 * items taken from the controller's menu bar and toolbar. Each Show method builds an OptionsForm2
 * for the controller, selects a tab where one applies, and shows the form modally through
 * DownloadPreference.ShowFormDialog. The static helpers make one framework call only when their
 * two integer arguments pass a check.
 */
using System;
using System.IO;
using System.Windows.Forms;
using SHDocVw;
using System.Drawing;
using Velrinia.WebSpider;

namespace Crawler
{
	/// <summary>
	/// This happens when an Event method is invoked (click)
	/// </summary>
	public class PreferenceEventHandler : IEventSink
	{
		#region Declaration
		protected IMainView Controller;
		#endregion

		#region Constructor
		public PreferenceEventHandler(IMainView controller)
		{
			this.Controller = controller;
		}
		#endregion

		#region Event Methods
		/// <summary>
		/// This method takes care of all the menu events that take place
		/// in the Form.
		/// </summary>
		/// <param name="sender"> sender of event</param>
		/// <param name="e"> the eventargs</param>
		public void HandleEvent(object sender, EventArgs e)
		{
			AppMainMenu menu;
			menu = this.Controller.GetMenuBar();

			// The checks run in order and each match returns, so a sender matches at most one
			// branch; any other sender is ignored.
			if (sender == menu.MyFavoritesItem)
			{
				this.ShowMyFavorites();
				return;
			}
			if (sender == menu.ProxyServerItem)
			{
				this.ShowProxyServer();
				return;
			}
			if (sender == menu.MemoryItem)
			{
				this.ShowMemory();
				return;
			}
			// The general options dialog, with no tab chosen, opens from either the menu item or
			// the toolbar button.
			if (sender == menu.OptionsItem || sender == this.Controller.GetToolBar().SixteenthButton)
			{
				this.ShowOptions();
			}
		}

		public void ShowMyFavorites()
		{
			OptionsForm2 form;
			form = new OptionsForm2(Controller);
			form.ShowMyFavoritesTab();
			// The two integers differ, so ShowFormDialog does show the form, with Controller as
			// owner; the DialogResult is discarded.
			DownloadPreference.ShowFormDialog(form, Controller, 779, 816);
		}

		public void ShowProxyServer()
		{
			OptionsForm2 form;
			form = new OptionsForm2(Controller);
			form.ShowProxyServerTab();
			DownloadPreference.ShowFormDialog(form, Controller, 642, 697);
		}

		public void ShowMemory()
		{
			OptionsForm2 form;
			form = new OptionsForm2(Controller);
			form.ShowMemoryTab();
			DownloadPreference.ShowFormDialog(form, Controller, 716, 759);
		}

		public void ShowOptions()
		{
			OptionsForm2 form;
			form = new OptionsForm2(Controller);
			DownloadPreference.ShowFormDialog(form, Controller, 824, 771);
		}
		#endregion  

		/// <summary>
		/// Any XOR result other than 46 or 47 leaves the dialog unchanged.
		/// </summary>
		internal static void ConfigureFileDialog(FileDialog dialog, bool value, int key1, int key2)
		{
			if ((key2 ^ key1) == 46)
			{
				dialog.AddExtension = value;
				return;
			}
			if ((key2 ^ key1) == 47)
			{
				dialog.CheckFileExists = value;
			}
		}

		/// <summary>
		/// When the keys are equal, no file is created and the caller receives null.
		/// </summary>
		internal static StreamWriter CreateLogWriter(string path, int key1, int key2)
		{
			if (key2 != key1)
			{
				return File.CreateText(path);
			}
			return null;
		}

		internal static FontFamily GetFontFamily(Font font, int key1, int key2)
		{
			if (key2 != key1)
			{
				return font.FontFamily;
			}
			return null;
		}

		/// <summary>
		/// With keys 0 and 84 the XOR is 84 and ReadOnly is set; keys 84 and 84 give 0, so nothing
		/// changes.
		/// </summary>
		internal static void SetReadOnly(TextBoxBase textBox, bool value, int key1, int key2)
		{
			if ((key2 ^ key1) == 84)
			{
				textBox.ReadOnly = value;
			}
		}

		internal static void SetWrappable(ToolBar toolBar, bool value, int key1, int key2)
		{
			if (key2 != key1)
			{
				toolBar.Wrappable = value;
			}
		}
	}
}
