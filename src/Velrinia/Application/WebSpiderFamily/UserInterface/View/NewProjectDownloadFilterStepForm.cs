namespace Velrinia.Application.WebSpiderFamily.UserInterface.View
{
	#region using
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	using Velrinia.Tool.Interface;
	using Velrinia.WebSpider;
	using WebSpiderFamily.UserInterface.Model;
	#endregion

	/// <summary>
	/// Wizard step used by the download project wizard to define the download filters.
	/// </summary>
	public class NewProjectDownloadFilterStepForm : UserControl, INewProjectStepForm
	{
		#region view component
		private System.Windows.Forms.Panel mainPanel;
		private System.Windows.Forms.GroupBox groupBoxFileTypeAndSize;
		private System.Windows.Forms.ListView listViewFileTypeAndSize;
		private System.Windows.Forms.ColumnHeader columnHeaderCategory;
		private System.Windows.Forms.ColumnHeader columnHeaderExtension;
		private System.Windows.Forms.ColumnHeader columnHeaderMinSize;
		private System.Windows.Forms.ColumnHeader columnHeaderMaxSize;
		private System.Windows.Forms.Button buttonAdd;
		private System.Windows.Forms.Button buttonEdit;
		private System.Windows.Forms.Button buttonRemove;
		private System.Windows.Forms.GroupBox groupBoxAdditionalFilters;
		private System.Windows.Forms.Button buttonFileNameFilter;
		private System.Windows.Forms.Button buttonURLFilter;
		private System.Windows.Forms.Button buttonDescriptionFilter;
		private ProjectContext projectContext;
		private PictureBox pictureBoxType;
		private PictureBox pictureBoxFilter;
		private Label labelDescriptionFilter;
		private Label labelURLFilter;
		private Label labelFileNameFilter;
		#endregion

		#region CONSTANT
		/// <summary>
		/// char for deliminating keywords
		/// </summary>
		public const char PATTERN_DELIMITER = ' ';

		/// <summary>
		/// char for deliminating category and pattern for item in context menu.
		/// </summary>
		public const char CONTEXTMENU_DELIMITER = ':';

		/// <summary>
		/// Category column index.
		/// </summary>
		public const int CATEGORY_COLUMN_INDEX = 0;

		/// <summary>
		/// Extension column index.
		/// </summary>
		public const int EXTENSION_COLUMN_INDEX = 1;

		/// <summary>
		/// Min size column index.
		/// </summary>
		public const int MINSIZE_COLUMN_INDEX = 2;

		/// <summary>
		/// Max size column index.
		/// </summary>
		public const int MAXSIZE_COLUMN_INDEX = 3;
		#endregion

		/// <summary>
		/// The main form.
		/// </summary>
		private IWebSpiderFamilyMember mainApp;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;//not used actually.

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="cc">The project context that holds the filtering information.</param>
		/// <param name="mainApp">The main web crawling application.</param>
		public NewProjectDownloadFilterStepForm(ProjectContext cc, IWebSpiderFamilyMember mainApp)
		{
			// mainApp must be set before loadButtonAddContextMenu runs, because that method reads
			// the favourites through it.
			this.mainApp=mainApp;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// InitializeComponent has to run first: the favourites menu is attached to buttonAdd,
			// which exists only after it.
			this.projectContext = cc;
			// The favourites are read once, here, so the menu holds the favourites as they were
			// when this page was built.
			loadButtonAddContextMenu();
			Velrinia.Tool.Windows.WinXPControlStyle.apply(this.Controls);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support.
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
			this.columnHeaderCategory = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderExtension = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderMinSize = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderMaxSize = new System.Windows.Forms.ColumnHeader();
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
			this.buttonEdit.Text = "Edit ...";
			this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
			// 
			// buttonAdd
			// 
			this.buttonAdd.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonAdd.Location = new System.Drawing.Point(48, 148);
			this.buttonAdd.Name = "buttonAdd";
			this.buttonAdd.Size = new System.Drawing.Size(108, 23);
			this.buttonAdd.TabIndex = 1;
			this.buttonAdd.Text = "Add ...";
			this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
			// 
			// listViewFileTypeAndSize
			// 
			this.listViewFileTypeAndSize.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																									   this.columnHeaderCategory,
																									   this.columnHeaderExtension,
																									   this.columnHeaderMinSize,
																									   this.columnHeaderMaxSize});
			this.listViewFileTypeAndSize.FullRowSelect = true;
			this.listViewFileTypeAndSize.GridLines = true;
			this.listViewFileTypeAndSize.Location = new System.Drawing.Point(48, 24);
			this.listViewFileTypeAndSize.MultiSelect = false;
			this.listViewFileTypeAndSize.Name = "listViewFileTypeAndSize";
			this.listViewFileTypeAndSize.Size = new System.Drawing.Size(326, 120);
			this.listViewFileTypeAndSize.TabIndex = 0;
			this.listViewFileTypeAndSize.View = System.Windows.Forms.View.Details;
			// 
			// columnHeaderCategory
			// 
			this.columnHeaderCategory.Text = "Category";
			this.columnHeaderCategory.Width = 55;
			// 
			// columnHeaderExtension
			// 
			this.columnHeaderExtension.Text = "File Extension(s)";
			this.columnHeaderExtension.Width = 147;
			// 
			// columnHeaderMinSize
			// 
			this.columnHeaderMinSize.Text = "Min. Size";
			// 
			// columnHeaderMaxSize
			// 
			this.columnHeaderMaxSize.Text = "Max. Size";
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

		#region custom code
		/// <summary>
		/// Implements INewProjectStepForm interface.
		/// </summary>
		public void dispose()
		{
			this.Dispose();
		}

		/// <summary>
		/// Implements INewProjectStepForm interface.
		/// </summary>
		/// <returns>The button located on this page that should become the default button for user actions.</returns>
		public Control getActiveControl()//interface
		{
			return buttonAdd;
		}

		/// <summary>
		/// Implements INewProjectStepForm interface.
		/// </summary>
		/// <returns> Text displayed in the top of the wizard area.</returns>
		public string getStepInfo()//interface
		{
			return "Define the Download Filters";
		}

		/// <summary>
		/// Implements INewProjectStepForm interface.
		/// </summary>
		/// <returns>Text display at bottom-left of the screen.</returns>
		public string getStepInfoExtra()//interface
		{
			return "What kind of Web resources would you prefer to download?";
		}

		/// <summary>
		/// Implements INewProjectStepForm interface.
		/// </summary>
		public void resetReferredModel()//interface
		{
			// This resets the download constraints held in the project context. The list view
			// keeps its rows until loadReferredModel runs again.
			projectContext.downloadConstrains.resetDefaults();
		}

		/// <summary>
		/// Converts extensions into string array.
		/// </summary>
		/// <param name="extStr">The string representing the list of file extensions.</param>
		/// <returns>An array of file extensions.</returns>
		public static string[] getFileExtensionStringArray(string extStr)
		{
			// Null or blank input gives null rather than an empty array.
			if( extStr==null || extStr.Trim().Equals("") ) return null;

			// Trimming removes the trailing delimiter that getFileExtensionString adds. For
			// example, "jpg gif " becomes { "jpg", "gif" }.
			string trimed = extStr.Trim();
			return trimed.Split(new char[]{PATTERN_DELIMITER});
		}

		/// <summary>
		/// Converts an array of string containing file types into a string.
		/// </summary>
		/// <param name="exts">The string array of file extensions.</param>
		/// <returns>String representing the file extensions.</returns>
		public static string getFileExtensionString(string[] exts)
		{
			// Each extension is followed by the delimiter. For example, { "jpg", "gif" } gives
			// "jpg gif ", with a trailing space.
			string res = "";
			foreach(string s in exts) res += s + PATTERN_DELIMITER;
			return res;
		}

		/// <summary>
		/// Returns the range strings.
		/// </summary>
		/// <param name="sr">The size range.</param>
		/// <returns></returns>
		public static string getFileSizeRangeMinString(SizeRange sr)
		{
			// A from value of -1 means no lower bound and is shown as an empty cell.
			if( sr.from==-1 ) return "";
			return sr.from.ToString()+" "+FileTypeSizeCustomizationForm.FILE_SIZE_UNITS[sr.unitFrom];
		}

		/// <summary>
		/// Returns the range strings.
		/// </summary>
		/// <param name="sr">The size range.</param>
		/// <returns></returns>
		public static string getFileSizeRangeMaxString(SizeRange sr)
		{
			// A to value of -1 means no upper bound and is shown as an empty cell.
			if( sr.to==-1 ) return "";
			return sr.to.ToString()+" "+FileTypeSizeCustomizationForm.FILE_SIZE_UNITS[sr.unitTo];
		}

		/// <summary>
		/// Implements INewProjectStepForm interface.
		/// </summary>
		public void loadReferredModel()//interface
		{
			// The rows are rebuilt from the model, so loading again does not duplicate rows.
			listViewFileTypeAndSize.Items.Clear();
			//
			// Load the types list
			//
			ICollection typeList = projectContext.downloadConstrains.getFileTypeSizeList();
			foreach(DownloadConstrains.FileTypeSizeInfo dtc in typeList)
			{
				listViewFileTypeAndSize.Items.Add(new ListViewItem(new String[]{dtc.category,
                                       getFileExtensionString(dtc.extensions),
																	   getFileSizeRangeMinString(dtc.sizeRange),
																	   getFileSizeRangeMaxString(dtc.sizeRange)}));
			}

			// The advanced filter indicators are refreshed together with the rows, so a reload
			// shows both from the same model.
			refreshAdvancedFilterKeywordIndicator();
		}

		/// <summary>
		/// This method does all other stuff except setting the File types and sizes.
		/// </summary>
		public void refreshAdvancedFilterKeywordIndicator()
		{
			//
			// addtional filters
			//
			NewProjectPageFilterStepForm.setAdvancedFilterKeywordIndicator(buttonDescriptionFilter, projectContext.downloadConstrains.getDescriptionInclusionConstrain(), projectContext.downloadConstrains.getDescriptionExclusionConstrain());
			NewProjectPageFilterStepForm.setAdvancedFilterKeywordIndicator(buttonURLFilter, projectContext.downloadConstrains.getUrlInclusionConstrain(), projectContext.downloadConstrains.getUrlExclusionConstrain());
			NewProjectPageFilterStepForm.setAdvancedFilterKeywordIndicator(buttonFileNameFilter, projectContext.downloadConstrains.getFileNameInclusionConstrain(), projectContext.downloadConstrains.getFileNameExclusionConstrain());
		}

		/// <summary>
		/// Implements INewProjectStepForm interface.
		/// </summary>
		/// <returns></returns>
		public bool updateProperties()//interface
		{
			// Saving the page is the same action as pressing Next.
			return nextButtonActionPerformed();
		}

		/// <summary>
		/// All project constrains forced to update.
		/// </summary>
		/// <returns></returns>
		public bool nextButtonActionPerformed()//interface
		{
			//
			//File type and size constrains.
			//
			projectContext.getDownloadConstrains().clearFileTypeSizeConstrain();
			// The list view is the only source: constraints are cleared first and rebuilt from
			// every row. An empty list leaves no file type or size constraint at all.
			foreach(ListViewItem lvi in this.listViewFileTypeAndSize.Items)
			{
				string exts = lvi.SubItems[EXTENSION_COLUMN_INDEX].Text;
				// The size columns hold text such as "10 " plus a unit name, or "" for an
				// unbounded end. getSizeRange must parse the same format that
				// handleFileCustomization and the getFileSizeRange*String methods write.
				SizeRange srg = FileTypeSizeCustomizationForm.getSizeRange(lvi.SubItems[MINSIZE_COLUMN_INDEX].Text, lvi.SubItems[MAXSIZE_COLUMN_INDEX].Text);
				// The extensions column holds the space-separated text, so it goes back through
				// getFileExtensionStringArray to get an array.
				projectContext.getDownloadConstrains().addFileTypeSizeConstrain(lvi.SubItems[CATEGORY_COLUMN_INDEX].Text, getFileExtensionStringArray(exts), srg);
			}
			// This method always returns true, so this step never stops the wizard from moving on.
			return true;
		}
		#endregion

		#region UI action method
		/// <summary>
		/// This method should be called after initializeComponent(), because member variable mainApp is used.
		/// </summary>
		protected void loadButtonAddContextMenu()
		{
			// Without favourites the menu holds only the custom entry.
			DownloadConstrains.FileTypeSizeInfo[] fav_data = this.mainApp.getApplicationContext().myFavoritesOptions.myFavoriteFileTypes;
			if( fav_data==null ) fav_data = new DownloadConstrains.FileTypeSizeInfo[0];

			this.buttonAdd.ContextMenu = new ContextMenu();

			EventHandler action = new EventHandler(handleDownloadExtensionConstrainContextMenuClicked);
			foreach(DownloadConstrains.FileTypeSizeInfo ftsti in fav_data)
			{
				// The menu text is "category:" then a tab, then the extensions. The handler splits
				// this on CONTEXTMENU_DELIMITER to rebuild the row. For example, "Image:\tjpg gif
				// " gives the row "Image", "jpg gif".
				this.buttonAdd.ContextMenu.MenuItems.Add(
					 ftsti.category+CONTEXTMENU_DELIMITER+"\t"+getFileExtensionString(ftsti.extensions),
					 action
					 );
			}
			// "Custom..." has no CONTEXTMENU_DELIMITER, so splitting it gives one part. The
			// handler uses that to open the customization dialog.
			this.buttonAdd.ContextMenu.MenuItems.Add("Custom...", action);
		}

		/// <summary>
		/// Implements EventHandler interface.
		/// </summary>
		/// <param name="sender">The button clicked.</param>
		/// <param name="e">The arguments carried with the event.</param>
		private void buttonAdd_Click(object sender, System.EventArgs e)
		{
			if( this.buttonAdd.ContextMenu==null ) return;
			// The menu opens just below the button's bottom-left corner.
			this.buttonAdd.ContextMenu.Show(buttonAdd, new Point(0, buttonAdd.Size.Height));
		}

		/// <summary>
		/// Event handler for context menu of the add button.
		/// </summary>
		/// <param name="sender">The menu item clicked.</param>
		/// <param name="args">The event arguments.</param>
		protected void handleDownloadExtensionConstrainContextMenuClicked(object sender, System.EventArgs args)
		{
			if(! (sender is MenuItem)) return;

			// A menu item's Text is the only data carried, so the category and extensions are
			// parsed back out of it.
			string item = ((MenuItem)sender).Text;
			
			string[] pair = item.Split(new char[]{CONTEXTMENU_DELIMITER});
			if(pair.Length>1)
			{
				// Trim removes the tab after the delimiter and the trailing space after the
				// extensions. Size cells start empty, meaning no bounds.
				this.listViewFileTypeAndSize.Items.Add(new ListViewItem(new String[]{pair[0].Trim(),
																						pair[1].Trim(), "", ""}));
			}
			else //pair.Length==1
			{
				// Passing null for every value opens the dialog with its own defaults and adds a
				// new row.
				handleFileCustomization(this.listViewFileTypeAndSize, false, null, null, null, null);
			}
		}

		/// <summary>
		/// Root method for modification of file type category and size customization.
		/// </summary>
		/// <param name="listView">The list view used to add or update item.</param>
		/// <param name="editSelected">True to modify an existing file type/size constraint, false to add a new file type/size constraint.</param>
		/// <param name="cat">The file type category value.</param>
		/// <param name="ext">The extension value.</param>
		/// <param name="min">The file size range minimum value.</param>
		/// <param name="max">The file size range maximum value.</param>
		public static void handleFileCustomization(ListView listView, bool editSelected, string cat,
			                                          string ext, string min, string max)
		{
			FileTypeSizeCustomizationForm formCustomize = new FileTypeSizeCustomizationForm();
			if(cat!=null) formCustomize.setFileTypeCategory(cat);
			if(ext!=null) formCustomize.setFileExtensions(ext);
			if(min!=null) formCustomize.setMinimumSize(min);
			if(max!=null) formCustomize.setMaximumSize(max);

			// Nothing changes in the list unless the dialog ends with OK.
			if(formCustomize.ShowDialog()==DialogResult.OK)
			{
				SizeRange sr = formCustomize.getFileSizeRange();

				string[] presets = FileTypeSizeCustomizationForm.FILE_SIZE_UNITS;
				string srmin = "";
				string srmax = "";
				// The size text is built the same way as in getFileSizeRangeMinString and
				// getFileSizeRangeMaxString, so edited rows and loaded rows read alike.
				if(sr.from!=-1) srmin = ""+sr.from+" "+ presets[sr.unitFrom];
				if(sr.to!=-1) srmax = ""+sr.to+" "+ presets[sr.unitTo];

				string[] texts = new string[]{formCustomize.getFileTypeCategory(), formCustomize.getFileExtensions(), srmin, srmax};

				ListViewItem item = new ListViewItem(texts);
				if(!editSelected)
				{
					listView.Items.Add(item);//add a ListViewItem from a string array.
				}
				else
				{
					// With MultiSelect off, at most one row is selected. That row is replaced in
					// place. If nothing is selected, nothing is replaced.
					if(listView.SelectedIndices.Count>0) listView.Items[listView.SelectedIndices[0]] = item;
				}
				formCustomize.Dispose();
			}
		}

		/// <summary>
		/// Implements EventHandler interface.
		/// </summary>
		/// <param name="sender">The button clicked.</param>
		/// <param name="e">The arguments carried with the event.</param>
		private void buttonEdit_Click(object sender, System.EventArgs e)
		{
			// Edit needs exactly one selected row to prefill the dialog.
			if(listViewFileTypeAndSize.SelectedIndices.Count<1) return;
			
			ListViewItem item = listViewFileTypeAndSize.SelectedItems[0];

			// The subitem indices follow the column order 0 to 3: category, extension, min size,
			// max size.
			handleFileCustomization(this.listViewFileTypeAndSize, true, item.SubItems[0].Text, item.SubItems[1].Text, item.SubItems[2].Text, item.SubItems[3].Text);
		}

		/// <summary>
		/// Implements EventHandler interface.
		/// </summary>
		/// <param name="sender">The button clicked.</param>
		/// <param name="e">The arguments carried with the event.</param>
		private void buttonRemove_Click(object sender, System.EventArgs e)
		{
			// Only the selected rows are removed. The project model is not touched until
			// nextButtonActionPerformed.
			foreach(ListViewItem item in listViewFileTypeAndSize.SelectedItems)
				listViewFileTypeAndSize.Items.Remove(item);
		}

		/// <summary>
		/// Description filter launching button.
		/// Implements EventHandler interface.
		/// </summary>
		/// <param name="sender">The button clicked.</param>
		/// <param name="e">The arguments carried with the event.</param>
		private void buttonDescriptionFilter_Click(object sender, System.EventArgs e)
		{
			(new AdditionalFilterForm(2, ref projectContext)).ShowDialog(this);
			// The dialog may change the filter keywords in projectContext, so the button
			// indicators are refreshed after it closes.
			this.refreshAdvancedFilterKeywordIndicator();
		}

		/// <summary>
		/// URL filter launching button.
		/// Implements EventHandler interface.
		/// </summary>
		/// <param name="sender">The button clicked.</param>
		/// <param name="e">The arguments carried with the event.</param>
		private void buttonURLFilter_Click(object sender, System.EventArgs e)
		{
			AdditionalFilterForm afm = new AdditionalFilterForm(2, ref projectContext);
			// The same dialog is opened on the URL tab instead of its default tab.
			afm.selectTabPageURLFilters();
			afm.ShowDialog(this);
			this.refreshAdvancedFilterKeywordIndicator();
		}

		/// <summary>
		/// File name filter launching button.
		/// Implements EventHandler interface.
		/// </summary>
		/// <param name="sender">The button clicked.</param>
		/// <param name="e">The arguments carried with the event.</param>
		private void buttonFileNameFilter_Click(object sender, System.EventArgs e)
		{
			AdditionalFilterForm afm = new AdditionalFilterForm(2, ref projectContext);
			// The same dialog is opened on the file name tab.
			afm.selectTabPageFileFilters();
			afm.ShowDialog(this);
			refreshAdvancedFilterKeywordIndicator();
		}
		#endregion
	}
}
