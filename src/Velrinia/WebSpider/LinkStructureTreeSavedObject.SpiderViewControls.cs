using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Velrinia.WebSpider
{
	public partial class LinkStructureTreeSavedObject
	{
		/// <summary>
		/// Groups the controls of the job queue dialog: three tabs with a list each, the toolbar
		/// along the bottom and its close button. The completed and failed lists are created when
		/// their tab is first shown.
		/// </summary>
		[StructLayout(LayoutKind.Auto)]
		internal struct SpiderViewControls
		{
			internal ListView MainListView;

			internal ListView linksListView;

			internal ListView logListView;

			internal TabControl mainTabs;

			internal TabPage tabLinks;

			internal TabPage tabStatistics;

			internal TabPage tabLog;

			internal System.ComponentModel.Container componentContainer;

			internal ColumnHeader SizeColumnHeader;

			internal ColumnHeader UrlColumnHeader;

			internal ColumnHeader ThirdColumnHeader;

			internal ColumnHeader LogMessageColumnHeader;

			internal ColumnHeader LogTimeColumnHeader;

			internal ImageList toolbarImages;

			internal Panel toolbarPanel;

			internal ToolBar mainToolBar;

			internal ToolBarButton toolBarStart;

			internal ToolBarButton toolBarStop;

			internal ToolBarButton toolBarPause;

			internal ToolBarButton toolBarSeparatorOne;

			internal ToolBarButton toolBarResume;

			internal ToolBarButton toolBarSeparatorTwo;

			internal ToolBarButton toolBarFilter;

			internal ToolBarButton toolBarCancel;

			internal ToolBarButton toolBarReport;

			internal ToolBarButton toolBarLog;

			internal ToolBarButton toolBarExit;

			internal ToolBarButton toolBarExport;

			internal ToolBarButton toolBarOpen;

			internal ToolBarButton toolBarSave;

			internal ToolBarButton toolBarSeparatorThree;

			internal ToolBarButton toolBarBrowse;

			internal ToolBarButton toolBarRefresh;

			internal ToolBarButton toolBarClear;

			internal ToolBarButton toolBarSettings;

			internal ToolBarButton toolBarHelp;

			internal Button startButton;

			internal Panel statusPanel;
		}
	}
}
