/*
 * Splits a list of URL strings into those whose host equals the host of a start URL and all the
 * rest. The constructor fixes the base host, and Clear performs the split by appending to two
 * lists that GetItems and GetErrors then return. Those lists stay empty until Clear runs, and they
 * are not reset, so a second call adds every entry again. The remaining static helpers forward one
 * value to a framework member.
 */
using System;
using System.IO;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Web.Mail;
using SHDocVw;
using System.Management;

using Velrinia.WebSpider;

namespace Crawler
{
	public class LinkClassifier : IResultCollection
	{
		protected ArrayList		    links;
		protected string			baseHost;
		protected ArrayList		    internalLinks;
        protected ArrayList         externalLinks;
        
        public LinkClassifier(ArrayList links, string startUrl)
        {
            this.links = links;
            // new Uri(startUrl) throws for a relative or malformed start URL, so a bad start URL
            // fails at construction rather than inside Clear.
            this.baseHost = SizeRange.GetUriHost(new Uri(startUrl), 687, 683);
            this.internalLinks = new ArrayList();
            this.externalLinks = new ArrayList();
        }

        public void Clear()
        {
            Uri uri = null;

            // Count is read once, so the loop assumes the links list does not change while it
            // runs.
            int count = this.links.Count;

            for (int i = 0;	i < count;	i++)
            {
                try
                {
                    // A null entry, a non-string entry or a string that is not an absolute URI
                    // throws here; the empty catch lets it fall through to the external list.
                    uri = new Uri(((string)(this.links[i])));
                    if (uri.Host == this.baseHost)
                    {
                        internalLinks.Add(this.links[i]);
                        continue;
                    }
                }
                catch
                {
                }
                // Reached both for a different host and for any entry that failed to parse.
                externalLinks.Add(this.links[i]);
            }
        }


        public System.Collections.ArrayList GetItems()
		{
			return this.internalLinks;
		}

		public ArrayList GetErrors()
		{
			return this.externalLinks;
		}

        internal static Color PickColor(int key1, int key2)
        {
            // Only a key pair whose XOR is 117 yields ControlText, e.g. key1 = 100, key2 = 17
            // (1100100 ^ 0010001 = 1110101); any other pair gives Transparent.
            if ((key2 ^ key1) == 117)
                return SystemColors.ControlText;
            return Color.Transparent;
        }

        internal static void AddTextChangedHandler(Control control, EventHandler handler, int key1, int key2)
        {
            control.TextChanged += handler;
        }

        internal static string ReplaceOrJoin(string text, string first, string second, int key1, int key2)
        {
            // An XOR of 23 concatenates instead of replacing: key1 = 20, key2 = 3 with text "ab",
            // first "b", second "c" gives "abbc" rather than "ac".
            if ((key2 ^ key1) == 23)
                return string.Concat(text, first, second);
            return text.Replace(first, second);
        }

        internal static void SetMultiline(TextBoxBase textBox, bool multiline, int key1, int key2)
        {
            textBox.Multiline = multiline;
        }

        internal static string ReadLineFrom(TextReader reader, int key1, int key2)
        {
            return reader.ReadLine();
        }

        internal static string FormatText(string format, object arg, int key1, int key2)
        {
            return string.Format(format, arg);
        }

        internal static void SetFormIcon(Form form, Icon icon, int key1, int key2)
        {
            form.Icon = icon;
        }

        internal static void SetMailBody(MailMessage message, string body, int key1, int key2)
        {
            message.Body = body;
        }

        internal static Icon GetWarningIcon(int key1, int key2)
        {
            return SystemIcons.Warning;
        }

        internal static Image LoadImageFile(string fileName, int key1, int key2)
        {
            // Image.FromFile keeps the file locked until the returned image is disposed.
            return Image.FromFile(fileName);
        }

        internal static int GetMouseY(MouseEventArgs e, int key1, int key2)
        {
            return e.Y;
        }
	}
}
