using System.Runtime.InteropServices;

namespace Crawler
{
	public partial class OptionsForm
	{
		/// <summary>
		/// What an activation request carries: the activation byte, the settings sent, and the
		/// handlers run for a loaded, an empty and a failed reply.
		/// </summary>
		[StructLayout(LayoutKind.Auto)]
		internal struct ParseState
		{
			internal ActivationState Header;
			internal ProxySettings Body;
			internal StatusChangedHandler Footer;
			internal StatusChangedHandler Status;
			internal StatusChangedHandler Extra;
		}
	}
}
