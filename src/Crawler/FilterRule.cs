using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using System.Web;
using System.Web.Mail;

using System.Net.Sockets;
using System.Management;
using AxSHDocVw;
using SHDocVw;

namespace Crawler
{
	public class FilterRule
	{
		private OptionsForm.PatternMatch state;
		public bool Active 
		{
			get 
			{
				// Active is kept in the IsMatch field and Negated in IsAnchored; the field names
				// do not describe the values they hold.
				return this.state.IsMatch;
			}
			set
			{
				this.state.IsMatch = value;
			}
		}

		public bool Negated
		{
			get 
			{
				return this.state.IsAnchored;
            }
			set 
			{
				this.state.IsAnchored = value;
			}
		}

		public string Pattern 
		{
			get 
			{
				return this.state.Text;
			}
			set 
			{
				this.state.Text = value;
				// The regex is rebuilt on every set, so an invalid pattern throws here and both
				// the old text and the old regex stay unchanged.
				this.state.Pattern = new Regex(this.state.Text); 
			}
		}

        internal Regex
			GetCompiledPattern() 
		{
			return this.state.Pattern;
		}

		public FilterRule()
		{
			// Leaves the compiled regex null, so a rule built this way throws in
			// FileFilter.Matches until Pattern is assigned.
			this.state.Pattern = null;
			this.state.Text = SpiderResponse.DecodeString(1548444455, 0);
			this.state.IsMatch = true;
			this.state.IsAnchored = false;
		}

		public FilterRule(string pattern, bool active, bool negated) 
		{
			this.state.Pattern = null;
			// This default text is overwritten by the Pattern setter below; it only remains if
			// that setter throws.
			this.state.Text = SpiderResponse.DecodeString(1548444463, 8);
			this.state.IsMatch = true;
			this.state.IsAnchored = false;

			// Set through the property rather than the field so the regex is compiled. Active and
			// Negated are assigned after it, so they keep their defaults if the pattern throws.
			this.Pattern = pattern;
			this.state.IsMatch = active;
			this.state.IsAnchored = negated;			
		}

        internal static void SetTabIndex(PictureBox pictureBox, int index, int keyA, int keyB) => pictureBox.TabIndex = index;

        internal static void SetMaximum(NumericUpDown numericUpDown, decimal value, int keyA, int keyB) => numericUpDown.Maximum = value;

        internal static void SetMaxLength(
	  TextBoxBase textBoxBase,
	  int value,
	  int keyA,
	  int keyB)
        {
            textBoxBase.MaxLength = value;
        }

        internal static ICollection GetKeys(Hashtable hashtable, int keyA, int keyB) => hashtable.Keys;

        internal static void InvokeHandler(EventHandler eventHandler, object sender, System.EventArgs e, int keyA, int keyB) => eventHandler(sender, e);

        internal static void SelectText(
	  TextBoxBase textBoxBase,
	  int start,
	  int length,
	  int keyA,
	  int keyB)
        {
            textBoxBase.Select(start, length);
        }

        internal static void SetRecipient(MailMessage mailMessage, string s, int keyA, int keyB)
        {
            mailMessage.To = s;
        }

        internal static int GetMouseX(MouseEventArgs mouseEventArgs, int keyA, int keyB) => mouseEventArgs.X;

        internal static bool IsEqual(object obj, object value, int keyA, int keyB) => obj.Equals(value);
	}
}
