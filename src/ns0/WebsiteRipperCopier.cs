/*
 * Builds and shows modal message dialogs from one fixed control layout, and shows error dialogs
 * for unhandled exceptions. A caller creates a MsgForm and calls Setup once. Setup fills in the
 * text and hides unused parts, moving the controls below them up and shrinking the form. It then
 * calls AdjustLayoutToText, which resizes for the real text. The static Show helpers wrap this
 * sequence and return the DialogResult set by the static click handlers. ExceptionForm reuses the
 * same Setup with error wording, and its static flag makes later thread-exception dialogs stay
 * hidden.
 */
namespace ns0 {
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Threading;

	/// <summary>
	/// Each control is public, so the static helpers and the subclass can change fonts, alignment
	/// and placement after Setup has run.
	/// </summary>
	public class MsgForm : System.Windows.Forms.Form {
		public System.Windows.Forms.PictureBox pictureBoxIcon;
		public System.Windows.Forms.Label labelInstruction;
		public System.Windows.Forms.Label labelMsgBrief;
		public System.Windows.Forms.CheckBox checkBoxOption;
		public System.Windows.Forms.Button buttonLeft;
		public System.Windows.Forms.Button buttonRightOne;
		public System.Windows.Forms.Button buttonRightTwo;
		public System.Windows.Forms.TextBox textBoxMsgDetails;
		internal System.ComponentModel.Container components = null;
		/// <summary>
		/// Written on the UI thread before the countdown thread starts and read by that thread; it
		/// is also the divisor for each progress step.
		/// </summary>
		internal int countdownSeconds = 0;

		public MsgForm() {
			InitializeComponent();
		}
		/// <summary>
		/// Must be called exactly once after construction, because each hiding step moves controls
		/// by a fixed offset from their current position. A null or empty text hides its control,
		/// except brief, where only null hides it. Text layout is measured last, so the final text
		/// and positions feed into AdjustLayoutToText.
		/// </summary>
		public void Setup(string caption, Image icon, string instruction, string brief, string optionText, string details, string leftText, string rightOneText, string rightTwoText, EventHandler leftClick, EventHandler rightOneClick, EventHandler rightTwoClick) {
			base.SuspendLayout();
			this.Text = caption;
			pictureBoxIcon.Image = icon;
			this.labelInstruction.Text = instruction;
			if (brief == null) {
				labelInstruction.TextAlign = ContentAlignment.MiddleLeft;
				// With the brief label at its designer height of 38, shift is 53: the buttons, the
				// details box and the form move up or shrink by 53. The checkbox moves up by only
				// 38, because it keeps its 15-pixel gap.
				int shift = this.labelMsgBrief.ClientSize.Height + 15;
				checkBoxOption.Location = new Point(checkBoxOption.Location.X, checkBoxOption.Location.Y - shift + 15);
				buttonLeft.Location = new Point(buttonLeft.Location.X, buttonLeft.Location.Y - shift);
				buttonRightOne.Location = new Point(buttonRightOne.Location.X, buttonRightOne.Location.Y - shift);
				buttonRightTwo.Location = new Point(buttonRightTwo.Location.X, buttonRightTwo.Location.Y - shift);
				textBoxMsgDetails.Location = new Point(textBoxMsgDetails.Location.X, textBoxMsgDetails.Location.Y - shift);
				base.ClientSize = new Size(base.ClientSize.Width, base.ClientSize.Height - shift);
				this.labelMsgBrief.Hide();
			}
			else {
				labelMsgBrief.Text = brief;
			}
			if (optionText != null && !optionText.Equals(""))
				checkBoxOption.Text = optionText;
			else
				checkBoxOption.Visible = false;
			SetupButton(buttonLeft, leftText, leftClick);
			SetupButton(buttonRightOne, rightOneText, rightOneClick);
			SetupButton(buttonRightTwo, rightTwoText, rightTwoClick);
			// When no left button is shown, Enter activates the first right button instead of a
			// hidden one.
			if (!buttonLeft.Visible)
				base.AcceptButton = this.buttonRightOne;
			if (details != null && !details.Equals(""))
				textBoxMsgDetails.Text = details;
			else {
				base.ClientSize = new Size(base.ClientSize.Width, base.ClientSize.Height - textBoxMsgDetails.ClientSize.Height - 15);
				textBoxMsgDetails.Hide();
				// Without details, the checkbox lines up with the instruction label. From the
				// designer values (x 34, width 390), it becomes x 70, width 354, so its right edge
				// stays at 424.
				checkBoxOption.Size = new Size(checkBoxOption.Width + checkBoxOption.Location.X - labelInstruction.Location.X, checkBoxOption.Height);
				checkBoxOption.Location = new Point(labelInstruction.Location.X, checkBoxOption.Location.Y);
			}
			if (icon == null) {
				// With no icon, the instruction label, the brief label and the checkbox are
				// widened leftward to the icon's x of 10. Their right edges stay where they were.
				labelInstruction.Size = new Size(labelInstruction.Width + labelInstruction.Location.X - pictureBoxIcon.Location.X, labelInstruction.Height);
				this.labelInstruction.Location = new Point(pictureBoxIcon.Location.X, this.labelInstruction.Location.Y);
				labelMsgBrief.Size = new Size(labelMsgBrief.Width + labelMsgBrief.Location.X - pictureBoxIcon.Location.X, labelInstruction.Height);
				this.labelMsgBrief.Location = new Point(pictureBoxIcon.Location.X, this.labelMsgBrief.Location.Y);
				checkBoxOption.Size = new Size(checkBoxOption.Width + checkBoxOption.Location.X - pictureBoxIcon.Location.X, checkBoxOption.Height);
				checkBoxOption.Location = new Point(pictureBoxIcon.Location.X, checkBoxOption.Location.Y);
			}
			AdjustLayoutToText();
			base.ResumeLayout();
		}
		/// <summary>
		/// heightDelta may be negative. For example, if the label is 42 high and the text measures
		/// 28, everything below moves up 14 and the form shrinks by 14. Each button is then widened
		/// to fit its text plus 2 pixels and is grown leftward. shift adds up the widening of the
		/// buttons to its right so they do not overlap. For example, if the right button grows by
		/// 32, the middle button also moves 32 further left.
		/// </summary>
		private void AdjustLayoutToText() {
			Graphics graphics = labelInstruction.CreateGraphics();
			int heightDelta = (int)checked(graphics.MeasureString(labelInstruction.Text, labelInstruction.Font, labelInstruction.ClientSize.Width).Height - (float)labelInstruction.ClientSize.Height);
			labelInstruction.ClientSize = new Size(labelInstruction.ClientSize.Width, checked(labelInstruction.ClientSize.Height + heightDelta));
			labelMsgBrief.Location = new Point(labelMsgBrief.Location.X, checked(labelMsgBrief.Location.Y + heightDelta));
			checkBoxOption.Location = new Point(checkBoxOption.Location.X, checked(checkBoxOption.Location.Y + heightDelta));
			buttonLeft.Location = new Point(buttonLeft.Location.X, checked(buttonLeft.Location.Y + heightDelta));
			buttonRightOne.Location = new Point(buttonRightOne.Location.X, checked(buttonRightOne.Location.Y + heightDelta));
			buttonRightTwo.Location = new Point(buttonRightTwo.Location.X, checked(buttonRightTwo.Location.Y + heightDelta));
			textBoxMsgDetails.Location = new Point(textBoxMsgDetails.Location.X, checked(textBoxMsgDetails.Location.Y + heightDelta));
			base.ClientSize = new Size(base.ClientSize.Width, checked(base.ClientSize.Height + heightDelta));
			int padding = 2;
			int overflow = checked((int)graphics.MeasureString(buttonRightTwo.Text, buttonRightTwo.Font).Width - buttonRightTwo.ClientSize.Width + padding);
			int shift = 0;
			if (overflow > 0) {
				buttonRightTwo.Size = new Size(checked(buttonRightTwo.ClientSize.Width + overflow), buttonRightTwo.ClientSize.Height);
				buttonRightTwo.Location = new Point(checked(buttonRightTwo.Location.X - overflow), buttonRightTwo.Location.Y);
				shift += overflow;
			}
			overflow = checked((int)graphics.MeasureString(buttonRightOne.Text, buttonRightOne.Font).Width - buttonRightOne.ClientSize.Width + padding);
			if (overflow > 0) {
				buttonRightOne.Size = new Size(checked(buttonRightOne.ClientSize.Width + overflow), buttonRightOne.ClientSize.Height);
				buttonRightOne.Location = new Point(checked(checked(buttonRightOne.Location.X - overflow) - shift), buttonRightOne.Location.Y);
				shift += overflow;
			}
			overflow = checked((int)graphics.MeasureString(buttonLeft.Text, buttonLeft.Font).Width - buttonLeft.ClientSize.Width + padding);
			if (overflow > 0) {
				buttonLeft.Size = new Size(checked(buttonLeft.ClientSize.Width + overflow), buttonLeft.ClientSize.Height);
				buttonLeft.Location = new Point(checked(checked(buttonLeft.Location.X - overflow) - shift), buttonLeft.Location.Y);
			}
			graphics.Dispose();
		}
		/// <summary>
		/// Hiding rather than removing keeps the control in place, so Setup can test Visible
		/// afterward. A click handler is attached only to a shown button.
		/// </summary>
		private void SetupButton(Button button, string text, System.EventHandler click) {
			if (text != null && !text.Equals("")) {
				button.Text = text;
				if (click != null)
					button.Click += click;
			}
			else {
				button.Hide();
			}
		}
		public bool IsOptionChecked() {
			return this.checkBoxOption.Checked;
		}
		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// All offsets in Setup, AdjustLayoutToText and AddCountdownBar are relative to these
		/// starting positions and sizes. Changing them here changes every dialog.
		/// </summary>
		private void InitializeComponent() {
			this.pictureBoxIcon = new System.Windows.Forms.PictureBox();
			this.labelInstruction = new System.Windows.Forms.Label();
			this.labelMsgBrief = new System.Windows.Forms.Label();
			this.checkBoxOption = new System.Windows.Forms.CheckBox();
			this.buttonLeft = new System.Windows.Forms.Button();
			this.buttonRightOne = new System.Windows.Forms.Button();
			this.buttonRightTwo = new System.Windows.Forms.Button();
			this.textBoxMsgDetails = new System.Windows.Forms.TextBox();
			base.SuspendLayout();
			this.pictureBoxIcon.Location = new System.Drawing.Point(10, 10);
			this.pictureBoxIcon.Name = "pictureBoxIcon";
			this.pictureBoxIcon.Size = new System.Drawing.Size(48, 48);
			this.pictureBoxIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBoxIcon.TabIndex = 0;
			this.pictureBoxIcon.TabStop = false;
			this.labelInstruction.BackColor = System.Drawing.Color.Transparent;
			this.labelInstruction.Location = new System.Drawing.Point(70, 10);
			this.labelInstruction.Name = "labelInstruction";
			this.labelInstruction.Size = new System.Drawing.Size(355, 42);
			this.labelInstruction.TabIndex = 1;
			this.labelMsgBrief.BackColor = System.Drawing.Color.Transparent;
			this.labelMsgBrief.Location = new System.Drawing.Point(70, 62);
			this.labelMsgBrief.Name = "labelMsgBrief";
			this.labelMsgBrief.Size = new System.Drawing.Size(355, 38);
			this.labelMsgBrief.TabIndex = 2;
			this.checkBoxOption.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxOption.Location = new System.Drawing.Point(34, 105);
			this.checkBoxOption.Name = "checkBoxOption";
			this.checkBoxOption.Size = new System.Drawing.Size(390, 24);
			this.checkBoxOption.TabIndex = 3;
			this.buttonLeft.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonLeft.Location = new System.Drawing.Point(10, 134);
			this.buttonLeft.Name = "buttonLeft";
			this.buttonLeft.Size = new System.Drawing.Size(100, 23);
			this.buttonLeft.TabIndex = 4;
			this.buttonRightOne.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonRightOne.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonRightOne.Location = new System.Drawing.Point(218, 134);
			this.buttonRightOne.Name = "buttonRightOne";
			this.buttonRightOne.Size = new System.Drawing.Size(100, 23);
			this.buttonRightOne.TabIndex = 5;
			this.buttonRightTwo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonRightTwo.Location = new System.Drawing.Point(323, 134);
			this.buttonRightTwo.Name = "buttonRightTwo";
			this.buttonRightTwo.Size = new System.Drawing.Size(100, 23);
			this.buttonRightTwo.TabIndex = 6;
			this.textBoxMsgDetails.Location = new System.Drawing.Point(10, 168);
			this.textBoxMsgDetails.Multiline = true;
			this.textBoxMsgDetails.Name = "textBoxMsgDetails";
			this.textBoxMsgDetails.ReadOnly = true;
			this.textBoxMsgDetails.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.textBoxMsgDetails.Size = new System.Drawing.Size(413, 155);
			this.textBoxMsgDetails.TabIndex = 7;
			this.textBoxMsgDetails.Text = "";
			base.AcceptButton = this.buttonLeft;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			base.CancelButton = this.buttonRightOne;
			base.ClientSize = new System.Drawing.Size(432, 333);
			base.ControlBox = false;
			base.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.textBoxMsgDetails, this.buttonRightTwo, this.buttonRightOne, this.buttonLeft, this.checkBoxOption, this.labelMsgBrief, this.labelInstruction, this.pictureBoxIcon});
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			base.Name = "MsgForm";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			base.TopMost = true;
			base.ResumeLayout(false);
		}
		/// <summary>
		/// Puts the left button just left of the first right button, with the same gap as between
		/// the two right buttons. With the designer values, the gap is 323 - 218 - 100 = 5, so the
		/// left button's x becomes 113.
		/// </summary>
		public void AlignLeftButton() {
			int gap = checked(checked(buttonRightTwo.Location.X - buttonRightOne.Location.X) - buttonRightOne.ClientSize.Width);
			buttonLeft.Location = new Point(checked(checked(buttonRightOne.Location.X - buttonLeft.ClientSize.Width) - gap), buttonLeft.Location.Y);
		}
		/// <summary>
		/// These handlers cast the sender's Parent to Form, so they work only for buttons placed
		/// directly on the form.
		/// </summary>
		public static void OnYesClick(object sender, EventArgs e) {
			Button button = (Button)sender;
			((Form)button.Parent).DialogResult = DialogResult.Yes;
		}
		public static void OnNoClick(object sender, EventArgs e) {
			Button button = (Button)sender;
			((Form)button.Parent).DialogResult = DialogResult.No;
		}
		public static void OnOkClick(object sender, EventArgs e) {
			Button button = (Button)sender;
			((Form)button.Parent).DialogResult = DialogResult.OK;
		}
		public static void OnCancelClick(object sender, EventArgs e) {
			Button button = (Button)sender;
			((Form)button.Parent).DialogResult = DialogResult.Cancel;
		}
		public static DialogResult ShowOkCancel(IWin32Window owner, Icon icon, string caption, string instruction, string brief, string okText) {
			return ShowOkCancel(owner, icon, caption, instruction, brief, okText, null);
		}
		public static DialogResult ShowOkCancel(IWin32Window owner, Icon icon, string caption, string instruction, string brief, string okText, string cancelText) {
			return ShowOkCancel(owner, icon, caption, instruction, brief, okText, cancelText, false, 0);
		}
		/// <summary>
		/// The OK button is the first right button and its handler sets DialogResult.Yes. Cancel
		/// defaults to the word Cancel. With no left button, Setup makes OK the accept button.
		/// </summary>
		public static DialogResult ShowOkCancel(IWin32Window owner, Icon icon, string caption, string instruction, string brief, string okText, string cancelText, bool topMost, int seconds) {
			MsgForm msgForm = new MsgForm();
			msgForm.Setup(caption, (icon != null) ? icon.ToBitmap() : null, instruction, brief, null, null, null, okText, (cancelText == null) ? "Cancel" : cancelText, null, new System.EventHandler(OnYesClick), new System.EventHandler(OnCancelClick));
			{
				// The field is set before AddCountdownBar because that method starts the thread
				// that reads it.
				int countdown = msgForm.countdownSeconds = seconds;
				if (countdown > 0) {
					msgForm.AddCountdownBar();
					msgForm.labelInstruction.Font = new Font(msgForm.labelInstruction.Font, FontStyle.Bold);
				}
				msgForm.ShowInTaskbar = false;
				msgForm.TopMost = topMost;
				msgForm.BringToFront();
				msgForm.Activate();
				return msgForm.ShowDialog(owner);
			}
		}
		/// <summary>
		/// The bar is kept in Tag so that the countdown thread and StepCountdownBar can find it.
		/// The form grows by 35 (bar height 15 plus 20), and the buttons move down by that amount
		/// so the bar fits above them. The details box moves only when it has text, since Setup
		/// hides it otherwise.
		/// </summary>
		private void AddCountdownBar() {
			ProgressBar progressBar = new ProgressBar();
			base.Tag = progressBar;
			progressBar.ClientSize = new Size(base.ClientSize.Width - 20, 15);
			int shift = checked(progressBar.ClientSize.Height + 20);
			int width = base.ClientSize.Width;
			Size clientSize = base.ClientSize;
			base.ClientSize = new Size(width, checked(clientSize.Height + shift));
			buttonLeft.Location = new Point(buttonLeft.Location.X, checked(buttonLeft.Location.Y + shift));
			buttonRightOne.Location = new Point(buttonRightOne.Location.X, checked(buttonRightOne.Location.Y + shift));
			buttonRightTwo.Location = new Point(buttonRightTwo.Location.X, checked(buttonRightTwo.Location.Y + shift));
			progressBar.Location = new Point(10, checked(checked(buttonRightOne.Location.Y - progressBar.ClientSize.Height) - 10));
			if (!textBoxMsgDetails.Text.Equals(""))
				textBoxMsgDetails.Location = new Point(textBoxMsgDetails.Location.X, checked(textBoxMsgDetails.Location.Y + shift));
			base.Controls.Add(progressBar);
			try {
				// The background thread does not keep the process alive after the dialog closes.
				// Any failure to start it is dropped, and the dialog then stays open with no
				// countdown.
				Thread thread = new Thread(new ThreadStart(RunCountdown));
				thread.IsBackground = true;
				thread.ApartmentState = ApartmentState.STA;
				thread.Start();
			}
			catch {
			}
		}
		private void RunCountdown() {
			try {
				ProgressBar progressBar = base.Tag as ProgressBar;
				int seconds = countdownSeconds;
				for (int i = seconds; i > 0; i--) {
					// This runs on a background thread and updates controls through Invoke. Any
					// exception thrown here, such as when the form is already closed, is caught and
					// dropped below, so the countdown can end without a click.
					Thread.Sleep(1000);
					base.Invoke(new MethodInvoker(StepCountdownBar));
				}
				// When time runs out, the first right button is clicked on the UI thread, so its
				// handler closes the dialog as if the user had clicked it.
				base.Invoke(new MethodInvoker(this.buttonRightOne.PerformClick));
			}
			catch (Exception) {
			}
		}
		private void StepCountdownBar() {
			ProgressBar progressBar = base.Tag as ProgressBar;
			// The integer step is 100 / countdownSeconds. For example, 4 seconds gives 25 per tick
			// and reaches 100, while 3 seconds gives 33 per tick and ends at 99.
			progressBar.Value += checked(100 / countdownSeconds);
		}
		public static DialogResult ShowYesNoCancel(IWin32Window owner, Icon icon, string caption, string instruction, string brief, string yesText, string noText, bool boldInstruction) {
			MsgForm msgForm = new MsgForm();
			// The three handlers return Yes, No and Cancel from left to right.
			msgForm.Setup(caption, (icon != null) ? icon.ToBitmap() : null, instruction, brief, null, null, yesText, noText, "Cancel", new System.EventHandler(OnYesClick), new System.EventHandler(OnNoClick), new System.EventHandler(OnCancelClick));
			if (boldInstruction)
				msgForm.labelInstruction.Font = new Font(msgForm.labelInstruction.Font, FontStyle.Bold);
			// Setup leaves the left button as the accept button because it is visible. This line
			// sets that again explicitly before the left button is moved beside the right ones.
			msgForm.AcceptButton = msgForm.buttonLeft;
			msgForm.AlignLeftButton();
			msgForm.ShowInTaskbar = false;
			msgForm.TopMost = false;
			return msgForm.ShowDialog(owner);
		}
		public static DialogResult ShowYesNoCancel(System.Windows.Forms.IWin32Window owner, Icon icon, string caption, string instruction, string brief, string yesText, string noText) {
			return ShowYesNoCancel(owner, icon, caption, instruction, brief, yesText, noText, false);
		}
		/// <summary>
		/// Pads each label with enough spaces, measured in this form's instruction font, so that
		/// values line up. For example, with padding 2, a longest label of 80 px, a label of 50 px
		/// and a space of 4 px, that label gets 2 + 7 = 9 spaces. With padding of zero or less, two
		/// tabs are used instead. A null label adds a blank line. Labels with no matching value get
		/// none. No newline follows the last row.
		/// </summary>
		public string FormatColumns(string[] labels, string[] values, int padding) {
			Graphics graphics = labelInstruction.CreateGraphics();
			int[] widths = new int[(int)unchecked((uint)labels.Length)];
			int maxWidth = 0;
			int spaceWidth = (int)graphics.MeasureString(" ", labelInstruction.Font).Width;
			int index = 0;
			int width;
			while (checked(index < labels.Length)) {
				width = (int)graphics.MeasureString(labels[index], labelInstruction.Font).Width;
				widths[index] = width;
				if (width > maxWidth) {
					maxWidth = width;
				}
				index = checked(index + 1);
			}
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
			index = 0;
			while (checked(index < labels.Length)) {
				if (labels[index] == null) {
					stringBuilder.Append("\n");
				}
				else {
					stringBuilder.Append(labels[index]);
					if (padding > 0) {
						int labelWidth = widths[index];
						int spaces = checked(padding + (maxWidth - labelWidth) / spaceWidth);
						int count = 0;
						while (checked(count < spaces)) {
							stringBuilder.Append(' ');
							count = checked(count + 1);
						}
					}
					else {
						stringBuilder.Append("\t\t");
					}
					if (index < values.Length) {
						stringBuilder.Append(values[index]);
					}
					if (checked(index + 1) < labels.Length) {
						stringBuilder.Append("\n");
					}
				}
				index = checked(index + 1);
			}
			graphics.Dispose();
			return stringBuilder.ToString();
		}
		/// <summary>
		/// Only the third button, Close, is shown, and clicking it returns OK.
		/// </summary>
		public static DialogResult ShowInfo(IWin32Window owner, Icon icon, string caption, string instruction, string brief) {
			MsgForm msgForm = new MsgForm();
			msgForm.Setup(caption, (icon != null) ? icon.ToBitmap() : null, instruction, brief, null, null, null, null, "Close", null, null, new System.EventHandler(OnOkClick));
			msgForm.ShowInTaskbar = false;
			msgForm.TopMost = false;
			return msgForm.ShowDialog(owner);
		}
	}
	/// <summary>
	/// Shows the exception message as the brief and the full text in the details box. The left
	/// button copies the details.
	/// </summary>
	public class ExceptionForm : MsgForm {
		public static bool suppressDialogs = false;
		/// <summary>
		/// A fatal error gets no checkbox and no Continue button, so Quit is its only way out
		/// besides copying.
		/// </summary>
		public ExceptionForm(string caption, string message, string details, bool fatal) {
			string instruction = null;
			string optionText = null;
			string continueText = null;
			if (fatal) {
				instruction = "A fatal error has occurred in this application. If you click Quit, the application will be shut down immediately.";
			}
			else {
				instruction = "An unhandled exception has occurred in this application. If you click Continue, the application will ignore this error and attempt to continue. If you click Quit, the application will be shut down immediately.";
				optionText = "Don't show this dialog box again";
				continueText = "Continue";
			}
			this.Setup(caption, SystemIcons.Error.ToBitmap(), instruction, message, optionText, details, "Copy Text", continueText, "Quit", new System.EventHandler(this.OnCopyTextClick), new System.EventHandler(this.OnContinueClick), new System.EventHandler(OnQuitClick));
		}
		/// <summary>
		/// Copies the whole details text to the clipboard and then calls Undo on the text box.
		/// </summary>
		public void OnCopyTextClick(object sender, EventArgs e) {
			this.textBoxMsgDetails.SelectAll();
			this.textBoxMsgDetails.Copy();
			this.textBoxMsgDetails.Undo();
		}
		/// <summary>
		/// The checkbox state is stored in the static flag, which then applies to every later
		/// thread exception in the process.
		/// </summary>
		public void OnContinueClick(object sender, EventArgs e) {
			suppressDialogs = this.checkBoxOption.Checked;
			this.DialogResult = DialogResult.Ignore;
			this.Close();
		}
		public static void OnQuitClick(object sender, System.EventArgs e) {
			Application.Exit();
		}
		/// <summary>
		/// Always shows the fatal form, whatever suppressDialogs holds. If the thrown object is not
		/// an Exception, its type name becomes the message, and the details list its type and
		/// string form on two lines.
		/// </summary>
		public static void OnUnhandledException(object sender, System.UnhandledExceptionEventArgs e) {
			string message = null;
			string details = null;
			System.Exception ex = e.ExceptionObject as System.Exception;
			if (ex != null) {
				message = ex.Message;
				details = ex.ToString();
			}
			else {
				message = e.ExceptionObject.GetType().ToString();
				details = string.Format("Type: {0}{2}String: {1}", message, e.ExceptionObject.ToString(), Environment.NewLine);
			}
			new ExceptionForm("Fatal Error - " + WebsiteRipperCopier.string_1, message, details, true).ShowDialog();
		}
		/// <summary>
		/// Shows the non-fatal form, so the user can go on by choosing Continue, unless an earlier
		/// Continue was clicked with the checkbox set.
		/// </summary>
		public static void OnThreadException(object sender, ThreadExceptionEventArgs e) {
			if (!suppressDialogs)
				new ExceptionForm(WebsiteRipperCopier.string_1, e.Exception.Message, e.Exception.ToString(), false).ShowDialog();
		}
	}
}
