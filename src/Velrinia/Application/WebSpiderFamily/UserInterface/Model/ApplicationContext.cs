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

		internal sealed class ApplicationConstants
		{
			public static readonly string SettingKey = OptionsForm2.DecodeSecondString( 338547374, 7 );
			public static readonly int RecentHistoryOffset = 4;
		}
    }
}
