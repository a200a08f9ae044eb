using System.Runtime.InteropServices;
using System.Windows.Forms;
using Crawler;

namespace Velrinia.WebSpider
{
	public partial class LinkTagCollection
	{
		/// <summary>
		/// Groups the controls of the application options dialog, along with the host view it
		/// works on, the copy of the application settings taken when it opened and the default
		/// project configuration page.
		/// </summary>
		[StructLayout(LayoutKind.Auto)]
		internal struct EditorContext
		{
			internal System.ComponentModel.Container components;

			internal IMainView mainView;

			internal Velrinia.Application.WebSpiderFamily.UserInterface.Model.ApplicationContext applicationContext;

			internal ControlHelpers2 downloadPreferencePage;

			internal TabControl tabControl;

			internal TabPage generalTabPage;

			internal GroupBox resetGroupBox;

			internal PictureBox resetPictureBox;

			internal Button resetButton;

			internal CheckBox resetCheckBox;

			internal GroupBox appearanceGroupBox;

			internal CheckBox dependentCheckBox;

			internal ComboBox behaviourComboBox;

			internal GroupBox separatorGroupBox;

			internal CheckBox behaviourCheckBox;

			internal Label behaviourLabel;

			internal ComboBox viewComboBox;

			internal PictureBox appearancePictureBox;

			internal Label limitUnitLabel;

			internal TextBox limitTextBox;

			internal CheckBox limitCheckBox;

			internal CheckBox thirdBehaviourCheckBox;

			internal CheckBox secondBehaviourCheckBox;

			internal CheckBox viewCheckBox;

			internal TabPage filesTabPage;

			internal GroupBox fileTypeGroupBox;

			internal PictureBox fileTypePictureBox;

			internal Button clearButton;

			internal Button removeButton;

			internal Button detailsButton;

			internal Button previewButton;

			internal ListView fileTypeListView;

			internal ColumnHeader columnHeader1;

			internal ColumnHeader columnHeader2;

			internal ColumnHeader columnHeader3;

			internal ColumnHeader columnHeader4;

			internal Label fileTypeLabel;

			internal GroupBox folderGroupBox;

			internal PictureBox folderPictureBox;

			internal TextBox folderTextBox;

			internal Label folderLabel;

			internal TabPage proxyTabPage;

			internal GroupBox proxyGroupBox;

			internal PictureBox proxyPictureBox;

			internal TextBox proxyPasswordTextBox;

			internal TextBox proxyUserNameTextBox;

			internal TextBox proxyPortTextBox;

			internal TextBox proxyAddressTextBox;

			internal Label proxyAuthenticationLabel;

			internal Label proxyPasswordLabel;

			internal Label proxyUserNameLabel;

			internal Label proxyColonLabel;

			internal Label proxyPortLabel;

			internal Label proxyAddressLabel;

			internal CheckBox useProxyCheckBox;

			internal TabPage memoryTabPage;

			internal GroupBox memoryGroupBox;

			internal PictureBox memoryPictureBox;

			internal Label memoryUnitLabel;

			internal TextBox memoryTextBox;

			internal Label memoryLabel;

			internal TabPage infoTabPage;

			internal PictureBox infoPictureBox;

			internal Label infoLabel;

			internal Button okButton;

			internal Button cancelButton;

			internal CheckBox fourthBehaviourCheckBox;

			internal Button optionsButton;
		}
	}
}
