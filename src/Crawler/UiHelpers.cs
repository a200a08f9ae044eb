/*
 * Gathers static helpers for parsing with a fallback, for registry access, and one-line forwarders
 * to WinForms, networking, interop and cryptography members. SystemHelpers.ReadValueOrDefault
 * parses a string with a parser chosen by AccessMode. If that fails, it retries once on a
 * shortened string before returning a default. The registry helpers write or delete a value, or
 * walk a backslash-separated subkey path. The forwarders take two int arguments after their real
 * ones. FindIndex and GetCredentialField use the XOR of those two ints to pick one of two results,
 * while the rest perform a single member access or call.
 */
using System;
using System.Windows.Forms;

namespace Crawler
{
	public class SystemHelpers
	{
		public enum AccessMode : byte
		{
			Read = 0,
			Write = 1
		}

		/// <summary>
		/// Read parses through LinkFilter.ParseSize and Write through MainPresenter.ParseDate; any
		/// other mode throws and is caught like a parse failure. After the first failure, tryAgain
		/// becomes true and the value is passed through ExtractSubstring with start 0 and its
		/// length minus one, then parsed again. A second failure flips tryAgain back to false and
		/// returns defaultValue. A null value or one shorter than 2 characters returns defaultValue
		/// at once.
		/// </summary>
		public static object ReadValueOrDefault(string value, AccessMode mode, object defaultValue)
		{
			bool tryAgain = false;

			while (true)
			{
				try
				{
					switch (mode)
					{
						case AccessMode.Read:
							return LinkFilter.ParseSize(value, 634, 600);
						case AccessMode.Write:
							return MainPresenter.ParseDate(value, 388, 428);
						default:
							throw new System.Exception(MainPresenter.StatusWorker.LookupText(61049620, 8));
					}
				}
				catch
				{
					if (value == null || AppMainMenu.GetStringLength(value, 642, 670) < 2)
						return defaultValue;
					value = StartupController.ExtractSubstring(value, 0, AppMainMenu.GetStringLength(value, 901, 921) - 1, 934, 952);
					tryAgain = !tryAgain;
				}
				if (!tryAgain)
					return defaultValue;
			}
		}

		/// <summary>
		/// RegistryKey.SetValue rejects a null value, so a null value instead goes to
		/// MainWindow.DeleteRegistryValue to remove the named entry.
		/// </summary>
		public static void WriteRegistryValue(Microsoft.Win32.RegistryKey key, string name, object value)
		{
			if (value != null)
			{
				key.SetValue(name, value);
				return;
			}
			MainWindow.DeleteRegistryValue(key, name, false, 475, 505);
		}

		/// <summary>
		/// Opens one subkey per backslash-separated segment, each from the key opened before it,
		/// and returns null as soon as any segment is not found. For "A\B", it opens A under key,
		/// then B under A.
		/// </summary>
		public static Microsoft.Win32.RegistryKey OpenSubKeyPath(Microsoft.Win32.RegistryKey key, string path)
		{
			string[] parts = ControlHelper.SplitString(path, new char[] { '\\' }, 763, 736);
			for (int index = 0; index < parts.Length; index++)
			{
				string part = parts[index];
				key = StringTable.AsyncRequestState.OpenRegistrySubKey(key, part, 352, 278);
				if (key == null)
					return null;
			}
			return key;
		}

		public static int BoolToInt(bool value)
		{
			if (value)
				return 1;
			return 0;
		}

		public static bool IsZero(int value)
		{
			if (value == 0)
				return false;
			return true;
		}

		internal static System.Windows.Forms.DialogResult ShowFormDialog(System.Windows.Forms.Form form, System.Windows.Forms.IWin32Window owner, int key1, int key2)
		{
			return form.ShowDialog(owner);
		}

		internal static void SetCheckPathExists(System.Windows.Forms.FileDialog dialog, bool checkPathExists, int key1, int key2)
		{
			dialog.CheckPathExists = checkPathExists;
		}

		/// <summary>
		/// Marshal.StringToHGlobalAuto allocates unmanaged memory, and the caller must release the
		/// returned pointer with Marshal.FreeHGlobal.
		/// </summary>
		internal static IntPtr StringToNativeAuto(string text, int key1, int key2)
		{
			return System.Runtime.InteropServices.Marshal.StringToHGlobalAuto(text);
		}

		/// <summary>
		/// Socket.Connect blocks until the connection is made and throws SocketException if it
		/// fails.
		/// </summary>
		internal static void ConnectSocket(System.Net.Sockets.Socket socket, System.Net.EndPoint endPoint, int key1, int key2)
		{
			socket.Connect(endPoint);
		}

		internal static char[] StringToChars(string text, int key1, int key2)
		{
			return text.ToCharArray();
		}

		/// <summary>
		/// When key1 XOR key2 equals 54 (for example key1 0 and key2 54), it returns the last
		/// occurrence; otherwise it returns the first. Both return -1 when value is absent.
		/// </summary>
		internal static int FindIndex(string text, string value, int key1, int key2)
		{
			if ((key2 ^ key1) == 54)
				return text.LastIndexOf(value);
			return text.IndexOf(value);
		}

		internal static void SubscribeCommandStateChange(AxSHDocVw.AxWebBrowser browser, AxSHDocVw.DWebBrowserEvents2_CommandStateChangeEventHandler handler, int key1, int key2)
		{
			browser.CommandStateChange += handler;
		}
	}
}

internal sealed class UiHelpers
{
	internal static void SetBackgroundImage(System.Windows.Forms.Control control, System.Drawing.Image image, int key1, int key2)
	{
		control.BackgroundImage = image;
	}

	/// <summary>
	/// MessageBox.Show is modal, so this returns only after the user picks one of the given
	/// buttons.
	/// </summary>
	internal static System.Windows.Forms.DialogResult ShowMessage(System.Windows.Forms.IWin32Window owner, string text, string caption, System.Windows.Forms.MessageBoxButtons buttons, int key1, int key2)
	{
		return System.Windows.Forms.MessageBox.Show(owner, text, caption, buttons);
	}

	internal static System.OperatingSystem GetOsVersion(int key1, int key2)
	{
		return System.Environment.OSVersion;
	}

	/// <summary>
	/// When key1 XOR key2 equals 118 it returns the user name; every other pair returns the
	/// password.
	/// </summary>
	internal static string GetCredentialField(System.Net.NetworkCredential credential, int key1, int key2)
	{
		if ((key2 ^ key1) == 118)
			return credential.UserName;
		return credential.Password;
	}

	internal static void SubscribeTabChanged(System.Windows.Forms.TabControl tabControl, System.EventHandler handler, int key1, int key2)
	{
		tabControl.SelectedIndexChanged += handler;
	}

	/// <summary>
	/// WebRequest.Create picks the request type from the URL scheme and throws for a malformed URL
	/// or an unregistered scheme.
	/// </summary>
	internal static System.Net.WebRequest CreateWebRequest(string url, int key1, int key2)
	{
		return System.Net.WebRequest.Create(url);
	}

	internal static void SetGridLineStyle(System.Windows.Forms.DataGridTableStyle tableStyle, System.Windows.Forms.DataGridLineStyle lineStyle, int key1, int key2)
	{
		tableStyle.GridLineStyle = lineStyle;
	}

	/// <summary>
	/// SkipSize is the step between valid key sizes from MinSize to MaxSize.
	/// </summary>
	internal static int GetSkipSize(System.Security.Cryptography.KeySizes keySizes, int key1, int key2)
	{
		return keySizes.SkipSize;
	}

	internal static System.Windows.Forms.ContextMenu GetContextMenu(System.Windows.Forms.Control control, int key1, int key2)
	{
		return control.ContextMenu;
	}

	/// <summary>
	/// ProgressBar rejects a negative Maximum with an exception.
	/// </summary>
	internal static void SetProgressMaximum(System.Windows.Forms.ProgressBar progressBar, int maximum, int key1, int key2)
	{
		progressBar.Maximum = maximum;
	}
}
