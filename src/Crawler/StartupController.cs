/*
 * Routes menu and toolbar events from the main view to two actions: opening a job queue and
 * showing a modal settings dialog. The view given to the constructor is kept and asked for its
 * menu bar and toolbar on each event, and their items are compared by reference with the sender.
 * Small static helpers wrap single property sets, a handler subscription and a substring call.
 */
using System;
using System.Drawing.Imaging;
using System.Text;
using System.Windows.Forms;
using Velrinia.WebSpider;
using System.Security.Cryptography;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Runtime.Remoting;
using Microsoft.Win32;
using System.CodeDom.Compiler;

namespace Crawler
{
	public class StartupController : IEventSink
	{
		// Stand-in for the hidden-string decoder: the texts are not in the tree.
		public static string DecodeString(int id, int key)
		{
			// Gives "#" plus the XOR of id and key, so id 5 with key 3 yields "#6".
			return "#" + (id ^ key);
		}

		protected IMainView Host;
		public StartupController(IMainView host)
		{
			Host = host;
		}
		/// <summary>
		/// The first menu item and the toolbar button both start the job queue, and a sender
		/// matching none of the three controls does nothing.
		/// </summary>
		public  void HandleEvent (object sender, EventArgs e) 
		{
			AppMainMenu menu = Host.GetMenuBar();
			if (sender == menu.ToolBarMenuItem1)
			{
				StartJobQueue();
			}
			else if (sender == Host.GetToolBar().EighteenthButton)
			{
				StartJobQueue();
			}
			else if (sender == menu.ToolBarMenuItem2)
			{
				ShowSettingsDialog();
			}
		}

		public static void StartJobQueue()
		{
			try
			{
				JobQueue.Open(PreferenceForm.Concatenate(SpiderResponse.DecodeString(1548446449, 8), AppResources.gy, SpiderResponse.DecodeString(1548446429, 3), AppResources.gy, 811, 886), 1018, 978);
			}
			catch
			{
			}
		}
        public void ShowSettingsDialog()
        {
            SettingsForm dialog = new SettingsForm(Host as Form);
            LinkClassifier.SetFormIcon(dialog, MainPresenter.GetIcon((Form)Host, 914, 975), 360, 366);
            // ShowDialog blocks until the dialog closes, owned by whichever form is active at that
            // moment.
            dialog.ShowDialog(Form.ActiveForm);
        }

        internal static string ExtractSubstring(string text, int startIndex, int length, int key1, int key2)
        {
            // Substring throws ArgumentOutOfRangeException when startIndex plus length runs past
            // the text, and "crawler" with 2 and 3 gives "awl".
            return text.Substring(startIndex, length);
        }

        internal static void SetFilterIndex(System.Windows.Forms.FileDialog dialog, int index, int key1, int key2)
        {
            dialog.FilterIndex = index;
        }

        internal static void AddMouseMoveHandler(Control control, MouseEventHandler handler, int key1, int key2)
        {
            control.MouseMove += handler;
        }

        internal static void SetAllowSorting(DataGrid grid, bool allowSorting, int key1, int key2)
        {
            grid.AllowSorting = allowSorting;
        }

        internal static void SetBuilderLength(StringBuilder builder, int length, int key1, int key2)
        {
            // A shorter length truncates the builder, and a longer one pads it with '\0'
            // characters.
            builder.Length = length;
        }
	}
}
