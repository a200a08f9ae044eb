/*
 * A modal dialog for editing a collection of link tags in place. The caller's collection is shown
 * as rows in a list view, and each row's Tag points back to its LinkTag. Add, edit, remove and
 * reset change the collection directly, and the list is kept in step with it. A clone taken at
 * construction is copied back over the collection if the dialog is cancelled by the cancel button
 * or by the title bar. OK is refused while the list is empty.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Web;
using Velrinia.Utility.Data;
using Velrinia.WebSpider;
using Velrinia.Application;
using Velrinia.Application.WebSpiderFamily.UserInterface.Model;


namespace Crawler
{
	/// <summary>
	/// Summary description for LinkEditorForm.
	/// </summary>
	public class LinkEditorForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Message text for the notice shown when OK is pressed with no rows.
		/// </summary>
		public readonly string Caption;

		// Microsoft Windows Form Designer Autos
		private System.Windows.Forms.ListView             LinkListView;
		private System.Windows.Forms.ColumnHeader         UrlColumn;
		private System.Windows.Forms.ColumnHeader         TitleColumn;
		private System.Windows.Forms.ColumnHeader         DepthColumn;
		private System.Windows.Forms.ColumnHeader         StatusColumn;
		private System.Windows.Forms.Button               AddButton;
		private System.Windows.Forms.Button               RemoveButton;
		private System.Windows.Forms.Button               ClearButton;
		private System.Windows.Forms.Button               StartButton;
		private System.Windows.Forms.Button               StopButton;
		private System.Windows.Forms.Button               BrowseButton;
		private System.Windows.Forms.GroupBox             FilterGroup;
		private System.Windows.Forms.Label                StatusLabel;
		private System.ComponentModel.Container           Components; // Container

		// Variables
		private Velrinia.WebSpider.LinkTagCollection ExcludedLinks; // LinkTagCollectionClass
		/// <summary>
		/// Clone taken before any edits. OnCancelClick or OnClosing copies it back into
		/// ExcludedLinks.
		/// </summary>
		private Velrinia.WebSpider.LinkTagCollection IncludedLinks; // LinkTagCollectionClass
		/// <summary>
		/// Set once the snapshot has been copied back, so the cancel button and the later OnClosing
		/// do not both restore it.
		/// </summary>
		private bool SnapshotRestored;


		public LinkEditorForm(Velrinia.WebSpider.LinkTagCollection aLinkTagCollection) : base()
		{
			Caption = DownloadManager.DecryptString(806476541, 5);
			Components = null; // Container
			ExcludedLinks = aLinkTagCollection; // LinkTagCollectionClass
			// The clone must be taken before LoadLinks or any handler can change the caller's
			// collection.
			IncludedLinks = (Velrinia.WebSpider.LinkTagCollection)ExcludedLinks.Clone(); // LinkTagCollectionClass

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Must follow InitializeComponent, because LoadLinks fills LinkListView, which only
			// exists after that call.
			LoadLinks();

			Velrinia.Tool.Windows.WinXPControlStyle.apply(this.Controls);
		} // constructor


		/// <summary>
		/// A null tag adds no row. The four cells follow the column order set in
		/// InitializeComponent.
		/// </summary>
		protected void AddLinkItem(Velrinia.WebSpider.LinkTag aLinkTag) // LinkTagClass
		{
			if (null != aLinkTag) // LinkTagClass
			{
				ListViewItem tItem = new ListViewItem(
					new string[]{
								 aLinkTag.name, // LinkTagClass
								 aLinkTag.uriAttName, // LinkTagClass
								 aLinkTag.baseAttName, // LinkTagClass
								 aLinkTag.hasDescription ? LoginForm.DecodeString(1304428004, 7) : OptionsForm2.DecodeString(708809840, 1) // LinkTagClass
					 });

				// Keeping the tag on the row lets the edit, remove and selection handlers map a
				// row back to its collection entry.
				tItem.Tag = aLinkTag; // LinkTagClass

				LinkListView.Items.Add(tItem);
			} // if
		} // AddLinkItem


		protected void LoadLinks()
		{
			if (null != ExcludedLinks) // LinkTagCollectionClass
			{
				// Batching the inserts avoids a repaint for every row.
				LinkListView.BeginUpdate();

				// linkTagTable maps keys to ArrayLists of tags. Entries whose list is null add no
				// rows.
				foreach (System.Collections.DictionaryEntry tEntry in ExcludedLinks.linkTagTable)
				{
					System.Collections.ArrayList tList =
						(System.Collections.ArrayList)tEntry.Value;
					if (null != tList)
					{
						foreach (Velrinia.WebSpider.LinkTag aLinkTag in tList) // LinkTagClass
							AddLinkItem(aLinkTag); // LinkTagClass
					} // if
				} // foreach

				LinkListView.EndUpdate();
			} // if
		} // LoadLinks


		#region "Dispose"
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (null != Components) // ContainerClass
				{
					Components.Dispose(); // ContainerClass
				} // if
			} // if

			base.Dispose( disposing );
		}
		#endregion


		#region "Windows Form Designer generated code"
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.LinkListView = new System.Windows.Forms.ListView();
			this.UrlColumn = new System.Windows.Forms.ColumnHeader();
			this.TitleColumn = new System.Windows.Forms.ColumnHeader();
			this.DepthColumn = new System.Windows.Forms.ColumnHeader();
			this.StatusColumn = new System.Windows.Forms.ColumnHeader();
			this.AddButton = new System.Windows.Forms.Button();
			this.RemoveButton = new System.Windows.Forms.Button();
			this.ClearButton = new System.Windows.Forms.Button();
			this.StartButton = new System.Windows.Forms.Button();
			this.StopButton = new System.Windows.Forms.Button();
			this.BrowseButton = new System.Windows.Forms.Button();
			this.FilterGroup = new System.Windows.Forms.GroupBox();
			this.StatusLabel = new System.Windows.Forms.Label();
			this.FilterGroup.SuspendLayout();
			this.SuspendLayout();
			// 
			// LinkListView
			// 
			this.LinkListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																				this.UrlColumn,
																				this.TitleColumn,
																				this.DepthColumn,
																				this.StatusColumn});
			this.LinkListView.FullRowSelect = true;
			this.LinkListView.GridLines = true;
			this.LinkListView.Location = new System.Drawing.Point(48, 20);
			this.LinkListView.Name = StartupController.DecodeString(527352309, 2);
			this.LinkListView.Size = new System.Drawing.Size(336, 120);
			this.LinkListView.TabIndex = 0;
			this.LinkListView.View = System.Windows.Forms.View.Details;
			this.LinkListView.SelectedIndexChanged += new System.EventHandler(this.OnLinkSelectionChanged);
			// 
			// UrlColumn
			// 
			this.UrlColumn.Text = OptionsForm2.DecodeSecondString(338548732, 3);
			this.UrlColumn.Width = 88;
			// 
			// TitleColumn
			// 
			this.TitleColumn.Text = OptionsForm2.DecodeString(708809833, 5);
			this.TitleColumn.Width = 80;
			// 
			// DepthColumn
			// 
			this.DepthColumn.Text = MainPresenter.StatusWorker.LookupText(61049694, 7);
			this.DepthColumn.Width = 80;
			// 
			// StatusColumn
			// 
			this.StatusColumn.Text = Velrinia.WebSpider.PrivacyPreference.Ⴃ(540450751, 8);
			this.StatusColumn.Width = 75;
			// 
			// AddButton
			// 
			this.AddButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.AddButton.Location = new System.Drawing.Point(392, 20);
			this.AddButton.Name = DownloadManager.DecryptString(806476434, 7);
			this.AddButton.TabIndex = 1;
			this.AddButton.Text = StringTable.DecodeString(1548162180, 1);
			this.AddButton.Click += new System.EventHandler(this.OnAddClick);
			// 
			// RemoveButton
			// 
			this.RemoveButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.RemoveButton.Location = new System.Drawing.Point(392, 46);
			this.RemoveButton.Name = StringTable.DecodeString(1548161053, 2);
			this.RemoveButton.TabIndex = 2;
			this.RemoveButton.Text = DownloadManager.DecryptString(806477710, 4);
			this.RemoveButton.Click += new System.EventHandler(this.OnEditClick);
			// 
			// ClearButton
			// 
			this.ClearButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ClearButton.Location = new System.Drawing.Point(392, 72);
			this.ClearButton.Name = Velrinia.WebSpider.PrivacyPreference.Ⴃ(540450309, 6);
			this.ClearButton.TabIndex = 3;
			this.ClearButton.Text = LoginForm.DecodeString(1304428176, 1);
			this.ClearButton.Click += new System.EventHandler(this.OnRemoveClick);
			// 
			// StartButton
			// 
			this.StartButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.StartButton.Location = new System.Drawing.Point(392, 150);
			this.StartButton.Name = MainPresenter.StatusWorker.LookupText(61050840, 8);
			this.StartButton.TabIndex = 5;
			this.StartButton.Text = MainPresenter.StatusWorker.LookupText(61050759, 8);
			this.StartButton.Click += new System.EventHandler(this.OnOkClick);
			// 
			// StopButton
			// 
			this.StopButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.StopButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.StopButton.Location = new System.Drawing.Point(392, 176);
			this.StopButton.Name = Velrinia.WebSpider.PrivacyPreference.Ⴃ(540449631, 3);
			this.StopButton.TabIndex = 6;
			this.StopButton.Text = StartupController.DecodeString(527353113, 5);
			this.StopButton.Click += new System.EventHandler(this.OnCancelClick);
			// 
			// BrowseButton
			// 
			this.BrowseButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.BrowseButton.Location = new System.Drawing.Point(392, 98);
			this.BrowseButton.Name = OptionsForm2.DecodeString(708809880, 3);
			this.BrowseButton.TabIndex = 4;
			this.BrowseButton.Text = DownloadManager.DecryptString(806477813, 5);
			this.BrowseButton.Click += new System.EventHandler(this.OnResetClick);
			// 
			// FilterGroup
			// 
			this.FilterGroup.Controls.AddRange(new System.Windows.Forms.Control[] {
																			 this.StatusLabel});
			this.FilterGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.FilterGroup.Location = new System.Drawing.Point(48, 144);
			this.FilterGroup.Name = StartupController.DecodeString(527352273, 2);
			this.FilterGroup.Size = new System.Drawing.Size(336, 56);
			this.FilterGroup.TabIndex = 7;
			this.FilterGroup.TabStop = false;
			this.FilterGroup.Text = Velrinia.Application.WebSpiderFamily.UserInterface.Model.ProxyServerOptions.DecryptString(600300170, 4);
			// 
			// StatusLabel
			// 
			this.StatusLabel.Location = new System.Drawing.Point(16, 16);
			this.StatusLabel.Name = StringTable.DecodeString(1548161028, 4);
			this.StatusLabel.Size = new System.Drawing.Size(312, 32);
			this.StatusLabel.TabIndex = 0;
			// 
			// LinkEditorForm
			// 
			this.AcceptButton = this.StartButton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.StopButton;
			this.ClientSize = new System.Drawing.Size(474, 207);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.FilterGroup,
																		  this.BrowseButton,
																		  this.StopButton,
																		  this.StartButton,
																		  this.ClearButton,
																		  this.RemoveButton,
																		  this.AddButton,
																		  this.LinkListView});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = OptionsForm2.DecodeSecondString(338548723, 6);
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = Velrinia.WebSpider.PrivacyPreference.Ⴃ(540450099, 6);
			this.FilterGroup.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion // Windows Form Designer generated code


		#region "Event Handlers"
		

		private void OnAddClick(object sender, System.EventArgs e)
		{          
			// A null argument opens the editor for a new tag. The collection and list change only
			// if the editor returns OK.
			LinkEditForm tForm = new LinkEditForm(null);
			if (System.Windows.Forms.DialogResult.OK == tForm.ShowDialog(this))
			{
				ExcludedLinks.AddLinkTag(tForm.GetLink()); // LinkTagCollectionClass
				AddLinkItem(tForm.GetLink());
			}
		} // OnAddClick


		private void OnEditClick(object sender, System.EventArgs e)
		{
			if (0 == LinkListView.SelectedItems.Count)
			{
				return;
			}

			// Only the first selected row is used.
			Velrinia.WebSpider.LinkTag tTag = (Velrinia.WebSpider.LinkTag)LinkListView.SelectedItems[0].Tag; // LinkTagClass

			LinkEditForm tForm = new LinkEditForm(tTag);
			// The editor changes the tag object in place, and its result is not checked.
			tForm.ShowDialog(this);

			// The row's cells are reread from the tag so the list shows any changes made in the
			// editor.
			LinkListView.SelectedItems[0].SubItems[0].Text = tTag.name; // LinkTagClass
			LinkListView.SelectedItems[0].SubItems[1].Text = tTag.uriAttName; // LinkTagClass
			LinkListView.SelectedItems[0].SubItems[2].Text = tTag.baseAttName; // LinkTagClass
			LinkListView.SelectedItems[0].SubItems[3].Text = tTag.hasDescription ? LoginForm.DecodeString(1304428001, 2) : OptionsForm2.DecodeString(708809847, 6); // LinkTagClass
		} // OnEditClick


		private void OnLinkSelectionChanged(object sender, System.EventArgs e)
		{
			if (0 != LinkListView.SelectedItems.Count)
			{
				// When the selection becomes empty, the label keeps the text of the last selected
				// link.
				StatusLabel.Text = LinkEditForm.FormatLink((Velrinia.WebSpider.LinkTag)LinkListView.SelectedItems[0].Tag);
			} // if
		} // OnLinkSelectionChanged


		private void OnRemoveClick(object sender, System.EventArgs e)
		{
			if (0 != LinkListView.SelectedItems.Count)
			{
				// The tag is removed from the collection before its row, while SelectedItems[0]
				// still refers to that row.
				ExcludedLinks.RemoveLinkTag((Velrinia.WebSpider.LinkTag)LinkListView.SelectedItems[0].Tag);
				LinkListView.Items.Remove(LinkListView.SelectedItems[0]);
			} // if
		} // OnRemoveClick


		private void OnResetClick(object sender, System.EventArgs e)
		{
			LinkListView.Items.Clear();
			// Replaces the collection's contents with its defaults. The list was cleared first, so
			// LoadLinks rebuilds it without duplicate rows.
			ExcludedLinks.RestoreDefaults();

			LoadLinks();
		} // OnResetClick


		private void OnOkClick(object sender, System.EventArgs e)
		{
			if (LinkListView.Items.Count < 1)
			{
				MessageDialog.ShowNotice(this.Owner, null,
					this.Text, Caption, (string)null);
				// Setting None keeps the modal dialog open after the notice.
				base.DialogResult = System.Windows.Forms.DialogResult.None;
				return;
			}

			base.DialogResult = System.Windows.Forms.DialogResult.OK;
		} // OnOkClick


		private void OnCancelClick(object sender, System.EventArgs e)
		{
			// Puts the caller's collection back to its state at construction.
			ExcludedLinks.CopyFrom(IncludedLinks); // LinkTagCollectionClass
			SnapshotRestored = true;

			base.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		}

		/// <summary>
		/// The title-bar close also ends with DialogResult Cancel. Because of the flag, the
		/// snapshot is copied back only once per close.
		/// </summary>
		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			// Closing from the title bar also cancels, so the snapshot is copied back here too.
			if (System.Windows.Forms.DialogResult.Cancel == base.DialogResult && !SnapshotRestored)
			{
				ExcludedLinks.CopyFrom(IncludedLinks); // LinkTagCollectionClass
				SnapshotRestored = true;
			}

			base.OnClosing(e);
		}
		#endregion // Event Handlers
		
		/// <summary>
		/// Returns Environment.Version, the version of the runtime running the process. The two int
		/// arguments do not affect the result.
		/// </summary>
		internal static System.Version GetRuntimeVersion(int key1, int key2)
		{
			return Environment.Version;
		}

		/// <summary>
		/// Selects all text in the given box.
		/// </summary>
		internal static void SelectAllText(TextBoxBase textBox, int key1, int key2)
		{
			textBox.SelectAll();
		}

		/// <summary>
		/// Assigns the size to the image list's ImageSize.
		/// </summary>
		internal static void SetImageSize(ImageList imageList, Size size, int key1, int key2)
		{
			imageList.ImageSize = size;
		}

		/// <summary>
		/// Subscribes the handler to the control's MouseDown event.
		/// </summary>
		internal static void AddMouseDownHandler(Control control, MouseEventHandler handler, int key1, int key2)
		{
			control.MouseDown += handler;
		}

		/// <summary>
		/// Subscribes the handler to the tree view's BeforeExpand event.
		/// </summary>
		internal static void AddBeforeExpandHandler(TreeView treeView, TreeViewCancelEventHandler handler, int key1, int key2)
		{
			treeView.BeforeExpand += handler;
		}

		/// <summary>
		/// Sets whether grids using this table style can be edited.
		/// </summary>
		internal static void SetReadOnly(DataGridTableStyle tableStyle, bool readOnly, int key1, int key2)
		{
			tableStyle.ReadOnly = readOnly;
		}
	} // LinkEditorForm
} // Namespace
