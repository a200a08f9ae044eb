/*
 * Sorts a list of URLs into matched and unmatched lists by the suffix of each URL's normalized
 * local path. Clear tests only the given suffixes, while CollectLinks also first accepts paths
 * that end in a fixed suffix or have no extension. Neither method empties the result lists, so
 * repeated calls append duplicates. URLs that fail to parse as a Uri are skipped and land in
 * neither list. GetItems and GetErrors return the live lists.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace Crawler
{
	public class PageCrawler2 : IResultCollection
	{
		private FileFilter.RuleLists lists;

		public PageCrawler2(ArrayList urls, ArrayList suffixes)
		{
			this.lists.Urls = urls;
			this.lists.Suffixes = suffixes;
			this.lists.Matched = new ArrayList();
			this.lists.Unmatched = new ArrayList();
		}

		public void Clear()
		{
			int urlCount = this.lists.Urls.Count;
			int suffixCount = this.lists.Suffixes.Count;
			for (int i = 0; i < urlCount; i++)
			{
				bool matched = false;
				Uri uri;
				try
				{
					uri = new Uri(WebRequestCreator.GetString(this.lists.Urls[i], 554, 615));
				}
				catch
				{
					continue;
				}
				string path = FilterRuleCollection.NormalizePath(uri.LocalPath, 523, 571);
				for (int j = 0; j < suffixCount; j++)
				{
					if (MainPresenter.StatusWorker.HasSuffix(path, WebRequestCreator.GetString(this.lists.Suffixes[j], 462, 387), 863, 817))
					{
						this.lists.Matched.Add(this.lists.Urls[i]);
						matched = true;
						break;
					}
				}
				if (!matched)
				{
					this.lists.Unmatched.Add(this.lists.Urls[i]);
				}
			}
		}

		public void CollectLinks()
		{
			int urlCount = this.lists.Urls.Count;
			int suffixCount = this.lists.Suffixes.Count;
			for (int i = 0; i < urlCount; i++)
			{
				bool matched = false;
				Uri uri;
				try
				{
					uri = new Uri(WebRequestCreator.GetString(this.lists.Urls[i], 678, 747));
				}
				catch
				{
					continue;
				}
				string url = WebRequestCreator.GetString(this.lists.Urls[i], 430, 483);
				string path = FilterRuleCollection.NormalizePath(uri.LocalPath, 540, 556);
				// A path has no extension when its last '.' comes before its last '/'; for example
				// "/a.b/page" gives 2 < 4. With no '.' at all, LastIndexOf returns -1, which also
				// passes.
				if (MainPresenter.StatusWorker.HasSuffix(path, StringTable.DecodeString(1548161601, 8), 207, 161) || path.LastIndexOf('.') < path.LastIndexOf('/'))
				{
					this.lists.Matched.Add(url);
					continue;
				}
				for (int j = 0; j < suffixCount; j++)
				{
					// Here a plain culture-sensitive EndsWith on the raw suffix is used, not
					// HasSuffix.
					if (path.EndsWith(this.lists.Suffixes[j].ToString()))
					{
						this.lists.Matched.Add(url);
						matched = true;
						break;
					}
				}
				if (!matched)
				{
					this.lists.Unmatched.Add(url);
				}
			}
		}

		public ArrayList GetItems()
		{
			return this.lists.Matched;
		}

		public ArrayList GetErrors()
		{
			return this.lists.Unmatched;
		}

		/// <summary>
		/// Returns true at the first list entry that HasSuffix accepts for the normalized value; an
		/// empty list gives false.
		/// </summary>
		public static bool ContainsEntry(string value, ArrayList list)
		{
			int count = list.Count;
			value = FilterRuleCollection.NormalizePath(value, 620, 604);
			for (int i = 0; i < count; i++)
			{
				if (MainPresenter.StatusWorker.HasSuffix(value, WebRequestCreator.GetString(list[i], 924, 977), 706, 684))
				{
					return true;
				}
			}
			return false;
		}

		[StructLayout(LayoutKind.Auto)]
		internal struct SettingsState
		{
			internal bool enabled;

			internal FilterRuleCollection rules;
		}
	}
}
