/*
 * Scans HTML one byte at a time, one byte per char, to find the links, base, charset and language
 * in each tag of a page. ReadTagName reads a tag name. ParseLinks then reads the tag's attributes
 * by calling ReadAttributeValue and ReadQuotedValue in turn, and builds a full URL from state.Url
 * for LinkParser.ShouldCrawl. ReadElementBody and ExtractElementValue read element bodies, and the
 * latter calls ParseLinks again for inner tags. The readers share two state buffers, which each
 * call empties, and put back a byte or a whole tag through PendingByte and PendingTag.
 */
using System;
using System.Collections;
using System.Text;
using Velrinia.Application.WebSpiderFamily.UserInterface.Model;
using Velrinia.WebSpider;

namespace Crawler
{
	public partial class CrawlWorker : IPausable
	{
		/// <summary>
		/// The tag name picks one of several branches. Branches that find a link leave it in uri
		/// and fall through to the shared tail, which resolves and submits it; the others return on
		/// their own. path.IsSaved means the tag already ended, so no attribute is read.
		/// </summary>
		protected void ParseLinks(ref PathFlag path)
		{
			if (path.Path == null)
			{
				return;
			}

			string tagName = FilterRuleCollection.NormalizePath(path.Path, 547, 531);
			ArrayList tags = LinkTags.GetTags(tagName);
			string attributeName;

			if (tags == null)
			{
				// While Aborted and ByteCount is -1, one name is handled specially: the rest of
				// the tag is skipped up to byte 62 ('>') and ByteCount takes the current length of
				// ContentBytes.
				if (Aborted && state.ByteCount == -1 && PreferenceForm.IsEqual(tagName, DownloadManager.DecryptString(806475825, 6), 309, 381))
				{
					if (!path.IsSaved)
					{
						int value;
						do
						{
							value = ReadNextByte();
						}
						while (value != -1 && value != 62);
					}
					state.ByteCount = StringTable.GetListCount(ContentBytes, 998, 924);
					return;
				}

				// Here only two kinds of attribute matter: one name goes to the string overload of
				// ParseLinks, and with ParseScripts a name longer than two characters that starts
				// with "on" goes to QueueLinks. Either one returns and leaves the remaining
				// attributes unread.
				while (!path.IsSaved && (attributeName = ReadAttributeValue()) != null)
				{
					attributeName = FilterRuleCollection.NormalizePath(attributeName, 612, 596);
					path = ReadQuotedValue();
					if (PreferenceForm.IsEqual(attributeName, MainPresenter.StatusWorker.LookupText(61049659, 8), 659, 731))
					{
						ParseLinks(path.Path, JobState.Pending);
						return;
					}
					if (ParseScripts
						&& AppMainMenu.GetStringLength(attributeName, 799, 771) > 2
						&& UrlHelper.GetCharAt(attributeName, 0, 799, 776) == 'o'
						&& UrlHelper.GetCharAt(attributeName, 1, 380, 363) == 'n')
					{
						QueueLinks(path.Path, JobState.Pending);
						return;
					}
				}
				return;
			}

			string uri = null;
			string baseValue = null;
			string description = null;
			// linkPosition stays -1 unless a branch works out where the link text sits in
			// ContentBytes.
			int linkPosition = -1;

			if (PreferenceForm.IsEqual(tagName, OptionsForm2.DecodeString(708809777, 6), 99, 43))
			{
				while (!path.IsSaved && (attributeName = ReadAttributeValue()) != null)
				{
					if (PreferenceForm.IsEqual(FilterRuleCollection.NormalizePath(attributeName, 676, 660), PrivacyPreference.DecodeString(540450792, 2), 186, 242))
					{
						if (Aborted && IsDeepSearch)
						{
							// Byte 120 is inserted after the last byte that is not space, CR, LF
							// or tab, and the search starts two bytes before the end. Example:
							// with 20 bytes, bytes 17 and 18 are whitespace and byte 16 is a
							// letter, so position stops at 16 and the insert lands at 17.
							int position = StringTable.GetListCount(ContentBytes, 143, 245) - 2;
							while (position > -1)
							{
								byte current = (byte)CollectionHelpers.GetItemAt(ContentBytes, position, 265, 322);
								if (current != 32 && current != 13 && current != 10 && current != 9)
								{
									break;
								}
								position--;
							}
							SpiderResponse.InsertItem(ContentBytes, position + 1, (byte)120, 118, 73);
						}
						path = ReadQuotedValue();
						state.Url = UrlHelper.GetBaseDirectory(path.Path);
					}
					else
					{
						path = ReadQuotedValue();
					}
				}
				return;
			}

			if (PreferenceForm.IsEqual(tagName, ProxyServerOptions.DecryptString(600300540, 3), 1005, 933))
			{
				// The loop leaves only by return or by the break that keeps a URL; an attribute
				// without a value is skipped.
				while (true)
				{
					if (path.IsSaved || (attributeName = ReadAttributeValue()) == null)
					{
						return;
					}
					path = ReadQuotedValue();
					if (path.Path == null)
					{
						continue;
					}
					attributeName = FilterRuleCollection.NormalizePath(attributeName, 372, 324);

					if (AppMainMenu.GetStringLength(attributeName, 459, 471) == 7
						&& ControlHelpers3.StartsWithText(attributeName, ProxyServerOptions.DecryptString(600300034, 4), 463, 400))
					{
						state.Charset = path.Path;
						continue;
					}

					// The header name is classed by its length and letters. Twelve characters with
					// t/T at index 8 and y/Y at 9 give kind 1, sixteen with l/L at 8 and g/G at 11
					// give kind 2, and anything else returns.
					if (ControlHelpers3.StartsWithText(attributeName, ProxyServerOptions.DecryptString(600300039, 4), 302, 369))
					{
						string headerName = path.Path;
						int headerKind = 0;
						int headerLength = AppMainMenu.GetStringLength(headerName, 960, 988);
						if (headerLength == 12)
						{
							char eighth = UrlHelper.GetCharAt(headerName, 8, 803, 820);
							char ninth = UrlHelper.GetCharAt(headerName, 9, 1015, 992);
							if ((eighth == 't' || eighth == 'T') && (ninth == 'y' || ninth == 'Y'))
							{
								headerKind = 1;
							}
						}
						else if (headerLength == 16)
						{
							char eighth = UrlHelper.GetCharAt(headerName, 8, 205, 218);
							char eleventh = UrlHelper.GetCharAt(headerName, 11, 190, 169);
							if ((eighth == 'l' || eighth == 'L') && (eleventh == 'g' || eleventh == 'G'))
							{
								headerKind = 2;
							}
						}

						if (headerKind == 0)
						{
							return;
						}

						// The header value must be in the very next attribute, under a name with
						// the given prefix; any other order returns without effect.
						attributeName = ReadAttributeValue();
						if (attributeName == null
							|| !ControlHelpers3.StartsWithText(FilterRuleCollection.NormalizePath(attributeName, 833, 881), DownloadManager.DecryptString(806476746, 4), 911, 976))
						{
							return;
						}

						path = ReadQuotedValue();
						if (path.Path == null)
						{
							return;
						}

						if (headerKind == 2)
						{
							state.Language = path.Path;
							return;
						}

						// The search runs on a normalized copy, but the charset is cut from the
						// original value at the match plus eight, so normalizing must not shift
						// positions.
						string content = FilterRuleCollection.NormalizePath(path.Path, 187, 139);
						int charsetIndex = SystemHelpers.FindIndex(content, LoginForm.DecodeString(1304427809, 3), 839, 882);
						if (charsetIndex != -1)
						{
							state.Charset = ProxyServerOptions.SubstringFrom(path.Path, charsetIndex + 8, 531, 541);
						}
						return;
					}

					// The three characters before '=' must read URL or url, not mixed case.
					// Example: in "5; URL=next.html", '=' is at 6 and indices 3 to 5 read URL, so
					// SubstringFrom gets index 7. equalsIndex > 2 keeps index minus 3 from going
					// negative.
					if (PreferenceForm.IsEqual(attributeName, OptionsForm2.DecodeString(708809780, 4), 940, 996))
					{
						int equalsIndex = CharSearch.IndexOf(path.Path, '=', 75, 41);
						if (equalsIndex > 2)
						{
							char first = UrlHelper.GetCharAt(path.Path, equalsIndex - 3, 853, 834);
							char second = UrlHelper.GetCharAt(path.Path, equalsIndex - 2, 711, 720);
							char third = UrlHelper.GetCharAt(path.Path, equalsIndex - 1, 23, 0);
							if ((first == 'U' && second == 'R' && third == 'L')
								|| (first == 'u' && second == 'r' && third == 'l'))
							{
								uri = ProxyServerOptions.SubstringFrom(path.Path, equalsIndex + 1, 43, 37);
								if (ContentBytes != null)
								{
									// The link is taken to end one byte before the end of
									// ContentBytes; with 200 bytes and a 9-character uri, the
									// position is 190.
									linkPosition = StringTable.GetListCount(ContentBytes, 52, 78) - AppMainMenu.GetStringLength(uri, 19, 15) - 1;
								}
								break;
							}
						}
					}
				}
			}
			else if (PreferenceForm.IsEqual(tagName, OptionsForm2.DecodeSecondString(338548606, 4), 926, 982))
			{
				while (!path.IsSaved && (attributeName = ReadAttributeValue()) != null)
				{
					path = ReadQuotedValue();
					if (path.Path == null)
					{
						continue;
					}
					attributeName = FilterRuleCollection.NormalizePath(attributeName, 783, 831);
					// A later attribute of the same name overwrites uri and its position.
					if (PreferenceForm.IsEqual(attributeName, PrivacyPreference.DecodeString(540450795, 1), 289, 361))
					{
						uri = path.Path;
						if (ContentBytes != null)
						{
							linkPosition = StringTable.GetListCount(ContentBytes, 356, 286) - AppMainMenu.GetStringLength(uri, 282, 262) - 1;
						}
					}
					else if (PreferenceForm.IsEqual(attributeName, PrivacyPreference.DecodeString(540450773, 6), 364, 292))
					{
						// tagName is replaced when the value has at most four characters, or
						// neither starts with 't' nor ends with the suffix. The new name then
						// decides the status chosen after the loops.
						if (AppMainMenu.GetStringLength(path.Path, 466, 462) <= 4
							|| (UrlHelper.GetCharAt(path.Path, 0, 82, 69) != 't'
								&& !MainPresenter.StatusWorker.HasSuffix(path.Path, StringTable.DecodeString(1548161107, 1), 121, 23)))
						{
							tagName = SpiderResponse.DecodeString(1548444450, 5);
						}
					}
				}
			}
			else
			{
				// Each attribute is compared with every LinkTag of this name, first its link
				// attribute and then its base attribute, and the first match wins.
				while (!path.IsSaved && (attributeName = ReadAttributeValue()) != null)
				{
					attributeName = FilterRuleCollection.NormalizePath(attributeName, 816, 768);
					path = ReadQuotedValue();

					bool matched = false;
					// The enumerator is disposed in finally when it is IDisposable, as foreach
					// would do.
					IEnumerator enumerator = BrowserView.GetItemsEnumerator(tags, 843, 891);
					try
					{
						while (enumerator.MoveNext())
						{
							LinkTag linkTag = (LinkTag)enumerator.Current;
							if (PreferenceForm.IsEqual(attributeName, linkTag.uriAttName, 317, 373))
							{
								uri = path.Path;
								// A value over ten characters with ':' at index 10, 'a' at 1 and
								// 3, and 'i' at 7 is queued through QueueLinks instead. uri is
								// then cleared so the tail does not treat it as a link.
								if (ParseScripts
									&& AppMainMenu.GetStringLength(uri, 242, 238) > 10
									&& UrlHelper.GetCharAt(uri, 10, 681, 702) == ':'
									&& UrlHelper.GetCharAt(uri, 1, 454, 465) == 'a'
									&& UrlHelper.GetCharAt(uri, 3, 281, 270) == 'a'
									&& UrlHelper.GetCharAt(uri, 7, 608, 631) == 'i')
								{
									QueueLinks(uri, JobState.Pending);
									uri = null;
								}
								if (Aborted && IsDeepSearch && uri != null)
								{
									linkPosition = StringTable.GetListCount(ContentBytes, 142, 244) - AppMainMenu.GetStringLength(uri, 290, 318) - 1;
								}
								matched = true;
								break;
							}

							if (PreferenceForm.IsEqual(attributeName, linkTag.baseAttName, 788, 860))
							{
								baseValue = path.Path;
								// In deep search, a base value is rewritten at once when
								// MarkVisited returns true, with its own position and Idle status.
								if (Aborted && IsDeepSearch && LinkParser.MarkVisited(baseValue))
								{
									RewriteLinks(baseValue, false, false, StringTable.GetListCount(ContentBytes, 1022, 900) - AppMainMenu.GetStringLength(baseValue, 327, 347) - 1, ProcessStatus.Idle);
								}
								matched = true;
								break;
							}
						}
					}
					finally
					{
						IDisposable disposable = enumerator as IDisposable;
						if (disposable != null)
						{
							disposable.Dispose();
						}
					}

					if (matched)
					{
						continue;
					}

					// These are the same two checks as for tags without entries, but here the loop
					// continues afterward.
					if (PreferenceForm.IsEqual(attributeName, MainPresenter.StatusWorker.LookupText(61049652, 7), 757, 701))
					{
						ParseLinks(path.Path, JobState.Pending);
					}
					else if (ParseScripts
						&& AppMainMenu.GetStringLength(attributeName, 202, 214) > 2
						&& UrlHelper.GetCharAt(attributeName, 0, 930, 949) == 'o'
						&& attributeName[1] == 'n')
					{
						QueueLinks(path.Path, JobState.Pending);
						if (uri != null)
						{
							int colonIndex = uri.IndexOf(':');
							if (colonIndex != -1 && colonIndex + 1 < uri.Length && uri[colonIndex + 1] != '/')
							{
								uri = null;
							}
						}
					}
				}

				// Only the first LinkTag decides whether a body is read. One name has its body
				// parsed for links, another is queued when ParseScripts is set, and any other body
				// is decoded as description text.
				if (((LinkTag)tags[0]).hasDescription)
				{
					if (tagName.Equals(MainPresenter.StatusWorker.LookupText(61049653, 6)))
					{
						description = ReadElementBody(tagName);
						ParseLinks(description, JobState.Failed);
					}
					else if (ParseScripts && tagName.Equals(LoginForm.DecodeString(1304427819, 6)))
					{
						description = ReadElementBody(tagName);
						QueueLinks(description, JobState.Completed);
					}
					else
					{
						description = ExtractElementValue(tagName);
					}
				}
			}

			if (uri == null)
			{
				return;
			}

			uri = uri.Trim();
			string url = uri;
			if (baseValue != null)
			{
				StringBuilder builder = GetTextBuffer();
				if (!UrlHelper.HasSchemeBeforeQuery(baseValue))
				{
					builder.Append(state.Url);
				}
				builder.Append(baseValue);
				builder.Append('/');
				builder.Append(uri);
				url = builder.ToString();
			}
			else if (!UrlHelper.HasSchemeBeforeQuery(uri))
			{
				url = UrlHelper.CombineUrl(state.Url, state.Referer, uri);
			}

			if (description != null)
			{
				description = description.Trim();
				if (description.Length == 0)
				{
					description = null;
				}
			}

			// In deep search, the tag name, possibly replaced above, can raise the status from
			// Idle.
			ProcessStatus status = ProcessStatus.Idle;
			if (IsDeepSearch)
			{
				if (tagName.Equals(LoginForm.DecodeString(1304427836, 5)))
				{
					status = ProcessStatus.Paused;
				}
				else if (tagName.Equals(LoginForm.DecodeString(1304427820, 1)) || tagName.Equals(OptionsForm2.DecodeSecondString(338548604, 6)))
				{
					status = ProcessStatus.Running;
				}
			}

			CollectionHelpers entry = new CollectionHelpers(url, description, status);
			bool filtered = false;
			// entry is passed by ref, so RewriteLinks receives the status that ShouldCrawl left in
			// it.
			bool accepted = LinkParser.ShouldCrawl(ref entry, AllowedPatterns, BlockedPatterns, ref filtered);

			if (Aborted && IsDeepSearch)
			{
				RewriteLinks(uri, filtered, accepted, linkPosition, entry.status);
			}
		}

		/// <summary>
		/// Empties and returns the buffer that link texts are built in.
		/// </summary>
		protected StringBuilder GetTextBuffer()
		{
			// Any holder of this builder sees it emptied on the next call, so results are copied
			// out with ToString first.
			state.ResponseText.Length = 0;
			return state.ResponseText;
		}

		/// <summary>
		/// Empties and returns the buffer that tag names and attribute values are read into.
		/// </summary>
		protected StringBuilder GetTagBuffer()
		{
			// The name and value readers share this buffer, so ReadQuotedValue would overwrite a
			// name that was not already copied out.
			state.HeaderText.Length = 0;
			return state.HeaderText;
		}

		/// <summary>
		/// Reads the name of the tag whose '&lt;' was just read. IsSaved tells that the tag ended
		/// with its name. A comment is skipped whole, and a '&lt;' that starts no name gives a null
		/// name.
		/// </summary>
		protected PathFlag ReadTagName()
		{
			PathFlag tag = PendingTag;
			if (tag.Path != null)
			{
				PendingTag = new PathFlag(null, false);
				return tag;
			}

			StringBuilder name = GetTagBuffer();
			int value = ReadNextByte();
			// A '/' is kept only as the first character, so </p> yields "/p", while the '/' in
			// <br/> ends the name.
			while (value != -1 && value != '>' && !char.IsWhiteSpace((char)value) && (value != '/' || name.Length == 0))
			{
				name.Append((char)value);
				if (name.Length == 3 && name[0] == '!' && name[1] == '-' && name[2] == '-')
				{
					// The comment ends at the first "-->".
					int previous = 0;
					int beforePrevious = 0;
					// previous and beforePrevious start at 0, so "<!-->" does not end the comment,
					// but "<!---->" does.
					while ((value = ReadNextByte()) != -1 && (value != '>' || previous != '-' || beforePrevious != '-'))
					{
						beforePrevious = previous;
						previous = value;
					}
					return new PathFlag(null, true);
				}
				value = ReadNextByte();
			}

			// The '/' of an empty tag such as <br/> is left for ReadAttributeValue, which skips it.
			if (value == '/')
			{
				PendingByte = value;
			}
			return new PathFlag(name.Length == 0 ? null : name.ToString(), value == -1 || value == '>');
		}

		/// <summary>
		/// Reads the name of the next attribute of the tag; the value is read by ReadQuotedValue.
		/// Returns null when the tag ends first.
		/// </summary>
		protected string ReadAttributeValue()
		{
			int value = ReadNextByte();
			while (value != -1 && (char.IsWhiteSpace((char)value) || value == '/'))
			{
				value = ReadNextByte();
			}
			if (value == -1 || value == '>')
			{
				return null;
			}

			StringBuilder name = GetTagBuffer();
			// The name comes back empty when '=' follows at once, as in "<a =x>".
			while (value != -1 && value != '=' && value != '>' && value != '/' && !char.IsWhiteSpace((char)value))
			{
				name.Append((char)value);
				value = ReadNextByte();
			}

			// The character that ended the name is read again by ReadQuotedValue.
			if (value == '=' || value == '>' || value == '/')
			{
				PendingByte = value;
			}
			return name.ToString();
		}

		/// <summary>
		/// Reads the value of the attribute just named, quoted or not, one character per byte.
		/// Path is null for an attribute without a value. IsSaved tells that the tag ended with
		/// the value.
		/// </summary>
		protected PathFlag ReadQuotedValue()
		{
			int value = ReadNextByte();
			while (value != -1 && char.IsWhiteSpace((char)value))
			{
				value = ReadNextByte();
			}
			// An attribute without '=' has no value. A '>' is put back for ReadAttributeValue, so
			// IsSaved is set only at end of stream.
			if (value != '=')
			{
				// What follows belongs to the next attribute or ends the tag.
				if (value != -1)
				{
					PendingByte = value;
				}
				return new PathFlag(null, value == -1);
			}

			value = ReadNextByte();
			while (value != -1 && char.IsWhiteSpace((char)value))
			{
				value = ReadNextByte();
			}

			StringBuilder text = GetTagBuffer();
			// A quoted value may hold spaces and '>'. The tag's '>' after it is left for
			// ReadAttributeValue, so IsSaved is set only at end of stream.
			if (value == '"' || value == '\'')
			{
				int quote = value;
				while ((value = ReadNextByte()) != -1 && value != quote)
				{
					text.Append((char)value);
				}
				return new PathFlag(text.ToString(), value == -1);
			}

			// The '>' or whitespace that ends an unquoted value is consumed, not put back.
			while (value != -1 && value != '>' && !char.IsWhiteSpace((char)value))
			{
				text.Append((char)value);
				value = ReadNextByte();
			}
			return new PathFlag(text.ToString(), value == -1 || value == '>');
		}

		/// <summary>
		/// Reads the body of the element up to and including its end tag, and returns the body one
		/// character per byte, so that positions in it match the kept page bytes. Without an end
		/// tag the rest of the page is read.
		/// </summary>
		protected string ReadElementBody(string tagName)
		{
			StringBuilder body = GetTextBuffer();
			// EndsWithText needs the end tag in lower case. Example: for tagName "b" and input
			// "x</B >", the match comes after "</B", those three characters are cut, " >" is
			// skipped, and the body is "x".
			string endTag = ("</" + tagName).ToLower();
			int value;
			while ((value = ReadNextByte()) != -1)
			{
				body.Append((char)value);
				if (EndsWithText(body, endTag))
				{
					body.Length -= endTag.Length;
					while (value != -1 && value != '>')
					{
						value = ReadNextByte();
					}
					break;
				}
			}
			return body.ToString();
		}

		/// <summary>
		/// Reads the text of the element up to its end tag and returns it decoded with the charset
		/// of the page. Tags inside the element are parsed for links as they come; a tag that
		/// opens another element of the same kind ends this one and is put back for the page
		/// scanner.
		/// </summary>
		protected string ExtractElementValue(string tagName)
		{
			// Raw bytes are gathered and decoded only at the end, so multi-byte characters
			// survive. Tags, comments and a nameless '<' are left out.
			ArrayList text = new ArrayList();
			string name = tagName.ToLower();
			int value;
			while ((value = ReadNextByte()) != -1)
			{
				if (value != '<')
				{
					text.Add((byte)value);
					continue;
				}

				PathFlag tag = ReadTagName();
				if (tag.Path == null)
				{
					continue;
				}
				string tagText = tag.Path.ToLower();
				// The rest of the end tag is skipped unless ReadTagName already reached its '>'.
				if (tagText == "/" + name)
				{
					while (!tag.IsSaved && value != -1 && value != '>')
					{
						value = ReadNextByte();
					}
					break;
				}
				// ReadTagName hands out the kept tag on its next call.
				if (tagText == name)
				{
					PendingByte = '<';
					PendingTag = tag;
					break;
				}
				ParseLinks(ref tag);
			}
			return EncodingResolver.ResolveEncoding(state.Charset, state.Language).GetString((byte[])text.ToArray(ByteType));
		}

		/// <summary>
		/// Only the builder's characters are lowered, so text must already be lower case; a builder
		/// shorter than text gives false.
		/// </summary>
		private static bool EndsWithText(StringBuilder builder, string text)
		{
			int start = builder.Length - text.Length;
			if (start < 0)
			{
				return false;
			}
			for (int i = 0; i < text.Length; i++)
			{
				if (char.ToLower(builder[start + i]) != text[i])
				{
					return false;
				}
			}
			return true;
		}
	}
}
