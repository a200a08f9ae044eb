/*
 * A dialog that edits one LinkTag: its name, its link attribute, its base attribute, and whether
 * it carries inner text. The constructor keeps the tag it is given, which may be null, and copies
 * its fields into the controls. Every text or selection change rebuilds a syntax preview through
 * loadUILinkTagSynTax and getLinkTagSyntax. OK checks the required fields and then either creates
 * a new LinkTag or updates the given one in place. Callers read the result with getLinkTag after
 * the dialog returns DialogResult.OK.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Velrinia.Tool.Windows;
using Velrinia.WebSpider;

namespace Velrinia.Application.WebSpiderFamily.UserInterface.View
{
	// in this app, a link-tag is any tag supporting a link attribute, such as a, img, frame, etc.

	public class LinkTagForm : System.Windows.Forms.Form
	{
		public const string MSG_REMIND_TAG_NAME = "The name of this tag cannot be empty.";
		public const string MSG_REMIND_TAG_LINK_ATTRIBUTE = "The link-attribute name of this tag cannot be empty.";

		private System.Windows.Forms.GroupBox groupBoxTagHolder;
		private System.Windows.Forms.TextBox textBoxBaseAttribute;
		private System.Windows.Forms.TextBox textBoxLinkAttribute;
		private System.Windows.Forms.TextBox textBoxTagName;
		private System.Windows.Forms.Label labelDesAllowance;
		private System.Windows.Forms.Label labelBaseAttribute;
		private System.Windows.Forms.Label labelLinkAttribute;
		private System.Windows.Forms.Label labelTagName;
		private System.Windows.Forms.GroupBox groupBoxTagSyntax;
		private System.Windows.Forms.Label labelTagSyntax;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;

		private System.Windows.Forms.ComboBox comboBoxEndTagRequired;
		/// <summary>
		/// Null means the dialog creates a new tag on OK. Otherwise the same object passed to the
		/// constructor is changed, and only by buttonOK_Click, so Cancel leaves it untouched.
		/// </summary>
		private LinkTag linkTag;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public LinkTagForm( LinkTag linkTag )
		{
			this.linkTag = linkTag;

			// The controls must exist before setToolTip and loadLinkTag touch them, so this call
			// comes first.
			InitializeComponent();
			setToolTip();
			loadLinkTag( linkTag );
			WinXPControlStyle.apply( this.Controls );
		}
		protected void setToolTip()
		{
			ToolTip toolTip = new ToolTip();
			toolTip.SetToolTip( this.textBoxTagName, "Enter a name for this tag." );
			toolTip.SetToolTip( this.textBoxLinkAttribute, "Enter a name for the link attribute of this tag.  The link attribute has a link as its value." );
			toolTip.SetToolTip( this.textBoxBaseAttribute, "Enter a name for the base attribute of this tag.  The base attribute is referenced by the link attribute." );
			toolTip.SetToolTip( this.comboBoxEndTagRequired, "Select 'Yes' if this tag allows inner text (description) and you need the inner text information.  Select 'No' if this tag does not allow end tag or you do not need its inner text information." );
		}
		public LinkTag getLinkTag()
		{
			return this.linkTag;
		}
		public void loadLinkTag( LinkTag linkTag )
		{
			// A null tag leaves the controls empty, which is the create case.
			if ( linkTag == null )
				return;

			this.textBoxTagName.Text				= linkTag.name;
			this.textBoxLinkAttribute.Text			= linkTag.uriAttName;
			this.textBoxBaseAttribute.Text			= linkTag.baseAttName;
			// The combo is a DropDownList holding only "Yes" and "No", so setting Text to one of
			// these selects that item. Each assignment here also fires a change handler that
			// redraws the preview.
			this.comboBoxEndTagRequired.Text		= ( linkTag.hasDescription == true ? "Yes" : "No" );

			this.labelTagSyntax.Text				= getLinkTagSyntax( linkTag );
		}
		public void loadUILinkTagSynTax()
		{
			this.labelTagSyntax.Text =
				getLinkTagSyntax( this.textBoxTagName.Text, this.textBoxLinkAttribute.Text, this.textBoxBaseAttribute.Text, this.comboBoxEndTagRequired.Text );
		}
		/// <summary>
		/// Builds the preview string. Only the name is trimmed before the emptiness check, and a
		/// blank name returns null, which clears the label. Null attributes concatenate as empty
		/// text. For example, name "a", linkAtt "href", baseAtt "" and "Yes" give "&lt;a href='URI'
		/// &gt;inner-text (description)&lt;/a&gt;".
		/// </summary>
		public static string getLinkTagSyntax( string name, string linkAtt, string baseAtt, string endTagRequired )
		{
			if ( name == null || name.Trim().Equals( "" ) )
				return null;
			if ( linkAtt != null && ! linkAtt.Equals( "" ) )
				linkAtt += "='URI' ";
			if ( baseAtt != null && ! baseAtt.Equals( "" ) )
				baseAtt += "='URL' ";
			// Any value other than "Yes", including null, drops the closing part.
			if ( endTagRequired != null && endTagRequired.Equals( "Yes" ) )
				endTagRequired = "inner-text (description)</" + name + ">";
			else
				endTagRequired = "";

			return "<" + name + " " + linkAtt + baseAtt + ">" + endTagRequired;
		}
		public static string getLinkTagSyntax( LinkTag linkTag )
		{
			if ( linkTag == null )
				return null;

			return getLinkTagSyntax( linkTag.name, linkTag.uriAttName, linkTag.baseAttName, linkTag.hasDescription == true ? "Yes" : "No" );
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBoxTagHolder = new System.Windows.Forms.GroupBox();
			this.groupBoxTagSyntax = new System.Windows.Forms.GroupBox();
			this.labelTagSyntax = new System.Windows.Forms.Label();
			this.comboBoxEndTagRequired = new System.Windows.Forms.ComboBox();
			this.textBoxBaseAttribute = new System.Windows.Forms.TextBox();
			this.textBoxLinkAttribute = new System.Windows.Forms.TextBox();
			this.textBoxTagName = new System.Windows.Forms.TextBox();
			this.labelDesAllowance = new System.Windows.Forms.Label();
			this.labelBaseAttribute = new System.Windows.Forms.Label();
			this.labelLinkAttribute = new System.Windows.Forms.Label();
			this.labelTagName = new System.Windows.Forms.Label();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.groupBoxTagHolder.SuspendLayout();
			this.groupBoxTagSyntax.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxTagHolder
			// 
			this.groupBoxTagHolder.Controls.AddRange(new System.Windows.Forms.Control[] {
																							this.groupBoxTagSyntax,
																							this.comboBoxEndTagRequired,
																							this.textBoxBaseAttribute,
																							this.textBoxLinkAttribute,
																							this.textBoxTagName,
																							this.labelDesAllowance,
																							this.labelBaseAttribute,
																							this.labelLinkAttribute,
																							this.labelTagName});
			this.groupBoxTagHolder.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBoxTagHolder.Location = new System.Drawing.Point(10, 5);
			this.groupBoxTagHolder.Name = "groupBoxTagHolder";
			this.groupBoxTagHolder.Size = new System.Drawing.Size(417, 120);
			this.groupBoxTagHolder.TabIndex = 0;
			this.groupBoxTagHolder.TabStop = false;
			// 
			// groupBoxTagSyntax
			// 
			this.groupBoxTagSyntax.Controls.AddRange(new System.Windows.Forms.Control[] {
																							this.labelTagSyntax});
			this.groupBoxTagSyntax.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBoxTagSyntax.Location = new System.Drawing.Point(248, 10);
			this.groupBoxTagSyntax.Name = "groupBoxTagSyntax";
			this.groupBoxTagSyntax.Size = new System.Drawing.Size(160, 100);
			this.groupBoxTagSyntax.TabIndex = 16;
			this.groupBoxTagSyntax.TabStop = false;
			this.groupBoxTagSyntax.Text = "Tag syntax overview";
			// 
			// labelTagSyntax
			// 
			this.labelTagSyntax.Location = new System.Drawing.Point(16, 24);
			this.labelTagSyntax.Name = "labelTagSyntax";
			this.labelTagSyntax.Size = new System.Drawing.Size(136, 72);
			this.labelTagSyntax.TabIndex = 0;
			// 
			// comboBoxEndTagRequired
			// 
			this.comboBoxEndTagRequired.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxEndTagRequired.Items.AddRange(new object[] {
																		"Yes",
																		"No"});
			this.comboBoxEndTagRequired.Location = new System.Drawing.Point(168, 86);
			this.comboBoxEndTagRequired.Name = "comboBoxEndTagRequired";
			this.comboBoxEndTagRequired.Size = new System.Drawing.Size(40, 21);
			this.comboBoxEndTagRequired.TabIndex = 15;
			this.comboBoxEndTagRequired.SelectedIndexChanged += new System.EventHandler(this.comboBoxEndTagRequired_SelectedIndexChanged);
			// 
			// textBoxBaseAttribute
			// 
			this.textBoxBaseAttribute.Location = new System.Drawing.Point(168, 64);
			this.textBoxBaseAttribute.Name = "textBoxBaseAttribute";
			this.textBoxBaseAttribute.Size = new System.Drawing.Size(72, 20);
			this.textBoxBaseAttribute.TabIndex = 14;
			this.textBoxBaseAttribute.Text = "";
			this.textBoxBaseAttribute.TextChanged += new System.EventHandler(this.textBoxBaseAttribute_TextChanged);
			// 
			// textBoxLinkAttribute
			// 
			this.textBoxLinkAttribute.Location = new System.Drawing.Point(168, 42);
			this.textBoxLinkAttribute.Name = "textBoxLinkAttribute";
			this.textBoxLinkAttribute.Size = new System.Drawing.Size(72, 20);
			this.textBoxLinkAttribute.TabIndex = 13;
			this.textBoxLinkAttribute.Text = "";
			this.textBoxLinkAttribute.TextChanged += new System.EventHandler(this.textBoxLinkAttribute_TextChanged);
			// 
			// textBoxTagName
			// 
			this.textBoxTagName.Location = new System.Drawing.Point(168, 20);
			this.textBoxTagName.Name = "textBoxTagName";
			this.textBoxTagName.Size = new System.Drawing.Size(72, 20);
			this.textBoxTagName.TabIndex = 12;
			this.textBoxTagName.Text = "";
			this.textBoxTagName.TextChanged += new System.EventHandler(this.textBoxTagName_TextChanged);
			// 
			// labelDesAllowance
			// 
			this.labelDesAllowance.Location = new System.Drawing.Point(48, 88);
			this.labelDesAllowance.Name = "labelDesAllowance";
			this.labelDesAllowance.Size = new System.Drawing.Size(112, 16);
			this.labelDesAllowance.TabIndex = 11;
			this.labelDesAllowance.Text = "Description:";
			// 
			// labelBaseAttribute
			// 
			this.labelBaseAttribute.Location = new System.Drawing.Point(48, 66);
			this.labelBaseAttribute.Name = "labelBaseAttribute";
			this.labelBaseAttribute.Size = new System.Drawing.Size(112, 16);
			this.labelBaseAttribute.TabIndex = 10;
			this.labelBaseAttribute.Text = "Base Attribute Name:";
			// 
			// labelLinkAttribute
			// 
			this.labelLinkAttribute.Location = new System.Drawing.Point(48, 44);
			this.labelLinkAttribute.Name = "labelLinkAttribute";
			this.labelLinkAttribute.Size = new System.Drawing.Size(120, 16);
			this.labelLinkAttribute.TabIndex = 9;
			this.labelLinkAttribute.Text = "Link Attribute Name: *";
			// 
			// labelTagName
			// 
			this.labelTagName.Location = new System.Drawing.Point(48, 22);
			this.labelTagName.Name = "labelTagName";
			this.labelTagName.Size = new System.Drawing.Size(100, 16);
			this.labelTagName.TabIndex = 8;
			this.labelTagName.Text = "Tag Name: *";
			// 
			// buttonOK
			// 
			this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonOK.Location = new System.Drawing.Point(135, 132);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonCancel.Location = new System.Drawing.Point(230, 132);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// LinkTagForm
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(434, 159);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.buttonCancel,
																		  this.buttonOK,
																		  this.groupBoxTagHolder});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LinkTagForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Link Tag Form";
			this.groupBoxTagHolder.ResumeLayout(false);
			this.groupBoxTagSyntax.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			string remind = null;
			// Both checks always run. When both fail, the link-attribute message and focus win
			// because that check comes second.
			if ( this.textBoxTagName.Text.Trim().Equals( "" ) )
			{
				remind						= MSG_REMIND_TAG_NAME;
				this.ActiveControl			= this.textBoxTagName;
			}
			// A tag named "style", compared trimmed and case-insensitively, may have no link
			// attribute.
			if ( this.textBoxLinkAttribute.Text.Trim().Equals( "" ) && ! this.textBoxTagName.Text.Trim().ToLower().Equals( "style" ) )
			{
				remind						= MSG_REMIND_TAG_LINK_ATTRIBUTE;
				this.ActiveControl			= this.textBoxLinkAttribute;
			}
			if ( remind != null )
			{
				MessageBox.Show( this, remind, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
				// DialogResult.None keeps the modal dialog open so the user can correct the field
				// that now has focus.
				this.DialogResult					= DialogResult.None;
				return;
			}

			string tagName						= this.textBoxTagName.Text;
			string linkAttName					= this.textBoxLinkAttribute.Text;
			string baseAttName					= this.textBoxBaseAttribute.Text;
			// Maps the combo text back to the boolean that loadLinkTag turned into "Yes" or "No".
			bool endTagRequired					= this.comboBoxEndTagRequired.Text.Equals( "Yes" );

			if ( linkTag == null )
			{
				linkTag							= new LinkTag( tagName, linkAttName, baseAttName, endTagRequired );
			}
			else
			{
				linkTag.name					= tagName;
				// An empty link attribute name, which passes validation only for style tags, is
				// stored as null here.
				linkTag.uriAttName				= linkAttName.Equals( "" ) ? null : linkAttName;
				linkTag.baseAttName				= baseAttName;
				linkTag.hasDescription			= endTagRequired;
			}
			this.DialogResult					= DialogResult.OK;
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult			= DialogResult.Cancel;
		}

		/// <summary>
		/// Each of these handlers rebuilds the preview from the current control values rather than
		/// from linkTag. The stored tag changes only on OK.
		/// </summary>
		private void textBoxTagName_TextChanged(object sender, System.EventArgs e)
		{
			loadUILinkTagSynTax();
		}
		private void textBoxLinkAttribute_TextChanged(object sender, System.EventArgs e)
		{
			loadUILinkTagSynTax();
		}
		private void textBoxBaseAttribute_TextChanged(object sender, System.EventArgs e)
		{
			loadUILinkTagSynTax();
		}
		private void comboBoxEndTagRequired_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			loadUILinkTagSynTax();
		}
	}
}
