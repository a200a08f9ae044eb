/*
 * Runs a modal dialog that edits a LinkTag's tag name, link attribute, base attribute and
 * inner-text flag, and shows a live preview of the resulting markup. The constructor builds the
 * controls and then fills them from the given tag, which may be null when a new tag is wanted.
 * Each edit to the three text boxes or the combo box rebuilds the preview through BuildTagSyntax.
 * OK validates the input and either writes it back into the same LinkTag or creates one, and the
 * caller reads the result with GetLinkTag once the dialog closes.
 */
using Velrinia.WebSpider;
namespace ns0
{
	using System.ComponentModel;
	using System;
	using System.Windows.Forms;
	using System.Drawing;

	public class LinkTagForm : Form
	{
		public LinkTagForm(LinkTag linkTag)
		{
			this.linkTag = linkTag;
			// Must run before the tooltip and load steps, because the control fields stay null
			// until it creates them.
			InitializeComponent();
			InitializeToolTips();
			LoadLinkTag(linkTag);
			GClass0.smethod_2(base.Controls);
		}

		protected void InitializeToolTips()
		{
			ToolTip toolTip = new ToolTip();
			toolTip.SetToolTip(textBoxTagName, "Enter a name for this tag.");
			toolTip.SetToolTip(textBoxLinkAttribute, "Enter a name for the link attribute of this tag.  The link attribute has a link as its value.");
			toolTip.SetToolTip(textBoxBaseAttribute, "Enter a name for the base attribute of this tag.  The base attribute is referenced by the link attribute.");
			toolTip.SetToolTip(comboBoxEndTagRequired, "Select 'Yes' if this tag allows inner text (description) and you need the inner text information.  Select 'No' if this tag does not allow end tag or you do not need its inner text information.");
		}

		public LinkTag GetLinkTag()
		{
			return this.linkTag;
		}

		public void LoadLinkTag(LinkTag linkTag)
		{
			if (linkTag!=null)
			{
				this.textBoxTagName.Text = linkTag.name;
				this.textBoxLinkAttribute.Text = linkTag.uriAttName;
				this.textBoxBaseAttribute.Text = linkTag.baseAttName;
				// The combo is a drop-down list holding only "Yes" and "No", so setting its Text
				// selects the matching item and raises SelectedIndexChanged.
				this.comboBoxEndTagRequired.Text = (linkTag.hasDescription==true ? "Yes" : "No");
				this.labelTagSyntax.Text = GetTagSyntax(linkTag);
			}
		}

		public void UpdateTagSyntax()
		{
			this.labelTagSyntax.Text = BuildTagSyntax(this.textBoxTagName.Text, this.textBoxLinkAttribute.Text, this.textBoxBaseAttribute.Text, this.comboBoxEndTagRequired.Text);
		}

		/// <summary>
		/// Returns null when the tag name is null or only whitespace. Only the tag name is trimmed,
		/// so a whitespace-only attribute still gets its suffix. For example, ("a", "href", "",
		/// "Yes") gives "&lt;a href='URI' &gt;inner-text (description)&lt;/a&gt;".
		/// </summary>
		public static string BuildTagSyntax(string tagName, string linkAttribute, string baseAttribute, string description)
		{
			if (tagName!=null && !tagName.Trim().Equals(""))
			{
				if (linkAttribute!=null && !linkAttribute.Equals(""))
				{
					linkAttribute = linkAttribute + "='URI' ";
				}
				if (baseAttribute!=null && !baseAttribute.Equals(""))
				{
					baseAttribute = baseAttribute + "='URL' ";
				}
				// The check is case-sensitive, so only the exact text "Yes" adds the inner text
				// and the closing tag.
				description = ((description==null || !description.Equals("Yes")) ? "" : "inner-text (description)</" + tagName + ">");
				// A null attribute adds nothing here, because C# string concatenation treats null
				// as empty.
				return "<" + tagName + " " + linkAttribute + baseAttribute + ">" + description;
			} else
			{
				return null;
			}
		}

		public static string GetTagSyntax(LinkTag linkTag)
		{
			if (linkTag==null)
			{
				return null;
			}
			// Turns the flag back into the combo's "Yes"/"No" text, so stored tags and live input
			// share one builder.
			return BuildTagSyntax(linkTag.name, linkTag.uriAttName, linkTag.baseAttName, linkTag.hasDescription==true ? "Yes" : "No");
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components!=null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}


		/// <summary>
		/// This method is required for Windows Form Designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBoxTagHolder = new GroupBox();
			this.groupBoxTagSyntax = new GroupBox();
			this.labelTagSyntax = new Label();
			this.comboBoxEndTagRequired = new ComboBox();
			this.textBoxBaseAttribute = new TextBox();
			this.textBoxLinkAttribute = new TextBox();
			this.textBoxTagName = new TextBox();
			this.labelDesAllowance = new Label();
			this.labelBaseAttribute = new Label();
			this.labelLinkAttribute = new Label();
			this.labelTagName = new Label();
			this.buttonOK = new Button();
			this.buttonCancel = new Button();
			this.groupBoxTagHolder.SuspendLayout();
			this.groupBoxTagSyntax.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxTagHolder
			// 
			this.groupBoxTagHolder.Controls.AddRange(new Control[] {this.groupBoxTagSyntax, this.comboBoxEndTagRequired, this.textBoxBaseAttribute, this.textBoxLinkAttribute, this.textBoxTagName, this.labelDesAllowance, this.labelBaseAttribute, this.labelLinkAttribute, this.labelTagName});
			this.groupBoxTagHolder.FlatStyle = FlatStyle.System;
			this.groupBoxTagHolder.Location = new Point(10, 5);
			this.groupBoxTagHolder.Name = "groupBoxTagHolder";
			this.groupBoxTagHolder.Size = new Size(417, 120);
			this.groupBoxTagHolder.TabIndex = 0;
			this.groupBoxTagHolder.TabStop = false;
			// 
			// groupBoxTagSyntax
			// 
			this.groupBoxTagSyntax.Controls.AddRange(new Control[] {this.labelTagSyntax});
			this.groupBoxTagSyntax.FlatStyle = FlatStyle.System;
			this.groupBoxTagSyntax.Location = new Point(248, 10);
			this.groupBoxTagSyntax.Name = "groupBoxTagSyntax";
			this.groupBoxTagSyntax.Size = new Size(160, 100);
			this.groupBoxTagSyntax.TabIndex = 16;
			this.groupBoxTagSyntax.TabStop = false;
			this.groupBoxTagSyntax.Text = "Tag syntax overview";
			// 
			// labelTagSyntax
			// 
			this.labelTagSyntax.Location = new Point(16, 24);
			this.labelTagSyntax.Name = "labelTagSyntax";
			this.labelTagSyntax.Size = new Size(136, 72);
			this.labelTagSyntax.TabIndex = 0;
			// 
			// comboBoxEndTagRequired
			// 
			this.comboBoxEndTagRequired.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxEndTagRequired.Items.AddRange(new object[] {"Yes", "No"});
			this.comboBoxEndTagRequired.Location = new Point(168, 86);
			this.comboBoxEndTagRequired.Name = "comboBoxEndTagRequired";
			this.comboBoxEndTagRequired.Size = new Size(55, 21);
			this.comboBoxEndTagRequired.TabIndex = 15;
			this.comboBoxEndTagRequired.SelectedIndexChanged += new EventHandler(this.comboBoxEndTagRequired_SelectedIndexChanged);
			// 
			// textBoxBaseAttribute
			// 
			this.textBoxBaseAttribute.Location = new Point(168, 64);
			this.textBoxBaseAttribute.Name = "textBoxBaseAttribute";
			this.textBoxBaseAttribute.Size = new Size(72, 20);
			this.textBoxBaseAttribute.TabIndex = 14;
			this.textBoxBaseAttribute.Text = "";
			this.textBoxBaseAttribute.TextChanged += new EventHandler(this.textBoxBaseAttribute_TextChanged);
			// 
			// textBoxLinkAttribute
			// 
			this.textBoxLinkAttribute.Location = new Point(168, 42);
			this.textBoxLinkAttribute.Name = "textBoxLinkAttribute";
			this.textBoxLinkAttribute.Size = new Size(72, 20);
			this.textBoxLinkAttribute.TabIndex = 13;
			this.textBoxLinkAttribute.Text = "";
			this.textBoxLinkAttribute.TextChanged += new EventHandler(this.textBoxLinkAttribute_TextChanged);
			// 
			// textBoxTagName
			// 
			this.textBoxTagName.Location = new Point(168, 20);
			this.textBoxTagName.Name = "textBoxTagName";
			this.textBoxTagName.Size = new Size(72, 20);
			this.textBoxTagName.TabIndex = 12;
			this.textBoxTagName.Text = "";
			this.textBoxTagName.TextChanged += new EventHandler(this.textBoxTagName_TextChanged);
			// 
			// labelDesAllowance
			// 
			this.labelDesAllowance.Location = new Point(48, 88);
			this.labelDesAllowance.Name = "labelDesAllowance";
			this.labelDesAllowance.Size = new Size(112, 16);
			this.labelDesAllowance.TabIndex = 11;
			this.labelDesAllowance.Text = "Description:";
			// 
			// labelBaseAttribute
			// 
			this.labelBaseAttribute.Location = new Point(48, 66);
			this.labelBaseAttribute.Name = "labelBaseAttribute";
			this.labelBaseAttribute.Size = new Size(112, 16);
			this.labelBaseAttribute.TabIndex = 10;
			this.labelBaseAttribute.Text = "Base Attribute Name:";
			// 
			// labelLinkAttribute
			// 
			this.labelLinkAttribute.Location = new Point(48, 44);
			this.labelLinkAttribute.Name = "labelLinkAttribute";
			this.labelLinkAttribute.Size = new Size(120, 16);
			this.labelLinkAttribute.TabIndex = 9;
			this.labelLinkAttribute.Text = "Link Attribute Name: *";
			// 
			// labelTagName
			// 
			this.labelTagName.Location = new Point(48, 22);
			this.labelTagName.Name = "labelTagName";
			this.labelTagName.Size = new Size(100, 16);
			this.labelTagName.TabIndex = 8;
			this.labelTagName.Text = "Tag Name: *";
			// 
			// buttonOK
			// 
			this.buttonOK.FlatStyle = FlatStyle.System;
			this.buttonOK.Location = new Point(135, 132);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.FlatStyle = FlatStyle.System;
			this.buttonCancel.Location = new Point(230, 132);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
			// 
			// LinkTagForm
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleBaseSize = new Size(5, 13);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new Size(434, 159);
			this.Controls.AddRange(new Control[] {this.buttonCancel, this.buttonOK, this.groupBoxTagHolder});
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LinkTagForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Link Tag";
			this.groupBoxTagHolder.ResumeLayout(false);
			this.groupBoxTagSyntax.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// The tag name is required. The link attribute is also required unless the trimmed tag
		/// name is "style", compared without regard to case. The values saved are the untrimmed box
		/// texts.
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			string text = null;
			if (this.textBoxTagName.Text.Trim().Equals(""))
			{
				text = this.EmptyTagNameMessage;
				base.ActiveControl = textBoxTagName;
			} else if (this.textBoxLinkAttribute.Text.Trim().Equals("") && !this.textBoxTagName.Text.Trim().ToLower().Equals("style"))
			{
				text = this.EmptyLinkAttributeMessage;
				base.ActiveControl = textBoxLinkAttribute;
			}
			if (text != null)
			{
				MsgForm.smethod_9(this, null, this.Text, text, null);
				// Setting the result to None keeps the dialog open, so the user can correct the
				// field that now has focus.
				base.DialogResult = DialogResult.None;
				if (base.ActiveControl is TextBox)
				{
					((TextBox)base.ActiveControl).SelectAll();
				}
			} else
			{
				string name = this.textBoxTagName.Text;
				string uriAttName = this.textBoxLinkAttribute.Text;
				string baseAttName = this.textBoxBaseAttribute.Text;
				bool hasDescription = this.comboBoxEndTagRequired.Text.Equals("Yes") ? true : false;
				// The form was opened without a tag, so a new one is created. Otherwise the
				// caller's instance is changed in place.
				if (this.linkTag==null)
				{
					this.linkTag = new LinkTag(name, uriAttName, baseAttName, hasDescription);
				} else
				{
					this.linkTag.name = name;
					// When an existing tag is updated, an empty link attribute is stored as null
					// rather than as an empty string.
					this.linkTag.uriAttName = uriAttName.Equals("") ? null : uriAttName;
					this.linkTag.baseAttName = baseAttName;
					this.linkTag.hasDescription = hasDescription;
				}
				base.DialogResult = DialogResult.OK;
			}
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.Cancel;
		}

		private void textBoxTagName_TextChanged(object sender, EventArgs e)
		{
			UpdateTagSyntax();
		}

		private void textBoxLinkAttribute_TextChanged(object sender, EventArgs e)
		{
			UpdateTagSyntax();
		}

		private void textBoxBaseAttribute_TextChanged(object sender, EventArgs e)
		{
			UpdateTagSyntax();
		}

		private void comboBoxEndTagRequired_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateTagSyntax();
		}
		public readonly string EmptyTagNameMessage = "The tag name must not be empty.";
		public readonly string EmptyLinkAttributeMessage = "The link-attribute name must not be empty.";
		internal GroupBox groupBoxTagHolder;
		internal TextBox textBoxBaseAttribute;
		internal TextBox textBoxLinkAttribute;
		internal TextBox textBoxTagName;
		internal Label labelDesAllowance;
		internal Label labelBaseAttribute;
		internal Label labelLinkAttribute;
		internal Label labelTagName;
		internal GroupBox groupBoxTagSyntax;
		internal Label labelTagSyntax;
		internal Button buttonOK;
		internal Button buttonCancel;
		internal Container components = null;
		internal ComboBox comboBoxEndTagRequired;
		/// <summary>
		/// Holds the tag being edited. It stays null until OK succeeds if the form was opened with
		/// null.
		/// </summary>
		internal LinkTag linkTag;
	}
}
