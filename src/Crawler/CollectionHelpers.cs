using System;
using System.Collections;

namespace Crawler
{
	/// <summary>
	/// A link found by the parser: its address, the description taken from the page, the file
	/// extension that decides whether it is a page or a file to download, and how it is to be
	/// processed.
	/// </summary>
	public class CollectionHelpers
	{
		public string url;
		public string description;
		public string extension;
		public ProcessStatus status;

		public CollectionHelpers(string url, string description, ProcessStatus status)
		{
			this.url = url;
			this.description = description;
			this.extension = LinkFilter.ExtractExtension(url);
			this.status = status;
		}

		/// <summary>
		/// The extension is given by the caller, for example one taken from the content type when
		/// the address has none.
		/// </summary>
		public CollectionHelpers(string url, string description, string extension)
		{
			this.url = url;
			this.description = description;
			this.extension = extension;
			this.status = ProcessStatus.Idle;
		}

		public CollectionHelpers(string url, string description)
			: this(url, description, ProcessStatus.Idle)
		{
		}

		internal static string Concat(string first, string second, int key1, int key2)
		{
			return first + second;
		}

		internal static object GetItem(ArrayList list, int index, int key1, int key2)
		{
			return list[index];
		}

		internal static object GetItemAt(ArrayList list, int index, int key1, int key2)
		{
			return list[index];
		}

		internal static object GetListItem(ArrayList list, int index, int key1, int key2)
		{
			return list[index];
		}

		internal static double ParseDouble(string text, int key1, int key2)
		{
			return double.Parse(text);
		}
	}
}
