/*
 * Edits a LinkTag in a modal dialog. The constructor keeps the given tag, builds the controls and
 * copies the tag's values into them. After that, every change to the three text boxes or the combo
 * box rebuilds the preview through BuildLinkPreview. On accept, _btn_Input_Click checks the tag
 * name and attribute name and keeps the dialog open with a notice if a check fails. Otherwise it
 * writes the inputs back into the same tag, or into a new one if none was given, and sets
 * DialogResult to OK. Callers read the result through GetLink after the dialog closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Velrinia.Application.WebSpiderFamily.UserInterface.Model;
using Velrinia.Utility.Data;
using Velrinia.WebSpider;

namespace Crawler
{
    /// <summary>
    /// 链接标签编辑窗体。
    /// </summary>
    public partial class LinkEditForm : Form
    {
        // --- constants ---
        #region

        /// <summary>
        /// 标签名称无效时的提示信息。
        /// </summary>
        public readonly string HelpText;

        /// <summary>
        /// 地址属性名称无效时的提示信息。
        /// </summary>
        public readonly string TitleText;

        #endregion



        // --- fields ---
        #region

        private Container components;
        /// <summary>
        /// The tag passed to the constructor. It is edited in place on accept and returned by
        /// GetLink. When the constructor got null, a new tag is created here on accept.
        /// </summary>
        private LinkTag _filter;
        private GroupBox _group_Link;
        private GroupBox _group_Preview;
        private Label _box_Preview;
        private ComboBox _comboBox_HasDes;
        private TextBox _box_BaseAttName;
        private TextBox _box_UriAttName;
        private TextBox _box_TagName;
        private Label _label_HasDes;
        private Label _label_BaseAttName;
        private Label _label_UriAttName;
        private Label _label_TagName;
        private Button _btn_Input;
        private Button _btn_Cancel;

        #endregion



        // --- constructors ---
        #region

        /// <summary>
        /// 初始化 <see cref="LinkEditForm"/>
        /// </summary>
        /// <param name="filter">
        /// 链接标签实例。
        /// </param>
        public LinkEditForm(LinkTag filter)
        {
            HelpText = DownloadManager.DecryptString(806476452, 5);
            TitleText = SpiderResponse.DecodeString(1548445261, 1);

            // Dispose only disposes the container when this is non-null.
            components = null;

            _filter = filter;

            InitializeComponent();
            InitializeToolTips();
            // LoadLink must run after InitializeComponent because it writes into the controls
            // created there. With a null tag it returns at once, and the controls keep the values
            // set in InitializeComponent.
            LoadLink(filter);

            Velrinia.Tool.Windows.WinXPControlStyle.apply(Utilities.GetControls(this, 651, 766));
        }

        #endregion



        // --- init ---
        #region

        protected void InitializeToolTips()
        {
            ToolTip toolTip = new ToolTip();
            SettingsStore.SaveException.SetToolTipText(toolTip, _box_TagName, StartupController.DecodeString(527352256, 7), 131, 182);
            SettingsStore.SaveException.SetToolTipText(toolTip, _box_UriAttName, DownloadManager.DecryptString(806476353, 2), 700, 649);
            SettingsStore.SaveException.SetToolTipText(toolTip, _box_BaseAttName, MainPresenter.StatusWorker.LookupText(61049717, 3), 85, 96);
            toolTip.SetToolTip(_comboBox_HasDes, PrivacyPreference.DecodeString(540450421, 5));
        }

        /// <summary>
        /// Inside _group_Link the inputs take tab indexes 12 to 15, so Tab moves from tag name to
        /// URI attribute, base attribute and then the combo box. The inputs sit 22 pixels apart, at
        /// y 20, 42, 64 and 86. The group spans y 5 to 125, leaving the buttons at y 132 below it.
        /// Layout is resumed without forcing a pass, and only after every property is set.
        /// </summary>
        private void InitializeComponent()
        {
            _group_Link = new GroupBox();
            _group_Preview = new GroupBox();
            _box_Preview = new Label();
            _comboBox_HasDes = new ComboBox();
            _box_BaseAttName = new TextBox();
            _box_UriAttName = new TextBox();
            _box_TagName = new TextBox();
            _label_HasDes = new Label();
            _label_BaseAttName = new Label();
            _label_UriAttName = new Label();
            _label_TagName = new Label();
            _btn_Input = new Button();
            _btn_Cancel = new Button();
            ControlHelper.SuspendControlLayout(_group_Link, 130, 182);
            ControlHelper.SuspendControlLayout(_group_Preview, 209, 229);
            BrowserView.HideControl(this, 752, 707);

            // _group_Link
            Utilities.GetControls(_group_Link, 46, 99).AddRange(new Control[]
            {
                _group_Preview,
                _comboBox_HasDes,
                _box_BaseAttName,
                _box_UriAttName,
                _box_TagName,
                _label_HasDes,
                _label_BaseAttName,
                _label_UriAttName,
                _label_TagName
            });
            ObjectWarehouse.SetFlatStyle(_group_Link, FlatStyle.System, 35, 71);
            MainWindow.SetControlLocation(_group_Link, new Point(10, 5), 359, 349);
            OptionsForm.SetControlName(_group_Link, SpiderResponse.DecodeString(1548445342, 4), 220, 226);
            OptionBinder.SetControlSize(_group_Link, new Size(417, 120), 210, 244);
            GeneralOptions.SetTabIndex(_group_Link, 0, 51, 37);
            JobQueue.SetTabStop(_group_Link, false, 116, 93);

            // _group_Preview
            Utilities.GetControls(_group_Preview, 495, 418).AddRange(new Control[] { _box_Preview });
            ObjectWarehouse.SetFlatStyle(_group_Preview, FlatStyle.System, 829, 857);
            MainWindow.SetControlLocation(_group_Preview, new Point(248, 10), 531, 553);
            OptionsForm.SetControlName(_group_Preview, StartupController.DecodeString(527352277, 6), 151, 169);
            OptionBinder.SetControlSize(_group_Preview, new Size(160, 100), 495, 457);
            GeneralOptions.SetTabIndex(_group_Preview, 16, 982, 960);
            JobQueue.SetTabStop(_group_Preview, false, 616, 577);
            JobType.SetControlText(_group_Preview, ProxyServerOptions.DecryptString(600300168, 6), 227, 145);

            // _box_Preview
            MainWindow.SetControlLocation(_box_Preview, new Point(16, 24), 608, 602);
            OptionsForm.SetControlName(_box_Preview, StringTable.DecodeString(1548161030, 6), 394, 436);
            OptionBinder.SetControlSize(_box_Preview, new Size(136, 72), 93, 123);
            GeneralOptions.SetTabIndex(_box_Preview, 0, 900, 914);

            // _comboBox_HasDes
            SettingsForm2.SetDropDownStyle(_comboBox_HasDes, ComboBoxStyle.DropDownList, 406, 393);
            OptionsForm.GetComboItems(_comboBox_HasDes, 267, 275).AddRange(new object[]
            {
                LoginForm.DecodeString(1304428001, 2),
                OptionsForm2.DecodeString(708809846, 7)
            });
            MainWindow.SetControlLocation(_comboBox_HasDes, new Point(168, 86), 89, 99);
            OptionsForm.SetControlName(_comboBox_HasDes, OptionsForm2.DecodeString(708809871, 5), 649, 695);
            OptionBinder.SetControlSize(_comboBox_HasDes, new Size(55, 21), 994, 964);
            GeneralOptions.SetTabIndex(_comboBox_HasDes, 15, 250, 236);
            LoginForm.BindSelectionChanged(_comboBox_HasDes, new EventHandler(_comboBox_HasDes_SelectionChanged), 926, 962);

            // _box_BaseAttName
            MainWindow.SetControlLocation(_box_BaseAttName, new Point(168, 64), 285, 295);
            OptionsForm.SetControlName(_box_BaseAttName, StartupController.DecodeString(527352221, 3), 18, 44);
            OptionBinder.SetControlSize(_box_BaseAttName, new Size(72, 20), 600, 638);
            GeneralOptions.SetTabIndex(_box_BaseAttName, 14, 533, 515);
            JobType.SetControlText(_box_BaseAttName, SpiderResponse.DecodeString(1548444452, 3), 923, 1001);
            LinkClassifier.AddTextChangedHandler(_box_BaseAttName, new EventHandler(_box_BaseAttName_TextChanged), 85, 104);

            // _box_UriAttName
            MainWindow.SetControlLocation(_box_UriAttName, new Point(168, 42), 664, 674);
            OptionsForm.SetControlName(_box_UriAttName, PrivacyPreference.DecodeString(540450060, 7), 749, 723);
            OptionBinder.SetControlSize(_box_UriAttName, new Size(72, 20), 398, 424);
            GeneralOptions.SetTabIndex(_box_UriAttName, 13, 487, 497);
            JobType.SetControlText(_box_UriAttName, SpiderResponse.DecodeString(1548444454, 1), 361, 283);
            LinkClassifier.AddTextChangedHandler(_box_UriAttName, new EventHandler(_box_UriAttName_TextChanged), 950, 907);

            // _box_TagName
            MainWindow.SetControlLocation(_box_TagName, new Point(168, 20), 808, 786);
            OptionsForm.SetControlName(_box_TagName, LoginForm.DecodeString(1304428024, 5), 561, 527);
            OptionBinder.SetControlSize(_box_TagName, new Size(72, 20), 334, 360);
            GeneralOptions.SetTabIndex(_box_TagName, 12, 266, 284);
            JobType.SetControlText(_box_TagName, SpiderResponse.DecodeString(1548444449, 6), 788, 870);
            LinkClassifier.AddTextChangedHandler(_box_TagName, new EventHandler(_box_TagName_TextChanged), 193, 252);

            // _label_HasDes
            MainWindow.SetControlLocation(_label_HasDes, new Point(48, 88), 857, 867);
            OptionsForm.SetControlName(_label_HasDes, StartupController.DecodeString(527352205, 8), 797, 803);
            OptionBinder.SetControlSize(_label_HasDes, new Size(112, 16), 671, 697);
            GeneralOptions.SetTabIndex(_label_HasDes, 11, 991, 969);
            JobType.SetControlText(_label_HasDes, StringTable.DecodeString(1548161079, 6), 747, 665);

            // _label_BaseAttName
            MainWindow.SetControlLocation(_label_BaseAttName, new Point(48, 66), 254, 196);
            OptionsForm.SetControlName(_label_BaseAttName, OptionsForm2.DecodeString(708809913, 8), 826, 772);
            OptionBinder.SetControlSize(_label_BaseAttName, new Size(112, 16), 484, 450);
            GeneralOptions.SetTabIndex(_label_BaseAttName, 10, 980, 962);
            JobType.SetControlText(_label_BaseAttName, MainPresenter.StatusWorker.LookupText(61049828, 6), 409, 491);

            // _label_UriAttName
            MainWindow.SetControlLocation(_label_UriAttName, new Point(48, 44), 388, 446);
            OptionsForm.SetControlName(_label_UriAttName, StartupController.DecodeString(527351915, 2), 993, 991);
            OptionBinder.SetControlSize(_label_UriAttName, new Size(120, 16), 882, 852);
            GeneralOptions.SetTabIndex(_label_UriAttName, 9, 324, 338);
            JobType.SetControlText(_label_UriAttName, StringTable.DecodeString(1548161059, 3), 399, 509);

            // _label_TagName
            MainWindow.SetControlLocation(_label_TagName, new Point(48, 22), 592, 618);
            OptionsForm.SetControlName(_label_TagName, OptionsForm2.DecodeString(708809944, 4), 543, 545);
            OptionBinder.SetControlSize(_label_TagName, new Size(100, 16), 512, 550);
            _label_TagName.TabIndex = 8;
            _label_TagName.Text = ProxyServerOptions.DecryptString(600300192, 4);

            // _btn_Input
            _btn_Input.FlatStyle = FlatStyle.System;
            _btn_Input.Location = new Point(135, 132);
            _btn_Input.Name = MainPresenter.StatusWorker.LookupText(61050836, 4);
            _btn_Input.TabIndex = 1;
            _btn_Input.Text = MainPresenter.StatusWorker.LookupText(61050764, 3);
            _btn_Input.Click += new EventHandler(_btn_Input_Click);

            // _btn_Cancel
            _btn_Cancel.DialogResult = DialogResult.Cancel;
            _btn_Cancel.FlatStyle = FlatStyle.System;
            _btn_Cancel.Location = new Point(230, 132);
            _btn_Cancel.Name = PrivacyPreference.DecodeString(540449624, 4);
            _btn_Cancel.TabIndex = 2;
            _btn_Cancel.Text = StartupController.DecodeString(527353112, 4);
            _btn_Cancel.Click += new EventHandler(_btn_Cancel_Click);

            // LinkEditForm
            AcceptButton = _btn_Input;
            AutoScaleBaseSize = new Size(5, 13);
            CancelButton = _btn_Cancel;
            ClientSize = new Size(434, 159);
            Controls.AddRange(new Control[] { _btn_Cancel, _btn_Input, _group_Link });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = LoginForm.DecodeString(1304427979, 1);
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = DownloadManager.DecryptString(806476325, 6);
            _group_Link.ResumeLayout(false);
            _group_Preview.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion



        // --- methods ---
        #region Public methods

        /// <summary>
        /// 获取编辑后的链接标签。
        /// </summary>
        public LinkTag GetLink()
        {
            // Returns the caller's own tag, edited in place if OK was pressed and untouched after
            // Cancel. If the constructor got null, this is null unless OK created a new tag.
            return _filter;
        }

        /// <summary>
        /// 用链接标签填充输入框和预览。
        /// </summary>
        public void LoadLink(LinkTag filter)
        {
            // A null tag leaves every control as it is.
            if(filter == null)
                return;

            JobType.SetControlText(_box_TagName, filter.name, 619, 537);
            JobType.SetControlText(_box_UriAttName, filter.uriAttName, 697, 715);
            JobType.SetControlText(_box_BaseAttName, filter.baseAttName, 413, 495);

            // The false branch uses the same lookup as the second item added to the combo box in
            // InitializeComponent.
            _comboBox_HasDes.Text = filter.hasDescription ? LoginForm.DecodeString(1304428011, 8) : OptionsForm2.DecodeString(708809846, 7);
            // The preview is built from the tag itself, not read back from the boxes.
            _box_Preview.Text = FormatLink(filter);
        }

        /// <summary>
        /// 根据用户输入更新预览类容。
        /// </summary>
        public void RefreshPreview()
        {
            // Called by all four change handlers, so the preview follows every edit of the three
            // boxes and the combo box.
            _box_Preview.Text = BuildLinkPreview(Authentication.GetControlText(_box_TagName, 43, 37)
                             , Authentication.GetControlText(_box_UriAttName, 279, 281)
                             , Authentication.GetControlText(_box_BaseAttName, 366, 352)
                             , _comboBox_HasDes.Text);
        }

        /// <summary>
        /// Static and without side effects. It joins a fixed label, the tag name, a separator, the
        /// URI part, the base part, a second label and the description part. string.Concat treats
        /// null entries as empty, so a null attribute name simply drops out.
        /// </summary>
        public static string BuildLinkPreview(string tagName, string uriAttName, string baseAttName, string hasDescription)
        {
            // Returns null when the tag name is null or its trimmed text matches the fixed lookup
            // value. No preview is built in that case.
            if(tagName == null
                || PreferenceForm.IsEqual(StreamHelper.TrimText(tagName, 865, 841), SpiderResponse.DecodeString(1548444448, 7), 418, 490))
            {
                return null;
            }

            // A suffix is appended only to a non-null name that differs from the fixed value. A
            // matching name passes through unchanged.
            if(uriAttName != null
                && !PreferenceForm.IsEqual(uriAttName, SpiderResponse.DecodeString(1548444454, 1), 260, 332))
            {
                uriAttName = CollectionHelpers.Concat(uriAttName, PrivacyPreference.DecodeString(540450051, 2), 152, 128);
            }

            if(baseAttName != null
                && !PreferenceForm.IsEqual(baseAttName, SpiderResponse.DecodeString(1548444451, 4), 449, 393))
            {
                baseAttName = CollectionHelpers.Concat(baseAttName, StartupController.DecodeString(527352226, 6), 0, 24);
            }

            if(hasDescription != null
                && PreferenceForm.IsEqual(hasDescription, LoginForm.DecodeString(1304428002, 1), 256, 328))
            {
                // When the description flag text matches, the description part is built around the
                // tag name.
                hasDescription = LinkClassifier.ReplaceOrJoin(SpiderResponse.DecodeString(1548445367, 8), tagName, MainPresenter.StatusWorker.LookupText(61049810, 8), 362, 381);
            }
            else
            {
                // Fixed text is used otherwise, including when hasDescription is null.
                hasDescription = SpiderResponse.DecodeString(1548444452, 3);
            }

            return string.Concat(new string[]
            {
                MainPresenter.StatusWorker.LookupText(61049827, 5),
                tagName,
                MainPresenter.StatusWorker.LookupText(61049879, 3),
                uriAttName,
                baseAttName,
                MainPresenter.StatusWorker.LookupText(61049823, 5),
                hasDescription
            });
        }

        public static string FormatLink(LinkTag filter)
        {
            if(filter == null)
                return null;

            // Turns the boolean flag into the text form that BuildLinkPreview compares its last
            // argument against.
            return BuildLinkPreview(filter.name, filter.uriAttName, filter.baseAttName
                , filter.hasDescription ? LoginForm.DecodeString(1304428007, 4) : OptionsForm2.DecodeString(708809843, 2));
        }

        #endregion



        // ** methods
        #region Protected methods

        /// <summary>
        /// 释放非受控资源。
        /// </summary>
        /// <param name="disposing">无</param>
        protected override void Dispose(bool disposing)
        {
            // Managed parts are released only when called from Dispose(), not from the finalizer.
            if(disposing)
            {
                if(components != null)
                    SettingsStore.SaveException.DisposeContainer(components, 841, 823);
            }

            base.Dispose(disposing);
        }

        #endregion



        // ** event handler
        #region

        private void _btn_Input_Click(object sender, EventArgs e)
        {
            string message = null;

            // The tag name is checked first, and the else-if means at most one message is shown
            // per click.
            if(PreferenceForm.IsEqual(StreamHelper.TrimText(Authentication.GetControlText(_box_TagName, 575, 561), 986, 1010), SpiderResponse.DecodeString(1548444454, 1), 59, 115))
            {
                message = HelpText;
                ActiveControl = _box_TagName;
            }
            else if(PreferenceForm.IsEqual(StreamHelper.TrimText(Authentication.GetControlText(_box_UriAttName, 530, 540), 586, 610), SpiderResponse.DecodeString(1548444450, 5), 882, 826)
                && !PreferenceForm.IsEqual(FilterRuleCollection.NormalizePath(StreamHelper.TrimText(Authentication.GetControlText(_box_TagName, 1020, 1010), 630, 606), 538, 554), MainPresenter.StatusWorker.LookupText(61049652, 7), 480, 424))
            {
                message = TitleText;
                ActiveControl = _box_UriAttName;
            }

            if(message != null)
            {
                MessageDialog.ShowNotice(this, null, Authentication.GetControlText(this, 483, 493), message, null);
                // Setting DialogResult to None keeps the modal dialog open so the user can correct
                // the input.
                LinkTag.SetDialogResult(this, DialogResult.None, 552, 549);
                // Selecting all the text lets the next keystroke replace the rejected value.
                if(ActiveControl is TextBox)
                    LinkEditorForm.SelectAllText((TextBox)ActiveControl, 315, 361);
                return;
            }

            string name = Authentication.GetControlText(_box_TagName, 728, 726);
            string uriAttName = Authentication.GetControlText(_box_UriAttName, 486, 488);
            string baseAttName = Authentication.GetControlText(_box_BaseAttName, 157, 147);
            bool hasDescription = PreferenceForm.IsEqual(Authentication.GetControlText(_comboBox_HasDes, 918, 920), LoginForm.DecodeString(1304428005, 6), 967, 911);

            // With no tag given, a new LinkTag is built from the raw inputs.
            if(_filter == null)
            {
                _filter = new LinkTag(name, uriAttName, baseAttName, hasDescription);
            }
            else
            {
                _filter.name = name;
                // Only this update branch maps that particular URI attribute text to null. The
                // constructor branch above passes the text as read.
                _filter.uriAttName = uriAttName.Equals(SpiderResponse.DecodeString(1548444449, 6)) ? null : uriAttName;
                _filter.baseAttName = baseAttName;
                _filter.hasDescription = hasDescription;
            }

            // Assigning DialogResult on a modal form closes it. The OK button sets no DialogResult
            // of its own, so reaching this line is the only way that accept closes the form.
            DialogResult = DialogResult.OK;
        }

        private void _btn_Cancel_Click(object sender, EventArgs e)
        {
            // Also set by the button's DialogResult and by CancelButton. No field is written, so
            // the tag stays as it was.
            LinkTag.SetDialogResult(this, DialogResult.Cancel, 255, 242);
        }

        private void _comboBox_HasDes_SelectionChanged(object sender, EventArgs e)
        {
            RefreshPreview();
        }

        private void _box_UriAttName_TextChanged(object sender, EventArgs e)
        {
            RefreshPreview();
        }

        private void _box_BaseAttName_TextChanged(object sender, EventArgs e)
        {
            RefreshPreview();
        }

        private void _box_TagName_TextChanged(object sender, EventArgs e)
        {
            RefreshPreview();
        }

        #endregion
    }
}
