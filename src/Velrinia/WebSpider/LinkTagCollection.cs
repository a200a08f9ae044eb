using System;
using System.Collections;
using System.IO;

namespace Velrinia.WebSpider
{
	/// <summary>
	/// The tags the parser reads links from. Each tag name keys a list of LinkTag definitions, so
	/// one tag can carry links in several attributes.
	/// </summary>
	[Serializable]
	public partial class LinkTagCollection : ICloneable
	{
		public Hashtable linkTagTable;

		public LinkTagCollection()
		{
			this.linkTagTable = new Hashtable();
			this.RestoreDefaults();
		}

		/// <summary>
		/// The definitions for a tag name, or null when the tag carries no links.
		/// </summary>
		public ArrayList GetTags(string name)
		{
			return (ArrayList)this.linkTagTable[name];
		}

		public void AddLinkTag(LinkTag linkTag)
		{
			ArrayList list = this.GetTags(linkTag.name);
			if (list == null)
			{
				list = new ArrayList();
				this.linkTagTable[linkTag.name] = list;
			}
			list.Add(linkTag);
		}

		public void RemoveLinkTag(LinkTag linkTag)
		{
			ArrayList list = this.GetTags(linkTag.name);
			if (list != null)
			{
				list.Remove(linkTag);
				if (list.Count == 0)
				{
					this.linkTagTable.Remove(linkTag.name);
				}
			}
		}

		/// <summary>
		/// Replaces the definitions with the standard link-carrying tags of HTML.
		/// </summary>
		public void RestoreDefaults()
		{
			this.linkTagTable.Clear();
			this.AddLinkTag(new LinkTag("a", "href", null, true));
			this.AddLinkTag(new LinkTag("area", "href", null, false));
			this.AddLinkTag(new LinkTag("link", "href", null, false));
			this.AddLinkTag(new LinkTag("img", "src", null, false));
			this.AddLinkTag(new LinkTag("frame", "src", null, false));
			this.AddLinkTag(new LinkTag("iframe", "src", null, false));
			this.AddLinkTag(new LinkTag("script", "src", null, false));
			this.AddLinkTag(new LinkTag("embed", "src", null, false));
			this.AddLinkTag(new LinkTag("input", "src", null, false));
			this.AddLinkTag(new LinkTag("body", "background", null, false));
			this.AddLinkTag(new LinkTag("applet", "code", "codebase", false));
		}

		/// <summary>
		/// Takes over the definitions of another collection.
		/// </summary>
		public void CopyFrom(LinkTagCollection other)
		{
			this.linkTagTable = ((LinkTagCollection)other.Clone()).linkTagTable;
		}

		public object Clone()
		{
			LinkTagCollection copy = (LinkTagCollection)this.MemberwiseClone();
			copy.linkTagTable = new Hashtable();
			foreach (DictionaryEntry entry in this.linkTagTable)
			{
				ArrayList list = new ArrayList();
				foreach (LinkTag linkTag in (ArrayList)entry.Value)
				{
					list.Add(linkTag.Clone());
				}
				copy.linkTagTable[entry.Key] = list;
			}
			return copy;
		}

		internal static void ReleaseStream(Stream stream, int key1, int key2)
		{
			stream.Close();
		}
	}
}
