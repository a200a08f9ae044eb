/*
 * A modal dialog takes a URL containing an asterisk wildcard plus either a numeric or a letter
 * range, and expands it into a list of URLs. The designer code builds the controls into the shared
 * controls field and wires each input's change event to UpdatePreview. UpdatePreview calls
 * SplitEscaped in short-list mode to fill the three disabled preview boxes. OK checks the URL
 * before closing, and callers then read the full expansion through ReadEntries. SplitEscaped is
 * static and reads no form state, so it can be called on its own.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Velrinia.WebSpider;
using Velrinia.Application.WebSpiderFamily.UserInterface.Model;

namespace Crawler
{
	public partial class OptionsForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Holds every control the designer code creates; all handlers read and write the form
        /// through it.
        /// </summary>
        private ControlState.DialogControls controls;
		public OptionsForm()
		{
			this.controls.Components = null;
			InitializeComponent();
			// Without this, the default NumericUpDown maximum of 100 would clamp larger range
			// bounds and padding widths. The values are cast to int when used.
			this.controls.FromNumberInput.Maximum = int.MaxValue;
			this.controls.ToNumberInput.Maximum = int.MaxValue;
			this.controls.WildcardSizeInput.Maximum = int.MaxValue;
			// Called once by hand so the enabled state of both input sets matches the initially
			// checked Numbers button, and the preview is filled before the form is shown.
			this.OnModeChanged(null,null);
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Components is set to null in the constructor and not assigned in the shown code,
				// so this disposal only runs if a container is assigned elsewhere.
				if(controls.Components != null)
				{
					controls.Components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.controls.IntroLabel = new System.Windows.Forms.Label();
			this.controls.UrlLabel = new System.Windows.Forms.Label();
			this.controls.ModeGroup = new System.Windows.Forms.GroupBox();
			this.controls.ToLetterTextBox = new System.Windows.Forms.TextBox();
			this.controls.FromLetterTextBox = new System.Windows.Forms.TextBox();
			this.controls.WildcardSizeInput = new System.Windows.Forms.NumericUpDown();
			this.controls.ToNumberInput = new System.Windows.Forms.NumericUpDown();
			this.controls.FromNumberInput = new System.Windows.Forms.NumericUpDown();
			this.controls.CaseNoteLabel = new System.Windows.Forms.Label();
			this.controls.WildcardSizeLabel = new System.Windows.Forms.Label();
			this.controls.ToLabel = new System.Windows.Forms.Label();
			this.controls.FromLabel = new System.Windows.Forms.Label();
			this.controls.LettersButton = new System.Windows.Forms.RadioButton();
			this.controls.NumbersButton = new System.Windows.Forms.RadioButton();
			this.controls.UrlTextBox = new System.Windows.Forms.TextBox();
			this.controls.FirstFileLabel = new System.Windows.Forms.Label();
			this.controls.SecondFileLabel = new System.Windows.Forms.Label();
			this.controls.EllipsisLabel = new System.Windows.Forms.Label();
			this.controls.LastFileLabel = new System.Windows.Forms.Label();
			this.controls.FirstFileTextBox = new System.Windows.Forms.TextBox();
			this.controls.SecondFileTextBox = new System.Windows.Forms.TextBox();
			this.controls.LastFileTextBox = new System.Windows.Forms.TextBox();
			this.controls.OkButton = new System.Windows.Forms.Button();
			this.controls.CancelButton = new System.Windows.Forms.Button();
			this.controls.ModeGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.controls.WildcardSizeInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.controls.ToNumberInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.controls.FromNumberInput)).BeginInit();
			this.SuspendLayout();
			// 
			// IntroLabel
			// 
			this.controls.IntroLabel.Location = new System.Drawing.Point(10, 10);
			this.controls.IntroLabel.Name = SpiderResponse.DecodeString(1548444451, 7);
			this.controls.IntroLabel.Size = new System.Drawing.Size(485, 50);
			this.controls.IntroLabel.TabIndex = 0;
			this.controls.IntroLabel.Text = StringTable.DecodeString(1548162770, 4);
			// 
			// UrlLabel
			// 
			this.controls.UrlLabel.Location = new System.Drawing.Point(10, 65);
			this.controls.UrlLabel.Name = OptionsForm2.DecodeString(708809033, 3);
			this.controls.UrlLabel.Size = new System.Drawing.Size(30, 21);
			this.controls.UrlLabel.TabIndex = 1;
			this.controls.UrlLabel.Text = ProxyServerOptions.DecryptString(600301396, 6);
			this.controls.UrlLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ModeGroup
			// 
			this.controls.ModeGroup.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                        this.controls.ToLetterTextBox,
                                                                        this.controls.FromLetterTextBox,
                                                                        this.controls.WildcardSizeInput,
                                                                        this.controls.ToNumberInput,
                                                                        this.controls.FromNumberInput,
                                                                        this.controls.CaseNoteLabel,
                                                                        this.controls.WildcardSizeLabel,
                                                                        this.controls.ToLabel,
                                                                        this.controls.FromLabel,
                                                                        this.controls.LettersButton,
                                                                        this.controls.NumbersButton});
			this.controls.ModeGroup.Location = new System.Drawing.Point(10, 95);
			this.controls.ModeGroup.Name = SpiderResponse.DecodeString(1548444464, 3);
			this.controls.ModeGroup.Size = new System.Drawing.Size(485, 86);
			this.controls.ModeGroup.TabIndex = 3;
			this.controls.ModeGroup.TabStop = false;
			this.controls.ModeGroup.Text = PrivacyPreference.DecodeString(540449652, 0);
			// 
			// ToLetterTextBox
			// 
			this.controls.ToLetterTextBox.Location = new System.Drawing.Point(266, 51);
			this.controls.ToLetterTextBox.MaxLength = 1;
			this.controls.ToLetterTextBox.Name = LoginForm.DecodeString(1304428099, 2);
			this.controls.ToLetterTextBox.Size = new System.Drawing.Size(56, 20);
			this.controls.ToLetterTextBox.TabIndex = 10;
			this.controls.ToLetterTextBox.Text = PrivacyPreference.DecodeString(540449622, 6);
			this.controls.ToLetterTextBox.TextChanged += new System.EventHandler(this.OnToLetterChanged);
			// 
			// FromLetterTextBox
			// 
			this.controls.FromLetterTextBox.Location = new System.Drawing.Point(150, 51);
			this.controls.FromLetterTextBox.MaxLength = 1;
			this.controls.FromLetterTextBox.Name = OptionsForm2.DecodeString(708809028, 5);
			this.controls.FromLetterTextBox.Size = new System.Drawing.Size(56, 20);
			this.controls.FromLetterTextBox.TabIndex = 9;
			this.controls.FromLetterTextBox.Text = MainPresenter.StatusWorker.LookupText(61050661, 0);
			this.controls.FromLetterTextBox.TextChanged += new System.EventHandler(this.OnFromLetterChanged);
			// 
			// WildcardSizeInput
			// 
			this.controls.WildcardSizeInput.Location = new System.Drawing.Point(432, 22);
			this.controls.WildcardSizeInput.Minimum = new System.Decimal(new int[] {
                                                              1,
                                                              0,
                                                              0,
                                                              0});
			this.controls.WildcardSizeInput.Name = MainPresenter.StatusWorker.LookupText(61050662, 7);
			this.controls.WildcardSizeInput.Size = new System.Drawing.Size(40, 20);
			this.controls.WildcardSizeInput.TabIndex = 8;
			this.controls.WildcardSizeInput.Value = new System.Decimal(new int[] {
                                                              3,
                                                              0,
                                                              0,
                                                              0});
			this.controls.WildcardSizeInput.ValueChanged += new System.EventHandler(this.OnWildcardSizeChanged);
			// 
			// ToNumberInput
			// 
			this.controls.ToNumberInput.Location = new System.Drawing.Point(266, 22);
			this.controls.ToNumberInput.Name = OptionsForm2.DecodeSecondString(338547554, 3);
			this.controls.ToNumberInput.Size = new System.Drawing.Size(56, 20);
			this.controls.ToNumberInput.TabIndex = 7;
			this.controls.ToNumberInput.Value = new System.Decimal(new int[] {
                                                              100,
                                                              0,
                                                              0,
                                                              0});
			this.controls.ToNumberInput.ValueChanged += new System.EventHandler(this.OnToNumberChanged);
			// 
			// FromNumberInput
			// 
			this.controls.FromNumberInput.Location = new System.Drawing.Point(150, 22);
			this.controls.FromNumberInput.Name = StringTable.DecodeString(1548162615, 8);
			this.controls.FromNumberInput.Size = new System.Drawing.Size(56, 20);
			this.controls.FromNumberInput.TabIndex = 6;
			this.controls.FromNumberInput.ValueChanged += new System.EventHandler(this.OnFromNumberChanged);
			// 
			// CaseNoteLabel
			// 
			this.controls.CaseNoteLabel.Location = new System.Drawing.Point(327, 49);
			this.controls.CaseNoteLabel.Name = ProxyServerOptions.DecryptString(600301402, 2);
			this.controls.CaseNoteLabel.Size = new System.Drawing.Size(153, 23);
			this.controls.CaseNoteLabel.TabIndex = 5;
			this.controls.CaseNoteLabel.Text = MainPresenter.StatusWorker.LookupText(61050695, 2);
			this.controls.CaseNoteLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// WildcardSizeLabel
			// 
			this.controls.WildcardSizeLabel.Location = new System.Drawing.Point(327, 20);
			this.controls.WildcardSizeLabel.Name = OptionsForm2.DecodeSecondString(338547532, 5);
			this.controls.WildcardSizeLabel.TabIndex = 4;
			this.controls.WildcardSizeLabel.Text = MainPresenter.StatusWorker.LookupText(61050715, 2);
			this.controls.WildcardSizeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ToLabel
			// 
			this.controls.ToLabel.Location = new System.Drawing.Point(211, 20);
			this.controls.ToLabel.Name = OptionsForm2.DecodeSecondString(338547522, 0);
			this.controls.ToLabel.Size = new System.Drawing.Size(50, 23);
			this.controls.ToLabel.TabIndex = 3;
			this.controls.ToLabel.Text = MainPresenter.StatusWorker.LookupText(61050742, 0);
			this.controls.ToLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// FromLabel
			// 
			this.controls.FromLabel.Location = new System.Drawing.Point(95, 20);
			this.controls.FromLabel.Name = ProxyServerOptions.DecryptString(600301408, 1);
			this.controls.FromLabel.Size = new System.Drawing.Size(50, 23);
			this.controls.FromLabel.TabIndex = 2;
			this.controls.FromLabel.Text = PrivacyPreference.DecodeString(540449618, 6);
			this.controls.FromLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// LettersButton
			// 
			this.controls.LettersButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.controls.LettersButton.Location = new System.Drawing.Point(10, 49);
			this.controls.LettersButton.Name = LoginForm.DecodeString(1304428074, 5);
			this.controls.LettersButton.Size = new System.Drawing.Size(80, 24);
			this.controls.LettersButton.TabIndex = 1;
			this.controls.LettersButton.Text = StartupController.DecodeString(527353210, 2);
			// 
			// NumbersButton
			// 
			this.controls.NumbersButton.Checked = true;
			this.controls.NumbersButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.controls.NumbersButton.Location = new System.Drawing.Point(10, 20);
			this.controls.NumbersButton.Name = StartupController.DecodeString(527353205, 7);
			this.controls.NumbersButton.Size = new System.Drawing.Size(80, 24);
			this.controls.NumbersButton.TabIndex = 0;
			this.controls.NumbersButton.TabStop = true;
			this.controls.NumbersButton.Text = StartupController.DecodeString(527353171, 1);
			this.controls.NumbersButton.CheckedChanged += new System.EventHandler(this.OnModeChanged);
			// 
			// UrlTextBox
			// 
			this.controls.UrlTextBox.Location = new System.Drawing.Point(42, 65);
			this.controls.UrlTextBox.Name = StringTable.DecodeString(1548163037, 8);
			this.controls.UrlTextBox.Size = new System.Drawing.Size(453, 20);
			this.controls.UrlTextBox.TabIndex = 2;
			this.controls.UrlTextBox.Text = SpiderResponse.DecodeString(1548444448, 7);
			this.controls.UrlTextBox.TextChanged += new System.EventHandler(this.UpdatePreview);
			// 
			// FirstFileLabel
			// 
			this.controls.FirstFileLabel.Location = new System.Drawing.Point(10, 196);
			this.controls.FirstFileLabel.Name = LoginForm.DecodeString(1304428043, 4);
			this.controls.FirstFileLabel.Size = new System.Drawing.Size(100, 20);
			this.controls.FirstFileLabel.TabIndex = 4;
			this.controls.FirstFileLabel.Text = StartupController.DecodeString(527353162, 6);
			this.controls.FirstFileLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// SecondFileLabel
			// 
			this.controls.SecondFileLabel.Location = new System.Drawing.Point(10, 221);
			this.controls.SecondFileLabel.Name = LoginForm.DecodeString(1304428036, 0);
			this.controls.SecondFileLabel.Size = new System.Drawing.Size(100, 20);
			this.controls.SecondFileLabel.TabIndex = 5;
			this.controls.SecondFileLabel.Text = StartupController.DecodeString(527353149, 7);
			this.controls.SecondFileLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// EllipsisLabel
			// 
			this.controls.EllipsisLabel.Location = new System.Drawing.Point(10, 241);
			this.controls.EllipsisLabel.Name = LoginForm.DecodeString(1304428061, 0);
			this.controls.EllipsisLabel.Size = new System.Drawing.Size(100, 20);
			this.controls.EllipsisLabel.TabIndex = 6;
			this.controls.EllipsisLabel.Text = StartupController.DecodeString(527353130, 3);
			this.controls.EllipsisLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// LastFileLabel
			// 
			this.controls.LastFileLabel.Location = new System.Drawing.Point(10, 261);
			this.controls.LastFileLabel.Name = LoginForm.DecodeString(1304428053, 7);
			this.controls.LastFileLabel.Size = new System.Drawing.Size(100, 20);
			this.controls.LastFileLabel.TabIndex = 7;
			this.controls.LastFileLabel.Text = StartupController.DecodeString(527353128, 7);
			this.controls.LastFileLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// FirstFileTextBox
			// 
			this.controls.FirstFileTextBox.Enabled = false;
			this.controls.FirstFileTextBox.Location = new System.Drawing.Point(115, 196);
			this.controls.FirstFileTextBox.Name = MainPresenter.StatusWorker.LookupText(61050743, 7);
			this.controls.FirstFileTextBox.Size = new System.Drawing.Size(380, 20);
			this.controls.FirstFileTextBox.TabIndex = 8;
			this.controls.FirstFileTextBox.Text = SpiderResponse.DecodeString(1548444449, 6);
			// 
			// SecondFileTextBox
			// 
			this.controls.SecondFileTextBox.Enabled = false;
			this.controls.SecondFileTextBox.Location = new System.Drawing.Point(115, 221);
			this.controls.SecondFileTextBox.Name = OptionsForm2.DecodeSecondString(338547549, 6);
			this.controls.SecondFileTextBox.Size = new System.Drawing.Size(380, 20);
			this.controls.SecondFileTextBox.TabIndex = 9;
			this.controls.SecondFileTextBox.Text = SpiderResponse.DecodeString(1548444452, 3);
			// 
			// LastFileTextBox
			// 
			this.controls.LastFileTextBox.Enabled = false;
			this.controls.LastFileTextBox.Location = new System.Drawing.Point(115, 261);
			this.controls.LastFileTextBox.Name = StringTable.DecodeString(1548163022, 8);
			this.controls.LastFileTextBox.Size = new System.Drawing.Size(380, 20);
			this.controls.LastFileTextBox.TabIndex = 10;
			this.controls.LastFileTextBox.Text = SpiderResponse.DecodeString(1548444450, 5);
			// 
			// OkButton
			// 
			this.controls.OkButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.controls.OkButton.Location = new System.Drawing.Point(335, 296);
			this.controls.OkButton.Name = OptionsForm2.DecodeString(708809070, 3);
			this.controls.OkButton.TabIndex = 11;
			this.controls.OkButton.Text = MainPresenter.StatusWorker.LookupText(61050764, 3);
			this.controls.OkButton.Click += new System.EventHandler(this.OnOkClick);
			// 
			// CancelButton
			// 
			this.controls.CancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.controls.CancelButton.Location = new System.Drawing.Point(420, 296);
			this.controls.CancelButton.Name = PrivacyPreference.DecodeString(540449625, 5);
			this.controls.CancelButton.TabIndex = 12;
			this.controls.CancelButton.Text = StartupController.DecodeString(527353113, 5);
			this.controls.CancelButton.Click += new System.EventHandler(this.OnCancelClick);
			// 
			// OptionsForm
			// 
			this.AcceptButton = this.controls.OkButton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(504, 330);
			this.Controls.Add(this.controls.CancelButton);
			this.Controls.Add(this.controls.OkButton);
			this.Controls.Add(this.controls.LastFileTextBox);
			this.Controls.Add(this.controls.SecondFileTextBox);
			this.Controls.Add(this.controls.FirstFileTextBox);
			this.Controls.Add(this.controls.LastFileLabel);
			this.Controls.Add(this.controls.EllipsisLabel);
			this.Controls.Add(this.controls.SecondFileLabel);
			this.Controls.Add(this.controls.FirstFileLabel);
			this.Controls.Add(this.controls.UrlTextBox);
			this.Controls.Add(this.controls.ModeGroup);
			this.Controls.Add(this.controls.UrlLabel);
			this.Controls.Add(this.controls.IntroLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = StringTable.DecodeString(1548163059, 7);
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = MainPresenter.StatusWorker.LookupText(61050764, 4);
			this.controls.ModeGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.controls.WildcardSizeInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.controls.ToNumberInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.controls.FromNumberInput)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

          /// <summary>
          /// Returns one copy of text per value in the range, with every wildcard replaced. It
          /// returns null when text is null, lacks the wildcard, or the range count is below one. A
          /// reversed range is swapped into ascending order for generation and the result is
          /// reversed at the end, so the output runs from the caller's from value toward its to
          /// value.
          /// </summary>
          public static string[] SplitEscaped( string text , char wildcard , bool numeric ,int from , int to , int digits , char fromChar, char toChar , bool shortList)
         {
            if( text == null ) return null;

            if( text.IndexOf(wildcard) == -1 ) return null;

            bool swapped = false;

            int span;
            if( numeric )
            {
                if( to < from )
                {
                    int temp = to; to = from; from = temp;
                    swapped = true;
                }
                span = to - from;
            }
            else
            {
                if( toChar < fromChar )
                {
                    char temp = toChar; toChar = fromChar; fromChar = temp;
                    swapped = true;
                }
                span = toChar - fromChar;
            }
            int count = span + 1;

            if( count < 1 ) return null;

            // Short-list mode keeps four entries for previews and applies only to numeric ranges
            // of at least three values.
            if ( count<3 ) shortList = false;
            
            if( numeric == false ) shortList = false;

            string[] result = new string[ shortList? 4: count ];

            if( numeric )
            {
                double divisor = Math.Pow( 10 , digits );
                for( int value = from ; value <= to ; value++ )
                {
                    // Skips the middle values, leaving from, from+1, to-1 and to; for from=5, to=9
                    // that keeps 5, 6, 8 and 9.
                    if( shortList && value + 1 < to && value - from > 1 ) continue;

                    // padding counts how many times the value must be multiplied by 10 to reach
                    // 10^digits. With digits=3, 7 gives 3, 42 gives 2, 100 gives 1 and 1000 gives
                    // 0. Zero takes digits directly because multiplying it never grows.
                    int padding = 0;
                    if( value == 0 ) padding = digits;
                    else
                    {
                        double scaled = value;
                        while( scaled < divisor ) { scaled *= 10; padding++; }
                    }

                    string number = SpiderResponse.DecodeString( 1548444452 , 3 );
                    // The decoded piece is appended padding-1 times ahead of the digits, so with
                    // digits=3 the value 7 gets two pieces and 100 gets none.
                    while( padding > 1 )
                    {
                        number += OptionsForm2.DecodeSecondString( 338547564 , 1 );
                        padding--;
                    }
                    number += value.ToString();

                    // In short-list mode to-1 maps to slot 2 and to maps to slot 3, while the
                    // first two values use slots 0 and 1. With from=5, to=7 the value 6 lands in
                    // slot 2, so slot 1 stays empty.
                    result[ shortList && value + 1 >= to ? result.Length - 1 - to + value : value - from ] = text.Replace( wildcard.ToString() , number );
                }
                // Slot 1 of the short list is dropped here, so the reversal below yields to, to-1,
                // from.
                if( shortList && swapped && result.Length == 4 )
                {
                    string[] compacted = new string[3];
                    compacted[ 0 ] = result[ 0 ];
                    compacted[ 1 ] = result[ 2 ];
                    compacted[ 2 ] = result[ 3 ];
                    result = compacted;
                }
            }
            else
            {
                // Letter mode never uses the short list, so each character code from fromChar to
                // toChar gets its own slot.
                int first = fromChar;
                int last = toChar;
                int letter = first;
                while( letter <= last )
                {
                    result[ letter - first ] = text.Replace( wildcard , (char)letter );
                    letter++;
                }
            }
            if( swapped )
            {
                // Swaps items from both ends toward the middle; in an odd-length array the middle
                // item stays put.
                for( int index=0 ; index < result.Length/2 ; index++ )
                {
                     string item = result[index];
                     result[index]=result[result.Length-index-1];
                     result[result.Length-index-1]=item;
                }
            }
            return result;
        }
          /// <summary>
          /// Returns the full expansion for the current inputs, with the same settings as the
          /// preview but without short-list mode. It returns null when the URL lacks an asterisk.
          /// </summary>
          public string[] ReadEntries( )
        {
            return SplitEscaped(this.controls.UrlTextBox.Text,
                                '*',
                                this.controls.NumbersButton.Checked,
                                (int)this.controls.FromNumberInput.Value,
                                (int)this.controls.ToNumberInput.Value,
                                (int)this.controls.WildcardSizeInput.Value,
                                FirstLetter(this.controls.FromLetterTextBox.Text, 'a'),
                                FirstLetter(this.controls.ToLetterTextBox.Text, 'z'), 
                                false
                                );
        }

        /// <summary>
        /// An emptied letter box stands for the first or last letter of the alphabet.
        /// </summary>
        private static char FirstLetter( string text , char empty )
        {
            return text.Length > 0 ? text[0] : empty;
        }

        private void OnOkClick(object sender, System.EventArgs e)
        {
            try
            {
                string url=this.controls.UrlTextBox.Text;
                // Constructing a Uri throws for text it cannot parse as an absolute URI, which
                // lands in the catch below with the parser's message.
                new Uri( url );
                if( url.IndexOf('*') == -1 )
                    throw new Exception(PrivacyPreference.DecodeString(540449610, 7));
                // Setting DialogResult on a modal form closes it; the catch resets it to None so
                // the dialog stays open after an error.
                this.DialogResult = DialogResult.OK;
            }
            catch( Exception ex )
            {
                System.Windows.Forms.MessageBox.Show( LoginForm.DecodeString( 1304428269, 5 ) + ex.Message );
                DialogResult = DialogResult.None;
            }
        }

        private void OnCancelClick(object sender, System.EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Only NumbersButton subscribes to CheckedChanged. Because both radio buttons sit in the
        /// same group box, selecting Letters unchecks Numbers and still raises this handler.
        /// </summary>
        private void OnModeChanged(object sender, System.EventArgs e)
        {
            this.controls.FromNumberInput.Enabled = this.controls.NumbersButton.Checked;
            this.controls.ToNumberInput.Enabled = this.controls.NumbersButton.Checked;
            this.controls.WildcardSizeInput.Enabled = this.controls.NumbersButton.Checked;
            this.controls.FromLetterTextBox.Enabled = !this.controls.NumbersButton.Checked;
            this.controls.ToLetterTextBox.Enabled = !this.controls.NumbersButton.Checked;
            this.UpdatePreview(null,null);
        }

        void  UpdatePreview(object sender, System.EventArgs e)
        {
            string url = this.controls.UrlTextBox.Text;
            // Nothing is previewed until the URL contains both a colon and the wildcard; until
            // then the boxes keep their last text.
            if( url.IndexOf(':') == -1 ) return;
            if( url.IndexOf('*') == -1 ) return;

            string[] entries = SplitEscaped( url , 
                '*' ,
                this.controls.NumbersButton.Checked,
                (int)this.controls.FromNumberInput.Value,
                (int)this.controls.ToNumberInput.Value,
                (int)this.controls.WildcardSizeInput.Value,
                FirstLetter(this.controls.FromLetterTextBox.Text, 'a'), 
                FirstLetter(this.controls.ToLetterTextBox.Text, 'z') , 
                true);

            if( entries == null )
                return;
            else if( entries.Length<= 0 )
            {
                return;
            }
            this.controls.FirstFileTextBox.Text = entries[0];

            // Shorter lists fall back to earlier entries, so a single-value range shows the same
            // URL in all three boxes.
            this.controls.SecondFileTextBox.Text = entries.Length>1 ? entries[1] : entries[0];
            this.controls.LastFileTextBox.Text = entries.Length>2 ? entries[entries.Length-1] :
                entries.Length>1 ? entries[1] : entries[0];

        }

        private void OnFromNumberChanged(object sender, System.EventArgs e)
        {
            this.UpdatePreview(null,null);
        }

        private void OnToNumberChanged(object sender, System.EventArgs e)
        {
            this.UpdatePreview(null,null);
        }

        private void OnWildcardSizeChanged(object sender, System.EventArgs e)
        {
            this.UpdatePreview(null,null);
        }

        private void OnToLetterChanged(object sender, System.EventArgs e)
        {
            // An emptied box leaves the preview unchanged; ReadEntries and the preview then treat
            // it as 'z'.
            if( this.controls.ToLetterTextBox.Text.Length == 0 )
                return;
            if( char.IsLetter( this.controls.ToLetterTextBox.Text[0] )==false )
            {
                // Assigning Text raises TextChanged again, so this handler runs once more on the
                // replacement value.
                this.controls.ToLetterTextBox.Text = PrivacyPreference.DecodeString(540449616, 0);
            }
            else
                this.UpdatePreview(null,null);
        }

        private void OnFromLetterChanged(object sender, System.EventArgs e)
        {
            // The From box follows the same rule as the To box, with 'a' taking the place of an
            // empty box.
            if( this.controls.FromLetterTextBox.Text.Length == 0 )
                return;
            if( char.IsLetter( this.controls.FromLetterTextBox.Text[0] )==false )
            {
                this.controls.FromLetterTextBox.Text = MainPresenter.StatusWorker.LookupText(61050657, 4);
            }
            else
                this.UpdatePreview(null,null);
        }
    }
}
