/*
 * Sorts links by the size their servers report. Construct it with the links and a SizeRange, call
 * filter, then read the two result lists, which stay empty until filter runs. getTotalSize sums
 * the reported lengths for any list it is given.
 */
using System;
using System.Net;
using System.Management;
using System.Collections;

namespace Velrinia.WebSpider {
	public class SizeFilter : ILinkFilter {
		private ArrayList linkList;
		private SizeRange sizeRange;
		private ArrayList filteredLinks;
		private ArrayList unfilteredLinks;
		
		public SizeFilter(ArrayList linkList, SizeRange sizeRange) {
			this.linkList = linkList;
			this.sizeRange = sizeRange;
			this.filteredLinks = new ArrayList();
			this.unfilteredLinks = new ArrayList();
		}
		public void filter() {
			// Both bounds at -1 means no size limit: the filtered list becomes the very same
			// ArrayList that was passed in, and no request is made.
			if ((sizeRange.getFromBytes() == -1) && (sizeRange.getToBytes() == -1)) {
				filteredLinks = linkList;
				return;
			}
			// from here on sizeFilter is set
			int ctr = linkList.Count;
			long fromBytes = sizeRange.getFromBytes(),
					toBytes = sizeRange.getToBytes(),
					contentSize=0;
			

			String link;
			HttpWebRequest request;
			HttpWebResponse response;
			for(int i=0;i<ctr; i++) {
				try {
					link = linkList[i].ToString();
					request = (HttpWebRequest) HttpWebRequest.Create(link);
					response =  (HttpWebResponse) request.GetResponse();

					contentSize = response.ContentLength;
					response.Close();
					// A toBytes of -1 leaves the upper end open, so from 100 with to -1 keeps a
					// 5000-byte link. A request that throws puts the link in neither list.
					if((fromBytes <= contentSize) && ((toBytes == -1) || toBytes >= contentSize))
						filteredLinks.Add(link);
					else unfilteredLinks.Add(link);
				} catch {}
			}
		}

		public ArrayList getFilteredLinks() {
			return filteredLinks;
		}

		public ArrayList getUnfilteredLinks() {
			return unfilteredLinks;
		}
		public long getTotalSize(ArrayList linkList) {
			try {
				int ctr = linkList.Count;
				long  totalFileSize = 0;
				long sizeLong;
				HttpWebRequest request;
				HttpWebResponse response;
				for(int i=0;i<ctr; i++) {
					request = (HttpWebRequest) HttpWebRequest.Create(linkList[i].ToString());
					response = (HttpWebResponse) request.GetResponse();
					sizeLong = response.ContentLength;
					// ContentLength is -1 when the server gives no length, so such links add
					// nothing to the total.
					if(sizeLong != -1 )
						totalFileSize += sizeLong;
					response.Close();
				}
				return totalFileSize;
			} catch{
				throw;
			}
		}
	}
}
