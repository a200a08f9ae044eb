using System;
using System.Collections;
using System.Drawing;
using System.Net.Sockets;
using System.Windows.Forms;
using Microsoft.Win32;
using Velrinia.WebSpider;
using SHDocVw;
using Crawler;

namespace Velrinia.Application.WebSpiderFamily.UserInterface.Model
{
	[Serializable]
	public partial class ApplicationContext : System.ICloneable, IAuthenticationProvider
	{
		protected ArrayList recentProjectHistory;

		public Point windowPosition;
		public Size windowSize;
		public FormWindowState windowState;
		public ViewOptions viewOptions;
		public GeneralOptions generalOptions;
		public MyFavoritesOptions myFavoritesOptions;
		public ProxyServerOptions proxyServerOptions;
		public MemoryOptions memoryOptions;
        public Preferences preferences;

		/// <summary>
		/// Starts with default settings, an empty recent project list and no stored window
		/// placement (a zero window size leaves the main window at its own size).
		/// </summary>
		public ApplicationContext()
		{
			this.recentProjectHistory = new ArrayList();
			this.windowPosition = Point.Empty;
			this.windowSize = Size.Empty;
			this.windowState = FormWindowState.Normal;
			this.viewOptions = new ViewOptions();
			this.generalOptions = new GeneralOptions();
			this.myFavoritesOptions = new MyFavoritesOptions();
			this.proxyServerOptions = new ProxyServerOptions();
			this.memoryOptions = new MemoryOptions();
			this.preferences = new Preferences();
		}

		/// <summary>
		/// A deep copy: the option objects and the recent project list are copied, so changing
		/// the clone leaves this context unchanged.
		/// </summary>
		public object Clone()
		{
			ApplicationContext clone = new ApplicationContext();
			clone.recentProjectHistory = ( ArrayList )this.recentProjectHistory.Clone();
			clone.windowPosition = this.windowPosition;
			clone.windowSize = this.windowSize;
			clone.windowState = this.windowState;
			clone.viewOptions = ( ViewOptions )this.viewOptions.Clone();
			clone.generalOptions = ( GeneralOptions )this.generalOptions.Clone();
			clone.myFavoritesOptions = ( MyFavoritesOptions )this.myFavoritesOptions.Clone();
			clone.proxyServerOptions = ( ProxyServerOptions )this.proxyServerOptions.Clone();
			clone.memoryOptions = ( MemoryOptions )this.memoryOptions.Clone();
			clone.preferences = ( Preferences )this.preferences.Clone();
			return clone;
		}

        public void ReadGeneralOptions( RegistryKey registryKey )
        {
			this.generalOptions.ReadFromRegistry( registryKey );
        }
        public void WriteGeneralOptions( RegistryKey registryKey )
		{
			this.generalOptions.WriteToRegistry( registryKey );
        }

		public void AddRecentProject( string project )
		{
			// When history is disabled, nothing is recorded, but existing entries are kept.
			if ( generalOptions.recentProjectHistoryEnabled == false )
				return;

            // A project equal to the newest entry is skipped, so reopening the same project adds
            // no duplicate. Older copies further down are not removed.
            if ( recentProjectHistory.Count > 0 )
            {
				if ( recentProjectHistory[0].Equals( project ) )
					return;
			}

			recentProjectHistory.Insert( 0, project );

			// Which index will correct the size of the list?
			int index = recentProjectHistory.Count - ApplicationConstants.RecentHistoryOffset;
            if ( index > 0 )
                recentProjectHistory.RemoveRange( ApplicationConstants.RecentHistoryOffset, index );
		}

        public string GetRecentProject( int index )
        {
            // Out-of-range indexes return null instead of throwing, so callers can probe past the
            // end.
            if ( index < 0 )
                return null;
            
            if ( index >= recentProjectHistory.Count )
                return null;

            return ( string )recentProjectHistory[index];
        }

        public int GetRecentProjectCount()
        {
            return recentProjectHistory.Count;
        }

		public void ClearRecentProjects()
		{
			recentProjectHistory.Clear();
        }

		public ICredentialInfo GetProxyServerOptions()
		{
			return proxyServerOptions;
		}

		ICredentialInfo IAuthenticationProvider.GetCredentialInfo()
		{
			return GetProxyServerOptions();
		}

		/// <summary>
		/// In these helpers keyA and keyB are read only where a helper does two things: there
		/// keyA ^ keyB chooses.
		/// </summary>
		internal static Font GetControlFont( Control control, int keyA, int keyB )
		{
			return control.Font;
		}

		/// <summary>
		/// keyA ^ keyB of 30 gives the control's height, any other value its width.
		/// </summary>
		internal static int GetControlSize( Control control, int keyA, int keyB )
		{
			if ( ( keyA ^ keyB ) == 30 )
				return control.Height;
			return control.Width;
		}

		internal static void SetControlAnchor( Control control, AnchorStyles anchor, int keyA, int keyB )
		{
			control.Anchor = anchor;
		}

		internal static string GetCookieText( System.Net.Cookie cookie, int keyA, int keyB )
		{
			return cookie.Value;
		}

		internal sealed class ApplicationConstants
		{
			public static readonly string SettingKey = OptionsForm2.DecodeSecondString( 338547374, 7 );
			public static readonly int RecentHistoryOffset = 4;
		}
    }
}
