/*
 * A wizard step lets the user build a table of file categories, extensions and size ranges, and
 * open three extra link filter dialogs. The constructor stores the project context, pads the Add
 * button caption with an arrow glyph and builds the Add button's context menu from the favorite
 * file types supplied by ginterface12_0. imethod_6 fills the table from the project's download
 * constraints and refreshes the filter button captions. imethod_2 writes each table row back
 * through method_28(). Rows hold plain text, so extensions are space-joined and sizes are "number
 * unit" strings that FileTypeSizeCustomizationForm.smethod_1 parses back.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Velrinia.WebSpider;

namespace ns0
{
	public class NewProjectDownloadFilterStepForm : System.Windows.Forms.UserControl, GInterface9
	{
		internal System.Windows.Forms.Panel mainPanel;

		internal System.ComponentModel.Container container_0 = null;
		internal System.Windows.Forms.GroupBox groupBoxFileTypeAndSize;
		internal System.Windows.Forms.ListView listViewFileTypeAndSize;
		internal System.Windows.Forms.ColumnHeader columnHeader_0;
		internal System.Windows.Forms.ColumnHeader columnHeader_1;
		internal System.Windows.Forms.ColumnHeader columnHeader_2;
		internal System.Windows.Forms.ColumnHeader columnHeader_3;
		internal System.Windows.Forms.Button buttonAdd;
		internal System.Windows.Forms.Button buttonEdit;
		internal System.Windows.Forms.Button buttonRemove;

		/// <summary>
		/// Separator between category and extensions in favorite menu captions; method_2 splits the
		/// clicked caption on it.
		/// </summary>
		public readonly char char_1 = ':';


		internal System.Windows.Forms.GroupBox groupBoxAdditionalFilters;
		internal System.Windows.Forms.Button buttonFileNameFilter;
		internal System.Windows.Forms.Button buttonURLFilter;
		internal System.Windows.Forms.Button buttonDescriptionFilter;
		internal ProjectContext projectContext_0;
		internal System.Windows.Forms.PictureBox pictureBoxType;
		internal System.Windows.Forms.PictureBox pictureBoxFilter;
		internal System.Windows.Forms.Label labelDescriptionFilter;
		internal System.Windows.Forms.Label labelURLFilter;
		internal System.Windows.Forms.Label labelFileNameFilter;
		internal GInterface12 ginterface12_0;

		/// <summary>
		/// Column indexes into each list row: category, extensions, minimum size, maximum size.
		/// </summary>
		public readonly int int_0 = 0;
		public readonly int int_1 = 1;
		public readonly int int_2 = 2;
		public readonly int int_3 = 3;

		/// <summary>
		/// Separator used both to join extensions for display and to split them back.
		/// </summary>
		public static readonly char char_0 = ' ';

		public NewProjectDownloadFilterStepForm(ProjectContext projectContext_1, GInterface12 ginterface12_1)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			projectContext_0 = projectContext_1;
			// The arrow suffix is two glyphs when the OS major version is above 5, otherwise a
			// single glyph.
			smethod_0(buttonAdd, (Environment.OSVersion.Version.Major > 5) ? string.Format("{0}{1}", '◥', '◤') : string.Format("{0}", '▼'));
			ginterface12_0 = ginterface12_1;
			method_1();
			GClass0.smethod_2(Controls);
		}

		/// <summary>
		/// Centres the button's current text and pushes the suffix to the right edge by padding
		/// with spaces. The pad count is (client width − suffix width − text width) / space width,
		/// truncated, then halved. For example, width 108, suffix 12, text 30 and space 4 give 66 /
		/// 4 = 16.5, truncated to 16 and halved to 8 spaces on each side. A negative result adds no
		/// padding.
		/// </summary>
		public static void smethod_0(Button button_0, string string_0)
		{
			using (Graphics gr = button_0.CreateGraphics())
			{
				float width = gr.MeasureString(string_0, button_0.Font, button_0.ClientSize.Width).Width;
				float width2 = gr.MeasureString(button_0.Text, button_0.Font, button_0.ClientSize.Width).Width;
				float width3 = gr.MeasureString(" ", button_0.Font, button_0.ClientSize.Width).Width;
				int num3 = (int)(((button_0.ClientSize.Width - width) - width2) / width3) / 2;
				string str = "";
				for (int i = 0; i < num3; i++)
				{
					str = str + " ";
				}
				str = str + button_0.Text;
				for (int j = 0; j < num3; j++)
				{
					str = str + " ";
				}
				str = str + string_0;
				button_0.Text = str;
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(container_0 != null)
				{
					container_0.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(NewProjectDownloadFilterStepForm));
			this.mainPanel = new System.Windows.Forms.Panel();
			this.groupBoxAdditionalFilters = new System.Windows.Forms.GroupBox();
			this.pictureBoxFilter = new System.Windows.Forms.PictureBox();
			this.buttonFileNameFilter = new System.Windows.Forms.Button();
			this.buttonURLFilter = new System.Windows.Forms.Button();
			this.buttonDescriptionFilter = new System.Windows.Forms.Button();
			this.labelFileNameFilter = new System.Windows.Forms.Label();
			this.labelURLFilter = new System.Windows.Forms.Label();
			this.labelDescriptionFilter = new System.Windows.Forms.Label();
			this.groupBoxFileTypeAndSize = new System.Windows.Forms.GroupBox();
			this.pictureBoxType = new System.Windows.Forms.PictureBox();
			this.buttonRemove = new System.Windows.Forms.Button();
			this.buttonEdit = new System.Windows.Forms.Button();
			this.buttonAdd = new System.Windows.Forms.Button();
			this.listViewFileTypeAndSize = new System.Windows.Forms.ListView();
			this.columnHeader_0 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader_1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader_2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader_3 = new System.Windows.Forms.ColumnHeader();
			this.mainPanel.SuspendLayout();
			this.groupBoxAdditionalFilters.SuspendLayout();
			this.groupBoxFileTypeAndSize.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainPanel
			// 
			this.mainPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.groupBoxAdditionalFilters,
																					this.groupBoxFileTypeAndSize});
			this.mainPanel.Name = "mainPanel";
			this.mainPanel.Size = new System.Drawing.Size(416, 368);
			this.mainPanel.TabIndex = 1;
			// 
			// groupBoxAdditionalFilters
			// 
			this.groupBoxAdditionalFilters.Controls.AddRange(new System.Windows.Forms.Control[] {
																									this.pictureBoxFilter,
																									this.buttonFileNameFilter,
																									this.buttonURLFilter,
																									this.buttonDescriptionFilter,
																									this.labelFileNameFilter,
																									this.labelURLFilter,
																									this.labelDescriptionFilter});
			this.groupBoxAdditionalFilters.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBoxAdditionalFilters.Location = new System.Drawing.Point(15, 212);
			this.groupBoxAdditionalFilters.Name = "groupBoxAdditionalFilters";
			this.groupBoxAdditionalFilters.Size = new System.Drawing.Size(384, 128);
			this.groupBoxAdditionalFilters.TabIndex = 13;
			this.groupBoxAdditionalFilters.TabStop = false;
			this.groupBoxAdditionalFilters.Text = "Advanced download  filters";
			// 
			// pictureBoxFilter
			// 
			this.pictureBoxFilter.Image = ((System.Drawing.Bitmap)(resources.GetObject("pictureBoxFilter.Image")));
			this.pictureBoxFilter.Location = new System.Drawing.Point(8, 24);
			this.pictureBoxFilter.Name = "pictureBoxFilter";
			this.pictureBoxFilter.Size = new System.Drawing.Size(32, 32);
			this.pictureBoxFilter.TabIndex = 6;
			this.pictureBoxFilter.TabStop = false;
			// 
			// buttonFileNameFilter
			// 
			this.buttonFileNameFilter.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonFileNameFilter.Location = new System.Drawing.Point(268, 88);
			this.buttonFileNameFilter.Name = "buttonFileNameFilter";
			this.buttonFileNameFilter.Size = new System.Drawing.Size(108, 23);
			this.buttonFileNameFilter.TabIndex = 5;
			this.buttonFileNameFilter.Text = "File Filters";
			this.buttonFileNameFilter.Click += new System.EventHandler(this.buttonFileNameFilter_Click);
			// 
			// buttonURLFilter
			// 
			this.buttonURLFilter.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonURLFilter.Location = new System.Drawing.Point(268, 56);
			this.buttonURLFilter.Name = "buttonURLFilter";
			this.buttonURLFilter.Size = new System.Drawing.Size(108, 23);
			this.buttonURLFilter.TabIndex = 4;
			this.buttonURLFilter.Text = "URL Filters";
			this.buttonURLFilter.Click += new System.EventHandler(this.buttonURLFilter_Click);
			// 
			// buttonDescriptionFilter
			// 
			this.buttonDescriptionFilter.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonDescriptionFilter.Location = new System.Drawing.Point(268, 24);
			this.buttonDescriptionFilter.Name = "buttonDescriptionFilter";
			this.buttonDescriptionFilter.Size = new System.Drawing.Size(108, 23);
			this.buttonDescriptionFilter.TabIndex = 3;
			this.buttonDescriptionFilter.Text = "Description Filters";
			this.buttonDescriptionFilter.Click += new System.EventHandler(this.buttonDescriptionFilter_Click);
			// 
			// labelFileNameFilter
			// 
			this.labelFileNameFilter.Location = new System.Drawing.Point(48, 88);
			this.labelFileNameFilter.Name = "labelFileNameFilter";
			this.labelFileNameFilter.Size = new System.Drawing.Size(176, 16);
			this.labelFileNameFilter.TabIndex = 2;
			this.labelFileNameFilter.Text = "To filter links by filename:";
			// 
			// labelURLFilter
			// 
			this.labelURLFilter.Location = new System.Drawing.Point(48, 56);
			this.labelURLFilter.Name = "labelURLFilter";
			this.labelURLFilter.Size = new System.Drawing.Size(160, 16);
			this.labelURLFilter.TabIndex = 1;
			this.labelURLFilter.Text = "To filter links by URL:";
			// 
			// labelDescriptionFilter
			// 
			this.labelDescriptionFilter.Location = new System.Drawing.Point(48, 24);
			this.labelDescriptionFilter.Name = "labelDescriptionFilter";
			this.labelDescriptionFilter.Size = new System.Drawing.Size(192, 16);
			this.labelDescriptionFilter.TabIndex = 0;
			this.labelDescriptionFilter.Text = "To filter links by description:";
			// 
			// groupBoxFileTypeAndSize
			// 
			this.groupBoxFileTypeAndSize.Controls.AddRange(new System.Windows.Forms.Control[] {
																								   this.pictureBoxType,
																								   this.buttonRemove,
																								   this.buttonEdit,
																								   this.buttonAdd,
																								   this.listViewFileTypeAndSize});
			this.groupBoxFileTypeAndSize.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBoxFileTypeAndSize.Location = new System.Drawing.Point(15, 20);
			this.groupBoxFileTypeAndSize.Name = "groupBoxFileTypeAndSize";
			this.groupBoxFileTypeAndSize.Size = new System.Drawing.Size(384, 182);
			this.groupBoxFileTypeAndSize.TabIndex = 12;
			this.groupBoxFileTypeAndSize.TabStop = false;
			this.groupBoxFileTypeAndSize.Text = "File types and sizes";
			// 
			// pictureBoxType
			// 
			this.pictureBoxType.Image = ((System.Drawing.Bitmap)(resources.GetObject("pictureBoxType.Image")));
			this.pictureBoxType.Location = new System.Drawing.Point(8, 24);
			this.pictureBoxType.Name = "pictureBoxType";
			this.pictureBoxType.Size = new System.Drawing.Size(32, 32);
			this.pictureBoxType.TabIndex = 4;
			this.pictureBoxType.TabStop = false;
			// 
			// buttonRemove
			// 
			this.buttonRemove.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonRemove.Location = new System.Drawing.Point(268, 148);
			this.buttonRemove.Name = "buttonRemove";
			this.buttonRemove.Size = new System.Drawing.Size(108, 23);
			this.buttonRemove.TabIndex = 3;
			this.buttonRemove.Text = "Remove";
			this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
			// 
			// buttonEdit
			// 
			this.buttonEdit.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonEdit.Location = new System.Drawing.Point(158, 148);
			this.buttonEdit.Name = "buttonEdit";
			this.buttonEdit.Size = new System.Drawing.Size(108, 23);
			this.buttonEdit.TabIndex = 2;
			this.buttonEdit.Text = "Edit...";
			this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
			// 
			// buttonAdd
			// 
			this.buttonAdd.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonAdd.Location = new System.Drawing.Point(48, 148);
			this.buttonAdd.Name = "buttonAdd";
			this.buttonAdd.Size = new System.Drawing.Size(108, 23);
			this.buttonAdd.TabIndex = 1;
			this.buttonAdd.Text = "Add";
			this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
			// 
			// listViewFileTypeAndSize
			// 
			this.listViewFileTypeAndSize.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																									   this.columnHeader_0,
																									   this.columnHeader_1,
																									   this.columnHeader_2,
																									   this.columnHeader_3});
			this.listViewFileTypeAndSize.FullRowSelect = true;
			this.listViewFileTypeAndSize.GridLines = true;
			this.listViewFileTypeAndSize.HideSelection = false;
			this.listViewFileTypeAndSize.Location = new System.Drawing.Point(48, 24);
			this.listViewFileTypeAndSize.MultiSelect = false;
			this.listViewFileTypeAndSize.Name = "listViewFileTypeAndSize";
			this.listViewFileTypeAndSize.Size = new System.Drawing.Size(326, 120);
			this.listViewFileTypeAndSize.TabIndex = 0;
			this.listViewFileTypeAndSize.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader_0
			// 
			this.columnHeader_0.Text = "Category";
			this.columnHeader_0.Width = 55;
			// 
			// columnHeader_1
			// 
			this.columnHeader_1.Text = "File Extension(s)";
			this.columnHeader_1.Width = 147;
			// 
			// columnHeader_2
			// 
			this.columnHeader_2.Text = "Min. Size";
			// 
			// columnHeader_3
			// 
			this.columnHeader_3.Text = "Max. Size";
			// 
			// NewProjectDownloadFilterStepForm
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.mainPanel});
			this.Name = "NewProjectDownloadFilterStepForm";
			this.Size = new System.Drawing.Size(416, 376);
			this.mainPanel.ResumeLayout(false);
			this.groupBoxAdditionalFilters.ResumeLayout(false);
			this.groupBoxFileTypeAndSize.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		public void imethod_7()
		{
			Dispose(true);
		}

		public Control imethod_4()
		{
			return buttonAdd;
		}

		public string imethod_0()
		{
			return "Define the Download Filters";
		}

		public string imethod_1()
		{
			return "What kind of Web resources would you prefer to download?";
		}

		public void imethod_5()
		{
			projectContext_0.downloadConstrains.method_0();
		}

		/// <summary>
		/// Returns null for null or whitespace-only text. Otherwise it splits the trimmed text on
		/// single spaces, so "jpg  gif" yields "jpg", "" and "gif".
		/// </summary>
		public static string[] smethod_1(string string_0)
		{
			if ((string_0 != null) && !string_0.Trim().Equals(""))
			{
				return string_0.Trim().Split(new char[] { char_0 });
			}
			return null;
		}

		/// <summary>
		/// Appends a space after every element, so {"jpg","gif"} becomes "jpg gif ". smethod_1
		/// trims before splitting, so the trailing space does not survive a round trip.
		/// </summary>
		public static string smethod_2(string[] string_0)
		{
			string str2 = "";
			foreach (string str in string_0)
			{
				str2 = str2 + str + char_0;
			}
			return str2;
		}

		/// <summary>
		/// A bound of -1.0 means no limit and shows as an empty cell. The unit value indexes the
		/// unit names in FileTypeSizeCustomizationForm.string_4.
		/// </summary>
		public static string smethod_3(SizeRange sizeRange_0)
		{
			if (sizeRange_0.from == -1.0)
			{
				return "";
			}
			return (sizeRange_0.from.ToString() + " " + FileTypeSizeCustomizationForm.string_4[sizeRange_0.unitFrom]);
		}

		public static string smethod_4(SizeRange sizeRange_0)
		{
			if (sizeRange_0.to == -1.0)
			{
				return "";
			}
			return (sizeRange_0.to.ToString() + " " + FileTypeSizeCustomizationForm.string_4[sizeRange_0.unitTo]);
		}

		/// <summary>
		/// Rebuilds the rows from the stored file type entries, then refreshes the filter button
		/// captions.
		/// </summary>
		public void imethod_6()
		{
			listViewFileTypeAndSize.Items.Clear();
			foreach (DownloadConstrains.FileTypeSizeInfo info in projectContext_0.downloadConstrains.method_4())
			{
				listViewFileTypeAndSize.Items.Add(new ListViewItem(new string[] { info.category, smethod_2(info.extensions), smethod_3(info.sizeRange), smethod_4(info.sizeRange) }));
			}
			method_0();
		}

		public void method_0()
		{
			NewProjectPageFilterStepForm.smethod_0(buttonDescriptionFilter, projectContext_0.downloadConstrains.imethod_6(), projectContext_0.downloadConstrains.imethod_7());
			NewProjectPageFilterStepForm.smethod_0(buttonURLFilter, projectContext_0.downloadConstrains.imethod_8(), projectContext_0.downloadConstrains.imethod_9());
			NewProjectPageFilterStepForm.smethod_0(buttonFileNameFilter, projectContext_0.downloadConstrains.imethod_10(), projectContext_0.downloadConstrains.imethod_11());
		}

		/// <summary>
		/// Both step methods do the same work, and both always report success.
		/// </summary>
		public bool imethod_3()
		{
			return imethod_2();
		}

		public bool imethod_2()
		{
			// The stored entries are handled first through method_2, and then every row is passed
			// to method_1 in list order.
			projectContext_0.method_28().method_2();
			foreach (ListViewItem item in listViewFileTypeAndSize.Items)
			{
				string[] arrayExtensions_ = smethod_1(item.SubItems[int_1].Text);
				// Turns the display strings back into a SizeRange, so cells must keep the "number
				// unit" form written by smethod_3, smethod_4 and smethod_5.
				SizeRange range = FileTypeSizeCustomizationForm.smethod_1(item.SubItems[int_2].Text, item.SubItems[int_3].Text);
				projectContext_0.method_28().method_1(item.SubItems[int_0].Text, arrayExtensions_, range);
			}
			return true;
		}

		/// <summary>
		/// With no favorites, the Add button gets no menu, and buttonAdd_Click then does nothing.
		/// Every menu item, including the final "Custom..." item, shares method_2 as its click
		/// handler.
		/// </summary>
		protected void method_1()
		{
			DownloadConstrains.FileTypeSizeInfo[] myFavoriteFileTypes = ginterface12_0.imethod_30().myFavoritesOptions.myFavoriteFileTypes;
			if (myFavoriteFileTypes == null)
			{
				return;
			}
			buttonAdd.ContextMenu = new ContextMenu();
			EventHandler click = new EventHandler(method_2);
			foreach (DownloadConstrains.FileTypeSizeInfo info in myFavoriteFileTypes)
			{
				buttonAdd.ContextMenu.MenuItems.Add(info.category + this.char_1 + "\t" + smethod_2(info.extensions), click);
			}
			buttonAdd.ContextMenu.MenuItems.Add("Custom...", click);
		}

		private void buttonAdd_Click(object sender, System.EventArgs e)
		{
			if (buttonAdd.ContextMenu == null)
			{
				return;
			}
			// Opens the menu just below the button's lower edge.
			buttonAdd.ContextMenu.Show(buttonAdd, new Point(0, buttonAdd.Size.Height));
		}

		/// <summary>
		/// Favorite captions contain char_1, so they split into at least two parts and become a new
		/// row with empty sizes. Trim strips the tab and the trailing space from the extensions.
		/// "Custom..." has no separator and opens the dialog instead. Only the first two parts are
		/// used.
		/// </summary>
		protected void method_2(object sender, EventArgs e)
		{
			if (!(sender is MenuItem))
			{
				return;
			}
			string text = (sender as MenuItem).Text;
			string[] strArray = text.Split(new char[] { this.char_1 });
			if (strArray.Length > 1)
			{
				listViewFileTypeAndSize.Items.Add(new ListViewItem(new string[] { strArray[0].Trim(), strArray[1].Trim(), "", "" }));
				return;
			}
			smethod_5(listViewFileTypeAndSize, false, null, null, null, null);
		}

		/// <summary>
		/// Prefills only the dialog fields whose arguments are non-null. On OK, bool_0 false
		/// appends the new row. bool_0 true replaces the first selected row, and the new row is
		/// dropped if nothing is selected.
		/// </summary>
		public static void smethod_5(ListView listView_0, bool bool_0, string string_0, string string_1, string string_2, string string_3)
		{
			FileTypeSizeCustomizationForm dialog = new FileTypeSizeCustomizationForm();
			if (string_0 != null)
			{
				dialog.method_0(string_0);
			}
			if (string_1 != null)
			{
				dialog.method_1(string_1);
			}
			if (string_2 != null)
			{
				dialog.method_2(string_2);
			}
			if (string_3 != null)
			{
				dialog.method_3(string_3);
			}
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				SizeRange range = dialog.method_6();
				string[] string_4 = FileTypeSizeCustomizationForm.string_4;
				string str = "";
				string str2 = "";
				// Size cells use the same "value unit" form as smethod_3 and smethod_4, so
				// imethod_2 can parse either source.
				if (range.from != -1.0)
				{
					str = str + "" + range.from + " " + string_4[range.unitFrom];
				}
				if (range.to != -1.0)
				{
					str2 = str2 + "" + range.to + " " + string_4[range.unitTo];
				}
				ListViewItem item = new ListViewItem(new string[] { dialog.method_4(), dialog.method_5(), str, str2 });
				if (!bool_0)
				{
					listView_0.Items.Add(item);
				}
				else if (listView_0.SelectedIndices.Count > 0)
				{
					listView_0.Items[listView_0.SelectedIndices[0]] = item;
				}
				dialog.Dispose();
			}
		}

		private void buttonEdit_Click(object sender, EventArgs e)
		{
			if (listViewFileTypeAndSize.SelectedIndices.Count < 1)
			{
				return;
			}
			ListViewItem item = listViewFileTypeAndSize.SelectedItems[0];
			// Passes the selected row's four cells so the dialog opens prefilled, then replaces
			// that row on OK.
			smethod_5(listViewFileTypeAndSize, true, item.SubItems[int_0].Text, item.SubItems[int_1].Text, item.SubItems[int_2].Text, item.SubItems[int_3].Text);
		}

		private void buttonRemove_Click(object sender, EventArgs e)
		{
			foreach (ListViewItem item in listViewFileTypeAndSize.SelectedItems)
			{
				listViewFileTypeAndSize.Items.Remove(item);
			}
		}

		private void buttonDescriptionFilter_Click(object sender, System.EventArgs e)
		{
			// All three filter dialogs are created with AdditionalFilterForm.int_1. After each
			// dialog closes, method_0 refreshes the button captions to reflect any change.
			AdditionalFilterForm af = new AdditionalFilterForm(AdditionalFilterForm.int_1, ref projectContext_0);
			af.ShowDialog(this);
			method_0();
		}

		private void buttonURLFilter_Click(object sender, System.EventArgs e)
		{
			AdditionalFilterForm af = new AdditionalFilterForm(AdditionalFilterForm.int_1, ref projectContext_0);
			// This call, made before the dialog is shown, is the only difference from the
			// description filter handler.
			af.method_4();
			af.ShowDialog(this);
			method_0();
		}

		private void buttonFileNameFilter_Click(object sender, System.EventArgs e)
		{
			AdditionalFilterForm af = new AdditionalFilterForm(AdditionalFilterForm.int_1, ref projectContext_0);
			// Like the URL handler, but method_5 is called before showing the dialog.
			af.method_5();
			af.ShowDialog(this);
			method_0();
		}
	}
}
