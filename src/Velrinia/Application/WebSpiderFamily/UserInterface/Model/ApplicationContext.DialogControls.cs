using System.Runtime.InteropServices;
using System.Windows.Forms;
using Crawler;

namespace Velrinia.Application.WebSpiderFamily.UserInterface.Model
{
	public partial class ApplicationContext
	{
		/// <summary>
		/// Groups the controls of the registration dialog, along with the host view it reports to
		/// and the text shown when the host rejects the entries.
		/// </summary>
		[StructLayout(LayoutKind.Auto)]
		internal struct DialogControls
		{
			internal Label PathLabel;

			internal Label StatusLabel;

			internal Label HintLabel;

			internal TextBox NameTextBox;

			internal TextBox UrlTextBox;

			internal Button OkButton;

			internal Button BrowseButton;

			internal System.ComponentModel.Container Components;

			internal IMainView OptionsPanel;

			internal string HeaderText;
		}
	}
}
