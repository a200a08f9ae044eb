/*
 * Decides whether each link found on a parsed page is followed as a page or downloaded as media,
 * and records accepted links in the job's parsed-link history. updateRuntimeContexts copies the
 * project's preferences, constraints and job adapter into fields, and filterLink reads those
 * fields. filterLink normalizes each URL with getProtoLink, sorts it by extension, runs the
 * server, size and text constraints, and appends new links to the caller's lists. The
 * de-duplication key is the URL with its fragment and trailing slashes removed, and addLink uses
 * the same key. Static helpers parse server names and extensions and match lowercased text against
 * substring lists.
 */
using System;
using System.Collections;
using System.Net;

namespace Velrinia.WebSpider
{

	public class PageMediaFilter
	{
        protected string currentMainJobServerName;
		protected ProjectContext projectContext;
		protected PageInfo pageInfo;
		protected ParsingConstrains parsingConstrains;
		protected DownloadConstrains downloadConstrains;
		protected MainJobAdapter mainJobAdapter;

		/// <summary>
		/// Set when a "Non-HTML" download category exists. Every non-page link is then checked
		/// against reservedCategoryNonHtmlSizeRange instead of a size rule for its extension.
		/// </summary>
		protected bool shouldDownloadAllFiles = false;
		/** size range of Non-Html category existed */
		protected SizeRange reservedCategoryNonHtmlSizeRange = null;
		/// <summary>
		/// The current job's parsed-link history, taken from the adapter. Accepted links are added
		/// here with their proto link as the key and a null value.
		/// </summary>
		protected System.Collections.Hashtable addedLinkHistory;

		public PageMediaFilter(ProjectContext cc)
		{
			this.updateRuntimeContexts(cc);
		}

		~PageMediaFilter()
		{
			this.projectContext = null;
			this.pageInfo = null;
			this.parsingConstrains = null;
			this.downloadConstrains = null;
		}

		public void updateRuntimeContexts(ProjectContext cc)
		{
			// A null context leaves all earlier fields in place. The server name is refreshed only
			// when a current main job exists.
			if(cc == null) return;

			this.projectContext = cc;
			this.pageInfo = cc.preferences.parsingPreference.pageInfo;
			this.parsingConstrains = cc.parsingConstrains;
			this.downloadConstrains = cc.downloadConstrains;
			this.shouldDownloadAllFiles = this.downloadConstrains.isCategoryExisted("Non-HTML");
			this.reservedCategoryNonHtmlSizeRange = this.downloadConstrains.getReservedCategoryNonHtmlSizeRange();

            if (cc.getCurrentMainJob() != null)
            {
                this.currentMainJobServerName = getUrlServerName(cc.getCurrentMainJob().url);
            }
			this.mainJobAdapter = cc.mainJobAdapter;
			this.addedLinkHistory = cc.mainJobAdapter.getCurrentParsedLinkHistory();
		}

		/// <param name="isPage">output</param>
		public bool filterLink(LinkInfo linkInfo, System.Collections.ArrayList desPageList, System.Collections.ArrayList desMediaList, ref bool isPage)
		{
			// Returns true when the link is rejected and false when it passes, whether or not it
			// was new. isPage reports which branch classified it. A link goes into a list only if
			// it passes the checks and is absent from the global history.
			string protoLink = getProtoLink(linkInfo.url);

			bool isLinkNotAdded = !this.mainJobAdapter.isParsedLinkExistedGlobally(protoLink);
			
			if(this.pageInfo.isPage(linkInfo.fileExtension))
			{
				isPage = true;
				if(applyServerConstrains(linkInfo.url) && applyGenericConstrains(this.parsingConstrains, linkInfo))
				{
					if(isLinkNotAdded)
					{
						desPageList.Add(linkInfo);
						this.addedLinkHistory.Add(protoLink, null);
					}
					return false;
				}
				return true;
			}
			
			isPage = false;
			// Without the Non-HTML category, an extension with no size rule yields null, and the
			// link is rejected just below.
			SizeRange sizeRange = this.shouldDownloadAllFiles ? this.reservedCategoryNonHtmlSizeRange : this.downloadConstrains.getSizeConstrain(linkInfo.fileExtension);
			if(!this.shouldDownloadAllFiles && sizeRange == null)
			{
				return true;
			}
			if(applySizeConstrain(linkInfo.url, sizeRange) && applyGenericConstrains(this.downloadConstrains, linkInfo))
			{
				if(isLinkNotAdded)
				{
					desMediaList.Add(linkInfo);
					this.addedLinkHistory.Add(protoLink, null);
				}
				return false;
			}
			
			return true;
		}

		public static string getProtoLink(string url)
		{
			if(url == null)
			{
				return null;
			}
			int index = url.LastIndexOf('#');
			if(index != -1)
			{
				url = url.Substring(0, index);
			}
			return url.TrimEnd('/', '\\');
		}

		public bool addLink(string url)
		{
			url = getProtoLink(url);
			
			if(url != null && !this.mainJobAdapter.isParsedLinkExistedGlobally(url))
			{
				this.addedLinkHistory.Add(url, null);
				return true;
			}
			return false;
		}
			
		public static string getUrlServerName(string url)
		{
			url = Downloader.getURIDomainName(url);
			
			bool domainSepFound = false;
			int port = -1;
			// Scans from the end, remembering a ':' position, and returns the text after the
			// second-to-last dot, cut before the port. Example: "a.b.com:8080" sets port to 7 at
			// the colon, passes the dot at 3, stops at the dot at 1 and returns Substring(2, 5) =
			// "b.com". With fewer than two dots, the whole string is returned, port included.
			for(int index = url.Length -1;index > -1;index --)
			{
				if(url[index] == '.')
				{
					if(domainSepFound)
					{
						if(port == -1)
						{
							return url.Substring(index+1);
						}
						else
						{
							return url.Substring(index+1, port-index-1);
						}
					}
					domainSepFound = true;
				}
				else if(url[index] == ':')
				{
					port = index;
				}
			}
			return url;
		}

		public bool applyServerConstrains(string url)
		{
			if(parsingConstrains.isMainServerOnly)
			{
				// When isMainServerOnly is set, the link's server name must equal the one taken
				// from the current main job URL.
				if(string.Equals(this.currentMainJobServerName, getUrlServerName(url)))
				{
					return true;
				}
				return false;
			}
			return true;
		}
		
		protected bool applyGenericConstrains(ILinkConstrain lc, LinkInfo lInfo)
		{
			string s = lInfo.description;
			if(lc.IsDescriptionInclusionEnabled() && !contains(s, lc.getDescriptionInclusionConstrain()))
			{
				return false;
			}
			if(lc.IsDescriptionExclusionEnabled() && contains(s, lc.getDescriptionExclusionConstrain()))
			{
				return false;
			}
			
			s = lInfo.url;
			if(lc.IsUrlInclusionEnabled() && !contains(s, lc.getUrlInclusionConstrain()))
			{
				return false;
			}
			if(lc.IsUrlExclusionEnabled() && contains(s, lc.getUrlExclusionConstrain()))
			{
				return false;
			}
			
		    // s is reset so the file name is computed at most once and shared by the inclusion and
		    // exclusion checks.
		    s = null;
			if(lc.IsFileNameInclusionEnabled())
			{
				s = Downloader.getURIFileName(ref lInfo.url, true);
				if(!contains(s, lc.getFileNameInclusionConstrain()))
				{
					return false;
				}
			}
			if(lc.IsFileNameExclusionEnabled())
			{
				if(s == null)
				{
					s = Downloader.getURIFileName(ref lInfo.url, true);
				}
				if(contains(s, lc.getFileNameExclusionConstrain()))
				{
					return false;
				}
			}
			return true;
		}
		
		public static bool applySizeConstrain(string url, SizeRange sizeRange)
		{
			// A bound of -1 leaves that side unchecked. When both bounds are -1, no request is
			// made.
			bool isMinSet = (-1d == sizeRange.from);
			bool isMaxSet = (-1d == sizeRange.to);
			if(isMinSet && isMaxSet)
			{
				return true;
			}
			
			try
			{
				// Otherwise the URL is requested and the response's ContentLength is compared with
				// the byte bounds. Any exception rejects the link.
				HttpWebRequest httpWebRequest=(HttpWebRequest)WebRequest.Create(url);
				HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
				
				long size = httpWebResponse.ContentLength;
				httpWebResponse.Close();
				
				if(isMinSet || size >= sizeRange.getFromBytes())
				{
					return isMaxSet || size <= sizeRange.getToBytes();
				}
				
				return false;
			}
			catch
			{
				return false;
			}
		}
		
		/**
		 * return null if uri is not file
		 */
		public static string getUriFileExtension(string uri)
		{
			// A fragment or a trailing slash means the URI has no file extension.
			if(uri.LastIndexOf('#') != -1)
			{
				return null;
			}
			if(uri[uri.Length - 1] == '/')
			{
				return null;
			}
			int lastIndexOfSlash = uri.LastIndexOf('/');
			if(lastIndexOfSlash == -1)
			{
				// when file is at home, e.g. index.html
				return "";
			}
			if(lastIndexOfSlash == (uri.IndexOf(':')+2))
			{
				return null;
			}
			int lastIndexOfDot = uri.LastIndexOf('.');
			if(lastIndexOfSlash < lastIndexOfDot)
			{
				int lastIndexOfQuery = uri.LastIndexOf('?');
		        if(lastIndexOfQuery == -1)
		        {
			        return uri.Substring(lastIndexOfDot + 1).ToLower();
		        }
		        if(lastIndexOfQuery < lastIndexOfDot)
		        {
			        return null;
		        }
		        return uri.Substring(lastIndexOfDot + 1, lastIndexOfQuery - lastIndexOfDot - 1).ToLower();
	        }
	        return null;
		}
		
		public static bool contains(string s1, string[] s2)
		{
			if(s1 == null || s2 == null)
			{
				return false;
			}
			// Only s1 is lowercased, so patterns match as written and must be lowercase to match
			// upper-case text.
			s1 = s1.ToLower();
			foreach(string s in s2)
			{
				if (s1.IndexOf(s) != -1)
				{
					return true;
				}
			}
			return false;
		}
	}
}
