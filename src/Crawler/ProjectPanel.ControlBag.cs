using System.Runtime.InteropServices;
using System.Windows.Forms;
using Velrinia.WebSpider;

namespace Crawler
{
	partial class ProjectPanel
	{
		/// <summary>
		/// The controls of the filter dialog, with the filter kind it edits and its project.
		/// </summary>
		[StructLayout(LayoutKind.Auto)]
		internal struct ControlBag
		{
			internal TabControl tabControl;
			internal TabPage generalPage;
			internal Label generalDescriptionLabel;
			internal Label includeLabel;
			internal TextBox includeTextBox;
			internal Label excludeLabel;
			internal TextBox excludeTextBox;
			internal TabPage filesPage;
			internal Label filesDescriptionLabel;
			internal Label urlsLabel;
			internal TextBox StringLookup;
			internal Label allowedHostsLabel;
			internal TextBox allowedHostsTextBox;
			internal TabPage advancedPage;
			internal Label advancedDescriptionLabel;
			internal Label blockedHostsLabel;
			internal TextBox blockedHostsTextBox;
			internal Label mimeTypesLabel;
			internal TextBox mimeTypesTextBox;
			internal Button okButton;
			internal Button cancelButton;
			internal System.ComponentModel.Container components;
			internal int kind;
			internal ProjectContext project;
		}
	}
}
