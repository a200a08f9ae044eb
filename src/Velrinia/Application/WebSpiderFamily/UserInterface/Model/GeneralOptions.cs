namespace Velrinia.Application.WebSpiderFamily.UserInterface.Model
{
	#region <<<-------------- USING -------------->>> 
	using System;
	using System.IO;
	using System.Net;
	using System.Net.Sockets;
	using System.Drawing;
	using System.Windows.Forms;
	using Microsoft.Win32;
	#endregion

	#region GeneralOptions
	/// <summary>
	/// The application's general settings: what happens when a project is opened or completed,
	/// auto-save, the recent project list, start-up and display behaviour, sounds and the
	/// notification mail. They are kept in the registry under the application's setting key.
	/// </summary>
	[Serializable()]
	public partial class GeneralOptions : ICloneable
	{
		#region <<<---------- CONST --------->>> 
		private const uint AUTO_SAVE_MINUTES = 10;
		private const int SMTP_PORT = 25;
		#endregion

		public enum StartupMode : byte
		{
			Mode0 = 0,
			Mode1 = 1,
			Mode2 = 2,
			Mode3 = 3,
			Mode4 = 4
		}

		public enum DisplayMode
		{
			Mode0 = 0,
			Mode1 = 1,
			Mode2 = 2,
			Mode3 = 3,
			Mode4 = 4,
			Mode5 = 5
		}

		public bool autoRunOpenedProject;
		public bool autoExitProgramOnCompletion;
		public bool autoShutdownSystemOnCompletion;
		public bool autoSaveProject;
		public uint autoSaveProjectMinutes;
		public bool recentProjectHistoryEnabled;
		public StartupMode startupMode;
		public bool minimizeToTray;
		public DisplayMode displayMode;
		public bool showToolTips;
		public SoundOptions sounds;
		public NotificationOptions notification;
		/// <summary>
		/// The state an opened project is started in when autoRunOpenedProject is set.
		/// </summary>
		public object ds;

		public GeneralOptions()
		{
			this.autoRunOpenedProject			= false;
			this.autoExitProgramOnCompletion	= false;
			this.autoShutdownSystemOnCompletion	= false;
			this.autoSaveProject				= false;
			this.autoSaveProjectMinutes			= AUTO_SAVE_MINUTES;
			this.recentProjectHistoryEnabled	= true;
			this.startupMode					= StartupMode.Mode0;
			this.minimizeToTray					= false;
			this.displayMode					= DisplayMode.Mode0;
			this.showToolTips					= true;
			this.sounds							= new SoundOptions();
			this.notification					= new NotificationOptions();
			this.ds								= (short)0;
		}

		public object Clone()
		{
			GeneralOptions clone	= (GeneralOptions)this.MemberwiseClone();
			clone.sounds			= (SoundOptions)this.sounds.Clone();
			clone.notification		= (NotificationOptions)this.notification.Clone();
			return clone;
		}

		#region <<<------------- REGISTRY -------------->>> 
		/// <summary>
		/// Values missing from the key keep their current (default) values.
		/// </summary>
		public void ReadFromRegistry(RegistryKey registryKey)
		{
			this.autoRunOpenedProject			= ReadBool(registryKey, "autoRunOpenedProject", this.autoRunOpenedProject);
			this.autoExitProgramOnCompletion	= ReadBool(registryKey, "autoExitProgramOnCompletion", this.autoExitProgramOnCompletion);
			this.autoShutdownSystemOnCompletion	= ReadBool(registryKey, "autoShutdownSystemOnCompletion", this.autoShutdownSystemOnCompletion);
			this.autoSaveProject				= ReadBool(registryKey, "autoSaveProject", this.autoSaveProject);
			this.autoSaveProjectMinutes			= (uint)ReadInt(registryKey, "autoSaveProjectMinutes", (int)this.autoSaveProjectMinutes);
			this.recentProjectHistoryEnabled	= ReadBool(registryKey, "recentProjectHistoryEnabled", this.recentProjectHistoryEnabled);
			this.startupMode					= (StartupMode)ReadInt(registryKey, "startupMode", (int)this.startupMode);
			this.minimizeToTray					= ReadBool(registryKey, "minimizeToTray", this.minimizeToTray);
			this.displayMode					= (DisplayMode)ReadInt(registryKey, "displayMode", (int)this.displayMode);
			this.showToolTips					= ReadBool(registryKey, "showToolTips", this.showToolTips);
			this.sounds.enabled					= ReadBool(registryKey, "soundsEnabled", this.sounds.enabled);
			this.notification.Mail.Enabled		= ReadBool(registryKey, "mailEnabled", this.notification.Mail.Enabled);
			this.notification.Mail.Server		= (string)registryKey.GetValue("mailServer", this.notification.Mail.Server);
			this.notification.Mail.Port			= ReadInt(registryKey, "mailPort", this.notification.Mail.Port);
			this.notification.Mail.UserName		= (string)registryKey.GetValue("mailUserName", this.notification.Mail.UserName);
			this.notification.Mail.Password		= (string)registryKey.GetValue("mailPassword", this.notification.Mail.Password);
			this.notification.Mail.Recipient	= (string)registryKey.GetValue("mailRecipient", this.notification.Mail.Recipient);
		}

		public void WriteToRegistry(RegistryKey registryKey)
		{
			registryKey.SetValue("autoRunOpenedProject", this.autoRunOpenedProject ? 1 : 0);
			registryKey.SetValue("autoExitProgramOnCompletion", this.autoExitProgramOnCompletion ? 1 : 0);
			registryKey.SetValue("autoShutdownSystemOnCompletion", this.autoShutdownSystemOnCompletion ? 1 : 0);
			registryKey.SetValue("autoSaveProject", this.autoSaveProject ? 1 : 0);
			registryKey.SetValue("autoSaveProjectMinutes", (int)this.autoSaveProjectMinutes);
			registryKey.SetValue("recentProjectHistoryEnabled", this.recentProjectHistoryEnabled ? 1 : 0);
			registryKey.SetValue("startupMode", (int)this.startupMode);
			registryKey.SetValue("minimizeToTray", this.minimizeToTray ? 1 : 0);
			registryKey.SetValue("displayMode", (int)this.displayMode);
			registryKey.SetValue("showToolTips", this.showToolTips ? 1 : 0);
			registryKey.SetValue("soundsEnabled", this.sounds.enabled ? 1 : 0);
			registryKey.SetValue("mailEnabled", this.notification.Mail.Enabled ? 1 : 0);
			WriteString(registryKey, "mailServer", this.notification.Mail.Server);
			registryKey.SetValue("mailPort", this.notification.Mail.Port);
			WriteString(registryKey, "mailUserName", this.notification.Mail.UserName);
			WriteString(registryKey, "mailPassword", this.notification.Mail.Password);
			WriteString(registryKey, "mailRecipient", this.notification.Mail.Recipient);
		}

		private static bool ReadBool(RegistryKey registryKey, string name, bool defaultValue)
		{
			return ReadInt(registryKey, name, defaultValue ? 1 : 0) != 0;
		}

		private static int ReadInt(RegistryKey registryKey, string name, int defaultValue)
		{
			return Convert.ToInt32(registryKey.GetValue(name, defaultValue));
		}

		/// <summary>
		/// A null text is stored by removing the value, so it reads back as null.
		/// </summary>
		private static void WriteString(RegistryKey registryKey, string name, string value)
		{
			if (value == null)
				registryKey.DeleteValue(name, false);
			else
				registryKey.SetValue(name, value);
		}
		#endregion

		#region <<<------------- NESTED -------------->>> 
		[Serializable()]
		public class SoundOptions : ICloneable
		{
			public bool enabled = true;

			public object Clone()
			{
				return this.MemberwiseClone();
			}
		}

		/// <summary>
		/// The mail sent when a project completes.
		/// </summary>
		[Serializable()]
		public class MailOptions : ICloneable
		{
			public bool Enabled = false;
			public string Server;
			public int Port = SMTP_PORT;
			public string UserName;
			public string Password;
			public string Recipient;

			public object Clone()
			{
				return this.MemberwiseClone();
			}
		}

		[Serializable()]
		public class NotificationOptions : ICloneable
		{
			public MailOptions Mail = new MailOptions();

			public object Clone()
			{
				NotificationOptions clone	= new NotificationOptions();
				clone.Mail					= (MailOptions)this.Mail.Clone();
				return clone;
			}
		}
		#endregion

		#region <<<------------- HELPERS -------------->>> 
		/// <summary>
		/// In these helpers keyA and keyB are never read.
		/// </summary>
		internal static void SetTabIndex(Control control, int index, int keyA, int keyB)
		{
			control.TabIndex = index;
		}

		internal static short GetStartState(object state)
		{
			return Convert.ToInt16(state);
		}

		internal class ButtonLayout
		{
			internal class Alignment
			{
				internal static void SetImageAlign(ButtonBase button, ContentAlignment alignment, int keyA, int keyB)
				{
					button.ImageAlign = alignment;
				}
			}
		}

		internal class CharReader
		{
			internal static char ReadCurrent(CharEnumerator enumerator, int keyA, int keyB)
			{
				return enumerator.Current;
			}
		}

		internal class CookieWriter
		{
			internal static void SetName(Cookie cookie, string name, int keyA, int keyB)
			{
				cookie.Name = name;
			}
		}

		internal class Helpers
		{
			internal static void CloseStream(NetworkStream stream, int keyA, int keyB)
			{
				stream.Close();
			}
		}

		internal class StreamActions
		{
			internal static void CloseStream(Stream stream, int keyA, int keyB)
			{
				stream.Close();
			}

			internal static void AbortRequest(WebRequest request, int keyA, int keyB)
			{
				request.Abort();
			}
		}

		#endregion
	}
	#endregion
}
