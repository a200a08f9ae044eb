using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;

using System.Web;
using System.Web.Mail;

using System.Net;
using System.Net.Sockets;
using System.Management;
using AxSHDocVw;
using SHDocVw;

namespace Crawler
{
	public class FileFilter
	{
		private PageCrawler2.SettingsState state;
		public bool Enabled 
		{
			get 
			{
				return this.state.enabled;
			}
			set 
			{
				this.state.enabled = value;
			}
		}

		/// <summary>
		/// Returns false as soon as any considered rule matches, so one match vetoes the text
		/// whatever the other rules say. Returns true only if at least one rule was considered and
		/// none matched; with no rules, or none considered, the result is false.
		/// </summary>
		public virtual bool Matches(string text, bool checkNegated) 
		{
			bool result = false;
			if(this.state.rules.Count > 0)
			{
				foreach (FilterRule r in this.state.rules) 
				{
					// With checkNegated the Negated flag alone picks the rules and Active is
					// ignored; without it only Active picks them and Negated is ignored.
					if (checkNegated == true) 
					{
						if (r.Negated == true) 
						{
							// Throws if the rule's Pattern was never set, because the compiled
							// regex is then null.
							if (r.GetCompiledPattern().IsMatch(text) == true) 
							{
								return false;
							}
							result = true;
						}
					}
					else 
					{
						if (r.Active == true) 
						{
							if (r.GetCompiledPattern().IsMatch(text) == true) 
							{
								return false;
							}
							result = true;
						}
					}
				}
			}
			return result;
		}

		public FilterRuleCollection Rules 
		{
			get 
			{
				return this.state.rules;
			}
		}

		public FileFilter()
		{
			this.state.enabled = false;
			// Rules is never left null, so Matches can read Count without a check.
			this.state.rules = null;
			this.state.rules =  new FilterRuleCollection();
		}

		public FileFilter(FilterRuleCollection rules)
		{
			this.state.enabled = false;
			this.state.rules = null;
			// The passed collection is kept as is, not copied, so later changes by the caller show
			// up here. A null argument makes Matches throw.
			this.state.rules = rules;
		}

        internal static void SetControlVisible(Control control, bool value, int keyA, int keyB) => control.Visible = value;

        internal static string JoinLines(string[] value, int keyA, int keyB) => string.Concat(value);

        internal static bool ContainsItem(ArrayList arrayList, object value, int keyA, int keyB) => arrayList.Contains(value);
        internal static void MoveFile(string sourceFileName, string destFileName, int keyA, int keyB) => File.Move(sourceFileName, destFileName);

        internal static Bitmap ConvertIconToBitmap(Icon icon, int keyA, int keyB) => icon.ToBitmap();

        internal static string ToUpperText(string s, int keyA, int keyB) => s.ToUpper();

        internal static System.Security.Cryptography.ICryptoTransform CreateDecryptorFor(System.Security.Cryptography.SymmetricAlgorithm symmetricAlgorithm, int keyA, int keyB) => symmetricAlgorithm.CreateDecryptor();

        internal static void SetRequestOptions(HttpWebRequest request, bool value, int keyA, int keyB)
        {
            // The XOR of the two keys picks the property: 98 sets Pipelined, and any other value
            // sets KeepAlive.
            if ((keyA ^ keyB) == 98)
                request.Pipelined = value;
            else
                request.KeepAlive = value;
        }

        internal static DateTime AddDaysTo(ref DateTime dateTime, double days, int keyA, int keyB) => dateTime.AddDays(days);

        internal static void SetCancel(CancelEventArgs cancelEventArgs, bool cancel, int keyA, int keyB) => cancelEventArgs.Cancel = cancel;
        
		[StructLayout(LayoutKind.Auto)]
		internal struct RuleLists
		{
			internal ArrayList Urls;
			internal ArrayList Suffixes;
			internal ArrayList Matched;
			internal ArrayList Unmatched;
		}
	}
}
