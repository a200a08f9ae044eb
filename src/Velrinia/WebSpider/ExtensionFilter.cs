/*
 * Splits a list of links into those whose path ends in one of the given extensions and all the
 * others. Results accumulate in filteredLinks and unfilteredLinks, which are never cleared, so
 * each call to filter or filterPageLinks appends to the output of earlier calls. filterPageLinks
 * also counts paths that look like pages, with no extension in their last segment, as matches.
 * isFiltered is a static check of a single string.
 */
using System;
using System.Collections;

namespace Velrinia.WebSpider{
	public class ExtensionFilter : ILinkFilter{
		private ArrayList inputLinks;
		private ArrayList extensions;

		private ArrayList filteredLinks;
		private ArrayList unfilteredLinks;

		public ExtensionFilter(ArrayList inputLinks, ArrayList extensions){
			this.inputLinks = inputLinks;
			this.extensions = extensions;

			filteredLinks = new ArrayList();
			unfilteredLinks = new ArrayList();
		}

		/// <summary>
		/// Links that do not parse as a Uri are skipped and appear in neither result list. The path
		/// is lower-cased but the extensions are not, so only lower-case extensions can match.
		/// </summary>
		public void filter(){
			int inLen = inputLinks.Count;
			int extLen = extensions.Count;

			bool added;
			string urlLocalPath;
			Uri inUrl = null;

			for(int i=0; i<inLen; i++){
				added = false;
				try{
					inUrl = new Uri(inputLinks[i].ToString());
				}catch{
					continue;
				}
				urlLocalPath = inUrl.LocalPath.ToLower();
				for(int j=0; j<extLen; j++){
					if(urlLocalPath.EndsWith(extensions[j].ToString())){
						// Adds the original list element, whereas filterPageLinks adds its string
						// form.
						filteredLinks.Add(inputLinks[i]);
						added = true;

						break;
					}
				}
				if(!added){
					unfilteredLinks.Add(inputLinks[i]);
				}
			}
		}

		public void filterPageLinks(){
			int inLen = inputLinks.Count;
			int extLen = extensions.Count;

			bool added;
			string inLink;
			string urlLocalPath;
			Uri inUrl = null;

			for(int i=0; i<inLen; i++){
				added = false;
				try{
					inUrl = new Uri(inputLinks[i].ToString());
				}catch{
					continue;
				}
				inLink = inputLinks[i].ToString();
				urlLocalPath = inUrl.LocalPath.ToLower();
				// Treats directory-like paths as pages. For "/docs/v1.2/index" the last '.' is at
				// 8 and the last '/' at 10, so the path counts as a page; a path with no dot gives
				// -1, which is also less.
				if(urlLocalPath.EndsWith("/") || urlLocalPath.LastIndexOf('.') < urlLocalPath.LastIndexOf('/')){
					filteredLinks.Add(inLink);
					continue;
				}
				for(int j=0; j<extLen; j++){
					if(urlLocalPath.EndsWith(extensions[j].ToString())){
						filteredLinks.Add(inLink);					
						added = true;

						break;
					}
				}
				if(!added){
					unfilteredLinks.Add(inLink);
				}
			}
		}

		public ArrayList getFilteredLinks(){
			return filteredLinks;
		}
		public ArrayList getUnfilteredLinks(){
			return unfilteredLinks;
		}
		/// <summary>
		/// Tests the whole lower-cased link, including any query or fragment, without parsing it as
		/// a Uri, so "a.htm?x=1" does not match ".htm".
		/// </summary>
		public static bool isFiltered(string link, ArrayList extensions){
			int extLen = extensions.Count;
			link = link.ToLower();
			for(int j=0; j<extLen; j++){
				if(link.EndsWith(extensions[j].ToString())){
					return true;
				}
			}
			return false;
		}
	}
}
