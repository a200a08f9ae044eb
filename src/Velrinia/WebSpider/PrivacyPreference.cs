using System;
using System.IO;
using System.Windows.Forms;

namespace Velrinia.WebSpider
{
	/// <summary>
	/// The project's password protection: the login asked for before the project is opened.
	/// </summary>
	[Serializable]
	public partial class PrivacyPreference : Crawler.PreferenceBase, ICloneable
	{
		/// <summary>
		/// Null when the project is not protected.
		/// </summary>
		public Authentication projectAuthentication;

		public PrivacyPreference()
		{
			projectAuthentication = null;
		}

		public object Clone()
		{
			PrivacyPreference p = new PrivacyPreference();
			if( projectAuthentication != null )
				p.projectAuthentication = (Authentication) projectAuthentication.Clone();
			return p;
		}

		// Stand-in for the hidden-string decoder: the texts are not in the tree.
		public static string DecodeString( int id, int key )
		{
			return "#" + (id ^ key);
		}

		// Stand-in for the hidden-string decoder: the texts are not in the tree.
		public static string Ⴃ( int id, int key )
		{
			return "#" + (id ^ key);
		}

		internal static ListView.SelectedIndexCollection GetSelectedIndices( ListView listView, int keyA, int keyB )
		{
			return listView.SelectedIndices;
		}

		internal static void WriteByte( BinaryWriter writer, byte value, int keyA, int keyB )
		{
			writer.Write( value );
		}
	}
}
