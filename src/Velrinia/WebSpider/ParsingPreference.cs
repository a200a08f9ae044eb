/*
 * Holds the settings a parsing run uses: thread priority, connection timeout, retry count, pause,
 * page info, link tags, a script-parsing switch and an optional tag object. The constructor fills
 * them from the nested defaults class. Clone builds a copy with its own cloned page info and
 * collections. A few static helpers pass their arguments straight to framework calls.
 */
using System;
using System.Threading;


namespace Velrinia.WebSpider
{
	[Serializable]
	public class ParsingPreference : Crawler.PreferenceBase, ICloneable 
	{

		public ThreadPriority threadPriority;
		public int connectionTimeoutSec;
		public int connectionRetries;
		public int connectionPauseSec;
		public PageInfo pageInfo;
		public LinkTagCollection linkTagCollection;
		public bool shouldParseScripts = true;
		public ScriptTagAttributeCollection scriptTagAttributeCollection = null;

		public object tag = null;
		
		public ParsingPreference()
		{
			LoadDefaults();
		}

		/// <summary>
		/// Resets only the fields listed here, so shouldParseScripts and
		/// scriptTagAttributeCollection keep whatever values they already held.
		/// </summary>
		public void LoadDefaults()
		{
			threadPriority = ParsingDefaults.DefaultPriority;
			connectionTimeoutSec = ParsingDefaults.DefaultTimeoutSec;
			connectionRetries = ParsingDefaults.DefaultRetries;
			connectionPauseSec = ParsingDefaults.DefaultPauseSec;
			pageInfo = new PageInfo();
			linkTagCollection = new LinkTagCollection();
			
			tag = null;
		}
		
		public object Clone()
		{


			// The new instance starts from defaults, so a null script attribute collection on the
			// source stays null on the copy.
			ParsingPreference preference = new ParsingPreference();
			
			preference.threadPriority = this.threadPriority;
			preference.connectionTimeoutSec = this.connectionTimeoutSec;
			preference.connectionRetries = this.connectionRetries;
			preference.connectionPauseSec = this.connectionPauseSec;
			preference.pageInfo = (PageInfo)this.pageInfo.Clone();
			preference.linkTagCollection = (LinkTagCollection)this.linkTagCollection.Clone();

			preference.shouldParseScripts = this.shouldParseScripts;
			if(this.scriptTagAttributeCollection != null)
				preference.scriptTagAttributeCollection = (ScriptTagAttributeCollection)this.scriptTagAttributeCollection.Clone();

			// A non-null tag must be an ObjectWarehouse, otherwise the cast throws
			// InvalidCastException.
			if(this.tag != null)
				preference.tag = ((Velrinia.Utility.Data.ObjectWarehouse)this.tag).Clone();
			
			return preference;
		}

		internal static bool ContainsEntry(System.Collections.Hashtable table, object key, int key1, int key2)
		{
			return table.ContainsKey(key);
		}

		internal static RegisteredWaitHandle RegisterWait(WaitHandle waitHandle, WaitOrTimerCallback callback, object state, int timeout, bool executeOnlyOnce, int key1, int key2)
		{
			return ThreadPool.RegisterWaitForSingleObject(waitHandle, callback, state, timeout, executeOnlyOnce);
		}

		internal static int IndexOfChar(string text, char value, int startIndex, int key1, int key2)
		{
			return text.IndexOf(value, startIndex);
		}

		internal static System.Drawing.SizeF MeasureText(System.Drawing.Graphics graphics, string text, System.Drawing.Font font, int width, int key1, int key2)
		{
			return graphics.MeasureString(text, font, width);
		}

		internal static void SetDefaultExtension(System.Windows.Forms.FileDialog dialog, string extension, int key1, int key2)
		{
			dialog.DefaultExt = extension;
		}

		/// <summary>
		/// With these values a fresh preference runs at Highest priority, waits 30 seconds per
		/// connection, retries once and pauses zero seconds.
		/// </summary>
		private sealed class ParsingDefaults
		{
			public static readonly ThreadPriority DefaultPriority = ThreadPriority.Highest;
			public static readonly int DefaultTimeoutSec = 30;
			public static readonly int DefaultRetries = 1;
			public static readonly int DefaultPauseSec = 0;

			public ParsingDefaults()
			{
			}
		}

	}
}
