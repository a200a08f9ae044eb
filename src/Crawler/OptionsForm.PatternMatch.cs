using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace Crawler
{
	public partial class OptionsForm
	{
		/// <summary>
		/// The state of one filter rule: its pattern text, the regex compiled from it, and two
		/// flags.
		/// </summary>
		[StructLayout(LayoutKind.Auto)]
		internal struct PatternMatch
		{
			internal string Text;
			internal Regex Pattern;
			internal bool IsMatch;
			internal bool IsAnchored;
		}
	}
}
