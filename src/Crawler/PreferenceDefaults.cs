/*
 * Default values for two mirroring options, read by the MirroringPreference constructor in
 * Velrinia.WebSpider.
 */
namespace Crawler {    
    using System.Web;    
    using System.Windows.Forms;    

    internal sealed class PreferenceDefaults
    {

        public static readonly bool LocalizeLinks = true;    
        public static readonly bool AppendDefaultPageFileExtension = true;    
    }


}
