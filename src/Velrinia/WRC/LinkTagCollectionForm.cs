/*
 * Lets the user edit a LinkTagCollection in place and undo all of it on Cancel. The constructor
 * clones the collection as a backup and then fills a list view with one row per LinkTag. Each
 * row's Tag holds its LinkTag, which is how the Edit, Remove and selection handlers reach the
 * object behind a row. Add, Remove and Default change both the live collection and the rows so the
 * two stay in step. Cancel copies the backup back into the collection, while OK keeps the changes
 * but refuses to close while the list is empty.
 */
namespace Velrinia.WRC
{
	using System;
	using System.Windows.Forms;

	using Velrinia.WebSpider;

	public class LinkTagCollectionForm : System.Windows.Forms.Form
	{
		public readonly string emptyCollectionMessage;
		
		// Fields
		/// <summary>
		/// Displays the items of the collection. Clicking on the list items presents
		/// information about syntax convention that applies to the selected item in
		/// the 'Tag Syntax Overview' box.
		/// </summary>
		internal System.Windows.Forms.ListView listViewLinkTagCollection;
		internal System.Windows.Forms.ColumnHeader columnHeaderTag;
		internal System.Windows.Forms.ColumnHeader columnHeaderLinkAttribute;
		internal System.Windows.Forms.ColumnHeader columnHeaderBaseAttribute;
		/// <summary>
		/// Presents a LinkTagForm dialog.
		/// </summary>
		internal System.Windows.Forms.Button buttonAdd;
		/// <summary>
		/// Operates on the selected item in 'Tag Collection'. 
		/// </summary>
		internal System.Windows.Forms.Button buttonEdit;
		/// <summary>
		/// Operates on the selected item in 'Tag Collection'. 
		/// </summary>
		internal System.Windows.Forms.Button buttonRemove;
		internal System.Windows.Forms.Button buttonOK;
		internal System.Windows.Forms.Button buttonCancel;
		internal System.ComponentModel.Container components;
		/// <summary>
		/// Restores the default link-tag collection. 
		/// </summary>
		internal System.Windows.Forms.Button buttonDefaults;
		internal System.Windows.Forms.GroupBox groupBoxTagSyntax;
		internal System.Windows.Forms.Label labelTagSyntax;
		internal LinkTagCollection linkTagCollection;
		internal System.Windows.Forms.ColumnHeader columnHeaderDescription;
		/// <summary>
		/// Contains a clone of the LinkTagCollection that invoked this form. Initialized by the constructor.
		/// </summary>
		internal LinkTagCollection linkTagCollectionBackup;

		/// <summary>
		/// Initializes a new instance of the <see cref="LinkTagCollectionForm"/> class.
		/// </summary>
		/// <param name="linkTagCollection"></param>
		public LinkTagCollectionForm(LinkTagCollection linkTagCollection)
		{
			this.emptyCollectionMessage = "The link-tag collection must not be empty.";
			this.components = null;
			this.linkTagCollection = linkTagCollection;

			// The clone must be taken before any handler can change the collection, so that Cancel
			// can restore the state the form was opened with.
			this.linkTagCollectionBackup = (LinkTagCollection)this.linkTagCollection.Clone();
			InitializeComponent();

			// This must run after InitializeComponent, because it adds rows to the list view that
			// InitializeComponent creates.
			this.PopulateList();

			ControlStyler.ApplyStyle(this.Controls);
		}

		protected void AddLinkTagItem(LinkTag linkTag)
		{
			if(linkTag == null)
			{
				return;
			}

				// The sub-item order must match the column order set in InitializeComponent (Tag,
				// Link Attribute, Base Attribute, Description), and buttonEdit_Click relies on the
				// same indexes 0 to 3.
				ListViewItem item = 
					new ListViewItem(
					new string[]{linkTag.name, linkTag.uriAttName, linkTag.baseAttName, linkTag.hasDescription == true ? "Yes" : "No"});

			item.Tag = linkTag;
			this.listViewLinkTagCollection.Items.Add(item);
		}

		/// <summary>
		/// Populates listViewLinkTagCollection with ListViewItems from the LinkTagCollection object. The items are given a .Tag property that contains the underlying LinkTag object.
		/// </summary>
		protected void PopulateList()
		{
			if(this.linkTagCollection == null)
			{
				return;
			}

			// Each value in linkTagTable is an ArrayList that can hold several LinkTags, and rows
			// appear in the table's enumeration order.
			System.Collections.IDictionaryEnumerator dinu = this.linkTagCollection.linkTagTable.GetEnumerator();

			// The BeginUpdate and EndUpdate calls stop the list from redrawing once per added row.
			this.listViewLinkTagCollection.BeginUpdate();

			while(dinu.MoveNext())
			{
				object val = dinu.Value;

				// Entries whose value is null are skipped and add no rows.
				if(val != null)
				{
					foreach(LinkTag linkTag in (System.Collections.ArrayList)val)
					{
						this.AddLinkTagItem(linkTag);
					}
				}
			}
			this.listViewLinkTagCollection.EndUpdate();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{ 
			this.listViewLinkTagCollection = new System.Windows.Forms.ListView();
			this.columnHeaderTag           = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderLinkAttribute = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderBaseAttribute = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderDescription   = new System.Windows.Forms.ColumnHeader();
			this.buttonAdd                 = new System.Windows.Forms.Button();
			this.buttonEdit                = new System.Windows.Forms.Button();
			this.buttonRemove              = new System.Windows.Forms.Button();
			this.buttonOK                  = new System.Windows.Forms.Button();
			this.buttonCancel              = new System.Windows.Forms.Button();
			this.buttonDefaults            = new System.Windows.Forms.Button();
			this.groupBoxTagSyntax         = new System.Windows.Forms.GroupBox();
			this.labelTagSyntax            = new System.Windows.Forms.Label();
			this.groupBoxTagSyntax.SuspendLayout();
			this.SuspendLayout();
			// 
			// listViewLinkTagCollection
			// 
			this.listViewLinkTagCollection.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																										 this.columnHeaderTag,
																										 this.columnHeaderLinkAttribute,
																										 this.columnHeaderBaseAttribute,
																										 this.columnHeaderDescription});
			this.listViewLinkTagCollection.FullRowSelect = true;
			this.listViewLinkTagCollection.GridLines = true;
			this.listViewLinkTagCollection.Location = new System.Drawing.Point(48, 20);
			this.listViewLinkTagCollection.Name = "listViewLinkTagCollection";
			this.listViewLinkTagCollection.Size = new System.Drawing.Size(336, 120);
			this.listViewLinkTagCollection.TabIndex = 0;
			this.listViewLinkTagCollection.View = System.Windows.Forms.View.Details;
			this.listViewLinkTagCollection.SelectedIndexChanged += new System.EventHandler(this.listViewLinkTagCollection_SelectedIndexChanged);
			// 
			// columnHeaderTag
			// 
			this.columnHeaderTag.Text = "Tag";
			this.columnHeaderTag.Width = 88;
			// 
			// columnHeaderLinkAttribute
			// 
			this.columnHeaderLinkAttribute.Text = "Link Attribute";
			this.columnHeaderLinkAttribute.Width = 80;
			// 
			// columnHeaderBaseAttribute
			// 
			this.columnHeaderBaseAttribute.Text = "Base Attribute";
			this.columnHeaderBaseAttribute.Width = 80;
			// 
			// columnHeaderDescription
			// 
			this.columnHeaderDescription.Text = "Description";
			this.columnHeaderDescription.Width = 75;
			// 
			// buttonAdd
			// 
			this.buttonAdd.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonAdd.Location = new System.Drawing.Point(392, 20);
			this.buttonAdd.Name = "buttonAdd";
			this.buttonAdd.TabIndex = 1;
			this.buttonAdd.Text = "Add...";
			this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
			// 
			// buttonEdit
			// 
			this.buttonEdit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonEdit.Location = new System.Drawing.Point(392, 46);
			this.buttonEdit.Name = "buttonEdit";
			this.buttonEdit.TabIndex = 2;
			this.buttonEdit.Text = "Edit...";
			this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
			// 
			// buttonRemove
			// 
			this.buttonRemove.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonRemove.Location = new System.Drawing.Point(392, 72);
			this.buttonRemove.Name = "buttonRemove";
			this.buttonRemove.TabIndex = 3;
			this.buttonRemove.Text = "Remove";
			this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
			// 
			// buttonOK
			// 
			this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonOK.Location = new System.Drawing.Point(392, 150);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.TabIndex = 5;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonCancel.Location = new System.Drawing.Point(392, 176);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.TabIndex = 6;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonDefaults
			// 
			this.buttonDefaults.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonDefaults.Location = new System.Drawing.Point(392, 98);
			this.buttonDefaults.Name = "buttonDefaults";
			this.buttonDefaults.TabIndex = 4;
			this.buttonDefaults.Text = "Default";
			this.buttonDefaults.Click += new System.EventHandler(this.buttonDefaults_Click);
			// 
			// groupBoxTagSyntax
			// 
			this.groupBoxTagSyntax.Controls.AddRange(new System.Windows.Forms.Control[] {
																							this.labelTagSyntax});
			this.groupBoxTagSyntax.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.groupBoxTagSyntax.Location = new System.Drawing.Point(48, 144);
			this.groupBoxTagSyntax.Name = "groupBoxTagSyntax";
			this.groupBoxTagSyntax.Size = new System.Drawing.Size(336, 56);
			this.groupBoxTagSyntax.TabIndex = 7;
			this.groupBoxTagSyntax.TabStop = false;
			this.groupBoxTagSyntax.Text = "Tag syntax overview";
			// 
			// labelTagSyntax
			// 
			this.labelTagSyntax.Location = new System.Drawing.Point(16, 16);
			this.labelTagSyntax.Name = "labelTagSyntax";
			this.labelTagSyntax.Size = new System.Drawing.Size(312, 32);
			this.labelTagSyntax.TabIndex = 0;
			// 
			// LinkTagCollectionForm
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(474, 207);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.groupBoxTagSyntax,
																		  this.buttonDefaults,
																		  this.buttonCancel,
																		  this.buttonOK,
																		  this.buttonRemove,
																		  this.buttonEdit,
																		  this.buttonAdd,
																		  this.listViewLinkTagCollection});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LinkTagCollectionForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Link Tag Collection - Advanced Users Only";
			this.groupBoxTagSyntax.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		private void buttonAdd_Click(		  object sender,   System.EventArgs e)
		{
			LinkTagForm linkTagForm = new LinkTagForm(null);

			if(DialogResult.OK == linkTagForm.ShowDialog(this))
			{
				this.linkTagCollection.AddLinkTag(linkTagForm.GetLinkTag());

				// The new tag goes into the collection first and only then gets a row, so each row
				// added here has a matching collection entry.
				this.AddLinkTagItem(linkTagForm.GetLinkTag());
			}
		}

		private void buttonEdit_Click(      object sender,    System.EventArgs e)
		{
			if((this.listViewLinkTagCollection.SelectedItems.Count == 0))
			{
				return;
			}

            LinkTag linkTag1 =    (LinkTag)this.listViewLinkTagCollection.SelectedItems[0].Tag;

			LinkTagForm linkTagForm = new LinkTagForm(linkTag1);

            // The result of the dialog is ignored, and the row is refreshed from the same LinkTag
            // object whatever the user chose.
            linkTagForm.ShowDialog(this);

			this.listViewLinkTagCollection.SelectedItems[0].SubItems[0].Text = linkTag1.name;
			this.listViewLinkTagCollection.SelectedItems[0].SubItems[1].Text = linkTag1.uriAttName;
			this.listViewLinkTagCollection.SelectedItems[0].SubItems[2].Text = linkTag1.baseAttName;
			this.listViewLinkTagCollection.SelectedItems[0].SubItems[3].Text = linkTag1.hasDescription == true ? "Yes" : "No";
		}

		private void listViewLinkTagCollection_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if((this.listViewLinkTagCollection.SelectedItems.Count == 0))
			{
				return;
			}

			// Only the first selected item is shown, and when the selection is cleared the label
			// keeps its previous text.
			this.labelTagSyntax.Text = LinkTagForm.GetTagSyntax((LinkTag)this.listViewLinkTagCollection.SelectedItems[0].Tag);
		}
	
		private void buttonRemove_Click(object sender, System.EventArgs e)
		{
			if((this.listViewLinkTagCollection.SelectedItems.Count == 0))
			{
				return;
			}
			// The LinkTag is taken from the selected row's Tag, so the matching collection entry
			// is removed before the row itself.
			this.linkTagCollection.RemoveLinkTag((LinkTag)this.listViewLinkTagCollection.SelectedItems[0].Tag);

			this.listViewLinkTagCollection.Items.Remove(this.listViewLinkTagCollection.SelectedItems[0]);
		}

		private void buttonDefaults_Click(   object sender,  System.EventArgs e)
		{
			// The rows are cleared first because PopulateList only appends, so skipping this would
			// duplicate every row.
			this.listViewLinkTagCollection.Items.Clear();
			this.linkTagCollection.RestoreDefaults();

			this.PopulateList();
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// This counts list rows rather than collection entries. Setting DialogResult to None
			// keeps the modal dialog open, so the user can add a tag.
			if(	this.listViewLinkTagCollection.Items.Count < 1)
			{
				MsgForm.ShowMessage(this.Owner, null, this.Text, this.emptyCollectionMessage, null);
				this.DialogResult = DialogResult.None;
				return;
			}
			this.DialogResult = DialogResult.OK;
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			// This undoes every Add, Edit, Remove and Default made since the form opened by
			// copying the constructor's backup back into the shared collection.
			this.linkTagCollection.CopyFrom(this.linkTagCollectionBackup);
			this.DialogResult = DialogResult.Cancel;
		}
	}
}
