/*
 * A tabbed user control for editing crawler preferences. Each constructor fills six text fields
 * from decode calls and a five-step thread priority table, clears the component container, stores
 * the preferences of the context or project it is given, then calls BuildLayout. BuildLayout sets
 * up the controls, refreshes the save path, loads preferences, attaches a key filter to six
 * inputs, applies a style and sets focus. ConfigureTabsForMode rebuilds the tab set for the
 * project's mode, and Dispose releases the component container.
 */
namespace Crawler
{
    using System.ComponentModel;
    using System.Threading;
    using System.Web;
    using System.Windows.Forms;
    using Velrinia.Application.WebSpiderFamily.UserInterface.Model;
    using Velrinia.WebSpider;

    public partial class ControlHelpers2 : UserControl, IViewHost
    {
        /// <summary>
        /// These readonly strings are set only in the constructors, which pass different decode
        /// arguments for all of them except DefaultText.
        /// </summary>
        public readonly string CaptionText;
        public readonly string FallbackText;
        public readonly string ErrorMessage;
        public readonly string ErrorTitle;
        public readonly string DefaultText;
        public readonly string CookieAlertText;
        /// <summary>
        /// Ordered from Lowest to Highest, so index 0 is Lowest and index 4 is Highest; unlike the
        /// strings, the array is not readonly and can be replaced.
        /// </summary>
        public ThreadPriority[] PriorityLevels;
        /// <summary>
        /// The new modifier hides the inherited Control.Controls, so inside this class
        /// this.Controls means this holder, not the child control collection.
        /// </summary>
        private new MainPresenter.StatusWorker.PageControls Controls;

        public ControlHelpers2(Velrinia.Application.WebSpiderFamily.UserInterface.Model.ApplicationContext context)
        {
            this.CaptionText = DownloadManager.DecryptString(806474599, 5);
            this.FallbackText = SpiderResponse.DecodeString(1548446097, 1);
            this.ErrorMessage = StringTable.DecodeString(1548164229, 8);
            this.ErrorTitle = StartupController.DecodeString(527355112, 5);
            this.DefaultText = PrivacyPreference.DecodeString(540447093, 2);
            this.CookieAlertText = LoginForm.DecodeString(1304426361, 3);
            this.PriorityLevels = new ThreadPriority[] { ThreadPriority.Lowest, ThreadPriority.BelowNormal, ThreadPriority.Normal, ThreadPriority.AboveNormal, ThreadPriority.Highest };
            {
                Container by = null;
                // Dispose only disposes the container when it is non-null.
                this.Controls.components = by;
                {
                    var @do = context.preferences;
                    // Preferences is assigned before BuildLayout, which runs LoadPreferences.
                    this.Controls.Preferences = @do;
                    this.BuildLayout();
                }
            }
        }

        /// <summary>
        /// Follows the same steps as the other constructor but takes preferences from a project.
        /// </summary>
        public ControlHelpers2(ProjectContext project)
        {
            this.CaptionText = DownloadManager.DecryptString(806474592, 2);
            this.FallbackText = SpiderResponse.DecodeString(1548446098, 2);
            this.ErrorMessage = StringTable.DecodeString(1548164238, 3);
            this.ErrorTitle = StartupController.DecodeString(527355114, 7);
            this.DefaultText = PrivacyPreference.DecodeString(540447093, 2);
            this.CookieAlertText = LoginForm.DecodeString(1304426366, 4);
            this.PriorityLevels = new ThreadPriority[] { ThreadPriority.Lowest, ThreadPriority.BelowNormal, ThreadPriority.Normal, ThreadPriority.AboveNormal, ThreadPriority.Highest };
            {
                Container by = null;
                this.Controls.components = by;
                {
                    var @do = project.preferences;
                    this.Controls.Preferences = @do;
                    this.BuildLayout();
                }
            }
        }

        /// <summary>
        /// InitializeComponent runs first because every later step uses controls that it sets up.
        /// </summary>
        protected void BuildLayout()
        {
            this.InitializeComponent();
            this.RefreshSavePath();
            this.LoadPreferences();
            KeyInputFilter.AttachFilter(this.Controls.inputControl1);
            KeyInputFilter.AttachFilter(this.Controls.inputControl2);
            KeyInputFilter.AttachFilter(this.Controls.inputControl3);
            KeyInputFilter.AttachFilter(this.Controls.inputControl4);
            KeyInputFilter.AttachFilter(this.Controls.inputControl5);
            KeyInputFilter.AttachFilter(this.Controls.inputControl6);
            Velrinia.Tool.Windows.WinXPControlStyle.apply(Utilities.GetControls(this, 0xf0, 0x85));
            this.Controls.initialFocusControl.Select();
        }

        public void ConfigureTabsForMode(ProjectContext project)
        {
            object mode;
            mode = project.GetAdditionalProperty(ProjectContext.ADDITIONAL_PROPERTY_ID_ENUM.PROJECT_MODE);
            // With no mode property set, the tabs are left as they are.
            if (mode == null)
            {
                return;
            }
            // Clearing and re-adding all six tabs means each call starts from the full set in a
            // fixed order, whatever earlier calls removed.
            StreamHelper.ControlCollections.GetTabPages(this.Controls.tabControl, 0x1b4, 0x19b).Clear();
            StreamHelper.ControlCollections.GetTabPages(this.Controls.tabControl, 0x92, 0xbd).AddRange(new TabPage[] { this.Controls.tabPage1, this.Controls.tabPage2, this.Controls.tabPage3, this.Controls.tabPage4, this.Controls.tabPage5, this.Controls.tabPage6 });
            // The cast unboxes, so mode must hold this enum or its underlying type or it throws;
            // any other mode value keeps all six tabs.
            switch ((ProjectContext.PROJECT_MODE_ENUM) mode)
            {
                case ProjectContext.PROJECT_MODE_ENUM.CRAWL_WEBSITE_FOR_FILES:
                    StreamHelper.ControlCollections.GetTabPages(this.Controls.tabControl, 0x64, 0x4b).Remove(this.Controls.tabPage4);
                    break;

                case ProjectContext.PROJECT_MODE_ENUM.DOWNLOAD_FILES_AT_KNOWN_ADDRESSES:
                    // Two tabs are removed here, so four remain: tabPage1, 3, 5 and 6.
                    StreamHelper.ControlCollections.GetTabPages(this.Controls.tabControl, 0xbf, 0x90).Remove(this.Controls.tabPage2);
                    StreamHelper.ControlCollections.GetTabPages(this.Controls.tabControl, 0x252, 0x27d).Remove(this.Controls.tabPage4);
                    break;

                case ProjectContext.PROJECT_MODE_ENUM.CREATE_WEBSITE_MIRRORS:
                    StreamHelper.ControlCollections.GetTabPages(this.Controls.tabControl, 0xd3, 0xfc).Remove(this.Controls.tabPage4);
                    break;

                case ProjectContext.PROJECT_MODE_ENUM.EXPLORE_WEBSITE_STRUCTURES:
                    // Index 1 is tabPage2 at this point. After tabPage1, 3 and 4 are removed,
                    // tabPage2, 5 and 6 remain, and tabPage2 is first.
                    StreamHelper.SelectTab(this.Controls.tabControl, StreamHelper.ControlCollections.GetTabPages(this.Controls.tabControl, 0xc6, 0xe9)[1], 0x87, 0xf4);
                    StreamHelper.ControlCollections.GetTabPages(this.Controls.tabControl, 0x3e4, 0x3cb).Remove(this.Controls.tabPage1);
                    this.Controls.tabControl.TabPages.Remove(this.Controls.tabPage3);
                    this.Controls.tabControl.TabPages.Remove(this.Controls.tabPage4);
                    break;
            }
            // This selects the first remaining tab, for example tabPage1 in website crawl mode or
            // tabPage2 in structure explore mode.
            this.Controls.tabControl.SelectedIndex = 0;
        }

        protected override void Dispose(bool disposing)
        {
            // disposing is true only on an explicit Dispose call, so managed components are not
            // touched during finalization.
            if (disposing && (this.Controls.components != null))
            {
                SettingsStore.SaveException.DisposeContainer(this.Controls.components, 0xf5, 0x8b);
            }
            base.Dispose(disposing);
        }
    }
}
