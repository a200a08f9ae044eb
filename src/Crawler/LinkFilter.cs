/*
 * Decides, for each link found while crawling, whether to skip it or queue it for parsing or
 * downloading. Initialize takes page info, parsing and download constraints, size rules, the
 * current job's host and a visited-URL table from a ProjectContext. ShouldCrawl then sends
 * page-like links through the host check and parsing constraints into the parsing queue. It sends
 * other links through the download constraints and a size probe into the download queue. URLs are
 * passed through TrimTrailingSlashes before lookup or recording, so the visited table and the
 * cross-job check use the same key.
 */
using System;
using System.Collections;
using System.Net;

using Velrinia.WebSpider;

namespace Crawler
{
    #region LinkFilter

    public class LinkFilter
    {

        #region Properties
        /// <summary>
        /// Host compared against in IsSameHost, taken from the current job's URL by GetHostName; it
        /// stays null when the context has no current job.
        /// </summary>
        protected string host;

        protected ProjectContext projectContext;
        protected PageInfo pageInfo;
        protected ParsingConstrains parsingConstrains;
        protected DownloadConstrains downloadConstrains;
        protected MainJobAdapter mainJobAdapter;
        /// <summary>
        /// Table returned by the main job adapter's GetCurrentLinkHistory; accepted URLs are added
        /// as keys with null values, in trimmed form.
        /// </summary>
        protected Hashtable visitedUrls;

        /// <summary>
        /// When true, every non-page link is measured against defaultSizeRange instead of a range
        /// looked up by its extension.
        /// </summary>
        protected bool restrictBySize = false;
        protected bool limitDepth = false;
        protected SizeRange defaultSizeRange = null;
        #endregion

        #region Ctors

        public LinkFilter(ProjectContext context)
        {
            this.Initialize(context);
        }

        ~LinkFilter() 
        {
            projectContext = null;
            pageInfo = null;
            parsingConstrains = null;
            this.downloadConstrains = null;
        }

        #endregion

        #region Methods

        /// <summary>
        /// A null context returns at once and leaves every field as it was, so ShouldCrawl and
        /// MarkVisited would then read unset fields.
        /// </summary>
        public void Initialize(ProjectContext context)
        {
            if (context == null)
            {
                return;
            }

            this.projectContext = context;

            this.pageInfo = context.preferences.parsingPreference.pageInfo;
            this.parsingConstrains = context.parsingConstrains;
            this.downloadConstrains = context.downloadConstrains;

            this.restrictBySize = this.downloadConstrains.HasCategory(DownloadConstrains.ResourceStrings.CategoryKey2);
            this.limitDepth = this.downloadConstrains.HasCategory(DownloadConstrains.ResourceStrings.CategoryKey3);
            this.defaultSizeRange = this.downloadConstrains.GetDefaultSizeRange();

            if (context.GetCurrentJob() != null)
            {
                this.host = GetHostName(context.GetCurrentJob().url);
            }

            this.mainJobAdapter = context.mainJobAdapter;
            this.visitedUrls = context.mainJobAdapter.GetCurrentLinkHistory();
        }

        /// <summary>
        /// Returns true when the link should be skipped and false when it is accepted, whether or
        /// not it was new; isPage reports which branch handled it.
        /// </summary>
        public bool ShouldCrawl(ref CollectionHelpers link, ArrayList parsingQueue, ArrayList downloadQueue, ref bool isPage)
        {
            string url;
            bool isNew;
            SizeRange sizeRange;

            url = TrimTrailingSlashes(link.url);
            isNew = !this.mainJobAdapter.IsLinkParsedInAnyJob(url);

            // A link counts as a page if it is already Running or if pageInfo flags its extension.
            if (link.status == ProcessStatus.Running || pageInfo.IsFlagName(link.extension))
            {
                isPage = true;

                // Running and Paused links bypass the same-host rule; every other page link must
                // pass IsSameHost.
                if (link.status != ProcessStatus.Running && link.status != ProcessStatus.Paused && !this.IsSameHost(link.url))
                {
                    return true;
                }

                if (!this.PassesConstraints(parsingConstrains, link))
                {
                    return true;
                }

                // Queueing and recording happen only for URLs no job has parsed, but a known URL
                // still returns false, meaning not rejected.
                if (isNew)
                {
                    MainPresenter.AddToList(parsingQueue, link, 732, 683);
                    ProjectSettingsDialog.AddHashEntry(visitedUrls, url, null, 887, 845);
                }

                return false;
            }

            isPage = false;

            if (restrictBySize)
            {
                sizeRange = defaultSizeRange;
            }
            else
            {
                sizeRange = this.downloadConstrains.GetSizeRange(link.extension);
            }

            // With no size restriction and no range for the extension, the link is skipped here
            // unless it Failed or is Paused under a depth limit; those go on, but a null range
            // still ends in true below.
            if (!restrictBySize && sizeRange == null && link.status != ProcessStatus.Failed
                && (link.status != ProcessStatus.Paused || !this.limitDepth))
            {
                return true;
            }

            if (!this.PassesConstraints(this.downloadConstrains, link))
            {
                return true;
            }

            if (sizeRange == null)
            {
                return true;
            }

            // This check issues a network request for the link, so it runs last, after the cheaper
            // filters.
            if (!IsSizeInRange(link.url, sizeRange))
            {
                return true;
            }

            if (isNew)
            {
                MainPresenter.AddToList(downloadQueue, link, 442, 461);
                visitedUrls.Add(url, null);
            }

            return false;
        }

        public static string TrimTrailingSlashes(string url)
	    {
            int index;

            if (url == null)
            {
                return null;
            }

            index = ParsingConstrains.FindLastIndexOfChar(url, '#', 322, 295);

            if (index != -1)
            {
                url = url.Substring(0, index);
            }

            return url.TrimEnd('/', '\\');
	    }

        /// <summary>
        /// Returns true only when the trimmed URL was newly recorded; null input, or a URL that
        /// some job has already parsed, returns false and records nothing.
        /// </summary>
        public bool MarkVisited(string url)
        {
            url = TrimTrailingSlashes(url);

            if (url == null)
            {
                return false;
            }

            if (this.mainJobAdapter.IsLinkParsedInAnyJob(url))
            {
                return false;
            }

            ProjectSettingsDialog.AddHashEntry(visitedUrls, url, null, 529, 555);

            return true;
        }

        #endregion



        #region Helpers

        /// <summary>
        /// Cuts the host text from DownloadWorker.ExtractHost at the first ':' and lowercases it; a
        /// host of "Example.COM:8080" gives "example.com".
        /// </summary>
        internal static string GetLowerScheme(string url)
	    {
            string hostName;
            int colonIndex;

            hostName = DownloadWorker.ExtractHost(url);
            colonIndex = CharSearch.IndexOf(hostName, ':', 442, 472);

            if (colonIndex == -1)
            {
                return hostName.ToLower();
            }

            return hostName.Substring(0, colonIndex).ToLower();
        }

        internal static string GetHostName(string url)
        {
            string candidate;

            candidate = GetLowerScheme(url);

            string[] parts = candidate.Split('.');
            candidate = null;
            for (int index = (parts.Length - 1); index > -1; index--)
            {
                string child;

                if (candidate != null)
                {
                    child = parts[index] + '.' + candidate;
                }
                else
                {
                    child = parts[index];
                }

                candidate = child;

                // Resolution errors are swallowed so the loop simply moves on to the next, longer
                // suffix.
                try
                {
                    if (Authentication.ResolveHost(candidate, 484, 412) != null)
                    {
                        return candidate;
                    }
                }
                catch
                {
                }
            }

            // Reached when no suffix resolves; the fallback works on the original url, not on the
            // lowercased host.
            return StripPort(url);
        }


        internal static string StripPort(string url)
        {
            bool dotSeen;
            int index;
            int colonIndex;

            url = DownloadWorker.ExtractHost(url);

            dotSeen = false;
            index = url.Length - 1;
            colonIndex = -1;

            while (index > -1)
            {
                if (url[index] == '.')
                {
                    if (dotSeen)
                    {
                        if (colonIndex != -1)
                        {
                            return FilterRuleCollection.NormalizePath(url.Substring(index + 1, (colonIndex - index) - 1), 577, 625);
                        }

                        return FilterRuleCollection.NormalizePath(url.Substring(index + 1), 273, 289);
                    }

                    dotSeen = true;
                }
                else if (url[index] == ':')
                {
                    // Scanning leftward overwrites this, so with several colons right of the
                    // second dot, the leftmost one bounds the result.
                    colonIndex = index;
                }

                index--;
            }

            return url.ToLower();
        }

        /// <summary>
        /// Only filters when the parsing constraints say main server only; otherwise every URL
        /// counts as the same host.
        /// </summary>
        public bool IsSameHost(string url)
        {
            if (!parsingConstrains.isMainServerOnly)
            {
                return true;
            }

            // The link's host, cut before its port and lowercased, is tested against the stored
            // host with HasSuffix.
            if (!MainPresenter.StatusWorker.HasSuffix(GetLowerScheme(url), this.host, 444, 466))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Runs up to six checks, each only when its flag on the filter is set, and returns false
        /// on the first failure. The checks go in this order: description include, description
        /// exclude, URL against start URLs (must match), URL against GetAllowedHosts (must not
        /// match), normalized URL against blocked hosts (must match), then against MIME types (must
        /// not match). Because ContainsAny treats null as no match, a required-match check with a
        /// null list fails, and an exclusion check with a null list passes.
        /// </summary>
        protected bool PassesConstraints(IFilterSettings filter, CollectionHelpers link)
        {
            string value;

            value = link.description;

            if (filter.IsActive() && !ContainsAny(value, filter.GetIncludePatterns()))
            {
                return false;
            }

            if (filter.IsVisible() && ContainsAny(value, filter.GetExcludePatterns()))
            {
                return false;
            }

            value = link.url;

            if (filter.IsLocked() && !ContainsAny(value, filter.GetStartUrls()))
            {
                return false;
            }

            if (filter.IsReadOnly() && ContainsAny(value, filter.GetAllowedHosts()))
            {
                return false;
            }

            // Reset so that NormalizeUrl runs at most once and its result is shared by the last
            // two checks.
            value = null;

            if (filter.IsHidden())
            {
                value = DownloadWorker.NormalizeUrl(ref link.url, true);

                if (!ContainsAny(value, filter.GetBlockedHosts()))
                {
                    return false;
                }
            }

            if (filter.IsSelected())
            {
                if (value == null)
                {
                    value = DownloadWorker.NormalizeUrl(ref link.url, true);
                }

                if (ContainsAny(value, filter.GetMimeTypes()))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// A bound of -1 means no limit; when both bounds are -1 the method returns true without
        /// any request.
        /// </summary>
        public static bool IsSizeInRange(string url, SizeRange range)
        {
            bool noLowerLimit;
            bool noUpperLimit;

            noLowerLimit = (range.from == -1);
            noUpperLimit = (range.to == -1);

            if (noLowerLimit && noUpperLimit)
            {
                return true;
            }

            try
            {
                HttpWebResponse response
                    = (HttpWebResponse)OptionBinder.FetchResponse((HttpWebRequest)UiHelpers.CreateWebRequest(url, 423, 505), 781, 794);

                long length = ProjectContext.GetContentLength(response, 896, 1010);
                // The response is closed right after its length is read, before the bounds are
                // compared.
                Preferences.CloseResponse(response, 747, 701);

                if (!noLowerLimit && length < range.GetFromBytes())
                {
                    return false;
                }

                if (!noUpperLimit && length > range.GetToBytes())
                {
                    return false;
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        public static string ExtractExtension(string url)
        {
            int slashIndex;
            int dotIndex;
            int queryIndex;

            if (ParsingConstrains.FindLastIndexOfChar(url, '#', 352, 261) != -1)
            {
                return null;
            }

            if (url[url.Length - 1] == '/')
            {
                return null;
            }

            slashIndex = ParsingConstrains.FindLastIndexOfChar(url, '/', 358, 259);

            if (slashIndex == -1)
            {
                return SpiderResponse.DecodeString(1548444455, 0);
            }

            if (slashIndex == (CharSearch.IndexOf(url, ':', 441, 475) + 2))
            {
                return null;
            }

            dotIndex = ParsingConstrains.FindLastIndexOfChar(url, '.', 410, 511);

            if (slashIndex >= dotIndex)
            {
                return null;
            }

            queryIndex = ParsingConstrains.FindLastIndexOfChar(url, '?', 619, 526);

            if (queryIndex == -1)
            {
                return url.Substring(dotIndex + 1).ToLower();
            }

            if (queryIndex >= dotIndex)
            {
                return url.Substring(dotIndex + 1, (queryIndex - dotIndex) - 1).ToLower();
            }

            return null;
        }

        /// <summary>
        /// A null value or null pattern list gives false; otherwise the value is normalized once
        /// and the first pattern that SystemHelpers.FindIndex locates in it returns true.
        /// </summary>
        public static bool ContainsAny(string value, string[] patterns)
        {
            if (value == null)
            {
                return false;
            }

            if (patterns == null)
            {
                return false;
            }

            value = FilterRuleCollection.NormalizePath(value, 537, 553);

            foreach (string pattern in patterns)
            {
                if (SystemHelpers.FindIndex(value, pattern, 75, 126) != -1)
                {
                    return true;
                }
            }

            return false;
        }

        internal static void SetImage(System.Windows.Forms.PictureBox pictureBox, System.Drawing.Image image, int key1, int key2)
        {
            pictureBox.Image = image;
        }

        internal static string FormatVersion(System.Version version, int key1, int key2)
		{
			return version.ToString();
		}

        /// <summary>
        /// System.IO.File.Delete does not throw when the file is absent, but it does throw for a
        /// bad path or a file that is in use.
        /// </summary>
        internal static void DeleteFile(string path, int key1, int key2)
        {
            System.IO.File.Delete(path);
        }

        /// <summary>
        /// long.Parse throws on null, on text that is not a whole number, or on a value outside the
        /// long range.
        /// </summary>
        internal static long ParseSize(string text, int key1, int key2)
        {
            return long.Parse(text);
        }

        internal static void SetForeColor(System.Windows.Forms.Control control, System.Drawing.Color color, int key1, int key2)
        {
            control.ForeColor = color;
        }

        internal static void SetBorderStyle(System.Windows.Forms.DataGrid grid, System.Windows.Forms.BorderStyle style, int key1, int key2)
        {
            grid.BorderStyle = style;
        }

        #endregion
    }

    #endregion
}
