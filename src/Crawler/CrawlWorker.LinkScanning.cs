/*
 * Finds link-like values in page text and sends them through URL resolution and crawl filtering.
 * ParseLinks walks CSS-style text one character at a time and collects the contents of url(...)
 * and the target of @import, while SplitTokens collects quoted strings that contain a dot or
 * slash. Both produce UrlDepth entries that hold the raw text and its start index. ProcessEntries
 * resolves those entries against the current state's URL and referer and checks them with
 * LinkParser.ShouldCrawl. When Aborted and IsDeepSearch both hold, rejected links go to
 * RewriteLinks, which moves a running offset. The file also closes response streams, keeps a job
 * counter and loads cookies from project preferences.
 */
using System.Collections;
using System.Net;
using System.Text;
using Velrinia.WebSpider;

namespace Crawler
{
    public partial class CrawlWorker : IPausable
    {
        /// <summary>
        /// Input shorter than six characters returns at once. The index recorded for each value is
        /// valueStart, the index of the first character after the opening '(' or '"'. Entries are
        /// gathered lazily and handed to ProcessEntries as embedded links.
        /// </summary>
        protected void ParseLinks(string text, JobState jobState)
        {
            if (text == null || text.Length < 6)
            {
                return;
            }
            char closingChar = ')';
            bool inValue = false;
            ArrayList entries = null;
            int valueStart = 0;
            StringBuilder buffer = GetTagBuffer();
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (inValue)
                {
                    // A closing character right after a backslash counts as escaped and stays part
                    // of the value.
                    if (c != closingChar || text[i - 1] == '\\')
                    {
                        buffer.Append(c);
                        continue;
                    }
                    UrlDepth entry = new UrlDepth(buffer.ToString(), valueStart);
                    // ScanQuotedText takes the entry by ref and may change its Url, so the
                    // emptiness check is made after it runs.
                    ScanQuotedText(ref entry);
                    if (entry.Url.Length > 0)
                    {
                        if (entries == null)
                        {
                            entries = new ArrayList();
                        }
                        entries.Add(entry);
                    }
                    inValue = false;
                    // Each value gets a fresh buffer so text from the previous value never leaks
                    // into the next.
                    buffer = GetTagBuffer();
                    continue;
                }
                // Matches when the three characters before '(' spell url. For "url(a.png)", '(' is
                // at 3, so valueStart is 4 and the value ends at the next unescaped ')'.
                if (c == '(' && i >= 3 && text[i - 3] == 'u' && text[i - 2] == 'r' && text[i - 1] == 'l')
                {
                    inValue = true;
                    valueStart = i + 1;
                    closingChar = ')';
                }
                // Requiring i + 10 < text.Length keeps the six letter checks below, and the
                // characters after them, inside the string.
                if (c != '@' || i + 10 >= text.Length)
                {
                    continue;
                }
                if (text[i + 1] != 'i' || text[i + 2] != 'm' || text[i + 3] != 'p' ||
                    text[i + 4] != 'o' || text[i + 5] != 'r' || text[i + 6] != 't')
                {
                    continue;
                }
                i += 7;
                // Because of the i++ in the condition, the loop stops with i one past the first
                // non-whitespace character, so text[i - 1] is that character.
                while (i < text.Length && ControlHelpers2.IsWhitespaceChar(text[i++], 845, 856))
                {
                }
                if (text[i - 1] == '"')
                {
                    inValue = true;
                    valueStart = i;
                    // The value starts right after the quote. The i-- cancels the for loop's
                    // increment, so the first value character is read in value mode.
                    closingChar = '"';
                    i--;
                }
                else if (text[i - 1] == 'u' && i + 2 < text.Length && text[i] == 'r' && text[i + 1] == 'l' && text[i + 2] == '(')
                {
                    // With i on 'r', this i++ plus the loop increment land on '(', where the url(
                    // check above opens the value.
                    i++;
                }
            }
            if (entries != null && entries.Count != 0)
            {
                ProcessEntries(entries, text.Length, jobState, true);
            }
        }

        protected void ParseStartPage()
        {
            // The decoded argument names the element whose body is read. JobState.Idle is the
            // amount ProcessEntries subtracts when it computes offsets.
            ParseLinks(ReadElementBody(SpiderResponse.DecodeString(1548444451, 4)), JobState.Idle);
        }

        protected void ProcessJobUrl()
        {
            // Work goes on only when Aborted is set.
            if (!this.Aborted)
            {
                return;
            }
            string url = FilterRuleCollection.NormalizePath(Job.url, 98, 82);
            // If the normalized job URL contains either decoded substring, the rest of the
            // response is read to the end and saved as a file. Otherwise a single element value is
            // extracted.
            if (SystemHelpers.FindIndex(url, LoginForm.DecodeString(1304427860, 6), 894, 843) != -1 ||
                SystemHelpers.FindIndex(url, OptionsForm2.DecodeSecondString(338548587, 6), 858, 879) != -1)
            {
                while (this.ReadNextByte() != -1)
                {
                }
                SaveFile();
            }
            else
            {
                ExtractElementValue(SpiderResponse.DecodeString(1548444449, 6));
            }
        }

        /// <summary>
        /// A null list is ignored, which covers SplitTokens finding nothing.
        /// </summary>
        protected void ProcessEntries(ArrayList entries, int length, JobState jobState, bool isEmbedded)
        {
            if (entries == null)
            {
                return;
            }
            int offset;
            if (this.Aborted && this.IsDeepSearch)
            {
                // The scanned text is taken to end at the end of ContentBytes, less the job
                // state's integer value. For example, 1000 content bytes, a 200-character text and
                // a state of 0 give offset 800, so an entry at index 15 maps to position 815.
                offset = this.ContentBytes.Count - length - (int)jobState;
            }
            else
            {
                offset = 0;
            }
            bool isRelative = false;
            foreach (UrlDepth entry in entries)
            {
                string text = entry.Url;
                if (!UrlHelper.HasSchemeBeforeQuery(entry.Url))
                {
                    // A URL with no scheme before its query is resolved against the current URL
                    // and referer.
                    text = UrlHelper.CombineUrl(this.state.Url, this.state.Referer, entry.Url);
                }

                CollectionHelpers candidate = new CollectionHelpers(text, null, isEmbedded && IsDeepSearch ? ProcessStatus.Failed : ProcessStatus.Idle);
                // isRelative is passed by ref and is not reset between entries, so a value
                // ShouldCrawl sets carries over to later entries.
                bool accepted = LinkParser.ShouldCrawl(ref candidate, AllowedPatterns, BlockedPatterns, ref isRelative);
                if (!accepted && this.Aborted && this.IsDeepSearch)
                {
                    // The raw entry URL, not the resolved one, is rewritten. Adding the return
                    // value to offset moves the positions of later entries to match the edit.
                    offset += this.RewriteLinks(entry.Url, isRelative, accepted, offset + entry.Depth, ProcessStatus.Completed);
                }
            }
        }

        protected void QueueLinks(string text, JobState jobState)
        {
            if (text == null)
            {
                return;
            }
            // Quoted tokens are queued as non-embedded, so they get ProcessStatus.Idle even in a
            // deep search.
            ProcessEntries(SplitTokens(text), text.Length, jobState, false);
        }

        /// <summary>
        /// Returns true if the value starts with ')', '}' or ';', ends with '(' or '=', or contains
        /// any ReservedWords entry at any position. A one-character value only gets the
        /// first-character test, because the else-if skips the last-character test at index 0.
        /// </summary>
        public static bool IsReservedWord(ref string value)
        {
            for (int i = 0; i < value.Length; i++)
            {
                if (i == 0)
                {
                    char c = value[0];
                    if (c == ')' || c == '}' || c == ';')
                    {
                        return true;
                    }
                }
                else if (i == value.Length - 1)
                {
                    char c2 = value[i];
                    if (c2 == '(' || c2 == '=')
                    {
                        return true;
                    }
                }
                int j = 0;
                while (j < ReservedWords.Length)
                {
                    string text = ReservedWords[j];
                    // This check skips a word that would run past the end of the value.
                    if (value.Length - i - text.Length >= 0)
                    {
                        int num;
                        for (num = 0; num < text.Length; num++)
                        {
                            if (value[i + num] != text[num])
                            {
                                break;
                            }
                        }
                        if (num >= text.Length)
                        {
                            return true;
                        }
                    }
                    j++;
                }
            }
            return false;
        }

        public static ArrayList SplitTokens(string text)
        {
            // Returns null, not an empty list, when no token qualifies.
            char quote = '?';
            int start = -1;
            bool inQuote = false;
            bool looksLikePath = false;
            ArrayList arrayList = null;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (inQuote && (c == '.' || c == '/'))
                {
                    looksLikePath = true;
                }
                if (c != '\'' && c != '"')
                {
                    continue;
                }
                // Only the same quote character that opened the string can close it. A ' inside
                // "..." opens a new string instead, so an address quoted inside a script string,
                // such as the href in '<a href="x.htm">', becomes its own token.
                if (inQuote && c == quote)
                {
                    if (looksLikePath)
                    {
                        // A token needs at least two characters. For "a/b" with the quote at 0,
                        // start is 1 and i is 4, so the token is a/b.
                        if (i - start > 1)
                        {
                            string token = text.Substring(start, i - start);
                            if (!IsReservedWord(ref token))
                            {
                                if (arrayList == null)
                                {
                                    arrayList = new ArrayList();
                                }
                                arrayList.Add(new UrlDepth(token, start));
                            }
                        }
                        looksLikePath = false;
                    }
                    inQuote = false;
                    continue;
                }
                // Any other quote character, or the first quote seen, opens a new string. The
                // index after it becomes the token start, and the new string starts with no path
                // character seen.
                quote = c;
                start = i + 1;
                inQuote = true;
                looksLikePath = false;
            }
            return arrayList;
        }

        public void CloseStreams()
        {
            // Each close has its own try block, so a failure closing the response still lets the
            // stream close. Both fields are nulled in every case.
            try
            {
                if (Response != null)
                {
                    Response.Close();
                }
            }
            catch
            {
            }
            try
            {
                if (ResponseStream != null)
                {
                    ResponseStream.Close();
                }
            }
            catch
            {
            }

            ResponseStream = null;
            Response = null;
        }

        /// <summary>
        /// These three members read, reset and increment JobCount.
        /// </summary>
        public int GetItemCount()
        {
            return this.JobCount;
        }

        public void ResetItemCount()
        {
            this.JobCount = 0;
        }

        protected void IncrementItemCount()
        {
            this.JobCount++;
        }

        /// <summary>
        /// Does nothing unless the project's cookie preference accepts and returns cookies. The
        /// static Cookies container is created once and shared.
        /// </summary>
        public static void LoadCookies(ProjectContext project)
        {
            if (project == null)
            {
                return;
            }
            CookiePreference cookiePreference = project.preferences.GetCookiePreference();
            if (cookiePreference == null || !cookiePreference.shouldAcceptAndReturnCookies)
            {
                return;
            }
            if (Cookies == null)
            {
                Cookies = new CookieContainer();
            }
            if (cookiePreference.shouldImportInternetExplorerCookies)
            {
                // Start(project) runs when the import flag is set, before any custom cookies are
                // added.
                Start(project);
            }
            if (cookiePreference.shouldUseCustomCookies && cookiePreference.customCookies != null)
            {
                Cookie[] array = cookiePreference.customCookies;
                for (int i = 0; i < array.Length; i++)
                {
                    // Each custom cookie is added in its own try, so one the container rejects is
                    // skipped and the rest are still added.
                    try
                    {
                        Cookies.Add(array[i]);
                    }
                    catch
                    {
                    }
                }
            }
        }
    }
}
