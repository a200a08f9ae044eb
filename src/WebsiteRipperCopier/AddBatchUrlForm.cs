/*
 * Builds a list of URLs from one URL that contains an asterisk, by putting zero-padded numbers or
 * single letters from a range in its place. Every change to the URL, the range, the padding width
 * or the mode goes through textBoxUrl_TextChanged. That handler calls AssembleFilename in preview
 * mode to fill the read-only first, second and last sample boxes. OK checks the URL before the
 * dialog closes. The caller then reads the full list through ReturnURLs, which calls
 * AssembleFilename again without the preview trimming.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WebsiteRipperCopier
{
	public class AddBatchUrlForm : Form
	{
		internal Label label1;
		internal Button buttonCancel;
		internal Button buttonOk;
		internal TextBox textBoxUrl;
		internal GroupBox groupBoxReplacePattern;
		internal RadioButton radioButtonReplaceWithNumbers;
		internal Label label4;
		internal Label label5;
		internal Label label6;
		internal Label label7;
		internal NumericUpDown numericUpDownFromNumber;
		internal NumericUpDown numericUpDownToNumber;
		internal NumericUpDown numericUpDownWildcardSize;
		internal RadioButton radioButtonReplaceWithLetters;
		internal TextBox textBoxFromLetter;
		internal TextBox textBoxToLetter;
		internal Label label8;
		internal Label label2;
		internal Label label3;
		internal Label label9;
		internal Label label10;
		/// <summary>
		/// Read-only preview boxes, filled only by textBoxUrl_TextChanged.
		/// </summary>
		internal TextBox textBoxFirstFile;
		internal TextBox textBoxSecondFile;
		internal TextBox textBoxLastFile;

		// Required designer variable.
		internal System.ComponentModel.Container components;

		public AddBatchUrlForm()
		{
			components = null;

			InitializeComponent();

			// Raised after InitializeComponent because a NumericUpDown defaults to a Maximum of
			// 100, which would cap the range and the padding width at 100.
			numericUpDownFromNumber.Maximum = int.MaxValue;
			numericUpDownToNumber.Maximum = int.MaxValue;
			numericUpDownWildcardSize.Maximum = int.MaxValue;

			// Initialize enabled states.
			radioButtonReplaceWithNumbers_CheckedChanged(null, null);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// This method is required to support the .NET Framework Designer.
		/// Do not use the code editor to modify its contents.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.groupBoxReplacePattern = new System.Windows.Forms.GroupBox();
			this.textBoxToLetter = new System.Windows.Forms.TextBox();
			this.textBoxFromLetter = new System.Windows.Forms.TextBox();
			this.numericUpDownWildcardSize = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownToNumber = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownFromNumber = new System.Windows.Forms.NumericUpDown();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.radioButtonReplaceWithLetters = new System.Windows.Forms.RadioButton();
			this.radioButtonReplaceWithNumbers = new System.Windows.Forms.RadioButton();
			this.textBoxUrl = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.textBoxFirstFile = new System.Windows.Forms.TextBox();
			this.textBoxSecondFile = new System.Windows.Forms.TextBox();
			this.textBoxLastFile = new System.Windows.Forms.TextBox();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.groupBoxReplacePattern.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownWildcardSize)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownToNumber)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownFromNumber)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(10, 10);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(485, 50);
			this.label1.TabIndex = 0;
			this.label1.Text = "To add a group of sequential URLs with filenames, such as vid01.mpg, vid02.mpg, " +
				"vid03.mpg, etc., to the program, please use the asterisk (*) wildcard for the fi" +
				"lename pattern.  For instance:  http://www.videohost.example/videos/vid*.mpg";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(10, 65);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(30, 21);
			this.label4.TabIndex = 1;
			this.label4.Text = "URL";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBoxReplacePattern
			// 
			this.groupBoxReplacePattern.Controls.AddRange(new System.Windows.Forms.Control[] {
																								  this.textBoxToLetter,
																								  this.textBoxFromLetter,
																								  this.numericUpDownWildcardSize,
																								  this.numericUpDownToNumber,
																								  this.numericUpDownFromNumber,
																								  this.label8,
																								  this.label7,
																								  this.label6,
																								  this.label5,
																								  this.radioButtonReplaceWithLetters,
																								  this.radioButtonReplaceWithNumbers});
			this.groupBoxReplacePattern.Location = new System.Drawing.Point(10, 95);
			this.groupBoxReplacePattern.Name = "groupBoxReplacePattern";
			this.groupBoxReplacePattern.Size = new System.Drawing.Size(485, 86);
			this.groupBoxReplacePattern.TabIndex = 3;
			this.groupBoxReplacePattern.TabStop = false;
			this.groupBoxReplacePattern.Text = "Replace asterisk (*) with";
			// 
			// textBoxToLetter
			// 
			this.textBoxToLetter.Location = new System.Drawing.Point(266, 51);
			this.textBoxToLetter.MaxLength = 1;
			this.textBoxToLetter.Name = "textBoxToLetter";
			this.textBoxToLetter.Size = new System.Drawing.Size(56, 20);
			this.textBoxToLetter.TabIndex = 10;
			this.textBoxToLetter.Text = "z";
			this.textBoxToLetter.TextChanged += new System.EventHandler(this.textBoxToLetter_TextChanged);
			// 
			// textBoxFromLetter
			// 
			this.textBoxFromLetter.Location = new System.Drawing.Point(150, 51);
			this.textBoxFromLetter.MaxLength = 1;
			this.textBoxFromLetter.Name = "textBoxFromLetter";
			this.textBoxFromLetter.Size = new System.Drawing.Size(56, 20);
			this.textBoxFromLetter.TabIndex = 9;
			this.textBoxFromLetter.Text = "a";
			this.textBoxFromLetter.TextChanged += new System.EventHandler(this.textBoxFromLetter_TextChanged);
			// 
			// numericUpDownWildcardSize
			// 
			this.numericUpDownWildcardSize.Location = new System.Drawing.Point(432, 22);
			this.numericUpDownWildcardSize.Minimum = new System.Decimal(new int[] {
																					  1,
																					  0,
																					  0,
																					  0});
			this.numericUpDownWildcardSize.Name = "numericUpDownWildcardSize";
			this.numericUpDownWildcardSize.Size = new System.Drawing.Size(40, 20);
			this.numericUpDownWildcardSize.TabIndex = 8;
			this.numericUpDownWildcardSize.Value = new System.Decimal(new int[] {
																					3,
																					0,
																					0,
																					0});
			this.numericUpDownWildcardSize.ValueChanged += new System.EventHandler(this.numericUpDownWildcardSize_ValueChanged);
			// 
			// numericUpDownToNumber
			// 
			this.numericUpDownToNumber.Location = new System.Drawing.Point(266, 22);
			this.numericUpDownToNumber.Name = "numericUpDownToNumber";
			this.numericUpDownToNumber.Size = new System.Drawing.Size(56, 20);
			this.numericUpDownToNumber.TabIndex = 7;
			this.numericUpDownToNumber.Value = new System.Decimal(new int[] {
																				100,
																				0,
																				0,
																				0});
			this.numericUpDownToNumber.ValueChanged += new System.EventHandler(this.numericUpDownToNumber_ValueChanged);
			// 
			// numericUpDownFromNumber
			// 
			this.numericUpDownFromNumber.Location = new System.Drawing.Point(150, 22);
			this.numericUpDownFromNumber.Name = "numericUpDownFromNumber";
			this.numericUpDownFromNumber.Size = new System.Drawing.Size(56, 20);
			this.numericUpDownFromNumber.TabIndex = 6;
			this.numericUpDownFromNumber.ValueChanged += new System.EventHandler(this.numericUpDownFromNumber_ValueChanged);
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(327, 49);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(153, 23);
			this.label8.TabIndex = 5;
			this.label8.Text = "(Note: Case is sensitive)";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(327, 20);
			this.label7.Name = "label7";
			this.label7.TabIndex = 4;
			this.label7.Text = "Wildcard size:";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(211, 20);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(50, 23);
			this.label6.TabIndex = 3;
			this.label6.Text = "To:";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(95, 20);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(50, 23);
			this.label5.TabIndex = 2;
			this.label5.Text = "From:";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// radioButtonReplaceWithLetters
			// 
			this.radioButtonReplaceWithLetters.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButtonReplaceWithLetters.Location = new System.Drawing.Point(10, 49);
			this.radioButtonReplaceWithLetters.Name = "radioButtonReplaceWithLetters";
			this.radioButtonReplaceWithLetters.Size = new System.Drawing.Size(80, 24);
			this.radioButtonReplaceWithLetters.TabIndex = 1;
			this.radioButtonReplaceWithLetters.Text = "Letters";
			// 
			// radioButtonReplaceWithNumbers
			// 
			this.radioButtonReplaceWithNumbers.Checked = true;
			this.radioButtonReplaceWithNumbers.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButtonReplaceWithNumbers.Location = new System.Drawing.Point(10, 20);
			this.radioButtonReplaceWithNumbers.Name = "radioButtonReplaceWithNumbers";
			this.radioButtonReplaceWithNumbers.Size = new System.Drawing.Size(80, 24);
			this.radioButtonReplaceWithNumbers.TabIndex = 0;
			this.radioButtonReplaceWithNumbers.TabStop = true;
			this.radioButtonReplaceWithNumbers.Text = "Numbers";
			this.radioButtonReplaceWithNumbers.CheckedChanged += new System.EventHandler(this.radioButtonReplaceWithNumbers_CheckedChanged);
			// 
			// textBoxUrl
			// 
			this.textBoxUrl.Location = new System.Drawing.Point(42, 65);
			this.textBoxUrl.Name = "textBoxUrl";
			this.textBoxUrl.Size = new System.Drawing.Size(453, 20);
			this.textBoxUrl.TabIndex = 2;
			this.textBoxUrl.Text = "";
			this.textBoxUrl.TextChanged += new System.EventHandler(this.textBoxUrl_TextChanged);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(10, 196);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(100, 20);
			this.label2.TabIndex = 4;
			this.label2.Text = "First file:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(10, 221);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(100, 20);
			this.label3.TabIndex = 5;
			this.label3.Text = "Second file:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(10, 241);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(100, 20);
			this.label9.TabIndex = 6;
			this.label9.Text = "...";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(10, 261);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(100, 20);
			this.label10.TabIndex = 7;
			this.label10.Text = "Last file:";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBoxFirstFile
			// 
			this.textBoxFirstFile.Enabled = false;
			this.textBoxFirstFile.Location = new System.Drawing.Point(115, 196);
			this.textBoxFirstFile.Name = "textBoxFirstFile";
			this.textBoxFirstFile.Size = new System.Drawing.Size(380, 20);
			this.textBoxFirstFile.TabIndex = 8;
			this.textBoxFirstFile.Text = "";
			// 
			// textBoxSecondFile
			// 
			this.textBoxSecondFile.Enabled = false;
			this.textBoxSecondFile.Location = new System.Drawing.Point(115, 221);
			this.textBoxSecondFile.Name = "textBoxSecondFile";
			this.textBoxSecondFile.Size = new System.Drawing.Size(380, 20);
			this.textBoxSecondFile.TabIndex = 9;
			this.textBoxSecondFile.Text = "";
			// 
			// textBoxLastFile
			// 
			this.textBoxLastFile.Enabled = false;
			this.textBoxLastFile.Location = new System.Drawing.Point(115, 261);
			this.textBoxLastFile.Name = "textBoxLastFile";
			this.textBoxLastFile.Size = new System.Drawing.Size(380, 20);
			this.textBoxLastFile.TabIndex = 10;
			this.textBoxLastFile.Text = "";
			// 
			// buttonOk
			// 
			this.buttonOk.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonOk.Location = new System.Drawing.Point(335, 296);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.TabIndex = 11;
			this.buttonOk.Text = "OK";
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonCancel.Location = new System.Drawing.Point(420, 296);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.TabIndex = 12;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// AddBatchUrlForm
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(504, 330);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.buttonCancel,
																		  this.buttonOk,
																		  this.textBoxLastFile,
																		  this.textBoxSecondFile,
																		  this.textBoxFirstFile,
																		  this.label10,
																		  this.label9,
																		  this.label3,
																		  this.label2,
																		  this.textBoxUrl,
																		  this.groupBoxReplacePattern,
																		  this.label4,
																		  this.label1});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "AddBatchUrlForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Add Batch URLs";
			this.groupBoxReplacePattern.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownWildcardSize)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownToNumber)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownFromNumber)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Replaces every occurrence of the wildcard in format, and returns null when format is
		/// null, has no wildcard or the range is empty. With getFilenames set (numbers only, at
		/// least three items) it returns only the first two and last two names for previewing, cut
		/// to three when the range was given backwards. Otherwise it returns every name, in the
		/// order the user gave the range.
		/// </summary>
		public static string[] AssembleFilename(string format,
												  char wildcard,
												  bool replaceWithNumbers,
												  int numberFrom,
												  int numberTo,
												  int numberWildcardSize,
												  char letterFrom,
												  char letterTo,
												  bool getFilenames)
		{
			if ((format != null) && (format.IndexOf(wildcard) != -1))
			{
				// Ensure that from & to values are in sequential order
				// because the user may specify them in reverse order.
				bool reversed = false;
				if (replaceWithNumbers)
				{
					if (numberTo < numberFrom)
					{
						int i = numberFrom;
						numberFrom = numberTo;
						numberTo = i;
						reversed = true;
					}
				}
				else
				{
					if (letterTo < letterFrom)
					{
						char c = letterFrom;
						letterFrom = letterTo;
						letterTo = c;
						reversed = true;
					}
				}

				// Count the items.
				int count = (replaceWithNumbers ? numberTo - numberFrom : letterTo - letterFrom) + 1;
				// If numberTo - numberFrom overflows, as with 0 to int.MaxValue, count wraps
				// negative and the method returns null.
				if (count < 1)
				{
					return null;
				}
				// With letters, or with fewer than three numbers, the full list is built even when
				// a preview was asked for.
				if (count < 3 || !replaceWithNumbers)
				{
					getFilenames = false;
				}

				// Size the array.
				string[] items = new string[getFilenames ? 4 : count];

				// Create the items.
				if (replaceWithNumbers)
				{
					// Replace * with numbers.
					double p = Math.Pow(10, numberWildcardSize);
					for (int i = numberFrom; i <= numberTo; i++)
					{
						// In preview mode only the first two and last two numbers are formatted,
						// so a huge range still costs four string builds.
						if (!getFilenames || (i + 1 >= numberTo) || (i - numberFrom <= 1))
						{
							// Pad numbers by the wildcard size.
							int digitCount = 0;
							// digitCount is how many times i can be multiplied by 10 and stay
							// below 10^size, and digitCount - 1 zeros are put in front. With size
							// 3, i = 7 gives 3 and "007", i = 42 gives 2 and "042", and i = 1000
							// gives 0 and no padding. Zero needs its own case because multiplying
							// 0 never reaches p.
							if (i == 0)
							{
								digitCount = numberWildcardSize;
							}
							else
							{
								for (double j = i; j < p; j *= 10)
								{
									digitCount++;
								}
							}
							string replacement = "";
							for (int j = digitCount; j > 1; j--)
							{
								replacement += "0";
							}
							// In preview mode the last two numbers go to slots 2 and 3 (index 3 -
							// numberTo + i) and the first two to slots 0 and 1. For 1 to 100 with
							// size 3 the slots hold 001, 002, 099 and 100.
							replacement += i.ToString();

							// Save the name.
							items[(getFilenames && (i + 1 >= numberTo)) ? items.Length - 1 - numberTo + i : i - numberFrom] =
								format.Replace(wildcard.ToString(), replacement);
						}
					}

					// Reduce items to just start, middle, last.
					if (getFilenames && reversed && (items.Length == 4))
					{
						// For a backward range the preview keeps the first, second-to-last and
						// last names, so after the reversal below, 100 down to 1 shows 100, 099
						// and 001.
						string[] temp = new string[3];
						temp[0] = items[0];
						temp[1] = items[2];
						temp[2] = items[3];
						items = temp;
					}
				}
				else
				{
					// Replace * with letters.
					for (int i = letterFrom; i <= letterTo; i++)
					{
						// Letters are not padded, and the range runs over character codes, which
						// makes it case sensitive.
						items[i - letterFrom] = format.Replace(wildcard, (char)i);
					}
				}

				// Reverse in place.
				if (reversed)
				{
					// Puts back the order the user entered, so a range given as 10 to 1 yields
					// names from 10 down to 1.
					for (int i = 0; i < items.Length / 2; i++)
					{
						string temp = items[i];
						items[i] = items[items.Length - i - 1];
						items[items.Length - i - 1] = temp;
					}
				}

				return items;
			}
			return null;
		}

		/// <summary>
		/// Builds the full list for the caller once the dialog has closed, and returns null when
		/// the URL has no asterisk. An empty letter box falls back to 'a' or 'z'.
		/// </summary>
		public string[] ReturnURLs()
		{
			return AssembleFilename(textBoxUrl.Text,
				'*',
				radioButtonReplaceWithNumbers.Checked,
				(int)numericUpDownFromNumber.Value,
				(int)numericUpDownToNumber.Value,
				(int)numericUpDownWildcardSize.Value,
				(textBoxFromLetter.Text.Length > 0) ? textBoxFromLetter.Text[0] : 'a',
				(textBoxToLetter.Text.Length > 0) ? textBoxToLetter.Text[0] : 'z',
				false);
		}

		/// <summary>
		/// The Uri constructor throws on a malformed or relative URL, and a missing wildcard is
		/// thrown as well, so both reach the same message box. Setting DialogResult to None keeps
		/// the modal dialog open for correction, while OK closes it.
		/// </summary>
		private void buttonOk_Click(object sender, EventArgs e)
		{
			try
			{
				string url = textBoxUrl.Text;
				new Uri(url);
				if (url.IndexOf('*') == -1)
				{
					throw new Exception("The URL must contain the asterisk (*) wildcard for the filename pattern.");
				}
				this.DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				MessageBox.Show("Correct the URL to continue" + "\r\n" + ex.Message);
				this.DialogResult = DialogResult.None;
			}
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// Only the Numbers button is wired, which is enough because choosing Letters unchecks it
		/// and also raises CheckedChanged.
		/// </summary>
		private void radioButtonReplaceWithNumbers_CheckedChanged(object sender, EventArgs e)
		{
			// Toggle enabled state.
			numericUpDownFromNumber.Enabled = radioButtonReplaceWithNumbers.Checked;
			numericUpDownToNumber.Enabled = radioButtonReplaceWithNumbers.Checked;
			numericUpDownWildcardSize.Enabled = radioButtonReplaceWithNumbers.Checked;
			textBoxFromLetter.Enabled = !radioButtonReplaceWithNumbers.Checked;
			textBoxToLetter.Enabled = !radioButtonReplaceWithNumbers.Checked;

			// Update sample filenames.
			textBoxUrl_TextChanged(null, null);
		}

		/// <summary>
		/// The preview needs a colon as well as an asterisk. When AssembleFilename returns null,
		/// the earlier samples stay as they were. With one or two items, the boxes without a name
		/// of their own repeat the nearest one.
		/// </summary>
		private void textBoxUrl_TextChanged(object sender, EventArgs e)
		{
			// Create sample filenames.
			if ((textBoxUrl.Text.IndexOf(':') != -1) &&
				(textBoxUrl.Text.IndexOf('*') != -1))
			{
				string[] items = AssembleFilename(textBoxUrl.Text,
					'*',
					radioButtonReplaceWithNumbers.Checked,
					(int)numericUpDownFromNumber.Value,
					(int)numericUpDownToNumber.Value,
					(int)numericUpDownWildcardSize.Value,
					(textBoxFromLetter.Text.Length > 0) ? textBoxFromLetter.Text[0] : 'a',
					(textBoxToLetter.Text.Length > 0) ? textBoxToLetter.Text[0] : 'z',
					true);
				if ((items != null) && (items.Length > 0))
				{
					textBoxFirstFile.Text = items[0];
					textBoxSecondFile.Text = (items.Length > 1) ? items[1] : items[0];
					textBoxLastFile.Text = ((items.Length > 2) ? items[items.Length - 1] : (items.Length > 1) ? items[1] : items[0]);
				}
			}
		}

		/// <summary>
		/// The three numeric handlers only refresh the preview.
		/// </summary>
		private void numericUpDownFromNumber_ValueChanged(object sender, EventArgs e)
		{
			textBoxUrl_TextChanged(null, null);
		}

		private void numericUpDownToNumber_ValueChanged(object sender, EventArgs e)
		{
			textBoxUrl_TextChanged(null, null);
		}

		private void numericUpDownWildcardSize_ValueChanged(object sender, EventArgs e)
		{
			textBoxUrl_TextChanged(null, null);
		}

		/// <summary>
		/// A first character that is not a letter is replaced with "a", which raises TextChanged
		/// again and refreshes the preview through the else branch. An empty box leaves the preview
		/// as it was.
		/// </summary>
		private void textBoxFromLetter_TextChanged(object sender, EventArgs e)
		{
			if (textBoxFromLetter.Text.Length > 0)
			{
				if (!Char.IsLetter(textBoxFromLetter.Text[0]))
				{
					textBoxFromLetter.Text = "a";
				}
				else
				{
					textBoxUrl_TextChanged(null, null);
				}
			}
		}

		/// <summary>
		/// Same rule as the From box, with "z" as the replacement.
		/// </summary>
		private void textBoxToLetter_TextChanged(object sender, EventArgs e)
		{
			if (textBoxToLetter.Text.Length > 0)
			{
				if (!Char.IsLetter(textBoxToLetter.Text[0]))
				{
					textBoxToLetter.Text = "z";
				}
				else
				{
					textBoxUrl_TextChanged(null, null);
				}
			}
		}
	}
}
