using System;
using Crawler;

namespace Velrinia.WebSpider
{
    /// <summary>
    /// Set of parameters that define if current parsing item should be processed or not. 
    /// These parameters are used for custom search and processing of the items (for example filtering oit only picture or PDF files, etc)
    /// </summary>
    [Serializable]
    public class ParsingConstrains : IFilterSettings
    {
        /// <summary>
        /// Maximal serching depth on pages. -1 for unlimited.
        /// </summary>
        public short depth;

        /// <summary>
        /// Only main server is used for searching. Disallows links follow over links. 
        /// More then one main server can be used at a time.
        /// </summary>
        public bool isMainServerOnly;

        /// <summary>
        /// Each list has its own enabled flag, and the setters keep the two in step: a flag is true
        /// only while its list is non-null and non-empty.
        /// </summary>
        protected string[] descriptionInclusionConstrain;
        protected string[] descriptionExclusionConstrain;
        protected bool isDescriptionInclusionConstrainEnabled;
        protected bool isDescriptionExclusionConstrainEnabled;

        protected string[] urlInclusionConstrain;
        protected string[] urlExclusionConstrain;
        protected bool isUrlInclusionConstrainEnabled;
        protected bool isUrlExclusionConstrainEnabled;

        protected string[] fileNameInclusionConstrain;
        protected string[] fileNameExclusionConstrain;
        protected bool isFileNameInclusionConstrainEnabled;
        protected bool isFileNameExclusionConstrainEnabled;

        /// <summary>
        /// A free slot for caller data. It is kept through ResetConstraints and is serialized along
        /// with the class.
        /// </summary>
        public object tag;


        public ParsingConstrains()
        {
            // Every field is set through the reset path, so a new instance starts with all filters
            // off and no depth limit.
            ResetConstraints();
        }

        public void ResetConstraints()
        {
            // -1 means unlimited depth, so after a reset no depth limit applies.
            depth = -1;
            isMainServerOnly = false;

            descriptionInclusionConstrain = null;
            descriptionExclusionConstrain = null;

            isDescriptionInclusionConstrainEnabled = false;
            isDescriptionExclusionConstrainEnabled = false;

            urlInclusionConstrain = null;
            urlExclusionConstrain = null;

            isUrlInclusionConstrainEnabled = false;
            isUrlExclusionConstrainEnabled = false;

            fileNameInclusionConstrain = null;
            fileNameExclusionConstrain = null;

            isFileNameInclusionConstrainEnabled = false;
            isFileNameExclusionConstrainEnabled = false;

        }

        /// <summary>
        /// Each Is* method reports exactly one enabled flag, whatever its name says; this one reads
        /// the description inclusion flag.
        /// </summary>
        public bool IsActive()
        {
            return isDescriptionInclusionConstrainEnabled;

        }
        public bool IsVisible()
        {
            return isDescriptionExclusionConstrainEnabled;
        }
        public bool IsLocked()
        {
            return isUrlInclusionConstrainEnabled;
        }
        public bool IsReadOnly()
        {
            return isUrlExclusionConstrainEnabled;
        }
        public bool IsHidden()
        {
            return isFileNameInclusionConstrainEnabled;
        }
        public bool IsSelected()
        {
            return isFileNameExclusionConstrainEnabled;
        }

        /// <summary>
        /// The Get* methods return the stored array itself, so changing its elements changes the
        /// filter without touching the enabled flag.
        /// </summary>
        public string[] GetIncludePatterns()
        {
            return descriptionInclusionConstrain;
        }
        public string[] GetExcludePatterns()
        {
            return descriptionExclusionConstrain;
        }
        public string[] GetStartUrls()
        {
            return urlInclusionConstrain;
        }
        /// <summary>
        /// This returns the URL exclusion list; the name does not match the field it reads.
        /// </summary>
        public string[] GetAllowedHosts()
        {
            return urlExclusionConstrain;
        }
        /// <summary>
        /// This returns the file name inclusion list.
        /// </summary>
        public string[] GetBlockedHosts()
        {
            return fileNameInclusionConstrain;
        }
        /// <summary>
        /// This returns the file name exclusion list.
        /// </summary>
        public string[] GetMimeTypes()
        {
            return fileNameExclusionConstrain;
        }

        /// <summary>
        /// Set parameters to filter only limited set of items by description.
        /// </summary>
        /// <param name="newDescriptionConstrain">You can use nulls. But it wont make sense to have it in in-excluding option set.</param>
        public void SetIncludePatterns(string[] newDescriptionConstrain)
        {
            descriptionInclusionConstrain = newDescriptionConstrain;
            // An empty array counts the same as null, so the filter is switched off; a filter is
            // never left enabled with no entries to match.
            if ((newDescriptionConstrain != null) && (newDescriptionConstrain.Length > 0))
                isDescriptionInclusionConstrainEnabled = true;
            else
                isDescriptionInclusionConstrainEnabled = false;
        }

        /// <summary>
        /// Set parameters to exclude items by description.
        /// </summary>
        public void SetExcludePatterns(string[] newDescriptionConstrain)
        {
            descriptionExclusionConstrain = newDescriptionConstrain;
            if ((newDescriptionConstrain != null) && (newDescriptionConstrain.Length > 0))
                isDescriptionExclusionConstrainEnabled = true;
            else
                isDescriptionExclusionConstrainEnabled = false;
        }

        /// <summary>
        /// Set parameters to filter only limited set of items by URL.
        /// </summary>
        public void SetStartUrls(string[] newUrlConstrain)
        {
            // The URL inclusion list is stored and its flag follows the same rule as the other
            // setters.
            urlInclusionConstrain = newUrlConstrain;
            if ((newUrlConstrain != null) && (newUrlConstrain.Length > 0))
                isUrlInclusionConstrainEnabled = true;
            else
                isUrlInclusionConstrainEnabled = false;
        }

        /// <summary>
        /// Set parameters to exclude items by URL.
        /// </summary>
        public void SetAllowedHosts(string[] newUrlExclusionConstrain)
        {
            // This stores the URL exclusion list, which IsReadOnly reports on.
            urlExclusionConstrain = newUrlExclusionConstrain;
            if ((newUrlExclusionConstrain != null) && (newUrlExclusionConstrain.Length > 0))
                isUrlExclusionConstrainEnabled = true;
            else
                isUrlExclusionConstrainEnabled = false;
        }

        /// <summary>
        /// Set parameters to filter only limited set of files by file names (by extentions for example).
        /// </summary>
        public void SetBlockedHosts(string[] newHeadConstrain)
        {
            // This stores the file name inclusion list, which IsHidden reports on.
            fileNameInclusionConstrain = newHeadConstrain;
            if ((newHeadConstrain != null) && (newHeadConstrain.Length > 0))
                isFileNameInclusionConstrainEnabled = true;
            else
                isFileNameInclusionConstrainEnabled = false;
        }

        /// <summary>
        /// Set parameters to exclude files by file names (by extentions for example).
        /// </summary>
        public void SetMimeTypes(string[] newFileNameExclusionConstrain)
        {
            // This stores the file name exclusion list, which IsSelected reports on.
            fileNameExclusionConstrain = newFileNameExclusionConstrain;
            if ((newFileNameExclusionConstrain != null) && (newFileNameExclusionConstrain.Length > 0))
                isFileNameExclusionConstrainEnabled = true;
            else
                isFileNameExclusionConstrainEnabled = false;
        }

        internal static void SetTabStop(System.Windows.Forms.Control control, bool value, int key1, int key2)
        {
            control.TabStop = value;
        }

        internal static int GetProgressValue(System.Windows.Forms.ProgressBar progressBar, int key1, int key2)
        {
            return progressBar.Value;
        }

        internal static int FindLastIndexOfChar(string text, char value, int key1, int key2)
        {
            return text.LastIndexOf(value);
        }
    }
}
