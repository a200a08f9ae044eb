/*
 * Sorts a list of page addresses by the size each one reports, using a SizeRange whose byte limits
 * of -1 mean no limit. The constructor stores the input list and the range in the jq snapshot and
 * starts empty accepted and rejected lists. Clear must run before GetItems and GetErrors hold any
 * results. MeasureTotalSize sums the reported sizes for any list, and the remaining static members
 * each forward one call to a framework property, event or method.
 */
#region

using System;
using System.Collections;
using System.Drawing;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Velrinia.WebSpider;

#endregion

namespace Crawler
{
    public class PageCrawler : IResultCollection
    {
        // Private Fields
        private PageInfo.PageSnapshot jq;

        // Public Constructors
        public PageCrawler(ArrayList entries, SizeRange range)
        {
            jq.Entries = entries;
            jq.Range = range;
            jq.Links = new ArrayList();
            jq.Pending = new ArrayList();
        }

        // Public Methods
        public void Clear()
        {
            WebResponse response;
            long num;
            long num2;
            long num3 = 0L;
            string text;
            // When both limits are -1, as a default SizeRange gives, nothing is filtered. No
            // request is made, and Links becomes the very same list object as Entries.
            if (jq.Range.GetFromBytes() == -1L && jq.Range.GetToBytes() == -1L)
            {
                jq.Links = jq.Entries;
                return;
            }
            int count = StringTable.GetListCount(jq.Entries, 860, 806);
            num = jq.Range.GetFromBytes();
            num2 = jq.Range.GetToBytes();
            int num4 = 0;
            // Each entry costs one request, and its response is closed right after its size is
            // read and before the entry is classed.
            while (num4 < count)
            {
                // Any failure while fetching or reading an entry is swallowed, so that entry lands
                // in neither list and the loop moves on.
                try
                {
                    text = WebRequestCreator.GetString(CollectionHelpers.GetItem(jq.Entries, num4, 730, 657), 742, 683);
                    response = OptionBinder.FetchResponse(UiHelpers.CreateWebRequest(text, 651, 725), 131, 148);
                    num3 = ProjectContext.GetContentLength(response, 700, 718);
                    Preferences.CloseResponse(response, 85, 3);
                    // With from 1024 and to 1048576, a size of 500 fails the lower test and
                    // 2000000 fails the upper one, so both go to Pending, while 50000 goes to
                    // Links. A to of -1 drops the upper test.
                    if (num > num3) {
                        jq.Pending.Add(text);
                    } else if ((num2 != -1L) && num2 < num3) {
                        jq.Pending.Add(text);
                    } else {
                        jq.Links.Add(text);
                    }
                } catch { }
                num4 += 1;
            }
        }

        public ArrayList GetItems()
        {
            return jq.Links;
        }

        /// <summary>
        /// Holds the entries Clear rejected for their size, not those whose request failed.
        /// </summary>
        public ArrayList GetErrors()
        {
            return jq.Pending;
        }

        public long MeasureTotalSize(ArrayList list)
        {
            int count = StringTable.GetListCount(list, 619, 529);
            long num2 = 0L;
            int num3 = 0;
            while (num3 < count)
            {
                var response = OptionBinder.FetchResponse(UiHelpers.CreateWebRequest(WebRequestCreator.GetString(CollectionHelpers.GetItem(list, num3, 697, 754), 413, 464), 43, 117), 279, 256);
                long num4 = ProjectContext.GetContentLength(response, 366, 284);
                // A size of -1 is left out of the sum, so sizes 100, -1 and 250 give 350. Unlike
                // Clear, no exception is caught here, so one failed request ends the call by
                // throwing.
                if (num4 != -1L)
                {
                    num2 += num4;
                }
                response.Close();
                num3++;
            }
            return num2;
        }

        internal static void SetUserName(NetworkCredential credential, string userName, int key1, int key2)
        {
            credential.UserName = userName;
        }

        internal static Size GetClientSize(Control control, int key1, int key2)
        {
            return control.ClientSize;
        }

        internal static Form GetActiveForm(int key1, int key2)
        {
            return Form.ActiveForm;
        }

        internal static string UriToString(Uri uri, int key1, int key2)
        {
            return uri.ToString();
        }

        internal static StringBuilder InsertText(StringBuilder builder, int index, string value, int key1, int key2)
        {
            return builder.Insert(index, value);
        }

        internal static void AddButtonClickHandler(ToolBar toolBar, ToolBarButtonClickEventHandler handler, int key1, int key2)
        {
            toolBar.ButtonClick += handler;
        }

        internal static bool MoveNextChar(CharEnumerator enumerator, int key1, int key2)
        {
            return enumerator.MoveNext();
        }

        internal static void SetImageList(ToolBar toolBar, ImageList imageList, int key1, int key2)
        {
            toolBar.ImageList = imageList;
        }
    }
}
