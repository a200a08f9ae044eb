namespace Velrinia.Application.WebSpiderFamily.UserInterface.Model
{
	using System.Windows.Forms;

	partial class ProxyServerOptions
	{
		/// <summary>
		/// Controls and state of the download-filter page (Crawler.DownloadConstraintsPanel).
		/// </summary>
		internal struct ProjectDialogControls
		{
			internal System.ComponentModel.Container ListContainer;
			internal Crawler.IMainView ViewSelector;
			internal Velrinia.WebSpider.ProjectContext CurrentProject;
			internal Panel DetailsPanel;
			internal GroupBox ActionsGroup;
			internal PictureBox ThumbnailPicture;
			internal Button OkButton;
			internal Button CancelButton;
			internal Button HelpButton;
			internal Label CountLabel;
			internal Label DescriptionLabel;
			internal Label NameLabel;
			internal GroupBox ListGroup;
			internal PictureBox PreviewPicture;
			internal Button EditButton;
			internal Button RemoveButton;
			internal Button AddButton;
			internal ListView ProjectList;
			internal ColumnHeader NameColumn;
			internal ColumnHeader PathColumn;
			internal ColumnHeader StatusColumn;
			internal ColumnHeader SizeColumn;
		}
	}
}
