namespace Velrinia.WebSpider
{
	using System.Net;
	using System.Windows.Forms;

	partial class ProjectContext
	{
		/// <summary>
		/// Controls and cookie of the custom-cookie dialog (Crawler.CookieEditDialog). UrlTextBox
		/// holds the name, PathTextBox the value, UserNameTextBox the domain and PasswordTextBox
		/// the path.
		/// </summary>
		internal struct DialogControls
		{
			internal System.ComponentModel.Container Components;
			internal Cookie SessionCookie;
			internal GroupBox OptionsGroupBox;
			internal PictureBox LogoPictureBox;
			internal TextBox PathTextBox;
			internal TextBox DomainTextBox;
			internal TextBox ValueTextBox;
			internal TextBox NameTextBox;
			internal Label BottomLabel;
			internal Label LowerLabel;
			internal Label MiddleLabel;
			internal Label TopLabel;
			internal Button OkButton;
			internal Button CancelButton;
		}
	}
}
