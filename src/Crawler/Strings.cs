/*
 * Static methods that each set or read one property, or make one library call, on a Windows Forms,
 * IO, mail, network or COM object. Two of them choose their action from the XOR of their two
 * integer keys and do nothing for any other result. Nested classes hold strings built by decoding
 * calls into other types: Defaults on first use and StringResources in its static constructor.
 * MirroringPreference, in a second namespace, is a serializable, cloneable record of how a
 * mirrored site's links and file names are written, seeded from PreferenceDefaults.
 */
namespace Crawler {
using System;
using System.Collections;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using System.Threading;
using System.Security.Permissions;

    public class HelperMethods
    {

/// <summary>
/// ArrayList.Clone makes a shallow copy, so the new list shares its element objects with the
/// source. The result is typed object and must be cast back by the caller.
/// </summary>
internal static object CloneList (ArrayList list, int key1, int key2)
{    
    return list.Clone ();
    
}

    internal static void EnterOrSuppressFinalize (object target, int key1, int key2)
    {    
        // The action depends only on key2 XOR key1. For example, key1 = 1 and key2 = 122 give 123,
        // which enters the monitor. A result of 124 suppresses finalization, and any other value
        // does nothing.
        switch (key2 ^ key1)
        {
            case 123:
                // A lock taken here must later be released with Monitor.Exit on the same thread.
                Monitor.Enter (target);
                break;
            case 124:
                GC.SuppressFinalize (target);
                break;
        }
    
    }

    internal static bool FileExists (string path, int key1, int key2)
    {
        
        // File.Exists returns false rather than throwing for a null or invalid path or a denied
        // file.
        return File.Exists (path);
    
    }

    internal static long GetFileLength (FileInfo file, int key1, int key2)
    {        
        
        // FileInfo.Length throws FileNotFoundException if the file is missing. It can report a
        // stale size until Refresh is called.
        return file.Length;
        
    }

internal static void SetAcceptButton (System.Windows.Forms.Form form, IButtonControl button, int key1, int key2)
{
    // Once set, pressing Enter on the form clicks this button.
    form.AcceptButton = button;
}

internal static void SetMenuText (System.Windows.Forms.MenuItem menuItem, string text, int key1, int key2)
{    
    menuItem.Text = text;
}

internal static void SetMailFrom (System.Web.Mail.MailMessage message, string from, int key1, int key2)
{    
    message.From = from;    
}

internal static void CloseWriter (System.IO.TextWriter writer, int key1, int key2)
{
    
    // Closing disposes the writer, so any later write through it throws ObjectDisposedException.
    writer.Close ();
    
}

    internal static void SetTrackBarValue (System.Windows.Forms.TrackBar trackBar, int value, int key1, int key2)
    {        
        
        // TrackBar.Value throws ArgumentOutOfRangeException for a value outside Minimum to
        // Maximum.
        trackBar.Value = value;
        
    }

        public class Defaults
        {
            
            /// <summary>
            /// This is set once, when the class is first used, from DecodeSecondString with these
            /// two arguments.
            /// </summary>
            public static readonly string DefaultName = OptionsForm2.DecodeSecondString(338548699, 6);
        }
        
        public class StringResources
        {
            
            public static readonly string ResourceKey01;
            
            public static readonly string ResourceKey02;
            
            public static readonly string ResourceKey03;
            
            public static readonly string ResourceKey04;
            
            public static readonly string ResourceKey05;
            
            public static readonly string ResourceKey06;
            
            public static readonly string ResourceKey07;
            
            public static readonly string ResourceKey08;
            
            public static readonly string ResourceKey09;
            
            public static readonly string ResourceKey10;
            
            public static readonly string ResourceKey11;
            
            public static readonly string ResourceKey12;
            
            public static readonly string ResourceKey13;
            
            public static readonly string ResourceKey14;
            
            public static string Lookup(string key)
            {
                // Each call decodes two strings and returns whatever ReplaceOrJoin gives for them,
                // the caller's key and the fixed integers.
                return LinkClassifier.ReplaceOrJoin(OptionsForm2.DecodeSecondString(338548693, 0), key, LoginForm.DecodeString(1304427994, 6), 659, 644);
            }
            
            /// <summary>
            /// Runs once before any field is first read and fills all fourteen fields in order,
            /// each from DecryptString with its own pair of arguments.
            /// </summary>
            static StringResources()
            {
                ResourceKey01 = DownloadManager.DecryptString(806476350, 0);
                ResourceKey02 = DownloadManager.DecryptString(806475215, 0);
                ResourceKey03 = DownloadManager.DecryptString(806475217, 4);
                ResourceKey04 = DownloadManager.DecryptString(806475236, 3);
                ResourceKey05 = DownloadManager.DecryptString(806475145, 3);
                ResourceKey06 = DownloadManager.DecryptString(806475158, 6);
                ResourceKey07 = DownloadManager.DecryptString(806475175, 2);
                ResourceKey08 = DownloadManager.DecryptString(806475084, 2);
                ResourceKey09 = DownloadManager.DecryptString(806475108, 8);
                ResourceKey10 = DownloadManager.DecryptString(806475015, 6);
                ResourceKey11 = DownloadManager.DecryptString(806475047, 4);
                ResourceKey12 = DownloadManager.DecryptString(806474946, 6);
                ResourceKey13 = DownloadManager.DecryptString(806474980, 2);
                ResourceKey14 = DownloadManager.DecryptString(806474911, 2);
            }
        }
    }

}

namespace Velrinia.WebSpider {
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Windows.Forms;
    
    
    /// <summary>
    /// The attribute lets instances go through the framework's serializers. The tag field is an
    /// object, so it must be serializable too.
    /// </summary>
    [System.SerializableAttribute()]
    public class MirroringPreference : ICloneable
    {
        
        public bool shouldLocalizeLinks;
        
        public bool shouldAppendDefaultPageFileExtension;
        
        public MirroringPreference.UnretrievedLinkPreference unretrievedLinkPreference;
        
        public MirroringPreference.FileNameConversionPreference fileNameConversionPreference;
        
        public MirroringPreference.FileNameConversionFormat fileNameConversionFormat;
        
        public string unretrievedLinkMessage;
        
        public object tag;
        
        public enum UnretrievedLinkPreference : short
        {
            
            /// <summary>
            /// This is zero, so it is also the value an unset field of this type holds.
            /// </summary>
            LinkToMessageForExplanation = 0,
            
            LinkToInternetAddress = 1,
            
            LinkToFileDirectory = 2,
            
            LinkToFileLocation = 3,
        }
        
        public enum FileNameConversionPreference : short
        {
            
            /// <summary>
            /// Set to -1 so that this choice differs from the zero that an unset field holds.
            /// </summary>
            DoNotConvertAnyFileNames = -1,
            
            ConvertOnlyPageFileNames = 0,
            
            ConvertOnlyMediaFileNames = 1,
            
            ConvertBothPageAndMediaFileNames = 2,
        }
        
        public enum FileNameConversionFormat : short
        {
            
            HashCode = 0,
            
            ISO_9660_8_3 = 1,
            
            Joliet = 2,
            
            LongFileNames = 3,
            
            MacintoshHFS = 4,
            
            UDF = 5,
        }
        
        /// <summary>
        /// The constructor does not assign fileNameConversionFormat, so it keeps its zero value,
        /// HashCode. The conversion preference is set explicitly because a zero value would mean
        /// ConvertOnlyPageFileNames.
        /// </summary>
        public MirroringPreference()
        {
            this.shouldLocalizeLinks = global::Crawler.PreferenceDefaults.LocalizeLinks;
            this.shouldAppendDefaultPageFileExtension = global::Crawler.PreferenceDefaults.AppendDefaultPageFileExtension;
            this.unretrievedLinkPreference = MirroringPreference.UnretrievedLinkPreference.LinkToMessageForExplanation;
            this.fileNameConversionPreference = MirroringPreference.FileNameConversionPreference.DoNotConvertAnyFileNames;
            this.unretrievedLinkMessage = null;
            this.tag = null;
        }
        
        /// <summary>
        /// Builds a new instance through the constructor and then overwrites every field, so the
        /// copy never keeps constructor defaults. The string field is shared, which is harmless
        /// because strings are immutable.
        /// </summary>
        public object Clone()
        {
            MirroringPreference copy = default(MirroringPreference);
            
            copy = new MirroringPreference();
            
            copy.shouldLocalizeLinks = this.shouldLocalizeLinks;
            
            copy.shouldAppendDefaultPageFileExtension = this.shouldAppendDefaultPageFileExtension;
            
            copy.unretrievedLinkPreference = this.unretrievedLinkPreference;
            
            copy.fileNameConversionPreference = this.fileNameConversionPreference;
            
            copy.fileNameConversionFormat = this.fileNameConversionFormat;
            
            copy.unretrievedLinkMessage = this.unretrievedLinkMessage;
            
            // When tag is null, the copy keeps the null set by its constructor. A non-null tag
            // that does not implement ICloneable makes this cast throw InvalidCastException.
            if ((this.tag != null))
            {
                
                copy.tag = ((ICloneable)(this.tag)).Clone();
                
            }
            
            return copy;
            
        }

internal static void SetNumericValue (System.Windows.Forms.NumericUpDown numericUpDown, decimal value, int key1, int key2)
{    
    // NumericUpDown.Value throws ArgumentOutOfRangeException for a value outside Minimum to
    // Maximum.
    numericUpDown.Value = value;
    
}

internal static int GetPointY (ref System.Drawing.Point point, int key1, int key2)
{
    
    return point.Y;
    
}

internal static void SetListViewFlags (System.Windows.Forms.ListView listView, bool value, int key1, int key2)
{
    
    // The target property depends only on key2 XOR key1. For example, key1 = 1 and key2 = 73 give
    // 72, which sets GridLines. A result of 73 sets MultiSelect, and any other value changes
    // nothing.
    switch (key2 ^ key1)
    {
        case 72:
            listView.GridLines = value;
            break;
        case 73:
            listView.MultiSelect = value;
            break;
    }
    
}

internal static void SetColumnHeaderText (System.Windows.Forms.ColumnHeader columnHeader, string text, int key1, int key2)
{
    
    columnHeader.Text = text;
    
}

internal static int IndexOfItem (ArrayList list, object item, int key1, int key2)
{
    
    return list.IndexOf (item);
    
}

internal static string GetContentType (System.Net.WebResponse response, int key1, int key2)
{
    
    return response.ContentType;
    
}

internal static void SetControlTag (Control control, object tag, int key1, int key2)
{
    
    control.Tag = tag;
    
}

internal static int QueryComInterface (nint unknown, ref Guid interfaceId, ref nint result, int key1, int key2)
{
    
    // This returns the HRESULT, which is zero on success. On success, result holds an interface
    // pointer with an added reference that the caller must release.
    return Marshal.QueryInterface (unknown, ref interfaceId, out result);
    
}

internal static void SetWindowStyle (System.Diagnostics.ProcessStartInfo startInfo, System.Diagnostics.ProcessWindowStyle windowStyle, int key1, int key2)
{
    
    // This only takes effect when a process is later started from this ProcessStartInfo.
    startInfo.WindowStyle = windowStyle;
    
}

internal static void SetMappingName (System.Windows.Forms.DataGridColumnStyle columnStyle, string mappingName, int key1, int key2)
{    
    // Binds the column style to the data member with this name in the grid's data source.
    columnStyle.MappingName = mappingName;    
}

internal static void SetHideSelection (TextBoxBase textBox, bool value, int key1, int key2)
{
    
    // When this is false, selected text stays highlighted after the control loses focus.
    textBox.HideSelection = value;
    
}

}
}
