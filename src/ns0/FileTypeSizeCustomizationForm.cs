/*
 * Runs a fixed-size modal dialog where the user enters a file-type category, its extensions, and
 * optional minimum and maximum sizes, each a number plus a unit picked from a combo box. Callers
 * can prefill the fields from "number unit" text such as "10 KB" through the Set methods. On OK
 * the handler validates the input, builds sizeRange and sets DialogResult to OK only when no error
 * was found, after which the Get methods return the entries. The static GetSizeParameters and
 * GetSizeRange turn the same "number unit" text into a SizeRange without a form; unit initials map
 * to indices 0 to 3, matching the order of the combo items.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ns0
{
	public class FileTypeSizeCustomizationForm : System.Windows.Forms.Form
	{
		internal System.Windows.Forms.Label labelDescription;
		internal System.Windows.Forms.TextBox textBoxFileTypeCat;
		internal System.Windows.Forms.Label labelFileExt;
		internal System.Windows.Forms.TextBox textBoxFileExtensions;
		internal System.Windows.Forms.Label labelMinSize;
		internal System.Windows.Forms.TextBox textBoxMinSize;
		internal System.Windows.Forms.ComboBox comboBoxMinSize;
		internal System.Windows.Forms.Label labelMaxSize;
		internal System.Windows.Forms.TextBox textBoxMaxSize;
		internal System.Windows.Forms.ComboBox comboBoxMaxSize;
		internal System.Windows.Forms.Button buttonOK;
		internal System.Windows.Forms.Button buttonCancel;
		// Declare and define string array that is the sizeof the SizeRange array.
		public static string[] sizeIDInitials = { "B", "KB", "MB", "GB" };
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		internal System.ComponentModel.Container components = null;
        internal System.Windows.Forms.Label label1;
	    /// <summary>
	    /// Error texts set once in the constructor and shown by buttonOK_Click.
	    /// </summary>
	    public readonly string errorText1;
        public readonly string errorText2;
		public readonly string errorText3;
		public readonly string errorText4;

        /// <summary>
        /// Stays null until buttonOK_Click gets through its size parsing; GetSizeRange() returns
        /// it.
        /// </summary>
        internal Velrinia.WebSpider.SizeRange sizeRange;

		public FileTypeSizeCustomizationForm()
		{
			errorText1 = "The category-name field must not be empty.";
			errorText2 = "The file-extension field must not be empty.";
			errorText3 = "The minimum size must be less than or equal to the maximum size.";
			errorText4 = "The mininum size and the maximum size must be numeric values.";

			InitializeComponent();

			// Index 1 is the "KB" item, so KB is the default unit; the selected index is passed
			// straight to SizeRange as the unit.
			comboBoxMaxSize.SelectedIndex = 1;
			comboBoxMinSize.SelectedIndex = 1;

			this.ActiveControl = textBoxFileTypeCat;
            ClassWspForm.smethod_2(this.Controls);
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
            this.labelDescription = new System.Windows.Forms.Label();
            this.textBoxFileTypeCat = new System.Windows.Forms.TextBox();
            this.labelFileExt = new System.Windows.Forms.Label();
            this.textBoxFileExtensions = new System.Windows.Forms.TextBox();
            this.labelMinSize = new System.Windows.Forms.Label();
            this.textBoxMinSize = new System.Windows.Forms.TextBox();
            this.comboBoxMinSize = new System.Windows.Forms.ComboBox();
            this.labelMaxSize = new System.Windows.Forms.Label();
            this.textBoxMaxSize = new System.Windows.Forms.TextBox();
            this.comboBoxMaxSize = new System.Windows.Forms.ComboBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelDescription
            // 
            this.labelDescription.Location = new System.Drawing.Point(24, 16);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(352, 23);
            this.labelDescription.TabIndex = 0;
            this.labelDescription.Text = "Enter a proper category name for this file type.  (Example:  Image)";
            // 
            // textBoxFileTypeCat
            // 
            this.textBoxFileTypeCat.Location = new System.Drawing.Point(24, 32);
            this.textBoxFileTypeCat.Name = "textBoxFileTypeCat";
            this.textBoxFileTypeCat.Size = new System.Drawing.Size(344, 20);
            this.textBoxFileTypeCat.TabIndex = 1;
            this.textBoxFileTypeCat.Text = "";
            // 
            // labelFileExt
            // 
            this.labelFileExt.Location = new System.Drawing.Point(24, 64);
            this.labelFileExt.Name = "labelFileExt";
            this.labelFileExt.Size = new System.Drawing.Size(344, 32);
            this.labelFileExt.TabIndex = 2;
            this.labelFileExt.Text = "Enter at least one associated file extension for  this file type, separated with" +
                " white space.  (Example:  jpg gif png)";
            // 
            // textBoxFileExtensions
            // 
            this.textBoxFileExtensions.Location = new System.Drawing.Point(24, 94);
            this.textBoxFileExtensions.Name = "textBoxFileExtensions";
            this.textBoxFileExtensions.Size = new System.Drawing.Size(344, 20);
            this.textBoxFileExtensions.TabIndex = 3;
            this.textBoxFileExtensions.Text = "";
            // 
            // labelMinSize
            // 
            this.labelMinSize.Location = new System.Drawing.Point(24, 160);
            this.labelMinSize.Name = "labelMinSize";
            this.labelMinSize.Size = new System.Drawing.Size(88, 23);
            this.labelMinSize.TabIndex = 4;
            this.labelMinSize.Text = "Minimum Size:";
            // 
            // textBoxMinSize
            // 
            this.textBoxMinSize.Location = new System.Drawing.Point(102, 160);
            this.textBoxMinSize.Name = "textBoxMinSize";
            this.textBoxMinSize.TabIndex = 5;
            this.textBoxMinSize.Text = "";
            // 
            // comboBoxMinSize
            // 
            this.comboBoxMinSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMinSize.Items.AddRange(new object[] {
                                                                 "BYTE",
                                                                 "KB",
                                                                 "MB",
                                                                 "GB"});
            this.comboBoxMinSize.Location = new System.Drawing.Point(206, 160);
            this.comboBoxMinSize.Name = "comboBoxMinSize";
            this.comboBoxMinSize.Size = new System.Drawing.Size(56, 21);
            this.comboBoxMinSize.TabIndex = 6;
            // 
            // labelMaxSize
            // 
            this.labelMaxSize.Location = new System.Drawing.Point(24, 192);
            this.labelMaxSize.Name = "labelMaxSize";
            this.labelMaxSize.Size = new System.Drawing.Size(88, 23);
            this.labelMaxSize.TabIndex = 7;
            this.labelMaxSize.Text = "Maximum Size:";
            // 
            // textBoxMaxSize
            // 
            this.textBoxMaxSize.Location = new System.Drawing.Point(102, 192);
            this.textBoxMaxSize.Name = "textBoxMaxSize";
            this.textBoxMaxSize.TabIndex = 8;
            this.textBoxMaxSize.Text = "";
            // 
            // comboBoxMaxSize
            // 
            this.comboBoxMaxSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMaxSize.Items.AddRange(new object[] {
                                                                 "BYTE",
                                                                 "KB",
                                                                 "MB",
                                                                 "GB"});
            this.comboBoxMaxSize.Location = new System.Drawing.Point(206, 192);
            this.comboBoxMaxSize.Name = "comboBoxMaxSize";
            this.comboBoxMaxSize.Size = new System.Drawing.Size(56, 21);
            this.comboBoxMaxSize.TabIndex = 9;
            // 
            // buttonOK
            // 
            this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonOK.Location = new System.Drawing.Point(296, 160);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.TabIndex = 10;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonCancel.Location = new System.Drawing.Point(296, 192);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.TabIndex = 11;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(24, 128);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(264, 32);
            this.label1.TabIndex = 12;
            this.label1.Text = "Define a size limit for this file type.  Leave the fields blank if no size limit." +
                "";
            // 
            // FileTypeSizeCustomizationForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(392, 232);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.comboBoxMaxSize);
            this.Controls.Add(this.textBoxMaxSize);
            this.Controls.Add(this.labelMaxSize);
            this.Controls.Add(this.comboBoxMinSize);
            this.Controls.Add(this.textBoxMinSize);
            this.Controls.Add(this.labelMinSize);
            this.Controls.Add(this.textBoxFileExtensions);
            this.Controls.Add(this.labelFileExt);
            this.Controls.Add(this.textBoxFileTypeCat);
            this.Controls.Add(this.labelDescription);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FileTypeSizeCustomizationForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "File Type and Size Limit";
            this.ResumeLayout(false);

        }
        #endregion

		public void SetCategoryName(string categoryName)
		{
			textBoxFileTypeCat.Text = categoryName;
		}

		public void SetFileExtensions(string fileExtensions)
		{
			textBoxFileExtensions.Text = fileExtensions;
		}

		public void SetMinimumSize(string sizeText)
		{
			// Expects "number space unit", e.g. "10 KB": LastIndexOf gives 2, so the text box gets
			// "10" and the label "KB" selects index 1. With no space the index is -1 and
			// Substring(0, -1) throws; an unknown label leaves the combo's previous selection in
			// place.
			if (sizeText != null && !sizeText.Equals(""))
			{
				int index = sizeText.LastIndexOf(' ');
				string sizeLabel = sizeText.Substring(index + 1);
				textBoxMinSize.Text = sizeText.Substring(0, index);
				// Matches against sizeIDInitials ("B"), not the combo text ("BYTE").
				for (int i = 0; i < sizeIDInitials.Length; i++)
					if (sizeLabel.Equals(sizeIDInitials[i]))
						comboBoxMinSize.SelectedIndex = i;
			}
		}

		public void SetMaximumSize(string sizeText)
		{
			// Same parsing as SetMinimumSize, applied to the maximum fields.
			if (sizeText != null && !sizeText.Equals(""))
			{
				int index = sizeText.LastIndexOf(' ');
				string sizeLabel = sizeText.Substring(index + 1);
				textBoxMaxSize.Text = sizeText.Substring(0, index);
				for (int i = 0; i < sizeIDInitials.Length; i++)
					if (sizeLabel.Equals(sizeIDInitials[i]))
						comboBoxMaxSize.SelectedIndex = i;
			}
		}

        public static void GetSizeParameters(string sizeText, ref double size, ref int byteType)
		{
			// Null or empty text yields size -1 and leaves byteType unchanged. For "1.5 MB" size
			// becomes 1.5 and byteType 2; an unmatched label leaves byteType at 4, one past the
			// last index, and a non-numeric number makes double.Parse throw.
			if (sizeText != null && !sizeText.Equals(""))
			{
				int index = sizeText.LastIndexOf(' ');
				string sizeLabel = sizeText.Substring(index + 1).Trim();
				string sizeString = sizeText.Substring(0, index).Trim();
				size = double.Parse(sizeString);
				
				// Use label to determine byteType.
				for (byteType = 0; byteType < sizeIDInitials.Length; byteType++)
					if (sizeLabel.Equals(sizeIDInitials[byteType]))
						break;
			}
			else
				size = -1;
		}

        public static Velrinia.WebSpider.SizeRange GetSizeRange(string minSizeText, string maxSizeText)
		{
			double minSize = -1, maxSize = -1;
			// Defaults of -1 (no limit) and 1 (KB) survive for any empty argument, since
			// GetSizeParameters changes neither byteType nor, beyond -1, size in that case.
			int minByteType = 1, maxByteType = 1;
			GetSizeParameters(minSizeText, ref minSize, ref minByteType);
			GetSizeParameters(maxSizeText, ref maxSize, ref maxByteType);

			Velrinia.WebSpider.SizeRange sizeRange = 
				new Velrinia.WebSpider.SizeRange(minSize, minByteType, maxSize, maxByteType);
			return sizeRange;
		}

		public string GetCategoryName()
		{
			return textBoxFileTypeCat.Text;
		}
		
		public string GetFileExtensions()
		{
			return textBoxFileExtensions.Text;
		}

		public Velrinia.WebSpider.SizeRange GetSizeRange()
		{
			return sizeRange;
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// Lower-casing happens before validation, so the extensions text is changed even when
			// validation fails.
			textBoxFileExtensions.Text = textBoxFileExtensions.Text.ToLower();
			
				if (textBoxFileTypeCat.Text.Trim().Equals(""))
				{
					MsgForm.smethod_9(this, null, this.Text, errorText1, null);
					this.ActiveControl = this.textBoxFileTypeCat;
				}
				else if (textBoxFileExtensions.Text.Trim().Equals(""))
				{
					MsgForm.smethod_9(this, null, this.Text, errorText2, null);
					this.ActiveControl = this.textBoxFileExtensions;
				}
				else
				{
					string error = null;
					double minSize = -1;
					double maxSize = -1;
					try
					{
						// Only exactly empty text counts as "no limit"; whitespace-only text
						// reaches double.Parse, throws, and yields errorText4.
						if (!textBoxMinSize.Text.Equals(""))
							minSize = double.Parse(textBoxMinSize.Text);
						if (!textBoxMaxSize.Text.Equals(""))
							maxSize = double.Parse(textBoxMaxSize.Text);

						sizeRange = new Velrinia.WebSpider.SizeRange(minSize, comboBoxMinSize.SelectedIndex, maxSize, 
							comboBoxMaxSize.SelectedIndex);

						// The order check runs only when a maximum was given, since -1 means
						// unbounded; it compares the values returned by sizeRange's getters.
						if (maxSize != -1 && sizeRange.GetMinimumSize() > sizeRange.GetMaximumSize())
							error = errorText3;
					}
					catch
					{
						// Any exception from parsing or from the SizeRange constructor ends up as
						// errorText4.
						error = errorText4;
					}

					if (error != null)
					{
						MsgForm.smethod_9(this, null, this.Text, error, null);
						this.ActiveControl = textBoxMinSize;
					}
					else
					{
                        // Setting DialogResult closes the form when it is shown with ShowDialog;
                        // on every error path the dialog stays open.
                        DialogResult = DialogResult.OK;
					}
				} // End if

			// Selects the contents of whichever text box got focus, so the user can retype the
			// faulty entry.
			if (ActiveControl is TextBox)
				((TextBox) ActiveControl).SelectAll();
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
            this.DialogResult = DialogResult.Cancel;
		}
	}
}
