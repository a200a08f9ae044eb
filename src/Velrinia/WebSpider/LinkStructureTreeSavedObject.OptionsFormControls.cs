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
			internal GroupBox proxyGroup;
			internal Label depthLabel;
			internal TextBox proxyTextBox;
			internal PictureBox logoPictureBox;
			internal PictureBox bannerPictureBox;
			internal PictureBox footerPictureBox;
			internal GroupBox optionsGroup;
			internal PictureBox iconPictureBox;
			internal Label versionLabel;
			internal Label threadsLabel;
			internal TextBox startUrlTextBox;
			internal Label limitLabel;
			internal TextBox domainTextBox;
			internal LinkLabel homepageLink;
			internal ToolTip toolTip;
			internal ImageList iconImages;
			internal Crawler.IMainView helperContext;
			internal ProjectContext projectContext;
		}
	}
}
