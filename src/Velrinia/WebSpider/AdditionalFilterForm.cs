/*
 * Shows a modal dialog for editing keyword filters on link description, URL and file name, each
 * with an inclusion and an exclusion list, for either the parsing or the download preset of a
 * project context. The constructor builds the controls and picks the caption by filter type. It
 * then loads the chosen preset's lists into the multiline boxes through FillAdditionalFilterForm
 * and GetString, and focuses the description tab. On OK the boxes are trimmed, lower-cased and
 * split back into line arrays by GetTextBoxLines, and those arrays are written into the same
 * preset before the dialog result is set. Cancel writes nothing back.
 */
namespace Velrinia.WebSpider
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
    using System.IO;

	/// <summary>
	/// Provides additional filters for applications.
	/// </summary>
	public class AdditionalFilterForm : System.Windows.Forms.Form
	{
		#region - Designer codes -
        //====================================================================
        //
        // Designer Codes
        //
        //====================================================================
		internal System.Windows.Forms.TabControl tabControlFilters;
		/// <summary>
		/// Each of the three tab pages has an info label at the top, then an inclusion box and an
		/// exclusion box; the boxes are multiline with AcceptsReturn set, so Enter inside them
		/// starts a new line instead of pressing the OK accept button.
		/// </summary>
		internal System.Windows.Forms.TabPage tabPageDescriptionFilters;
		internal System.Windows.Forms.TabPage tabPageURLFilters;
		internal System.Windows.Forms.Label labelDescriptionInfo;
		internal System.Windows.Forms.Label labelDesInc;
		internal System.Windows.Forms.Label labelDesExc;
		internal System.Windows.Forms.TextBox textBoxDescriptionInc;
		internal System.Windows.Forms.TextBox textBoxDescriptionExc;
		internal System.Windows.Forms.Label labelURLInfo;
		internal System.Windows.Forms.Label labelFileNameInfo;
		internal System.Windows.Forms.TextBox textBoxURLExc;
		internal System.Windows.Forms.TextBox textBoxURLInc;
		internal System.Windows.Forms.Label labelURLExc;
		internal System.Windows.Forms.Label labelURLInc;
		internal System.Windows.Forms.TextBox textBoxFileNameExc;
		internal System.Windows.Forms.TextBox textBoxFileNameInc;
		internal System.Windows.Forms.Label labelFileNameExc;
		internal System.Windows.Forms.Label labelFileNameInc;
		internal System.Windows.Forms.Button buttonOK;
		internal System.Windows.Forms.Button buttonCancel;
		internal System.Windows.Forms.TabPage tabPageFileFilters;
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		internal System.ComponentModel.Container components = null;		
        #endregion
		
		#region - Public Static Constant Fields -
        // filter Type
        public static readonly int FILTERFORM_PARSING = 1;
        /// <summary>
        /// Compared with filterFormType, but any value other than FILTERFORM_PARSING, not only this
        /// one, selects the download caption and the download preset.
        /// </summary>
        public static readonly int FILTERFORM_DOWNLOADING = 2;
        #endregion

        #region - Protected Fields -
        // filter form type
        internal int filterFormType;
        // current project context
        internal ProjectContext context;
        #endregion
		
		#region <Constructors/Destructors>
        //====================================================================
        //
        // Constructors/Destructors
        //
        //====================================================================
		/// <summary>
		/// Initialize a filter form.
		/// </summary>
        /// <param name="filterFormType">filter form type</param>
        /// <param name="context">project context</param>
		public AdditionalFilterForm(int filterFormType, ref ProjectContext context)
		{
            // Both fields are set before InitializeComponent and the fill below, since
            // FillAdditionalFilterForm reads them to choose the preset.
            this.filterFormType = filterFormType;
            // When this is null, the form opens with empty boxes and OK leaves the dialog open
            // without saving.
            this.context = context;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // remove charactor limitation of the text box
            this.textBoxDescriptionInc.MaxLength = Int32.MaxValue;
            // Lifts the TextBox default cap of 32767 characters, so long keyword lists loaded from
            // the preset or typed in are not cut off.
            this.textBoxDescriptionExc.MaxLength = Int32.MaxValue;
            this.textBoxFileNameExc.MaxLength = Int32.MaxValue;
            this.textBoxFileNameInc.MaxLength = Int32.MaxValue;
            this.textBoxURLExc.MaxLength = Int32.MaxValue;
            this.textBoxURLInc.MaxLength = Int32.MaxValue;

            // init tool tips
            this.InitToolTips();

            // init form caption
            if (this.filterFormType == FILTERFORM_PARSING)
                this.Text = "Advanced Page Filters";
            else
                this.Text = "Advanced Download Filters";

            // init short info
            this.labelDescriptionInfo.Text = this.DescriptionInfo();
            this.labelURLInfo.Text = this.URLInfo();
            this.labelFileNameInfo.Text = this.FileNameInfo();

            // default focued tab
            FilterFormFocusOnDescriptionTab();

            // init form
            FillAdditionalFilterForm();

            // localize the form
            PrStudioTool.ApplyResource(this.Controls);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit dispose; when called from a
			// finalizer, only the base cleanup runs.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
        #endregion

		#region <Methods>
        //====================================================================
        //
        // Methods
        //
        //====================================================================
        /// <summary>
        /// Init the tool tip.
        /// </summary>
        protected void InitToolTips()
        {
            // tip of textbox
            ToolTip TextboxToolTip = new ToolTip();
            TextboxToolTip.SetToolTip(this.textBoxDescriptionInc, "Enter any keywords, separated by newline.  Case is insensitive.");
            TextboxToolTip.SetToolTip(this.textBoxDescriptionExc, "Enter any keywords, separated by newline.  Case is insensitive.");
            TextboxToolTip.SetToolTip(this.textBoxURLInc, "Enter any keywords, separated by newline.  Case is insensitive.");
            TextboxToolTip.SetToolTip(this.textBoxURLExc, "Enter any keywords, separated by newline.  Case is insensitive.");
            TextboxToolTip.SetToolTip(this.textBoxFileNameInc, "Enter any keywords, separated by newline.  Case is insensitive.");
            TextboxToolTip.SetToolTip(this.textBoxFileNameExc, "Enter any keywords, separated by newline.  Case is insensitive.");
        }


        /// <summary>
        /// Get an string representing the lines.
        /// </summary>
        /// <param name="lines">a string array, storing lines of text.</param>
        /// <returns>Return text lines stripped of empty entries.</returns>
        public string GetString(string[] lines)
        {
            // A null array yields null rather than an empty string, and a TextBox shows null Text
            // as an empty box.
            if (null == lines)
                return null;

            // Built by repeated concatenation, one kept line at a time.
            string result = "";

            // Empty entries are skipped and every kept line gets a CRLF, so {"a", "", "b"} builds
            // "a\r\nb\r\n".
            foreach (string line in lines)
                if (!line.Equals(""))
                    result += line + "\r\n";

            // Strips the final CRLF, giving "a\r\nb"; an empty array, or one holding only empty
            // strings, gives "".
            return result.TrimEnd('\r', '\n');
        }

		/// <summary>
		/// Fill the filter form.
		/// </summary>
		public void FillAdditionalFilterForm()
        {
            // Without a context the boxes keep the empty text set by InitializeComponent.
            if (null == this.context)
                return;

            IPresetConstrains preset;
            // Must pick the preset the same way as buttonOK_Click, so the dialog shows and saves
            // the same preset.
            if (this.filterFormType == FILTERFORM_PARSING)
                preset = this.context.parsingConstrains;
            else
                preset = this.context.downloadConstrains;

            // fill lines for description filters
            if (preset.IsDescriptionIncToggled())
                this.textBoxDescriptionInc.Text = GetString(preset.GetDescriptionIncStrings());
            // As with the inclusion box above, a box is filled only when its toggle is on;
            // otherwise it stays empty, whatever its Get method would return.
            if (preset.IsDescriptionExcToggled())
                this.textBoxDescriptionExc.Text = GetString(preset.GetDescriptionExcStrings());


            // fill lines for URL filters
            if (preset.IsURLIncToggled())
                this.textBoxURLInc.Text = GetString(preset.GetURLIncStrings());
            if (preset.IsURLExcToggled())
                this.textBoxURLExc.Text = GetString(preset.GetURLExcStrings());

            // fill lines for file name filters
            if (preset.IsFileNameIncToggled())
                this.textBoxFileNameInc.Text = GetString(preset.GetFileNameIncStrings());
            if (preset.IsFileNameExcToggled())
                this.textBoxFileNameExc.Text = GetString(preset.GetFileNameExcStrings());
		}

        /// <summary>
        /// Set focus on description tab of filter form.
        /// </summary>
        public void FilterFormFocusOnDescriptionTab()
        {
            // default shown tab
            this.tabControlFilters.SelectedTab = this.tabPageDescriptionFilters;
            // Setting ActiveControl puts the caret in the inclusion box of the selected page, so
            // typing starts there.
            this.ActiveControl = this.textBoxDescriptionInc;
        }


        /// <summary>
        /// Set focus on URL tab of filter form.
        /// </summary>
        public void FilterFormFocusOnURLTab()
        {
            // default shown tab
            this.tabControlFilters.SelectedTab = this.tabPageURLFilters;
            // Same pattern as the description tab: select the page, then make its inclusion box
            // active.
            this.ActiveControl = this.textBoxURLInc;
        }


        /// <summary>
        /// Set focus on file name tab of filter form.
        /// </summary>
        public void FilterFormFocusOnFileNameTab()
        {
            // default shown tab
            this.tabControlFilters.SelectedTab = this.tabPageFileFilters;
            // Same pattern again, for the file name page and its inclusion box.
            this.ActiveControl = this.textBoxFileNameInc;
        }


        /// <summary>
        /// Get the description of description filters on filter form.
        /// </summary>
        /// <returns></returns>
        protected string DescriptionInfo() 
        {
            // Fixed English text shown in labelDescriptionInfo at the top of the description tab.
            return "Links may have inner-text info (description).  For instance, the common HTML link tag, \"A\", allows inner text (<A HREF=URI>inner text [description]</A>).  To filter links with description, enter any keywords below, separated by newline.  Leave the fields blank if not applied.";
        }


        /// <summary>
        /// Get the description of URL filters on filter form.
        /// </summary>
        /// <returns></returns>
        protected string URLInfo() 
        {
            // Fixed text for labelURLInfo on the URL tab.
            return "A typical URL or Internet address has this form: scheme://hostname/directory/filename.  To filter URLs by keyword, enter any keywords below, separated by newline.  Leave the fields blank if not applied.";
        }


        /// <summary>
        /// Get the description of file name filters on filter form.
        /// </summary>
        /// <returns></returns>
        protected string FileNameInfo() 
        {
            // Shares its first sentence with the URL text, but ends by speaking of file names.
            return "A typical URL or Internet address has this form: scheme://hostname/directory/filename.  To filter Web resources by filename, enter any keywords below, separated by newline.  Leave the fields blank if not applied.";
        }


        /// <summary>
        /// Convert text in all text boxes to lower case.
        /// </summary>
        protected void ToLowerInputs() 
        {
            // String.ToLower uses the current culture. Because buttonOK_Click runs it after
            // TrimInputs and before reading the lines, every saved keyword is lower case, matching
            // the case-insensitive note in the tooltips.
            this.textBoxDescriptionInc.Text = this.textBoxDescriptionInc.Text.ToLower();
            this.textBoxDescriptionExc.Text = this.textBoxDescriptionExc.Text.ToLower();
            this.textBoxURLInc.Text = this.textBoxURLInc.Text.ToLower();
            this.textBoxURLExc.Text = this.textBoxURLExc.Text.ToLower();
            this.textBoxFileNameInc.Text = this.textBoxFileNameInc.Text.ToLower();
            this.textBoxFileNameExc.Text = this.textBoxFileNameExc.Text.ToLower();
        }


        /// <summary>
        /// trim inputs of filter form.
        /// </summary>
        protected void TrimInputs()
        {
            // Trims the whole text, not each line, so "  a \r\n b  " becomes "a \r\n b" and the
            // spaces inside lines stay.
            this.textBoxDescriptionInc.Text = this.textBoxDescriptionInc.Text.Trim();
            this.textBoxDescriptionExc.Text = this.textBoxDescriptionExc.Text.Trim();
            this.textBoxURLInc.Text = this.textBoxURLInc.Text.Trim();
            this.textBoxURLExc.Text = this.textBoxURLExc.Text.Trim();
            this.textBoxFileNameInc.Text = this.textBoxFileNameInc.Text.Trim();
            this.textBoxFileNameExc.Text = this.textBoxFileNameExc.Text.Trim();
        }


        /// <summary>
        /// get the tring array of the lines in the given text box.
        /// </summary>
        /// <param name="textBox">a reference to the given text box.</param>
        /// <returns>the tring array of the lines in the given text box.</returns>
        protected string[] GetTextBoxLines(TextBox textBox)
        {
            // An empty box gives null instead of an empty array, and that null is what the preset
            // setter receives.
            if (textBox.Text != null && !textBox.Text.Equals(""))
            {
                // Written back to the box so Lines reflects the trimmed text; without this, a
                // trailing newline would add an empty last element.
                textBox.Text = textBox.Text.TrimEnd(' ', '\r', '\n');
                // Empty lines in the middle survive, so "a\r\n\r\nb" returns {"a", "", "b"};
                // GetString drops that empty entry when the form is filled again.
                return textBox.Lines;
            }
            return null;
        }
        #endregion

        #region <Events>
        //====================================================================
        //
        // Events
        //
        //====================================================================
        /// <summary>
        /// Called when user clicked the OK button.
        /// </summary>
        /// <param name="sender">a reference to the object which generated the events.</param>
        /// <param name="e">a reference to an object which encapsulates arguments of the event.</param>
        private void buttonOK_Click(object sender, System.EventArgs e) 
        {
            // With no context, OK does nothing and DialogResult stays unset, so the dialog remains
            // open.
            if (null == this.context)
                return;

            IPresetConstrains preset;
            // Same choice as in FillAdditionalFilterForm; FILTERFORM_PARSING selects
            // parsingConstrains and anything else selects downloadConstrains.
            if (this.filterFormType == FILTERFORM_PARSING)
                preset = this.context.parsingConstrains;
            else
                preset = this.context.downloadConstrains;

            // trim the texts
            this.TrimInputs();

            // convert all inputs to lower case
            this.ToLowerInputs();

            // save the inputs to context
            preset.SetDescriptionInc(GetTextBoxLines(this.textBoxDescriptionInc));
            // These reads depend on TrimInputs and ToLowerInputs having run first, because
            // GetTextBoxLines splits whatever text the boxes hold at this point.
            preset.SetDescriptionExc(GetTextBoxLines(this.textBoxDescriptionExc));
            preset.SetURLInc(GetTextBoxLines(this.textBoxURLInc));
            preset.SetURLExc(GetTextBoxLines(this.textBoxURLExc));
            preset.SetFileNameInc(GetTextBoxLines(this.textBoxFileNameInc));
            preset.SetFileNameExc(GetTextBoxLines(this.textBoxFileNameExc));
                        
            // Setting DialogResult closes a form shown with ShowDialog and returns OK to the
            // caller, which can then read the updated preset.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Called when user clicked the Cancel button.
        /// </summary>
        /// <param name="sender">a reference to the object which generated the events.</param>
        /// <param name="e">a reference to an object which encapsulates arguments of the event.</param>
        private void buttonCancel_Click(object sender, System.EventArgs e) 
        {
            // The designer also gives buttonCancel a Cancel DialogResult and makes it the
            // CancelButton, so both Esc and a click close the dialog without touching the preset.
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion
		
		#region - Windows Forms Designer generated code - 
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControlFilters = new System.Windows.Forms.TabControl();
            this.tabPageDescriptionFilters = new System.Windows.Forms.TabPage();
            this.textBoxDescriptionExc = new System.Windows.Forms.TextBox();
            this.textBoxDescriptionInc = new System.Windows.Forms.TextBox();
            this.labelDesExc = new System.Windows.Forms.Label();
            this.labelDesInc = new System.Windows.Forms.Label();
            this.labelDescriptionInfo = new System.Windows.Forms.Label();
            this.tabPageURLFilters = new System.Windows.Forms.TabPage();
            this.textBoxURLExc = new System.Windows.Forms.TextBox();
            this.textBoxURLInc = new System.Windows.Forms.TextBox();
            this.labelURLExc = new System.Windows.Forms.Label();
            this.labelURLInc = new System.Windows.Forms.Label();
            this.labelURLInfo = new System.Windows.Forms.Label();
            this.tabPageFileFilters = new System.Windows.Forms.TabPage();
            this.textBoxFileNameExc = new System.Windows.Forms.TextBox();
            this.textBoxFileNameInc = new System.Windows.Forms.TextBox();
            this.labelFileNameExc = new System.Windows.Forms.Label();
            this.labelFileNameInc = new System.Windows.Forms.Label();
            this.labelFileNameInfo = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.tabControlFilters.SuspendLayout();
            this.tabPageDescriptionFilters.SuspendLayout();
            this.tabPageURLFilters.SuspendLayout();
            this.tabPageFileFilters.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlFilters
            // 
            this.tabControlFilters.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                            this.tabPageDescriptionFilters,
                                                                                            this.tabPageURLFilters,
                                                                                            this.tabPageFileFilters});
            this.tabControlFilters.Location = new System.Drawing.Point(10, 10);
            this.tabControlFilters.Name = "tabControlFilters";
            this.tabControlFilters.SelectedIndex = 0;
            this.tabControlFilters.Size = new System.Drawing.Size(414, 357);
            this.tabControlFilters.TabIndex = 0;
            // 
            // tabPageDescriptionFilters
            // 
            this.tabPageDescriptionFilters.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                                    this.textBoxDescriptionExc,
                                                                                                    this.textBoxDescriptionInc,
                                                                                                    this.labelDesExc,
                                                                                                    this.labelDesInc,
                                                                                                    this.labelDescriptionInfo});
            this.tabPageDescriptionFilters.Location = new System.Drawing.Point(4, 22);
            this.tabPageDescriptionFilters.Name = "tabPageDescriptionFilters";
            this.tabPageDescriptionFilters.Size = new System.Drawing.Size(406, 331);
            this.tabPageDescriptionFilters.TabIndex = 0;
            this.tabPageDescriptionFilters.Text = "Description Filters";
            // 
            // textBoxDescriptionExc
            // 
            this.textBoxDescriptionExc.AcceptsReturn = true;
            this.textBoxDescriptionExc.Location = new System.Drawing.Point(48, 233);
            this.textBoxDescriptionExc.Multiline = true;
            this.textBoxDescriptionExc.Name = "textBoxDescriptionExc";
            this.textBoxDescriptionExc.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxDescriptionExc.Size = new System.Drawing.Size(345, 87);
            this.textBoxDescriptionExc.TabIndex = 4;
            this.textBoxDescriptionExc.Text = "";
            this.textBoxDescriptionExc.WordWrap = false;
            // 
            // textBoxDescriptionInc
            // 
            this.textBoxDescriptionInc.AcceptsReturn = true;
            this.textBoxDescriptionInc.Location = new System.Drawing.Point(48, 111);
            this.textBoxDescriptionInc.Multiline = true;
            this.textBoxDescriptionInc.Name = "textBoxDescriptionInc";
            this.textBoxDescriptionInc.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxDescriptionInc.Size = new System.Drawing.Size(345, 87);
            this.textBoxDescriptionInc.TabIndex = 3;
            this.textBoxDescriptionInc.Text = "";
            this.textBoxDescriptionInc.WordWrap = false;
            // 
            // labelDesExc
            // 
            this.labelDesExc.Location = new System.Drawing.Point(48, 210);
            this.labelDesExc.Name = "labelDesExc";
            this.labelDesExc.Size = new System.Drawing.Size(56, 23);
            this.labelDesExc.TabIndex = 2;
            this.labelDesExc.Text = "Exclusion:";
            // 
            // labelDesInc
            // 
            this.labelDesInc.Location = new System.Drawing.Point(48, 88);
            this.labelDesInc.Name = "labelDesInc";
            this.labelDesInc.Size = new System.Drawing.Size(56, 23);
            this.labelDesInc.TabIndex = 1;
            this.labelDesInc.Text = "Inclusion:";
            // 
            // labelDescriptionInfo
            // 
            this.labelDescriptionInfo.Location = new System.Drawing.Point(48, 16);
            this.labelDescriptionInfo.Name = "labelDescriptionInfo";
            this.labelDescriptionInfo.Size = new System.Drawing.Size(344, 64);
            this.labelDescriptionInfo.TabIndex = 0;
            // 
            // tabPageURLFilters
            // 
            this.tabPageURLFilters.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                            this.textBoxURLExc,
                                                                                            this.textBoxURLInc,
                                                                                            this.labelURLExc,
                                                                                            this.labelURLInc,
                                                                                            this.labelURLInfo});
            this.tabPageURLFilters.Location = new System.Drawing.Point(4, 22);
            this.tabPageURLFilters.Name = "tabPageURLFilters";
            this.tabPageURLFilters.Size = new System.Drawing.Size(406, 331);
            this.tabPageURLFilters.TabIndex = 1;
            this.tabPageURLFilters.Text = "URL Filters";
            // 
            // textBoxURLExc
            // 
            this.textBoxURLExc.AcceptsReturn = true;
            this.textBoxURLExc.Location = new System.Drawing.Point(48, 233);
            this.textBoxURLExc.Multiline = true;
            this.textBoxURLExc.Name = "textBoxURLExc";
            this.textBoxURLExc.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxURLExc.Size = new System.Drawing.Size(345, 87);
            this.textBoxURLExc.TabIndex = 8;
            this.textBoxURLExc.Text = "";
            this.textBoxURLExc.WordWrap = false;
            // 
            // textBoxURLInc
            // 
            this.textBoxURLInc.AcceptsReturn = true;
            this.textBoxURLInc.Location = new System.Drawing.Point(48, 111);
            this.textBoxURLInc.Multiline = true;
            this.textBoxURLInc.Name = "textBoxURLInc";
            this.textBoxURLInc.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxURLInc.Size = new System.Drawing.Size(345, 87);
            this.textBoxURLInc.TabIndex = 7;
            this.textBoxURLInc.Text = "";
            this.textBoxURLInc.WordWrap = false;
            // 
            // labelURLExc
            // 
            this.labelURLExc.Location = new System.Drawing.Point(48, 210);
            this.labelURLExc.Name = "labelURLExc";
            this.labelURLExc.Size = new System.Drawing.Size(56, 23);
            this.labelURLExc.TabIndex = 6;
            this.labelURLExc.Text = "Exclusion:";
            // 
            // labelURLInc
            // 
            this.labelURLInc.Location = new System.Drawing.Point(48, 88);
            this.labelURLInc.Name = "labelURLInc";
            this.labelURLInc.Size = new System.Drawing.Size(56, 23);
            this.labelURLInc.TabIndex = 5;
            this.labelURLInc.Text = "Inclusion:";
            // 
            // labelURLInfo
            // 
            this.labelURLInfo.Location = new System.Drawing.Point(48, 16);
            this.labelURLInfo.Name = "labelURLInfo";
            this.labelURLInfo.Size = new System.Drawing.Size(344, 64);
            this.labelURLInfo.TabIndex = 1;
            // 
            // tabPageFileFilters
            // 
            this.tabPageFileFilters.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                             this.textBoxFileNameExc,
                                                                                             this.textBoxFileNameInc,
                                                                                             this.labelFileNameExc,
                                                                                             this.labelFileNameInc,
                                                                                             this.labelFileNameInfo});
            this.tabPageFileFilters.Location = new System.Drawing.Point(4, 22);
            this.tabPageFileFilters.Name = "tabPageFileFilters";
            this.tabPageFileFilters.Size = new System.Drawing.Size(406, 331);
            this.tabPageFileFilters.TabIndex = 2;
            this.tabPageFileFilters.Text = "File Filters";
            // 
            // textBoxFileNameExc
            // 
            this.textBoxFileNameExc.AcceptsReturn = true;
            this.textBoxFileNameExc.Location = new System.Drawing.Point(48, 233);
            this.textBoxFileNameExc.Multiline = true;
            this.textBoxFileNameExc.Name = "textBoxFileNameExc";
            this.textBoxFileNameExc.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxFileNameExc.Size = new System.Drawing.Size(345, 87);
            this.textBoxFileNameExc.TabIndex = 12;
            this.textBoxFileNameExc.Text = "";
            this.textBoxFileNameExc.WordWrap = false;
            // 
            // textBoxFileNameInc
            // 
            this.textBoxFileNameInc.AcceptsReturn = true;
            this.textBoxFileNameInc.Location = new System.Drawing.Point(48, 111);
            this.textBoxFileNameInc.Multiline = true;
            this.textBoxFileNameInc.Name = "textBoxFileNameInc";
            this.textBoxFileNameInc.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxFileNameInc.Size = new System.Drawing.Size(345, 87);
            this.textBoxFileNameInc.TabIndex = 11;
            this.textBoxFileNameInc.Text = "";
            this.textBoxFileNameInc.WordWrap = false;
            // 
            // labelFileNameExc
            // 
            this.labelFileNameExc.Location = new System.Drawing.Point(48, 210);
            this.labelFileNameExc.Name = "labelFileNameExc";
            this.labelFileNameExc.Size = new System.Drawing.Size(56, 23);
            this.labelFileNameExc.TabIndex = 10;
            this.labelFileNameExc.Text = "Exclusion:";
            // 
            // labelFileNameInc
            // 
            this.labelFileNameInc.Location = new System.Drawing.Point(48, 88);
            this.labelFileNameInc.Name = "labelFileNameInc";
            this.labelFileNameInc.Size = new System.Drawing.Size(56, 23);
            this.labelFileNameInc.TabIndex = 9;
            this.labelFileNameInc.Text = "Inclusion:";
            // 
            // labelFileNameInfo
            // 
            this.labelFileNameInfo.Location = new System.Drawing.Point(48, 16);
            this.labelFileNameInfo.Name = "labelFileNameInfo";
            this.labelFileNameInfo.Size = new System.Drawing.Size(344, 64);
            this.labelFileNameInfo.TabIndex = 1;
            // 
            // buttonOK
            // 
            this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonOK.Location = new System.Drawing.Point(136, 379);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonCancel.Location = new System.Drawing.Point(227, 379);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // AdditionalFilterForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(432, 412);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.buttonCancel,
                                                                          this.buttonOK,
                                                                          this.tabControlFilters});
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdditionalFilterForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.tabControlFilters.ResumeLayout(false);
            this.tabPageDescriptionFilters.ResumeLayout(false);
            this.tabPageURLFilters.ResumeLayout(false);
            this.tabPageFileFilters.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
	}
}
