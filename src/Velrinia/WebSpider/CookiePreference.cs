/*
 * Holds the web spider's cookie settings: whether to accept and return cookies, import Internet
 * Explorer cookies, or use a custom cookie list, and supports copying them.
 */
using System.Net;
using Crawler;

namespace Velrinia.WebSpider
{
    [System.Serializable]
    public class CookiePreference : PreferenceBase, System.ICloneable
    {
        public bool shouldAcceptAndReturnCookies;
        public bool shouldImportInternetExplorerCookies;
        public bool shouldUseCustomCookies;
        public System.Net.Cookie[] customCookies;
		
        public object tag;

        /// <summary>
        /// Defaults accept and return cookies, with no import and no custom cookies.
        /// </summary>
        public CookiePreference()
        {
            this.shouldAcceptAndReturnCookies = true;
            this.shouldImportInternetExplorerCookies = false;
            this.shouldUseCustomCookies = false;
            this.customCookies = null;
        }

        public object Clone() {
			CookiePreference preference = new CookiePreference();
			preference.shouldAcceptAndReturnCookies = this.shouldAcceptAndReturnCookies;
			preference.shouldImportInternetExplorerCookies = this.shouldImportInternetExplorerCookies;
			preference.shouldUseCustomCookies = this.shouldUseCustomCookies;
			// A null list stays null in the copy; otherwise the array is new but still holds the
			// same Cookie objects.
			if ( this.customCookies != null )
				preference.customCookies = ( Cookie[] )this.customCookies.Clone();
			// The tag is shared by reference, not copied.
			preference.tag = this.tag;
			return preference;
        }
    }
}
