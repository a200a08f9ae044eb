/*
 * A reusable modal message box for Windows Forms. It shows an icon, a message, an optional detail
 * line, an optional check box, up to three buttons and an optional read-only details box. The
 * static Show, ShowFull and ShowNotice entry points create the dialog and call ConfigureContent,
 * which fills the controls, collapses the parts left empty and then calls AdjustLayout to fit the
 * message height and button widths. The static Click handlers set the result that ShowDialog
 * returns. ShowFull can also start an auto-confirm countdown: a background thread advances a
 * progress bar once per second through Invoke, then clicks SecondaryButton.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
namespace Crawler
{
    /// <summary>
    /// The controls are public so that callers can restyle them after construction; the static Show
    /// overloads change MessageLabel's font and the accept button this way. Layout starts from the
    /// fixed designer positions in InitializeComponent and is then changed by relative moves, so
    /// later steps rely on the offsets left by earlier ones.
    /// </summary>
    public class MessageDialog : System.Windows.Forms.Form
    {   
        #region Fields (9) 

        /// <summary>
        /// Button roles depend on the caller: ShowFull puts confirm on SecondaryButton and cancel
        /// on TertiaryButton; the eight-argument Show uses all three; ShowNotice uses only
        /// TertiaryButton. SecondaryButton is the form's CancelButton, and its designer
        /// DialogResult is Cancel.
        /// </summary>
        public Button PrimaryButton;
        public Button SecondaryButton;
        public Button TertiaryButton;
        public Label MessageLabel;
        public Label DetailLabel;
        public PictureBox IconBox;
        public CheckBox OptionCheck;
        public TextBox DetailsBox;

        /// <summary>
        /// Index carries the countdown length in seconds. ShowFull sets it, and StartCountdown's
        /// worker reads it in RunCountdown and StepCountdown. ComponentContainer is disposed in
        /// Dispose only when it is non-null.
        /// </summary>
        private Velrinia.Application.WebSpiderFamily.UserInterface.Model.ProxyServerOptions.ContainerState containerState;

        #endregion Fields 

        #region Constructors (1) 

        public MessageDialog()
        {
            // Both members are cleared before the controls are built, so Dispose sees a null
            // container and the countdown length is zero unless ShowFull sets it.
            containerState.ComponentContainer = null;
            containerState.Index = 0;
            
            InitializeComponent();

        }

        #endregion Constructors 

        #region Methods 

        // Public Methods 

        public void ConfigureContent(string title, System.Drawing.Image icon, string message, string detail, string optionText, string details, string primaryText, string secondaryText, string tertiaryText, System.EventHandler primaryHandler, System.EventHandler secondaryHandler, System.EventHandler tertiaryHandler)
        {
            // Settle content first, then collapse empty parts by moving the controls below them
            // up, then run AdjustLayout last so its height and width corrections use the final
            // positions.
            System.Drawing.Point location;
            System.Drawing.Size size;
            BrowserView.HideControl(this, 207, 252);
            Velrinia.WebSpider.JobType.SetControlText(this, title, 964, 950);
            LinkFilter.SetImage(this.IconBox, icon, 64, 65);
            Velrinia.WebSpider.JobType.SetControlText(this.MessageLabel, message, 906, 1016);
            if (detail != null)
            {
                Velrinia.WebSpider.JobType.SetControlText(this.DetailLabel, detail, 12, 126);
            }
            else
            {
                ProjectSettingsDialog.SetTextAlign(this.MessageLabel, System.Drawing.ContentAlignment.MiddleLeft, 17, 13);
                // The vertical space freed by dropping the detail line is the DetailLabel height
                // plus a 15-pixel gap; if that call reports the designer height of 38, shift is
                // 53.
                int shift = PageCrawler.GetClientSize(this.DetailLabel, 316, 357).Height + 15;
                location = this.OptionCheck.Location;
                // The check box moves up by shift - 15, which is only the label height, while the
                // buttons and details box below move by the full shift. With shift 53 the check
                // box rises 38 and the buttons rise 53.
                MainWindow.SetControlLocation(this.OptionCheck, new System.Drawing.Point(location.X, Velrinia.WebSpider.MirroringPreference.GetPointY(ref location, 722, 758) - shift + 15), 578, 632);
                location = this.PrimaryButton.Location;
                MainWindow.SetControlLocation(this.PrimaryButton, new System.Drawing.Point(location.X, Velrinia.WebSpider.MirroringPreference.GetPointY(ref location, 206, 234) - shift), 649, 691);
                location = this.SecondaryButton.Location;
                MainWindow.SetControlLocation(this.SecondaryButton, new System.Drawing.Point(location.X, Velrinia.WebSpider.MirroringPreference.GetPointY(ref location, 794, 830) - shift), 910, 948);
                location = this.TertiaryButton.Location;
                MainWindow.SetControlLocation(this.TertiaryButton, new System.Drawing.Point(location.X, Velrinia.WebSpider.MirroringPreference.GetPointY(ref location, 1004, 968) - shift), 355, 345);
                location = this.DetailsBox.Location;
                MainWindow.SetControlLocation(this.DetailsBox, new System.Drawing.Point(location.X, Velrinia.WebSpider.MirroringPreference.GetPointY(ref location, 84, 112) - shift), 812, 790);
                // The form's client height shrinks by the same shift, so no empty band is left at
                // the bottom.
                size = Velrinia.WebSpider.SizeRange.GetFormClientSize(this, 154, 250);
                Velrinia.WebSpider.Job.SetClientSize(this, new System.Drawing.Size(size.Width, size.Height - shift), 573, 550);
                ProxySettingsPanel.SetControlVisibility(this.DetailLabel, 246, 222);
            }

            // The option check box is hidden when no text is given or when the text matches the
            // string returned by SpiderResponse.DecodeString; otherwise its label is set.
            if (optionText == null || PreferenceForm.IsEqual(optionText, SpiderResponse.DecodeString(1548444463, 8), 1021, 949))
            {
                FileFilter.SetControlVisible(this.OptionCheck, false, 1, 31);
            }
            else
            {
                Velrinia.WebSpider.JobType.SetControlText(this.OptionCheck, optionText, 314, 328);
            }

            // Each button is either given its text and handler or passed to
            // ProxySettingsPanel.SetControlVisibility, as ConfigureButton decides.
            this.ConfigureButton(this.PrimaryButton, primaryText, primaryHandler);
            this.ConfigureButton(this.SecondaryButton, secondaryText, secondaryHandler);
            this.ConfigureButton(this.TertiaryButton, tertiaryText, tertiaryHandler);
            // When IsControlVisible reports PrimaryButton as not visible, SecondaryButton becomes
            // the accept button so that Enter still triggers a visible button.
            if (!Velrinia.Application.WebSpiderFamily.UserInterface.Model.MemoryOptions.IsControlVisible(PrimaryButton, 338, 338))
            {
                Velrinia.WebSpider.ProjectContext.SetAcceptButton(this, SecondaryButton, 873, 891);
            }

            // Without real details the form shrinks by the box height plus 15, for example 155 +
            // 15 = 170, taking 333 down to 163. The check box then widens to start at
            // MessageLabel's left edge with its right edge unchanged: width 390 + 34 - 70 = 354 at
            // X 70, so the right edge stays at 424.
            if (details != null && !PreferenceForm.IsEqual(details, SpiderResponse.DecodeString(1548444455, 0), 362, 290))
            {
                this.DetailsBox.Text = details;
            }
            else
            {
                size = Velrinia.WebSpider.SizeRange.GetFormClientSize(this, 976, 944);
                int detailsHeight = PageCrawler.GetClientSize(this.DetailsBox, 773, 860).Height;
                Velrinia.WebSpider.Job.SetClientSize(this, new System.Drawing.Size(size.Width, size.Height - detailsHeight - 15), 644, 671);
                ProxySettingsPanel.SetControlVisibility(this.DetailsBox, 417, 393);
                int optionWidth = Velrinia.Application.WebSpiderFamily.UserInterface.Model.ApplicationContext.GetControlSize(this.OptionCheck, 252, 225);
                this.OptionCheck.Size = new System.Drawing.Size(optionWidth + this.OptionCheck.Location.X - this.MessageLabel.Location.X, this.OptionCheck.Height);
                this.OptionCheck.Location = new System.Drawing.Point(this.MessageLabel.Location.X, this.OptionCheck.Location.Y);
            }

            // Without an icon, each text control is widened leftward to start at IconBox's X while
            // keeping its right edge; MessageLabel goes from 355 wide at X 70 to 355 + 70 - 10 =
            // 415 at X 10.
            if (icon == null)
            {
                this.MessageLabel.Size = new System.Drawing.Size(this.MessageLabel.Width + this.MessageLabel.Location.X - this.IconBox.Location.X, this.MessageLabel.Height);
                this.MessageLabel.Location = new System.Drawing.Point(this.IconBox.Location.X, this.MessageLabel.Location.Y);
                this.DetailLabel.Size = new System.Drawing.Size(this.DetailLabel.Width + this.DetailLabel.Location.X - this.IconBox.Location.X, this.MessageLabel.Height);
                this.DetailLabel.Location = new System.Drawing.Point(this.IconBox.Location.X, this.DetailLabel.Location.Y);
                this.OptionCheck.Size = new System.Drawing.Size(this.OptionCheck.Width + this.OptionCheck.Location.X - this.IconBox.Location.X, this.OptionCheck.Height);
                this.OptionCheck.Location = new System.Drawing.Point(this.IconBox.Location.X, this.OptionCheck.Location.Y);
            }

            // AdjustLayout must run after the hiding and shifting above, because it moves every
            // control by the message's height change and resizes buttons relative to where they
            // now stand.
            this.AdjustLayout();
            base.ResumeLayout();
        }
        public bool IsOptionChecked()
        {
            // The result is read from OptionCheck even when that check box was hidden because no
            // option text was given.
            return SettingsForm2.IsChecked(this.OptionCheck, 752, 693);
        }
        public void AlignPrimaryButton()
        {
            // gap is the horizontal space between SecondaryButton's right edge and
            // TertiaryButton's left edge. With designer values 323 - 218 - 100 = 5.
            int gap = this.TertiaryButton.Location.X - this.SecondaryButton.Location.X - PageCrawler.GetClientSize(this.SecondaryButton, 756, 685).Width;
            // PrimaryButton is placed to the left of SecondaryButton with the same gap, for
            // example 218 - 100 - 5 = 113, so the three buttons sit evenly spaced after
            // AdjustLayout has widened some of them.
            this.PrimaryButton.Location = new System.Drawing.Point(this.SecondaryButton.Location.X - this.PrimaryButton.ClientSize.Width - gap, this.PrimaryButton.Location.Y);
        }
        public string WrapText(string[] labels, string[] values, int padding)
        {
            // Builds a block of label/value lines in which the values line up in a column, using
            // MessageLabel's font for all measurements.
            System.Drawing.Graphics graphics = Velrinia.Application.WebSpiderFamily.UserInterface.Model.MemoryOptions.CreateControlGraphics(this.MessageLabel, 542, 601);
            int[] widths = new int[labels.Length];
            int maxWidth = 0;
            System.Drawing.SizeF measured = OptionBinder.MeasureText(graphics, MainPresenter.StatusWorker.LookupText(61049878, 2), Velrinia.Application.WebSpiderFamily.UserInterface.Model.ApplicationContext.GetControlFont(this.MessageLabel, 602, 516), 891, 805);
            // Pad width is the measured width of one unit from the lookup string; padding counts
            // are expressed in these units.
            int spaceWidth = (int)measured.Width;
            // First pass: measure every label to find the widest; a null label here is passed to
            // MeasureText as is.
            for (int i = 0; i < labels.Length; i++)
            {
                measured = OptionBinder.MeasureText(graphics, labels[i], Velrinia.Application.WebSpiderFamily.UserInterface.Model.ApplicationContext.GetControlFont(this.MessageLabel, 259, 349), 580, 538);
                widths[i] = (int)measured.Width;
                if (widths[i] > maxWidth)
                {
                    maxWidth = widths[i];
                }
            }

            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            for (int i = 0; i < labels.Length; i++)
            {
                // A null label writes only the separator and skips its value, so the values after
                // it still pair with their own index.
                if (labels[i] == null)
                {
                    builder.Append(StartupController.DecodeString(527353835, 7));
                    continue;
                }
                builder.Append(labels[i]);
                if (padding > 0)
                {
                    // Pads each label out to the widest one, plus the fixed padding. Example:
                    // padding 2, maxWidth 90, width 60, unit width 5 gives 2 + 30 / 5 = 8 pad
                    // characters. The integer division rounds down, so alignment is only as exact
                    // as one unit.
                    int spaces = padding + (maxWidth - widths[i]) / spaceWidth;
                    for (int j = 0; j < spaces; j++)
                    {
                        CrawlController.AppendChar(builder, ' ', 341, 273);
                    }
                }
                else
                {
                    // When padding is zero or negative, a fixed decoded separator replaces the
                    // computed padding and no alignment is done.
                    builder.Append(OptionsForm2.DecodeSecondString(338546820, 4));
                }
                // Extra labels beyond the values array get no value; extra values beyond the
                // labels are never written.
                if (i < values.Length)
                {
                    builder.Append(values[i]);
                }
                // The separator goes between entries only, so the result has no trailing
                // separator.
                if (i + 1 < labels.Length)
                {
                    builder.Append(StartupController.DecodeString(527353835, 7));
                }
            }
            graphics.Dispose();
            return builder.ToString();
        }

        // Internal Methods 

        internal static int GetSelectedIndex(System.Windows.Forms.ListControl control, int key, int check)
        {
            return control.SelectedIndex;
        }
        internal static void RemoveItemAt(System.Collections.ArrayList list, int index, int key, int check)
        {
            // ArrayList.RemoveAt throws ArgumentOutOfRangeException when the index is negative or
            // not less than Count.
            list.RemoveAt(index);
        }
        internal static System.Threading.ThreadState GetThreadState(System.Threading.Thread thread, int key, int check)
        {
            // ThreadState is a flags value, so a thread can report several states combined.
            return thread.ThreadState;
        }
        internal static void SetNodeTag(System.Windows.Forms.TreeNode node, object tag, int key, int check)
        {
            node.Tag = tag;
        }
        internal static string ReadAllText(System.IO.TextReader reader, int key, int check)
        {
            // ReadToEnd reads from the reader's current position to the end, not from the start of
            // the source.
            return reader.ReadToEnd();
        }
        internal static string InsertText(string text, int index, string value, int key, int check)
        {
            // string.Insert returns a new string and throws when the index is outside 0..Length or
            // the value is null.
            return text.Insert(index, value);
        }
        internal static void SetGridLineColor(System.Windows.Forms.DataGridTableStyle style, System.Drawing.Color color, int key, int check)
        {
            style.GridLineColor = color;
        }
        internal static System.Drawing.Color GetBackgroundColor(System.Windows.Forms.DataGrid grid, int key, int check)
        {
            return grid.BackgroundColor;
        }
        internal static int GetMinutes(ref System.TimeSpan span, int key, int check)
        {
            // Minutes is only the minutes part, in the range -59 to 59, not the total minutes of
            // the span.
            return span.Minutes;
        }
        internal static System.ComponentModel.IContainer GetContainer(System.ComponentModel.Component component, int key, int check)
        {
            return component.Container;
        }
        internal static void SetTabIndex(System.Windows.Forms.Control control, int tabIndex, int key, int check)
        {
            control.TabIndex = tabIndex;
        }
        internal static double RoundValue(double value, int digits, int key, int check)
        {
            // Math.Round with only a digit count rounds midpoints to even, so 2.5 with 0 digits
            // gives 2.
            return System.Math.Round(value, digits);
        }
        internal static System.Windows.Forms.TreeNode GetSelectedNode(System.Windows.Forms.TreeView treeView, int key, int check)
        {
            return treeView.SelectedNode;
        }

        // Private Methods 

        private void AdjustLayout()
        {
            // Grows or shrinks the message area to fit its wrapped text, moves everything below by
            // the same amount, then widens any button whose text does not fit.
            System.Drawing.Graphics graphics = Velrinia.Application.WebSpiderFamily.UserInterface.Model.MemoryOptions.CreateControlGraphics(this.MessageLabel, 336, 279);
            string text = Velrinia.WebSpider.Authentication.GetControlText(this.MessageLabel, 43, 37);
            System.Drawing.Font font = Velrinia.Application.WebSpiderFamily.UserInterface.Model.ApplicationContext.GetControlFont(this.MessageLabel, 342, 264);
            System.Drawing.Size size = PageCrawler.GetClientSize(this.MessageLabel, 582, 543);
            System.Drawing.SizeF measured = Velrinia.WebSpider.ParsingPreference.MeasureText(graphics, text, font, size.Width, 952, 933);
            // heightDelta is the measured wrapped text height minus the current label height. It
            // is negative when the text is shorter than the label, so the dialog can also shrink;
            // for example text of 70 in a 42-high label gives +28.
            int heightDelta = (int)NavigationToolBar.GetSizeHeight(ref measured, 851, 859) - PageCrawler.GetClientSize(this.MessageLabel, 548, 637).Height;

            size = PageCrawler.GetClientSize(this.MessageLabel, 305, 360);
            WindowController.SetClientSize(this.MessageLabel, new System.Drawing.Size(size.Width, size.Height + heightDelta), 852, 780);
            System.Drawing.Point location = this.DetailLabel.Location;
            // Every control below the message moves by heightDelta, and the form grows by the same
            // amount, so their spacing stays fixed.
            MainWindow.SetControlLocation(this.DetailLabel, new System.Drawing.Point(location.X, Velrinia.WebSpider.MirroringPreference.GetPointY(ref location, 62, 26) + heightDelta), 174, 148);
            location = this.OptionCheck.Location;
            MainWindow.SetControlLocation(this.OptionCheck, new System.Drawing.Point(location.X, Velrinia.WebSpider.MirroringPreference.GetPointY(ref location, 582, 610) + heightDelta), 41, 19);
            location = this.PrimaryButton.Location;
            MainWindow.SetControlLocation(this.PrimaryButton, new System.Drawing.Point(location.X, Velrinia.WebSpider.MirroringPreference.GetPointY(ref location, 633, 605) + heightDelta), 12, 54);
            location = this.SecondaryButton.Location;
            MainWindow.SetControlLocation(this.SecondaryButton, new System.Drawing.Point(location.X, Velrinia.WebSpider.MirroringPreference.GetPointY(ref location, 697, 669) + heightDelta), 715, 753);
            location = this.TertiaryButton.Location;
            MainWindow.SetControlLocation(this.TertiaryButton, new System.Drawing.Point(location.X, Velrinia.WebSpider.MirroringPreference.GetPointY(ref location, 406, 434) + heightDelta), 727, 749);
            location = this.DetailsBox.Location;
            MainWindow.SetControlLocation(this.DetailsBox, new System.Drawing.Point(location.X, Velrinia.WebSpider.MirroringPreference.GetPointY(ref location, 216, 252) + heightDelta), 262, 316);
            size = Velrinia.WebSpider.SizeRange.GetFormClientSize(this, 229, 133);
            Velrinia.WebSpider.Job.SetClientSize(this, new System.Drawing.Size(size.Width, size.Height + heightDelta), 354, 377);

            // Two extra pixels stop button text from touching the border.
            int padding = 2;
            measured = OptionBinder.MeasureText(graphics, Velrinia.WebSpider.Authentication.GetControlText(this.TertiaryButton, 614, 616), Velrinia.Application.WebSpiderFamily.UserInterface.Model.ApplicationContext.GetControlFont(this.TertiaryButton, 981, 907), 497, 431);
            // Buttons are handled right to left because a widened button grows leftward and pushes
            // the buttons to its left. Example: tertiary text 110 wide in a 100-wide button gives
            // growth 12, so its width becomes 112 and X goes from 323 to 311.
            int growth = (int)measured.Width - PageCrawler.GetClientSize(this.TertiaryButton, 729, 640).Width + padding;
            int totalShift = 0;
            if (growth > 0)
            {
                size = PageCrawler.GetClientSize(this.TertiaryButton, 695, 750);
                this.TertiaryButton.Size = new System.Drawing.Size(size.Width + growth, this.TertiaryButton.ClientSize.Height);
                this.TertiaryButton.Location = new System.Drawing.Point(this.TertiaryButton.Location.X - growth, this.TertiaryButton.Location.Y);
                totalShift += growth;
            }

            measured = graphics.MeasureString(this.SecondaryButton.Text, this.SecondaryButton.Font);
            growth = (int)measured.Width - this.SecondaryButton.ClientSize.Width + padding;
            if (growth > 0)
            {
                this.SecondaryButton.Size = new System.Drawing.Size(this.SecondaryButton.ClientSize.Width + growth, this.SecondaryButton.ClientSize.Height);
                // A button moves left by its own growth plus everything already added to its
                // right. If the secondary button grows by 8 after the tertiary grew by 12, it
                // moves 20 to the left.
                this.SecondaryButton.Location = new System.Drawing.Point(this.SecondaryButton.Location.X - growth - totalShift, this.SecondaryButton.Location.Y);
                totalShift += growth;
            }

            measured = graphics.MeasureString(this.PrimaryButton.Text, this.PrimaryButton.Font);
            growth = (int)measured.Width - this.PrimaryButton.ClientSize.Width + padding;
            if (growth > 0)
            {
                this.PrimaryButton.Size = new System.Drawing.Size(this.PrimaryButton.ClientSize.Width + growth, this.PrimaryButton.ClientSize.Height);
                // The primary button moves by its own growth plus totalShift from the two buttons
                // to its right; nothing is left of it, so totalShift is not increased here.
                this.PrimaryButton.Location = new System.Drawing.Point(this.PrimaryButton.Location.X - growth - totalShift, this.PrimaryButton.Location.Y);
            }

            graphics.Dispose();
        }
        private void ConfigureButton(System.Windows.Forms.Button button, string text, System.EventHandler handler)
        {
            // A null text or the decoded marker string leaves the button without text or handler
            // and passes it to SetControlVisibility; this is how callers drop a button.
            if (text == null || PreferenceForm.IsEqual(text, SpiderResponse.DecodeString(1548444454, 1), 877, 805))
            {
                ProxySettingsPanel.SetControlVisibility(button, 214, 254);
                return;
            }
            Velrinia.WebSpider.JobType.SetControlText(button, text, 366, 284);
            if (handler != null)
            {
                // Each call adds the handler again; nothing here removes earlier ones.
                button.Click += handler;
            }
        }
        protected override void Dispose(bool disposing)
        {
            // Only managed disposal goes through the container; the base form still disposes its
            // own controls in every case.
            if (disposing && containerState.ComponentContainer != null)
            {
                SettingsStore.SaveException.DisposeContainer(containerState.ComponentContainer, 30, 96);
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the fixed designer layout that ConfigureContent and AdjustLayout later move from:
        /// a 48x48 icon at (10,10), message at (70,10), detail at (70,62), check box at (34,105),
        /// three 100x23 buttons on row Y 134, and a 413x155 details box at Y 168, in a 432x333
        /// client area. The form has no control box, a fixed dialog border, is centered on screen
        /// and topmost by default. Enter triggers PrimaryButton and Esc triggers SecondaryButton.
        /// The controls are added in reverse order of their tab index.
        /// </summary>
        private void InitializeComponent()
        {
            this.IconBox = new System.Windows.Forms.PictureBox();
            this.MessageLabel = new System.Windows.Forms.Label();
            this.DetailLabel = new System.Windows.Forms.Label();
            this.OptionCheck = new System.Windows.Forms.CheckBox();
            this.PrimaryButton = new System.Windows.Forms.Button();
            this.SecondaryButton = new System.Windows.Forms.Button();
            this.TertiaryButton = new System.Windows.Forms.Button();
            this.DetailsBox = new System.Windows.Forms.TextBox();
            BrowserView.HideControl(this, 1015, 964);
            // 
            // IconBox
            // 
            MainWindow.SetControlLocation(this.IconBox, new System.Drawing.Point(10, 10), 913, 939);
            OptionsForm.SetControlName(this.IconBox, LoginForm.DecodeString(1304427590, 6), 843, 885);
            OptionBinder.SetControlSize(this.IconBox, new System.Drawing.Size(48, 48), 7, 33);
            MainPresenter.SetPictureSizeMode(this.IconBox, System.Windows.Forms.PictureBoxSizeMode.CenterImage, 384, 397);
            FilterRule.SetTabIndex(this.IconBox, 0, 358, 274);
            Velrinia.WebSpider.ParsingConstrains.SetTabStop(this.IconBox, false, 1012, 944);
            // 
            // MessageLabel
            // 
            ProjectSettingsDialog.SetBackColor(this.MessageLabel, LinkClassifier.PickColor(733, 681), 771, 833);
            MainWindow.SetControlLocation(this.MessageLabel, new System.Drawing.Point(70, 10), 574, 516);
            OptionsForm.SetControlName(this.MessageLabel, StartupController.DecodeString(527353647, 8), 320, 382);
            OptionBinder.SetControlSize(this.MessageLabel, new System.Drawing.Size(355, 42), 836, 866);
            this.MessageLabel.TabIndex = 1;
            // 
            // DetailLabel
            // 
            ProjectSettingsDialog.SetBackColor(this.DetailLabel, LinkClassifier.PickColor(495, 411), 723, 657);
            MainWindow.SetControlLocation(this.DetailLabel, new System.Drawing.Point(70, 62), 279, 301);
            OptionsForm.SetControlName(this.DetailLabel, DownloadManager.DecryptString(806477360, 8), 421, 411);
            OptionBinder.SetControlSize(this.DetailLabel, new System.Drawing.Size(355, 38), 183, 145);
            this.DetailLabel.TabIndex = 2;
            // 
            // OptionCheck
            // 
            Velrinia.WebSpider.Job.SetFlatStyle(this.OptionCheck, System.Windows.Forms.FlatStyle.System, 595, 533);
            MainWindow.SetControlLocation(this.OptionCheck, new System.Drawing.Point(34, 105), 961, 1019);
            OptionsForm.SetControlName(this.OptionCheck, StartupController.DecodeString(527353614, 4), 217, 231);
            OptionBinder.SetControlSize(this.OptionCheck, new System.Drawing.Size(390, 24), 252, 218);
            this.OptionCheck.TabIndex = 3;
            // 
            // PrimaryButton
            // 
            Velrinia.WebSpider.Job.SetFlatStyle(this.PrimaryButton, System.Windows.Forms.FlatStyle.System, 956, 1018);
            MainWindow.SetControlLocation(this.PrimaryButton, new System.Drawing.Point(10, 134), 167, 157);
            OptionsForm.SetControlName(this.PrimaryButton, OptionsForm2.DecodeSecondString(338546878, 7), 1022, 960);
            OptionBinder.SetControlSize(this.PrimaryButton, new System.Drawing.Size(100, 23), 754, 724);
            this.PrimaryButton.TabIndex = 4;
            // 
            // SecondaryButton
            // 
            OptionsForm.SetDialogResult(this.SecondaryButton, System.Windows.Forms.DialogResult.Cancel, 500, 391);
            Velrinia.WebSpider.Job.SetFlatStyle(this.SecondaryButton, System.Windows.Forms.FlatStyle.System, 820, 882);
            MainWindow.SetControlLocation(this.SecondaryButton, new System.Drawing.Point(218, 134), 356, 350);
            OptionsForm.SetControlName(this.SecondaryButton, MainPresenter.StatusWorker.LookupText(61049874, 2), 16, 46);
            OptionBinder.SetControlSize(this.SecondaryButton, new System.Drawing.Size(100, 23), 534, 560);
            this.SecondaryButton.TabIndex = 5;
            // 
            // TertiaryButton
            // 
            Velrinia.WebSpider.Job.SetFlatStyle(this.TertiaryButton, System.Windows.Forms.FlatStyle.System, 597, 531);
            MainWindow.SetControlLocation(this.TertiaryButton, new System.Drawing.Point(323, 134), 370, 328);
            OptionsForm.SetControlName(this.TertiaryButton, StartupController.DecodeString(527353854, 5), 526, 560);
            OptionBinder.SetControlSize(this.TertiaryButton, new System.Drawing.Size(100, 23), 26, 60);
            this.TertiaryButton.TabIndex = 6;
            // 
            // DetailsBox
            // 
            MainWindow.SetControlLocation(this.DetailsBox, new System.Drawing.Point(10, 168), 137, 179);
            this.DetailsBox.Multiline = true;
            this.DetailsBox.Name = Velrinia.Application.WebSpiderFamily.UserInterface.Model.ProxyServerOptions.DecryptString(600300644, 6);
            this.DetailsBox.ReadOnly = true;
            this.DetailsBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.DetailsBox.Size = new System.Drawing.Size(413, 155);
            this.DetailsBox.TabIndex = 7;
            this.DetailsBox.Text = SpiderResponse.DecodeString(1548444451, 4);
            // 
            // MessageDialog
            // 
            base.AcceptButton = this.PrimaryButton;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            base.CancelButton = this.SecondaryButton;
            base.ClientSize = new System.Drawing.Size(432, 333);
            base.ControlBox = false;
            System.Windows.Forms.Control[] controls = new System.Windows.Forms.Control[8];
            controls[0] = this.DetailsBox;
            controls[1] = this.TertiaryButton;
            controls[2] = this.SecondaryButton;
            controls[3] = this.PrimaryButton;
            controls[4] = this.OptionCheck;
            controls[5] = this.DetailLabel;
            controls[6] = this.MessageLabel;
            controls[7] = this.IconBox;
            base.Controls.AddRange(controls);
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            base.Name = OptionsForm2.DecodeSecondString(338546867, 5);
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            base.TopMost = true;
            base.ResumeLayout(false);
        }
        private void StartCountdown()
        {
            // The bar is stored through SetControlTag on the form so StepCountdown, running later
            // on the UI thread, can find it again.
            System.Windows.Forms.ProgressBar progressBar = new System.Windows.Forms.ProgressBar();
            Velrinia.WebSpider.MirroringPreference.SetControlTag(this, progressBar, 68, 21);
            System.Drawing.Size size = Velrinia.WebSpider.SizeRange.GetFormClientSize(this, 935, 967);
            WindowController.SetClientSize(progressBar, new System.Drawing.Size(size.Width - 20, 15), 114, 42);
            // The room made for the bar is its height plus 20 pixels; the form grows by this
            // amount and the buttons move down by it.
            int shift = PageCrawler.GetClientSize(progressBar, 918, 975).Height + 20;
            size = Velrinia.WebSpider.SizeRange.GetFormClientSize(this, 713, 681);
            Velrinia.WebSpider.Job.SetClientSize(this, new System.Drawing.Size(size.Width, size.Height + shift), 398, 405);
            System.Drawing.Point location = this.PrimaryButton.Location;
            MainWindow.SetControlLocation(this.PrimaryButton, new System.Drawing.Point(location.X, Velrinia.WebSpider.MirroringPreference.GetPointY(ref location, 727, 755) + shift), 583, 637);
            location = this.SecondaryButton.Location;
            MainWindow.SetControlLocation(this.SecondaryButton, new System.Drawing.Point(location.X, Velrinia.WebSpider.MirroringPreference.GetPointY(ref location, 380, 344) + shift), 10, 48);
            this.TertiaryButton.Location = new System.Drawing.Point(this.TertiaryButton.Location.X, this.TertiaryButton.Location.Y + shift);
            // The bar sits 10 pixels above the moved SecondaryButton, in the band just opened.
            progressBar.Location = new System.Drawing.Point(10, this.SecondaryButton.Location.Y - progressBar.ClientSize.Height - 10);
            // The details box moves only when its text differs from the marker string, matching
            // the string ConfigureButton treats as absent.
            if (!this.DetailsBox.Text.Equals(SpiderResponse.DecodeString(1548444454, 1)))
            {
                this.DetailsBox.Location = new System.Drawing.Point(this.DetailsBox.Location.X, this.DetailsBox.Location.Y + shift);
            }
            base.Controls.Add(progressBar);
            try
            {
                // Background so it never keeps the process alive after the dialog closes. A
                // failure to start is swallowed, leaving the dialog to run without the auto-click.
                System.Threading.Thread thread = new System.Threading.Thread(new System.Threading.ThreadStart(RunCountdown));
                thread.IsBackground = true;
                thread.ApartmentState = System.Threading.ApartmentState.STA;
                thread.Start();
            }
            catch
            {
            }
        }
        private void StepCountdown()
        {
            System.Windows.Forms.ProgressBar progressBar = Velrinia.Application.WebSpiderFamily.UserInterface.Model.MemoryOptions.GetControlTag(this, 514, 626) as System.Windows.Forms.ProgressBar;
            // Each tick adds 100 / seconds using integer division. With 3 seconds that is 33 per
            // tick, reaching 99; with 7 it is 14, reaching 98.
            int seconds = containerState.Index;
            Velrinia.WebSpider.ProjectContext.SetProgressValue(progressBar, Velrinia.WebSpider.ParsingConstrains.GetProgressValue(progressBar, 445, 493) + 100 / seconds, 305, 295);
        }
        private void RunCountdown()
        {
            try
            {
                // Runs on the worker thread; UI work goes through Invoke because WinForms controls
                // must be touched only from the thread that created them.
                int seconds = containerState.Index;
                for (int remaining = seconds; remaining > 0; remaining--)
                {
                    Velrinia.WebSpider.DownloadPreference.SleepThread(1000, 94, 78);
                    base.Invoke(new System.Windows.Forms.MethodInvoker(this.StepCountdown));
                }
                // When time runs out SecondaryButton is clicked on the UI thread. In ShowFull that
                // is the confirm button wired to ClickYes. Exceptions, such as Invoke failing
                // after the dialog has closed, are swallowed.
                base.Invoke(new System.Windows.Forms.MethodInvoker(SecondaryButton.PerformClick));
            }
            catch (System.Exception)
            {
            }
        }

        #endregion Methods 

        #region Delegates and Events 

        // Event Handlers 

        public static void ClickYes(object sender, System.EventArgs e)
        {
            ((System.Windows.Forms.Form)SettingsForm.GetParentControl((System.Windows.Forms.Button)sender, 93, 78)).DialogResult = System.Windows.Forms.DialogResult.Yes;
        }

        /// <summary>
        /// Sets the owning form's result, which ends ShowDialog. The sender must be a Button whose
        /// parent is the dialog form, or the casts throw.
        /// </summary>
        public static void ClickNo(object sender, System.EventArgs e)
        {
            ((System.Windows.Forms.Form)SettingsForm.GetParentControl((System.Windows.Forms.Button)sender, 797, 782)).DialogResult = System.Windows.Forms.DialogResult.No;
        }

        /// <summary>
        /// Used by ShowNotice as the handler of its only button.
        /// </summary>
        public static void ClickOk(object sender, System.EventArgs e)
        {
            ((System.Windows.Forms.Form)SettingsForm.GetParentControl((System.Windows.Forms.Button)sender, 661, 646)).DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// Also attached to the cancel-style button by ShowFull and by the eight-argument Show.
        /// </summary>
        public static void ClickCancel(object sender, System.EventArgs e)
        {
            ((System.Windows.Forms.Form)SettingsForm.GetParentControl((System.Windows.Forms.Button)sender, 972, 991)).DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        // Public Methods 

        public static System.Windows.Forms.DialogResult Show(System.Windows.Forms.IWin32Window owner, System.Drawing.Icon icon, string title, string message, string detail, string yesText)
        {
            // Shows a single confirm button with the default cancel text and no countdown.
            return MessageDialog.Show2(owner, icon, title, message, detail, yesText, null);
        }

        public static System.Windows.Forms.DialogResult Show2(System.Windows.Forms.IWin32Window owner, System.Drawing.Icon icon, string title, string message, string detail, string yesText, string cancelText)
        {
            // Passes topMost false and zero seconds, so no countdown starts.
            return MessageDialog.ShowFull(owner, icon, title, message, detail, yesText, cancelText, false, 0);
        }

        /// <summary>
        /// Lays out two buttons: PrimaryButton is dropped by its null text, SecondaryButton
        /// confirms through ClickYes, and TertiaryButton cancels through ClickCancel. A null
        /// cancelText is replaced by a decoded default.
        /// </summary>
        public static System.Windows.Forms.DialogResult ShowFull(System.Windows.Forms.IWin32Window owner, System.Drawing.Icon icon, string title, string message, string detail, string yesText, string cancelText, bool topMost, int countdownSeconds)
        {
            MessageDialog dialog = new MessageDialog();
            dialog.ConfigureContent(title, icon != null ? FileFilter.ConvertIconToBitmap(icon, 258, 303) : null, message, detail, null, null, null, yesText, cancelText == null ? StartupController.DecodeString(527353115, 7) : cancelText, null, new System.EventHandler(MessageDialog.ClickYes), new System.EventHandler(MessageDialog.ClickCancel));
            // Must be set before StartCountdown, whose worker reads it as the number of one-second
            // ticks.
            dialog.containerState.Index = countdownSeconds;
            if (countdownSeconds > 0)
            {
                dialog.StartCountdown();
                // During a countdown the message is shown in bold.
                LinkEditForm.SetFont(dialog.MessageLabel, new System.Drawing.Font(Velrinia.Application.WebSpiderFamily.UserInterface.Model.ApplicationContext.GetControlFont(dialog.MessageLabel, 636, 546), System.Drawing.FontStyle.Bold), 335, 378);
            }
            Velrinia.WebSpider.DownloadConstrains.FileTypeSizeInfo.SetShowInTaskbar(dialog, false, 769, 857);
            dialog.TopMost = topMost;
            dialog.BringToFront();
            dialog.Activate();
            // ShowDialog blocks until a Click handler, the Esc key or the countdown sets
            // DialogResult.
            return dialog.ShowDialog(owner);
        }

        /// <summary>
        /// Three-button form: Yes on PrimaryButton, No on SecondaryButton, and a decoded cancel
        /// label on TertiaryButton.
        /// </summary>
        public static System.Windows.Forms.DialogResult Show(System.Windows.Forms.IWin32Window owner, System.Drawing.Icon icon, string title, string message, string detail, string yesText, string noText, bool boldMessage)
        {
            MessageDialog dialog = new MessageDialog();
            dialog.ConfigureContent(title, icon != null ? FileFilter.ConvertIconToBitmap(icon, 546, 527) : null, message, detail, null, null, yesText, noText, StartupController.DecodeString(527353119, 3), new System.EventHandler(MessageDialog.ClickYes), new System.EventHandler(MessageDialog.ClickNo), new System.EventHandler(MessageDialog.ClickCancel));
            if (boldMessage)
            {
                LinkEditForm.SetFont(dialog.MessageLabel, new System.Drawing.Font(Velrinia.Application.WebSpiderFamily.UserInterface.Model.ApplicationContext.GetControlFont(dialog.MessageLabel, 54, 104), System.Drawing.FontStyle.Bold), 357, 336);
            }
            // PrimaryButton becomes the accept button again, overriding the choice
            // ConfigureContent made from visibility.
            HelperMethods.SetAcceptButton(dialog, dialog.PrimaryButton, 956, 924);
            // This runs after ConfigureContent has resized the buttons, so PrimaryButton lines up
            // against SecondaryButton's final position.
            dialog.AlignPrimaryButton();
            dialog.ShowInTaskbar = false;
            dialog.TopMost = false;
            return dialog.ShowDialog(owner);
        }

        /// <summary>
        /// Same as the eight-argument overload with the message left in its normal weight.
        /// </summary>
        public static System.Windows.Forms.DialogResult Show(System.Windows.Forms.IWin32Window owner, System.Drawing.Icon icon, string title, string message, string detail, string yesText, string noText)
        {
            return MessageDialog.Show(owner, icon, title, message, detail, yesText, noText, false);
        }

        /// <summary>
        /// Informational box with one button: TertiaryButton with a decoded label and ClickOk,
        /// while the other two buttons are dropped by their null texts.
        /// </summary>
        public static System.Windows.Forms.DialogResult ShowNotice(System.Windows.Forms.IWin32Window owner, System.Drawing.Icon icon, string title, string message, string detail)
        {
            MessageDialog dialog = new MessageDialog();
            dialog.ConfigureContent(title, icon != null ? FileFilter.ConvertIconToBitmap(icon, 198, 235) : null, message, detail, null, null, null, null, Velrinia.Application.WebSpiderFamily.UserInterface.Model.ProxyServerOptions.DecryptString(600300671, 1), null, null, new System.EventHandler(MessageDialog.ClickOk));
            Velrinia.WebSpider.DownloadConstrains.FileTypeSizeInfo.SetShowInTaskbar(dialog, false, 693, 749);
            dialog.TopMost = false;
            return dialog.ShowDialog(owner);
        }

        #endregion Delegates and Events 
    }
}
