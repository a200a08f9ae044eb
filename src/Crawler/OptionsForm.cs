using System;
using System.Drawing;
using System.Windows.Forms;

using Velrinia.WebSpider;
using Velrinia.Application.WebSpiderFamily.UserInterface.Model;

namespace Crawler
{
	public partial class OptionsForm : System.Windows.Forms.Form
	{
        private ControlState.DialogControls controls;
		public OptionsForm()
		{
			this.controls.Components = null;
			InitializeComponent();
			// Without this, the default NumericUpDown maximum of 100 would clamp larger range
			// bounds and padding widths. The values are cast to int when used.
			this.controls.TimeoutInput.Maximum = int.MaxValue;
			this.controls.RetryCountInput.Maximum = int.MaxValue;
			this.controls.PortInput.Maximum = int.MaxValue;
			// Applies the enabled state of the initially checked mode and fills the preview.
			this.OnModeChanged(null,null);
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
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
			this.controls.HostLabel = new System.Windows.Forms.Label();
			this.controls.PortLabel = new System.Windows.Forms.Label();
			this.controls.ModeGroup = new System.Windows.Forms.GroupBox();
			this.controls.UserTextBox = new System.Windows.Forms.TextBox();
			this.controls.HostTextBox = new System.Windows.Forms.TextBox();
			this.controls.PortInput = new System.Windows.Forms.NumericUpDown();
			this.controls.RetryCountInput = new System.Windows.Forms.NumericUpDown();
			this.controls.TimeoutInput = new System.Windows.Forms.NumericUpDown();
			this.controls.RetryLabel = new System.Windows.Forms.Label();
			this.controls.TimeoutLabel = new System.Windows.Forms.Label();
			this.controls.PasswordLabel = new System.Windows.Forms.Label();
			this.controls.UserLabel = new System.Windows.Forms.Label();
			this.controls.ManualModeButton = new System.Windows.Forms.RadioButton();
			this.controls.AutoModeButton = new System.Windows.Forms.RadioButton();
			this.controls.PasswordTextBox = new System.Windows.Forms.TextBox();
			this.controls.ProxyLabel = new System.Windows.Forms.Label();
			this.controls.ServerLabel = new System.Windows.Forms.Label();
			this.controls.DomainLabel = new System.Windows.Forms.Label();
			this.controls.NoteLabel = new System.Windows.Forms.Label();
			this.controls.DomainTextBox = new System.Windows.Forms.TextBox();
			this.controls.NoteTextBox = new System.Windows.Forms.TextBox();
			this.controls.ServerTextBox = new System.Windows.Forms.TextBox();
			this.controls.OkButton = new System.Windows.Forms.Button();
			this.controls.CancelButton = new System.Windows.Forms.Button();
			this.controls.ModeGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.controls.PortInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.controls.RetryCountInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.controls.TimeoutInput)).BeginInit();
			this.SuspendLayout();
			// 
			// HostLabel
			// 
			this.controls.HostLabel.Location = new System.Drawing.Point(10, 10);
			this.controls.HostLabel.Name = SpiderResponse.DecodeString(1548444451, 7);
			this.controls.HostLabel.Size = new System.Drawing.Size(485, 50);
			this.controls.HostLabel.TabIndex = 0;
			this.controls.HostLabel.Text = StringTable.DecodeString(1548162770, 4);
			// 
			// PortLabel
			// 
			this.controls.PortLabel.Location = new System.Drawing.Point(10, 65);
			this.controls.PortLabel.Name = OptionsForm2.DecodeString(708809033, 3);
			this.controls.PortLabel.Size = new System.Drawing.Size(30, 21);
			this.controls.PortLabel.TabIndex = 1;
			this.controls.PortLabel.Text = ProxyServerOptions.DecryptString(600301396, 6);
			this.controls.PortLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ModeGroup
			// 
			this.controls.ModeGroup.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                        this.controls.UserTextBox,
                                                                        this.controls.HostTextBox,
                                                                        this.controls.PortInput,
                                                                        this.controls.RetryCountInput,
                                                                        this.controls.TimeoutInput,
                                                                        this.controls.RetryLabel,
                                                                        this.controls.TimeoutLabel,
                                                                        this.controls.PasswordLabel,
                                                                        this.controls.UserLabel,
                                                                        this.controls.ManualModeButton,
                                                                        this.controls.AutoModeButton});
			this.controls.ModeGroup.Location = new System.Drawing.Point(10, 95);
			this.controls.ModeGroup.Name = SpiderResponse.DecodeString(1548444464, 3);
			this.controls.ModeGroup.Size = new System.Drawing.Size(485, 86);
			this.controls.ModeGroup.TabIndex = 3;
			this.controls.ModeGroup.TabStop = false;
			this.controls.ModeGroup.Text = PrivacyPreference.DecodeString(540449652, 0);
			// 
			// UserTextBox
			// 
			this.controls.UserTextBox.Location = new System.Drawing.Point(266, 51);
			this.controls.UserTextBox.MaxLength = 1;
			this.controls.UserTextBox.Name = LoginForm.DecodeString(1304428099, 2);
			this.controls.UserTextBox.Size = new System.Drawing.Size(56, 20);
			this.controls.UserTextBox.TabIndex = 10;
			this.controls.UserTextBox.Text = PrivacyPreference.DecodeString(540449622, 6);
			this.controls.UserTextBox.TextChanged += new System.EventHandler(this.OnUserTextChanged);
			// 
			// HostTextBox
			// 
			this.controls.HostTextBox.Location = new System.Drawing.Point(150, 51);
			this.controls.HostTextBox.MaxLength = 1;
			this.controls.HostTextBox.Name = OptionsForm2.DecodeString(708809028, 5);
			this.controls.HostTextBox.Size = new System.Drawing.Size(56, 20);
			this.controls.HostTextBox.TabIndex = 9;
			this.controls.HostTextBox.Text = MainPresenter.StatusWorker.LookupText(61050661, 0);
			this.controls.HostTextBox.TextChanged += new System.EventHandler(this.OnHostTextChanged);
			// 
			// PortInput
			// 
			this.controls.PortInput.Location = new System.Drawing.Point(432, 22);
			this.controls.PortInput.Minimum = new System.Decimal(new int[] {
                                                              1,
                                                              0,
                                                              0,
                                                              0});
			this.controls.PortInput.Name = MainPresenter.StatusWorker.LookupText(61050662, 7);
			this.controls.PortInput.Size = new System.Drawing.Size(40, 20);
			this.controls.PortInput.TabIndex = 8;
			this.controls.PortInput.Value = new System.Decimal(new int[] {
                                                              3,
                                                              0,
                                                              0,
                                                              0});
			this.controls.PortInput.ValueChanged += new System.EventHandler(this.OnPortInputValueChanged);
			// 
			// RetryCountInput
			// 
			this.controls.RetryCountInput.Location = new System.Drawing.Point(266, 22);
			this.controls.RetryCountInput.Name = OptionsForm2.DecodeSecondString(338547554, 3);
			this.controls.RetryCountInput.Size = new System.Drawing.Size(56, 20);
			this.controls.RetryCountInput.TabIndex = 7;
			this.controls.RetryCountInput.Value = new System.Decimal(new int[] {
                                                              100,
                                                              0,
                                                              0,
                                                              0});
			this.controls.RetryCountInput.ValueChanged += new System.EventHandler(this.OnRetryCountInputValueChanged);
			// 
			// TimeoutInput
			// 
			this.controls.TimeoutInput.Location = new System.Drawing.Point(150, 22);
			this.controls.TimeoutInput.Name = StringTable.DecodeString(1548162615, 8);
			this.controls.TimeoutInput.Size = new System.Drawing.Size(56, 20);
			this.controls.TimeoutInput.TabIndex = 6;
			this.controls.TimeoutInput.ValueChanged += new System.EventHandler(this.OnTimeoutInputValueChanged);
			// 
			// RetryLabel
			// 
			this.controls.RetryLabel.Location = new System.Drawing.Point(327, 49);
			this.controls.RetryLabel.Name = ProxyServerOptions.DecryptString(600301402, 2);
			this.controls.RetryLabel.Size = new System.Drawing.Size(153, 23);
			this.controls.RetryLabel.TabIndex = 5;
			this.controls.RetryLabel.Text = MainPresenter.StatusWorker.LookupText(61050695, 2);
			this.controls.RetryLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// TimeoutLabel
			// 
			this.controls.TimeoutLabel.Location = new System.Drawing.Point(327, 20);
			this.controls.TimeoutLabel.Name = OptionsForm2.DecodeSecondString(338547532, 5);
			this.controls.TimeoutLabel.TabIndex = 4;
			this.controls.TimeoutLabel.Text = MainPresenter.StatusWorker.LookupText(61050715, 2);
			this.controls.TimeoutLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// PasswordLabel
			// 
			this.controls.PasswordLabel.Location = new System.Drawing.Point(211, 20);
			this.controls.PasswordLabel.Name = OptionsForm2.DecodeSecondString(338547522, 0);
			this.controls.PasswordLabel.Size = new System.Drawing.Size(50, 23);
			this.controls.PasswordLabel.TabIndex = 3;
			this.controls.PasswordLabel.Text = MainPresenter.StatusWorker.LookupText(61050742, 0);
			this.controls.PasswordLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// UserLabel
			// 
			this.controls.UserLabel.Location = new System.Drawing.Point(95, 20);
			this.controls.UserLabel.Name = ProxyServerOptions.DecryptString(600301408, 1);
			this.controls.UserLabel.Size = new System.Drawing.Size(50, 23);
			this.controls.UserLabel.TabIndex = 2;
			this.controls.UserLabel.Text = PrivacyPreference.DecodeString(540449618, 6);
			this.controls.UserLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ManualModeButton
			// 
			this.controls.ManualModeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.controls.ManualModeButton.Location = new System.Drawing.Point(10, 49);
			this.controls.ManualModeButton.Name = LoginForm.DecodeString(1304428074, 5);
			this.controls.ManualModeButton.Size = new System.Drawing.Size(80, 24);
			this.controls.ManualModeButton.TabIndex = 1;
			this.controls.ManualModeButton.Text = StartupController.DecodeString(527353210, 2);
			// 
			// AutoModeButton
			// 
			this.controls.AutoModeButton.Checked = true;
			this.controls.AutoModeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.controls.AutoModeButton.Location = new System.Drawing.Point(10, 20);
			this.controls.AutoModeButton.Name = StartupController.DecodeString(527353205, 7);
			this.controls.AutoModeButton.Size = new System.Drawing.Size(80, 24);
			this.controls.AutoModeButton.TabIndex = 0;
			this.controls.AutoModeButton.TabStop = true;
			this.controls.AutoModeButton.Text = StartupController.DecodeString(527353171, 1);
			this.controls.AutoModeButton.CheckedChanged += new System.EventHandler(this.OnModeChanged);
			// 
			// PasswordTextBox
			// 
			this.controls.PasswordTextBox.Location = new System.Drawing.Point(42, 65);
			this.controls.PasswordTextBox.Name = StringTable.DecodeString(1548163037, 8);
			this.controls.PasswordTextBox.Size = new System.Drawing.Size(453, 20);
			this.controls.PasswordTextBox.TabIndex = 2;
			this.controls.PasswordTextBox.Text = SpiderResponse.DecodeString(1548444448, 7);
			this.controls.PasswordTextBox.TextChanged += new System.EventHandler(this.UpdatePreview);
			// 
			// ProxyLabel
			// 
			this.controls.ProxyLabel.Location = new System.Drawing.Point(10, 196);
			this.controls.ProxyLabel.Name = LoginForm.DecodeString(1304428043, 4);
			this.controls.ProxyLabel.Size = new System.Drawing.Size(100, 20);
			this.controls.ProxyLabel.TabIndex = 4;
			this.controls.ProxyLabel.Text = StartupController.DecodeString(527353162, 6);
			this.controls.ProxyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ServerLabel
			// 
			this.controls.ServerLabel.Location = new System.Drawing.Point(10, 221);
			this.controls.ServerLabel.Name = LoginForm.DecodeString(1304428036, 0);
			this.controls.ServerLabel.Size = new System.Drawing.Size(100, 20);
			this.controls.ServerLabel.TabIndex = 5;
			this.controls.ServerLabel.Text = StartupController.DecodeString(527353149, 7);
			this.controls.ServerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// DomainLabel
			// 
			this.controls.DomainLabel.Location = new System.Drawing.Point(10, 241);
			this.controls.DomainLabel.Name = LoginForm.DecodeString(1304428061, 0);
			this.controls.DomainLabel.Size = new System.Drawing.Size(100, 20);
			this.controls.DomainLabel.TabIndex = 6;
			this.controls.DomainLabel.Text = StartupController.DecodeString(527353130, 3);
			this.controls.DomainLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// NoteLabel
			// 
			this.controls.NoteLabel.Location = new System.Drawing.Point(10, 261);
			this.controls.NoteLabel.Name = LoginForm.DecodeString(1304428053, 7);
			this.controls.NoteLabel.Size = new System.Drawing.Size(100, 20);
			this.controls.NoteLabel.TabIndex = 7;
			this.controls.NoteLabel.Text = StartupController.DecodeString(527353128, 7);
			this.controls.NoteLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// DomainTextBox
			// 
			this.controls.DomainTextBox.Enabled = false;
			this.controls.DomainTextBox.Location = new System.Drawing.Point(115, 196);
			this.controls.DomainTextBox.Name = MainPresenter.StatusWorker.LookupText(61050743, 7);
			this.controls.DomainTextBox.Size = new System.Drawing.Size(380, 20);
			this.controls.DomainTextBox.TabIndex = 8;
			this.controls.DomainTextBox.Text = SpiderResponse.DecodeString(1548444449, 6);
			// 
			// NoteTextBox
			// 
			this.controls.NoteTextBox.Enabled = false;
			this.controls.NoteTextBox.Location = new System.Drawing.Point(115, 221);
			this.controls.NoteTextBox.Name = OptionsForm2.DecodeSecondString(338547549, 6);
			this.controls.NoteTextBox.Size = new System.Drawing.Size(380, 20);
			this.controls.NoteTextBox.TabIndex = 9;
			this.controls.NoteTextBox.Text = SpiderResponse.DecodeString(1548444452, 3);
			// 
			// ServerTextBox
			// 
			this.controls.ServerTextBox.Enabled = false;
			this.controls.ServerTextBox.Location = new System.Drawing.Point(115, 261);
			this.controls.ServerTextBox.Name = StringTable.DecodeString(1548163022, 8);
			this.controls.ServerTextBox.Size = new System.Drawing.Size(380, 20);
			this.controls.ServerTextBox.TabIndex = 10;
			this.controls.ServerTextBox.Text = SpiderResponse.DecodeString(1548444450, 5);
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
			this.Controls.Add(this.controls.ServerTextBox);
			this.Controls.Add(this.controls.NoteTextBox);
			this.Controls.Add(this.controls.DomainTextBox);
			this.Controls.Add(this.controls.NoteLabel);
			this.Controls.Add(this.controls.DomainLabel);
			this.Controls.Add(this.controls.ServerLabel);
			this.Controls.Add(this.controls.ProxyLabel);
			this.Controls.Add(this.controls.PasswordTextBox);
			this.Controls.Add(this.controls.ModeGroup);
			this.Controls.Add(this.controls.PortLabel);
			this.Controls.Add(this.controls.HostLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = StringTable.DecodeString(1548163059, 7);
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = MainPresenter.StatusWorker.LookupText(61050764, 4);
			this.controls.ModeGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.controls.PortInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.controls.RetryCountInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.controls.TimeoutInput)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

          /// <summary>
          /// Builds one string per value in the range, with the wildcard replaced by that value.
          /// Returns null when the text is null or has no wildcard. A reversed range is walked
          /// ascending and then reversed. With shortList, only the preview entries are produced.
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

            // With fewer than 3 entries the full list is already short. Letter ranges are always
            // returned in full.
            if ( count<3 ) shortList = false;
            
            if( numeric == false ) shortList = false;

            string[] result = new string[ shortList? 4: count ];

            if( numeric )
            {
                // A value needs no padding once it reaches this divisor. The value 0 gets the full
                // `digits` count.
                double divisor = Math.Pow( 10 , digits );
                for( int value = from ; value <= to ; value++ )
                {
                    // In the short list, only the first two values (from and from+1) and the last
                    // two (to-1 and to) are kept. For 1..10 that gives 1, 2, 9 and 10.
                    if( shortList && value + 1 < to && value - from > 1 ) continue;

                    int padding = 0;
                    // Zero would never reach the divisor by multiplying, so its padding is set
                    // directly.
                    if( value == 0 ) padding = digits;
                    else
                    {
                        double scaled = value;
                        // Counts how many times the value must be multiplied by 10 to reach the
                        // divisor. For example, with digits = 3 and value = 7, it goes 7 → 70 →
                        // 700 → 7000, so padding is 3. The loop below then adds padding - 1 = 2
                        // pad strings before "7".
                        while( scaled < divisor ) { scaled *= 10; padding++; }
                    }

                    string number = SpiderResponse.DecodeString( 1548444452 , 3 );
                    while( padding > 1 )
                    {
                        number += OptionsForm2.DecodeSecondString( 338547564 , 1 );
                        padding--;
                    }
                    number += value.ToString();

                    // In the short list, to-1 goes to slot 2 and to goes to slot 3. Every other
                    // kept value uses its offset from `from`, which is 0 or 1.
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
                int first = fromChar;
                int last = toChar;
                int letter = first;
                while( letter <= last )
                {
                    result[ letter - first ] = text.Replace( wildcard , (char)letter );
                    letter++;
                }
            }
            // Restores the descending order the caller asked for when `from` was larger than `to`.
            if( swapped )
            {
                for( int index=0 ; index < result.Length/2 ; index++ )
                {
                     string item = result[index];
                     result[index]=result[result.Length-index-1];
                     result[result.Length-index-1]=item;
                }
            }
            return result;
        }
          public string[] ReadEntries( )
        {
            return SplitEscaped(this.controls.PasswordTextBox.Text,
                                '*',
                                this.controls.AutoModeButton.Checked,
                                (int)this.controls.TimeoutInput.Value,
                                (int)this.controls.RetryCountInput.Value,
                                (int)this.controls.PortInput.Value,
                                FirstLetter(this.controls.HostTextBox.Text, 'a'),
                                FirstLetter(this.controls.UserTextBox.Text, 'z'), 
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
                string url=this.controls.PasswordTextBox.Text;
                // The Uri constructor throws on a malformed address. The catch shows that message
                // to the user.
                new Uri( url );
                if( url.IndexOf('*') == -1 )
                    throw new Exception(PrivacyPreference.DecodeString(540449610, 7));
                this.DialogResult = DialogResult.OK;
            }
            catch( Exception ex )
            {
                System.Windows.Forms.MessageBox.Show( LoginForm.DecodeString( 1304428269, 5 ) + ex.Message );
                // Keeps the dialog open so the pattern can be corrected.
                DialogResult = DialogResult.None;
            }
        }

        private void OnCancelClick(object sender, System.EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // Closing explicitly also covers a Cancel button that is not the form's CancelButton.
            this.Close();
        }

        private void OnModeChanged(object sender, System.EventArgs e)
        {
            this.controls.TimeoutInput.Enabled = this.controls.AutoModeButton.Checked;
            this.controls.RetryCountInput.Enabled = this.controls.AutoModeButton.Checked;
            this.controls.PortInput.Enabled = this.controls.AutoModeButton.Checked;
            // Letter bounds apply only in letter mode, and number bounds only in number mode.
            this.controls.HostTextBox.Enabled = !this.controls.AutoModeButton.Checked;
            this.controls.UserTextBox.Enabled = !this.controls.AutoModeButton.Checked;
            this.UpdatePreview(null,null);
        }

        void  UpdatePreview(object sender, System.EventArgs e)
        {
            string url = this.controls.PasswordTextBox.Text;
            // The preview waits until the text looks like it has a scheme, so partial typing is
            // not expanded.
            if( url.IndexOf(':') == -1 ) return;
            if( url.IndexOf('*') == -1 ) return;

            string[] entries = SplitEscaped( url , 
                '*' ,
                this.controls.AutoModeButton.Checked,
                (int)this.controls.TimeoutInput.Value,
                (int)this.controls.RetryCountInput.Value,
                (int)this.controls.PortInput.Value,
                FirstLetter(this.controls.HostTextBox.Text, 'a'), 
                FirstLetter(this.controls.UserTextBox.Text, 'z') , 
                true);

            if( entries == null )
                return;
            else if( entries.Length<= 0 )
            {
                return;
            }
            this.controls.DomainTextBox.Text = entries[0];

            // Falls back to earlier entries when the list has only one or two items, so all three
            // boxes always show something.
            this.controls.NoteTextBox.Text = entries.Length>1 ? entries[1] : entries[0];
            this.controls.ServerTextBox.Text = entries.Length>2 ? entries[entries.Length-1] :
                entries.Length>1 ? entries[1] : entries[0];

        }

        private void OnTimeoutInputValueChanged(object sender, System.EventArgs e)
        {
            this.UpdatePreview(null,null);
        }

        private void OnRetryCountInputValueChanged(object sender, System.EventArgs e)
        {
            this.UpdatePreview(null,null);
        }

        private void OnPortInputValueChanged(object sender, System.EventArgs e)
        {
            this.UpdatePreview(null,null);
        }

        private void OnUserTextChanged(object sender, System.EventArgs e)
        {
            if( this.controls.UserTextBox.Text.Length == 0 )
                return;
            if( char.IsLetter( this.controls.UserTextBox.Text[0] )==false )
            {
                // A non-letter is replaced right away. The resulting TextChanged event refreshes
                // the preview.
                this.controls.UserTextBox.Text = PrivacyPreference.DecodeString(540449616, 0);
            }
            else
                this.UpdatePreview(null,null);
        }

        private void OnHostTextChanged(object sender, System.EventArgs e)
        {
            if( this.controls.HostTextBox.Text.Length == 0 )
                return;
            if( char.IsLetter( this.controls.HostTextBox.Text[0] )==false )
            {
                // A non-letter is replaced right away. The resulting TextChanged event refreshes
                // the preview.
                this.controls.HostTextBox.Text = MainPresenter.StatusWorker.LookupText(61050657, 4);
            }
            else
                this.UpdatePreview(null,null);
        }
    }
}
