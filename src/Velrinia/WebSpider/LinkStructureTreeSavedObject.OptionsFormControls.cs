using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Velrinia.WebSpider
{
	public partial class LinkStructureTreeSavedObject
	{
		/// <summary>
		/// The controls of the start-address page, with the main window and the project it edits.
		/// </summary>
		[StructLayout(LayoutKind.Auto)]
		internal struct OptionsFormControls
		{
			internal System.ComponentModel.Container optionsComponents;
			internal Panel settingsPanel;
			internal GroupBox addressGroup;
			internal Label startAddressLabel;
			internal TextBox addressListTextBox;
			internal PictureBox addressesPictureBox;
			internal PictureBox favoriteUrlsPictureBox;
			internal PictureBox batchUrlsPictureBox;
			internal GroupBox accountGroup;
			internal PictureBox authenticationPictureBox;
			internal Label authenticationInfoLabel;
			internal Label userNameLabel;
			internal TextBox userNameTextBox;
			internal Label passwordLabel;
			internal TextBox passwordTextBox;
			internal LinkLabel protectedSitesLink;
			internal ToolTip toolTip;
			internal ImageList iconImages;
			internal Crawler.IMainView helperContext;
			internal ProjectContext projectContext;
		}
	}
}
