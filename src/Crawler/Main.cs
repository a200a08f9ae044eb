/*
 * Builds a request URL from an activation value and proxy settings, fetches the server's reply and
 * turns it into a status and an optional message, then hands the proxy settings to one of three
 * callbacks. The constructor stores the activation value, the proxy settings and the three
 * handlers in one shared state field, which Start reads. Start calls ConfigLoader.LoadConfig,
 * which builds the URL with BuildRequestBody and ProxySettings.ToConfigString, then parses the
 * reply with ConfigEntry.Parse. A failed fetch or an unparsable status both yield Failed, and
 * Start then checks connectivity before choosing between the failure callback and a message box.
 * Each static helper does a single property set or call and ignores its trailing integer
 * arguments.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using AxSHDocVw;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Diagnostics;

namespace Crawler
{
	#region Public Types

	#region ProxySettings

	/// <summary>
	/// Options for use with a proxy server.
	/// </summary>
	public struct ProxySettings
	{
		#region Public Fields

		/// <summary>
		/// Each field may be null; ToConfigString gives Password and Domain a separate null branch,
		/// while the other fields go into the text as they are.
		/// </summary>
		public string ServerAddress;
		public string ServerPort;
		public string UserName;
		public string Password;
		public string Domain;
		public string BypassList;
		public string AutoConfigUrl;

		#endregion

		#region Public Constructors

		/// <summary>
		/// Copies every argument into the field of the same name without checking it, so null
		/// arguments are kept.
		/// </summary>
		public ProxySettings(string serverAddress, string serverPort, string userName, string password, string domain, string bypassList, string autoConfigUrl)
		{
			this.ServerAddress = serverAddress;
			this.ServerPort = serverPort;
			this.UserName = userName;
			this.Password = password;
			this.Domain = domain;
			this.BypassList = bypassList;
			this.AutoConfigUrl = autoConfigUrl;
		} // public ProxySettings

		#endregion

		#region ToConfigString
		/// <summary>
		/// Joins six parts into an options block with FileFilter.JoinLines. For Password and for
		/// Domain, a null value selects a fixed decoded string; otherwise ReplaceOrJoin combines
		/// the value with decoded text. The options block is then appended after the address, port
		/// and user name.
		/// </summary>
		public string ToConfigString()
		{
			string options = FileFilter.JoinLines(new string[]
			{
				(this.Password == null) ? SpiderResponse.DecodeString(1548444452, 3) : LinkClassifier.ReplaceOrJoin(MainPresenter.StatusWorker.LookupText(61048440, 0), this.Password, OptionsForm2.DecodeString(708809962, 8), 275, 260),
				(this.Domain == null) ? SpiderResponse.DecodeString(1548444451, 4) : LinkClassifier.ReplaceOrJoin(Velrinia.Application.WebSpiderFamily.UserInterface.Model.ProxyServerOptions.DecryptString(600298980, 5), this.Domain, OptionsForm2.DecodeString(708809957, 7), 1023, 1000),
				MainPresenter.StatusWorker.LookupText(61048458, 8),
				this.BypassList,
				Velrinia.WebSpider.PrivacyPreference.Ⴃ(540447441, 4),
				this.AutoConfigUrl
			}, 246, 225);
			// string.Concat treats null elements as empty strings, so a null ServerAddress,
			// ServerPort or UserName adds nothing and does not throw.
			return string.Concat(new string[]
			{
				LoginForm.DecodeString(1304426203, 8),
				this.ServerAddress,
				StringTable.DecodeString(1548164901, 1),
				this.ServerPort,
				Velrinia.Application.WebSpiderFamily.UserInterface.Model.ProxyServerOptions.DecryptString(600301354, 3),
				this.UserName,
				OptionsForm2.DecodeString(708809954, 0),
				options
			});
		} // ToConfigString
		#endregion
	} // ProxySettings

	#endregion

	#region WindowController, ConfigLoader, LoadStatus, ConfigEntry, ToolbarControls

	public class WindowController
	{
		#region Public Constructor

		/// <summary>
		/// Handlers may be null, because Start checks each one before invoking it. Footer receives
		/// the loaded handler, Status the empty handler and Extra the failure handler.
		/// </summary>
		public WindowController(ActivationState activation, ProxySettings proxy, StatusChangedHandler onLoaded, StatusChangedHandler onEmpty, StatusChangedHandler onFailed)
		{
			this.state.Header = activation;
			this.state.Body = proxy;
			this.state.Footer = onLoaded;
			this.state.Status = onEmpty;
			this.state.Extra = onFailed;
		} // public WindowController

		#endregion

		#region Start

		/// <summary>
		/// When silent is true, every message to the user is suppressed, but callbacks still run.
		/// Each callback receives the stored proxy settings as its only argument.
		/// </summary>
		public void Start(bool silent)
		{
			WindowController.ConfigEntry entry = WindowController.ConfigLoader.LoadConfig(state.Header, state.Body);
			if(entry.Status == WindowController.LoadStatus.Loaded)
			{
				if(state.Footer != null) Velrinia.Application.WebSpiderFamily.UserInterface.Model.ViewOptions.InvokeDelegate(state.Footer, new object[]{state.Body}, 149, 131);
				return;
			} // if
			if(entry.Status == WindowController.LoadStatus.Empty)
			{
				// On Empty, the server-supplied message is shown first, then the empty handler
				// runs.
				if(!(silent)) MainPresenter.ShowMessage(entry.Content, 1005, 916);
				if(state.Status != null) Velrinia.Application.WebSpiderFamily.UserInterface.Model.ViewOptions.InvokeDelegate(state.Status, new object[]{state.Body}, 202, 220);
				return;
			} // if
			// Parse casts any numeric status to LoadStatus without checking it. A reply status of
			// 2, for example, matches none of the three branches and returns here with no callback
			// and no message.
			if(entry.Status != WindowController.LoadStatus.Failed) return;
			// Both values start at -1 and are passed by reference to isConnected. They appear in
			// the message box when that call returns false.
			int first = -1, second = -1;
			// The failure handler runs only when isConnected returns true. Otherwise no handler
			// runs, and the only outcome is the optional message box.
			if(Velrinia.Tool.Windows.Internet.isConnected(ref first, ref second))
			{
				if(state.Extra != null) Velrinia.Application.WebSpiderFamily.UserInterface.Model.ViewOptions.InvokeDelegate(state.Extra, new object[]{state.Body}, 250, 236);
				return;
			} // if
			if(!(silent)) MessageBox.Show(string.Concat(new object[]{LoginForm.DecodeString(1304426220, 8), first, StringTable.DecodeString(1548164918, 2), second}));
		} // Start

		#endregion

		#region Helpers

		/// <summary>
		/// The helpers below each wrap one member access or call, and their integer parameters are
		/// not read.
		/// </summary>
		internal static void SetHideSelection(ListView listView, bool hideSelection, int key, int check)
		{
			listView.HideSelection = hideSelection;
		} // SetHideSelection

		internal static void RemoveEntry(Hashtable table, object key, int first, int second)
		{
			table.Remove(key);
		} // RemoveEntry

		internal static void SetClientSize(Control control, Size size, int key, int check)
		{
			control.ClientSize = size;
		} // SetClientSize

		internal static int AddNode(TreeNodeCollection nodes, TreeNode node, int key, int check)
		{
			return nodes.Add(node);
		} // AddNode

		internal static IEnumerator GetItemEnumerator(CollectionBase collection, int key, int check)
		{
			return collection.GetEnumerator();
		} // GetItemEnumerator

		internal static char ConvertToChar(byte value, int key, int check)
		{
			return Convert.ToChar(value);
		} // ConvertToChar

		internal static void SetFileName(ProcessStartInfo startInfo, string fileName, int key, int check)
		{
			startInfo.FileName = fileName;
		} // SetFileName

		internal static void SetKey(SymmetricAlgorithm algorithm, byte[] key, int first, int second)
		{
			algorithm.Key = key;
		} // SetKey

		internal static void SetUserAgent(HttpWebRequest request, string userAgent, int key, int check)
		{
			request.UserAgent = userAgent;
		} // SetUserAgent

		internal static IAsyncResult StartGetResponse(WebRequest request, AsyncCallback callback, object asyncState, int key, int check)
		{
			return request.BeginGetResponse(callback, asyncState);
		} // StartGetResponse

		internal static void DisposeComponent(Component component, int key, int check)
		{
			component.Dispose();
		} // DisposeComponent

		internal static void SetColumnFormat(DataGridTextBoxColumn column, string format, int key, int check)
		{
			column.Format = format;
		} // SetColumnFormat

		#endregion

		#region ConfigLoader
		protected class ConfigLoader
		{
			#region Networking Methods

			/// <summary>
			/// The activation value is cast to byte, so its numeric value rather than its name goes
			/// into the text. LoadConfig uses the result directly as the request URL.
			/// </summary>
			protected static string BuildRequestBody(ActivationState activation, ProxySettings proxy)
			{
				return TimeSpanAccumulator.ConcatAll(new object[]
				{
					OptionsForm2.DecodeString(708810816, 3),
					(byte) activation,
					OptionsForm2.DecodeString(708809958, 4),
					proxy.ToConfigString()
				}, 803, 859);
			} // BuildRequestBody

			public static WindowController.ConfigEntry LoadConfig(ActivationState activation, ProxySettings proxy)
			{
				string url = BuildRequestBody(activation, proxy);
				WebResponse response = null;
				string content = null;
				try
				{
					try
					{
						// The empty catch swallows any exception from creating the request,
						// fetching the response or reading the stream, so content stays null.
						response = OptionBinder.FetchResponse(UiHelpers.CreateWebRequest(url, 955, 997), 237, 250);
						content = MessageDialog.ReadAllText(new StreamReader(StringTable.ReadTimeoutException.GetResponseStream(response, 833, 860)), 531, 635);
					} catch {}
				} finally
				{
					// The response is closed whether or not reading succeeded.
					if(response != null) response.Close();
				} // try
				// A null content means the fetch or read failed, which is reported as Failed with
				// no message.
				if(content == null) return new WindowController.ConfigEntry(WindowController.LoadStatus.Failed, null);
				return WindowController.ConfigEntry.Parse(content);
			} // LoadConfig
			#endregion

			#region Public Constructor

			public ConfigLoader()
			{
			} // public ConfigLoader
		} // ConfigLoader
		#endregion
		#endregion

		#region LoadStatus, ConfigEntry
		/// <summary>
		/// The short backing type matches ControlHelper.ParseShort, whose result is cast straight
		/// to this enum.
		/// </summary>
		protected enum LoadStatus : short
		{
			Failed = -1,
			Empty = 0,
			Loaded = 1
		} // LoadStatus

		/// <summary>
		/// Pairs the parsed status with the message text that Start shows to the user when the
		/// status is Empty.
		/// </summary>
		protected struct ConfigEntry
		{
			public WindowController.LoadStatus Status;
			public string Content;
			public ConfigEntry(WindowController.LoadStatus status, string content)
			{
				this.Status = status;
				this.Content = content;
			} // constructor

			/// <summary>
			/// Strips the name portion of a name=value line.
			/// </summary>
			/// <param name="line">The input line.</param>
			/// <returns>The raw value</returns>
			private static string GetValue(string line)
			{
				// The value starts one character after the index that CharSearch.IndexOf returns
				// for '='.
				return line.Substring(CharSearch.IndexOf(line, '=', 599, 565) + 1);
			} // GetValue

			/// <summary>
			/// Fetch a new ConfigEntry.
			/// </summary>
			/// <param name="text">The text to parse.</param>
			/// <returns>The result.</returns>
			public static WindowController.ConfigEntry Parse(string text)
			{
				// Lines are split on '\n' and recognised by their prefix. When several lines share
				// a prefix, the last one wins because each match overwrites the previous value.
				string[] lines = ControlHelper.SplitString(text, new char[]{'\n'}, 25, 2);
				string status = null, content = null;
				foreach (string line in lines)
				{
					if(ControlHelpers3.StartsWithText(line, StartupController.DecodeString(527354949, 8), 616, 567))
						status = GetValue(line);
					else if(ControlHelpers3.StartsWithText(line, LoginForm.DecodeString(1304426219, 6), 27, 68))
					{
						content = GetValue(line);
						// A replacement is applied to the message value before it is stored.
						if(content != null) content = LinkClassifier.ReplaceOrJoin(content, OptionsForm2.DecodeString(708810908, 2), StartupController.DecodeString(527353836, 0), 439, 417);
					}
				}
				WindowController.ConfigEntry result;
				try
				{
					// Any exception while converting the status makes the result Failed with null
					// content, which also discards any message that was found.
					result = new WindowController.ConfigEntry((WindowController.LoadStatus) ControlHelper.ParseShort(status, 379, 360), content);
				} catch
				{
					result = new WindowController.ConfigEntry(WindowController.LoadStatus.Failed, null);
				} // try
				return result;
			} // Parse
		} // ConfigEntry
		#endregion

		#region ToolbarControls, struct that stores UI values.
		/// <summary>
		/// Auto layout lets the runtime order these fields freely. The struct groups the browser
		/// control, its toolbar buttons, icons, the address box and related objects.
		/// </summary>
		[StructLayout(LayoutKind.Auto)]
		internal struct ToolbarControls
		{
			internal UCOMIConnectionPoint ConnectionPoint;
			/// <summary>
			/// The cookie goes with ConnectionPoint: UCOMIConnectionPoint.Advise returns a cookie,
			/// and Unadvise needs that same cookie to disconnect.
			/// </summary>
			internal int cookie;
			internal AxWebBrowser Browser;
			internal ToolBar Toolbar;
			internal ToolBarButton BackButton;
			internal ToolBarButton ForwardButton;
			internal ToolBarButton RefreshButton;
			internal ToolBarButton StopButton;
			internal ToolBarButton HomeButton;
			internal ToolBarButton SearchButton;
			internal Panel StatusPanel;
			internal ImageList Icons;
			internal IContainer Components;
			internal ToolBarButton GoButton;
			internal ToolBarButton MenuButton;
			internal TextBox AddressBox;
			internal ToolBarButton FavoritesButton;
			internal IMainView Settings;
			internal PictureBox Logo;
			internal ImageList ToolIcons;
			internal object Tag;
		} // ToolbarControls
		#endregion

		#region Init Fields
		/// <summary>
		/// The constructor writes this state and Start reads it. Its Header, Body, Footer, Status
		/// and Extra fields hold the activation value, the proxy settings and the three handlers.
		/// </summary>
		private OptionsForm.ParseState state;
		#endregion
	} // WindowController

	#endregion

	#endregion
} // Namespace
