/*
 * Holds a crawler's preference set: four preference objects in public fields, plus cookie and
 * mirroring preferences kept in an ObjectWarehouse in the untyped tag field, keyed by
 * PreferenceType cast to short. The constructor fills everything through InitializePreferences.
 * GetPreference and its typed wrappers read the warehouse, SetPreference stores a fresh default
 * under an id, and Clone builds a new instance whose parts come from Clone calls on this one's.
 * Static one-line wrappers over WinForms, web response and delegate calls are also carried here.
 */
using System;
using System.Data;
using System.Net;
using System.Windows.Forms;
using Velrinia.Utility.Data;

namespace Velrinia.WebSpider
{
	/// <summary>
	/// This class is the container class for all preferences
	/// </summary>
	[Serializable]
	public class Preferences : ICloneable
	{
        public SavePreference savePreference;
        public ParsingPreference parsingPreference;
        public DownloadPreference downloadPreference;
        public PrivacyPreference privacyPreference;
        public object tag;

        public Preferences()
        {
            InitializePreferences();
        }
        
        public void InitializePreferences()
        {
        	savePreference = new SavePreference ();
        	parsingPreference = new ParsingPreference ();
        	downloadPreference = new DownloadPreference ();
        	privacyPreference = new PrivacyPreference ();
        	// Keys 0 and 1 match PreferenceType.Cookie and Mirroring, which GetPreference relies
        	// on when it casts the enum to short.
        	ObjectWarehouse ow = new ObjectWarehouse();
        	ow.Store( 0, new CookiePreference() );
        	ow.Store( 1, new MirroringPreference() );
			tag = ow;

        }

        /// <summary>
        /// Method to get a preference object with the specified id
        /// </summary>
        public object GetPreference( PreferenceType id ) {
        	// tag is public and may be set to null or to another object; null yields null here,
        	// while a non-warehouse object makes the cast throw.
        	if( tag == null )
				return null;
        	return ((ObjectWarehouse)tag).Fetch( (short) id );
        }
        
        public void SetPreference( PreferenceType id ) {
        	if( tag == null )
        		tag = new ObjectWarehouse();
        			
        	// Only the two enum members have a branch, so any other value cast to PreferenceType
        	// throws. Each call stores a new default instance under that id.
        	switch( id ) {
        		case PreferenceType.Cookie:
        			((ObjectWarehouse)tag).Store( (short) id,
        				new CookiePreference() );
        			break;
        		case PreferenceType.Mirroring:
        			((ObjectWarehouse)tag).Store( (short) id,
        				new MirroringPreference() );
        			break;
				default:
					throw new Exception( "Not supported" );
        	}
        }
        
        /// <summary>
        /// Method to get the cookies preferences
        /// </summary>
        public CookiePreference GetCookiePreference() {
			object o = GetPreference( PreferenceType.Cookie );
			if( o == null )
				return null;
			else
				return (CookiePreference) o;
        }
        
        public MirroringPreference GetMirroringPreference() {
        	object o = GetPreference( PreferenceType.Mirroring );
			if( o == null )
				return null;
			else
				return (MirroringPreference) o;
        }


        /// <summary>
        /// Clone
        /// </summary>
        public object Clone()
        {
        	// The new instance already has defaults from its constructor, and they are overwritten
        	// here; when tag is null, the copy keeps its own default warehouse rather than null.
        	Preferences p = new Preferences();
            p.savePreference = (SavePreference) savePreference.Clone();
            p.parsingPreference = (ParsingPreference) parsingPreference.Clone();
            p.downloadPreference = (DownloadPreference) downloadPreference.Clone();
            p.privacyPreference = (PrivacyPreference) privacyPreference.Clone() ;
			if( tag != null )
				p.tag = ((ObjectWarehouse)tag).Clone();
			return p;
        }

        internal static void SetAutomaticDelay( ToolTip toolTip, int delay, int key1, int key2 ) {
        	toolTip.AutomaticDelay = delay;
        }

        internal static void CloseResponse( WebResponse response, int key1, int key2 ) {
        	response.Close();
        }

        internal static Delegate RemoveDelegate( Delegate source, Delegate value, int key1, int key2 ) {
        	return Delegate.Remove( source, value );
        }

        internal static void SetCaptionVisible( DataGrid grid, bool visible, int key1, int key2 ) {
        	grid.CaptionVisible = visible;
        }

        internal static void AddBeforeCollapseHandler( TreeView treeView, TreeViewCancelEventHandler handler, int key1, int key2 ) {
        	treeView.BeforeCollapse += handler;
        }

        internal static int GetCount( InternalDataCollectionBase collection, int key1, int key2 ) {
        	return collection.Count;
        }

	    #region Nested Classes
		/// <summary>
		/// The underlying short values double as warehouse keys.
		/// </summary>
		public enum PreferenceType:short
		{
			Cookie = 0,
			Mirroring = 1
		}
		#endregion

	}
}	
