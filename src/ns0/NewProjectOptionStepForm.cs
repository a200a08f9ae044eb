/*
 * Shows one wizard step that offers five project modes as radio buttons, each with a clickable
 * icon. When the wizard advances through imethod_2, the chosen mode is written into the project
 * context held by the owning NewProjectCreatorForm. Several settings are first reset from the
 * creator's other preferences source, then mode-specific defaults are applied, and the updated
 * context is passed on to the preference step. Clicking an icon, or calling method_13 with a mode,
 * checks the matching radio button and immediately runs the creator's Next handler. smethod_0
 * works the other way, turning a stored mode back into its label.
 */
using System;
using System.ComponentModel;
using System.Resources;
using System.Drawing;
using System.Windows.Forms;
using Velrinia.Application.WebSpiderFamily.UserInterface.Model;
using Velrinia.WebSpider;

namespace ns0
{
	public class NewProjectOptionStepForm : UserControl, GInterface9
	{
    /// <summary>
    /// Labels that smethod_0 returns, one per PROJECT_MODE_ENUM value; each matches the Text of the
    /// corresponding radio button set in InitializeComponent.
    /// </summary>
    public static readonly string string_0 = "Copy Web sites for offline browsing";
    public static readonly string string_1 = "Search and download files from Web sites";
    public static readonly string string_2 = "Download files at known addresses";
    public static readonly string string_3 = "Create exact copies or mirrors of Web sites";
    public static readonly string string_4 = "Explore link structures of Web sites";

    internal GroupBox groupBoxProjectOption;
    internal Container container_0;
    internal RadioButton radioButtonCopyWebSites;
    internal RadioButton radioButtonSearchDownloadFiles;
    internal RadioButton radioButtonDownloadFilesAtKnownAdresses;
    internal RadioButton radioButtonCreateWebSiteMirrors;
    internal RadioButton radioButtonExploreWebSiteStructures;
    internal PictureBox pictureBoxExploreWebSiteStructures;
    internal PictureBox pictureBoxCreateWebSiteMirrors;
    internal PictureBox pictureBoxDownloadFilesAtKnownAddresses;
    internal PictureBox pictureBoxSearchDownloadFiles;
    internal PictureBox pictureBoxCopyWebSites;

    /// <summary>
    /// Owning wizard, used for the project context (method_0), the second preferences source
    /// (method_1), other steps (method_3) and its Next button handler.
    /// </summary>
    internal NewProjectCreatorForm newProjectCreatorForm_0;

    /// <summary>
    /// InitializeComponent must run before the tooltip and handler setup, because both read control
    /// fields it creates; in the other order those fields are still null.
    /// </summary>
    public NewProjectOptionStepForm(NewProjectCreatorForm newProjectCreatorForm_1)
    {
        Container container = null;
        this.container_0 = container;
        NewProjectCreatorForm newProjectCreatorForm = newProjectCreatorForm_1;
        this.newProjectCreatorForm_0 = newProjectCreatorForm;
        this.InitializeComponent();
        this.InitializeToolTips();
        this.AttachPictureBoxHandlers();
    }

    private void InitializeToolTips()
    {
        ToolTip toolTip = new ToolTip();
        toolTip.SetToolTip((Control)this.radioButtonCopyWebSites, "Copy Web sites to a local directory for offline browsing.  You can browse the downloaded sites on other backup mediums, such as CDs or DVDs.");
        toolTip.SetToolTip((Control)this.radioButtonSearchDownloadFiles, "Search and download Web site files of certain types, like image, video, audio, and document.");
        toolTip.SetToolTip((Control)this.radioButtonDownloadFilesAtKnownAdresses, "Download files at known Internet addresses with download resumption support.");
        toolTip.SetToolTip((Control)this.radioButtonCreateWebSiteMirrors, "Create exact duplicates or mirrors of Web sites.  The created copies may not be offline browsable.");
        toolTip.SetToolTip((Control)this.radioButtonExploreWebSiteStructures, "Explore link structures of Web sites.  No files will be downloaded.");
    }

    /// <summary>
    /// One delegate serves all five icons; OnProjectOptionSelected tells them apart by sender.
    /// </summary>
    private void AttachPictureBoxHandlers()
    {
        EventHandler onProjectOptionSelected = new EventHandler(this.OnProjectOptionSelected);
        this.pictureBoxCopyWebSites.Click += onProjectOptionSelected;
        this.pictureBoxSearchDownloadFiles.Click += onProjectOptionSelected;
        this.pictureBoxDownloadFilesAtKnownAddresses.Click += onProjectOptionSelected;
        this.pictureBoxCreateWebSiteMirrors.Click += onProjectOptionSelected;
        this.pictureBoxExploreWebSiteStructures.Click += onProjectOptionSelected;
    }

    /// <summary>
    /// Returns the empty string when the context has no PROJECT_MODE property or holds an unlisted
    /// value; e.g. a stored CREATE_WEBSITE_MIRRORS yields string_3. The cast throws
    /// InvalidCastException if the stored object is not a PROJECT_MODE_ENUM.
    /// </summary>
    public static string smethod_0(ProjectContext projectContext_0)
    {
        object obj = projectContext_0.method_3(ProjectContext.ADDITIONAL_PROPERTY_ID_ENUM.PROJECT_MODE);
        if (obj == null)
        {
            return "";
        }
        switch ((ProjectContext.PROJECT_MODE_ENUM)obj)
        {
            case ProjectContext.PROJECT_MODE_ENUM.COPY_WEBSITE_FOR_OFFLINE_BROWSING:
                return NewProjectOptionStepForm.string_0;
            case ProjectContext.PROJECT_MODE_ENUM.CRAWL_WEBSITE_FOR_FILES:
                return NewProjectOptionStepForm.string_1;
            case ProjectContext.PROJECT_MODE_ENUM.DOWNLOAD_FILES_AT_KNOWN_ADDRESSES:
                return NewProjectOptionStepForm.string_2;
            case ProjectContext.PROJECT_MODE_ENUM.CREATE_WEBSITE_MIRRORS:
                return NewProjectOptionStepForm.string_3;
            case ProjectContext.PROJECT_MODE_ENUM.EXPLORE_WEBSITE_STRUCTURES:
                return NewProjectOptionStepForm.string_4;
            default:
                return "";
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.container_0 != null)
        {
            this.container_0.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Five rows spaced 58 pixels apart, each with an icon at x=48 and a radio button at x=92 (y
    /// from 28/36 down to 260/268). Copy Web sites starts checked, and radio buttons sharing the
    /// group box clear one another. Icon images are loaded from resources keyed by control name.
    /// </summary>
    private void InitializeComponent()
    {
        ResourceManager resources = new ResourceManager(typeof(NewProjectOptionStepForm));
        this.groupBoxProjectOption = new GroupBox();
        this.radioButtonExploreWebSiteStructures = new RadioButton();
        this.radioButtonCreateWebSiteMirrors = new RadioButton();
        this.radioButtonDownloadFilesAtKnownAdresses = new RadioButton();
        this.radioButtonSearchDownloadFiles = new RadioButton();
        this.radioButtonCopyWebSites = new RadioButton();
        this.pictureBoxExploreWebSiteStructures = new PictureBox();
        this.pictureBoxCreateWebSiteMirrors = new PictureBox();
        this.pictureBoxDownloadFilesAtKnownAddresses = new PictureBox();
        this.pictureBoxSearchDownloadFiles = new PictureBox();
        this.pictureBoxCopyWebSites = new PictureBox();
        this.groupBoxProjectOption.SuspendLayout();
        this.SuspendLayout();
        this.groupBoxProjectOption.Controls.AddRange(new Control[] { this.radioButtonExploreWebSiteStructures, this.radioButtonCreateWebSiteMirrors, this.radioButtonDownloadFilesAtKnownAdresses, this.radioButtonSearchDownloadFiles, this.radioButtonCopyWebSites, this.pictureBoxExploreWebSiteStructures, this.pictureBoxCreateWebSiteMirrors, this.pictureBoxDownloadFilesAtKnownAddresses, this.pictureBoxSearchDownloadFiles, this.pictureBoxCopyWebSites });
        this.groupBoxProjectOption.FlatStyle = FlatStyle.System;
        this.groupBoxProjectOption.Location = new Point(15, 20);
        this.groupBoxProjectOption.Name = "groupBoxProjectOption";
        this.groupBoxProjectOption.Size = new Size(384, 348);
        this.groupBoxProjectOption.TabIndex = 0;
        this.groupBoxProjectOption.TabStop = false;
        this.groupBoxProjectOption.Text = "Project option";
        this.radioButtonExploreWebSiteStructures.FlatStyle = FlatStyle.System;
        this.radioButtonExploreWebSiteStructures.Location = new Point(92, 268);
        this.radioButtonExploreWebSiteStructures.Name = "radioButtonExploreWebSiteStructures";
        this.radioButtonExploreWebSiteStructures.Size = new Size(268, 23);
        this.radioButtonExploreWebSiteStructures.TabIndex = 13;
        this.radioButtonExploreWebSiteStructures.Text = "Explore link structures of Web sites";
        this.radioButtonCreateWebSiteMirrors.FlatStyle = FlatStyle.System;
        this.radioButtonCreateWebSiteMirrors.Location = new Point(92, 210);
        this.radioButtonCreateWebSiteMirrors.Name = "radioButtonCreateWebSiteMirrors";
        this.radioButtonCreateWebSiteMirrors.Size = new Size(268, 23);
        this.radioButtonCreateWebSiteMirrors.TabIndex = 12;
        this.radioButtonCreateWebSiteMirrors.Text = "Create exact copies or mirrors of Web sites";
        this.radioButtonDownloadFilesAtKnownAdresses.FlatStyle = FlatStyle.System;
        this.radioButtonDownloadFilesAtKnownAdresses.Location = new Point(92, 152);
        this.radioButtonDownloadFilesAtKnownAdresses.Name = "radioButtonDownloadFilesAtKnownAdresses";
        this.radioButtonDownloadFilesAtKnownAdresses.Size = new Size(268, 23);
        this.radioButtonDownloadFilesAtKnownAdresses.TabIndex = 11;
        this.radioButtonDownloadFilesAtKnownAdresses.Text = "Download files at known addresses";
        this.radioButtonSearchDownloadFiles.FlatStyle = FlatStyle.System;
        this.radioButtonSearchDownloadFiles.Location = new Point(92, 94);
        this.radioButtonSearchDownloadFiles.Name = "radioButtonSearchDownloadFiles";
        this.radioButtonSearchDownloadFiles.Size = new Size(268, 23);
        this.radioButtonSearchDownloadFiles.TabIndex = 2;
        this.radioButtonSearchDownloadFiles.Text = "Search and download files from Web sites";
        this.radioButtonCopyWebSites.Checked = true;
        this.radioButtonCopyWebSites.FlatStyle = FlatStyle.System;
        this.radioButtonCopyWebSites.Location = new Point(92, 36);
        this.radioButtonCopyWebSites.Name = "radioButtonCopyWebSites";
        this.radioButtonCopyWebSites.Size = new Size(268, 23);
        this.radioButtonCopyWebSites.TabIndex = 1;
        this.radioButtonCopyWebSites.TabStop = true;
        this.radioButtonCopyWebSites.Text = "Copy Web sites for offline browsing";
        this.pictureBoxExploreWebSiteStructures.Cursor = Cursors.Hand;
        this.pictureBoxExploreWebSiteStructures.Image = (Image)resources.GetObject("pictureBoxExploreWebSiteStructures.Image");
        this.pictureBoxExploreWebSiteStructures.Location = new Point(48, 260);
        this.pictureBoxExploreWebSiteStructures.Name = "pictureBoxExploreWebSiteStructures";
        this.pictureBoxExploreWebSiteStructures.Size = new Size(32, 32);
        this.pictureBoxExploreWebSiteStructures.TabIndex = 9;
        this.pictureBoxExploreWebSiteStructures.TabStop = false;
        this.pictureBoxCreateWebSiteMirrors.Cursor = Cursors.Hand;
        this.pictureBoxCreateWebSiteMirrors.Image = (Image)resources.GetObject("pictureBoxCreateWebSiteMirrors.Image");
        this.pictureBoxCreateWebSiteMirrors.Location = new Point(48, 202);
        this.pictureBoxCreateWebSiteMirrors.Name = "pictureBoxCreateWebSiteMirrors";
        this.pictureBoxCreateWebSiteMirrors.Size = new Size(32, 32);
        this.pictureBoxCreateWebSiteMirrors.TabIndex = 8;
        this.pictureBoxCreateWebSiteMirrors.TabStop = false;
        this.pictureBoxDownloadFilesAtKnownAddresses.Cursor = Cursors.Hand;
        this.pictureBoxDownloadFilesAtKnownAddresses.Image = (Image)resources.GetObject("pictureBoxDownloadFilesAtKnownAddresses.Image");
        this.pictureBoxDownloadFilesAtKnownAddresses.Location = new Point(48, 144);
        this.pictureBoxDownloadFilesAtKnownAddresses.Name = "pictureBoxDownloadFilesAtKnownAddresses";
        this.pictureBoxDownloadFilesAtKnownAddresses.Size = new Size(32, 32);
        this.pictureBoxDownloadFilesAtKnownAddresses.TabIndex = 7;
        this.pictureBoxDownloadFilesAtKnownAddresses.TabStop = false;
        this.pictureBoxSearchDownloadFiles.Cursor = Cursors.Hand;
        this.pictureBoxSearchDownloadFiles.Image = (Image)resources.GetObject("pictureBoxSearchDownloadFiles.Image");
        this.pictureBoxSearchDownloadFiles.Location = new Point(48, 86);
        this.pictureBoxSearchDownloadFiles.Name = "pictureBoxSearchDownloadFiles";
        this.pictureBoxSearchDownloadFiles.Size = new Size(32, 32);
        this.pictureBoxSearchDownloadFiles.TabIndex = 3;
        this.pictureBoxSearchDownloadFiles.TabStop = false;
        this.pictureBoxCopyWebSites.Cursor = Cursors.Hand;
        this.pictureBoxCopyWebSites.Image = (Image)resources.GetObject("pictureBoxCopyWebSites.Image");
        this.pictureBoxCopyWebSites.Location = new Point(48, 28);
        this.pictureBoxCopyWebSites.Name = "pictureBoxCopyWebSites";
        this.pictureBoxCopyWebSites.Size = new Size(32, 32);
        this.pictureBoxCopyWebSites.TabIndex = 0;
        this.pictureBoxCopyWebSites.TabStop = false;
        this.Controls.AddRange(new Control[] { this.groupBoxProjectOption });
        this.Name = "NewProjectOptionStepForm";
        this.Size = new Size(416, 383);
        this.groupBoxProjectOption.ResumeLayout(false);
        this.ResumeLayout(false);
    }

    /// <summary>
    /// Disposes this control when the wizard is done with the step.
    /// </summary>
    public void imethod_7()
    {
        this.Dispose(true);
    }

    /// <summary>
    /// Hands out the group box rather than this UserControl.
    /// </summary>
    public Control imethod_4()
    {
        return (Control)this.groupBoxProjectOption;
    }

    public string imethod_0()
    {
        return "Select the Project Option";
    }

    public string imethod_1()
    {
        return "How would you like to create a new project?";
    }

    public bool imethod_3()
    {
        return true;
    }

    /// <summary>
    /// Runs on advance in a fixed order: configure the starting-address step, reset settings in
    /// method_11, then write the mode and apply its defaults. Because method_11 comes first, the
    /// per-mode methods can override what it copied; reversing them would undo the defaults. The
    /// known-addresses branch calls the creator's method_5 while every other branch calls method_4.
    /// </summary>
    public bool imethod_2()
    {
        if (this.radioButtonDownloadFilesAtKnownAdresses.Checked)
        {
            ((NewProjectStartingAddressStepForm)(object)this.newProjectCreatorForm_0.method_3(NewProjectCreatorForm.GEnum7.const_1)).method_4(NewProjectStartingAddressStepForm.GEnum8.const_1);
        }
        else
        {
            ((NewProjectStartingAddressStepForm)(object)this.newProjectCreatorForm_0.method_3(NewProjectCreatorForm.GEnum7.const_1)).method_4(NewProjectStartingAddressStepForm.GEnum8.const_0);
        }
        this.method_11();
        // Branches are tested in order; the exception is reached only if none of the five buttons
        // is checked.
        if (this.radioButtonCopyWebSites.Checked)
        {
            // When the creator's identifier equals "001", the option's text is shown in a message
            // box and false is returned before any mode is written. The starting-address step and
            // method_11 have already run by that point.
            if (this.newProjectCreatorForm_0.method_1().imethod_15().Equals("001"))
            {
                MessageBox.Show(this, this.radioButtonCopyWebSites.Text, this.newProjectCreatorForm_0.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            this.newProjectCreatorForm_0.method_0().method_4(ProjectContext.ADDITIONAL_PROPERTY_ID_ENUM.PROJECT_MODE, ProjectContext.PROJECT_MODE_ENUM.COPY_WEBSITE_FOR_OFFLINE_BROWSING);
            this.newProjectCreatorForm_0.method_4();
            this.method_6();
        }
        else if (this.radioButtonSearchDownloadFiles.Checked)
        {
            this.newProjectCreatorForm_0.method_0().method_4(ProjectContext.ADDITIONAL_PROPERTY_ID_ENUM.PROJECT_MODE, ProjectContext.PROJECT_MODE_ENUM.CRAWL_WEBSITE_FOR_FILES);
            this.newProjectCreatorForm_0.method_4();
            this.method_7();
        }
        else if (this.radioButtonDownloadFilesAtKnownAdresses.Checked)
        {
            this.newProjectCreatorForm_0.method_0().method_4(ProjectContext.ADDITIONAL_PROPERTY_ID_ENUM.PROJECT_MODE, ProjectContext.PROJECT_MODE_ENUM.DOWNLOAD_FILES_AT_KNOWN_ADDRESSES);
            this.newProjectCreatorForm_0.method_5();
            this.method_8();
        }
        else if (this.radioButtonCreateWebSiteMirrors.Checked)
        {
            this.newProjectCreatorForm_0.method_0().method_4(ProjectContext.ADDITIONAL_PROPERTY_ID_ENUM.PROJECT_MODE, ProjectContext.PROJECT_MODE_ENUM.CREATE_WEBSITE_MIRRORS);
            this.newProjectCreatorForm_0.method_4();
            this.method_9();
        }
        else
        {
            if (!this.radioButtonExploreWebSiteStructures.Checked)
                throw new Exception("Unknown project option!");
            this.newProjectCreatorForm_0.method_0().method_4(ProjectContext.ADDITIONAL_PROPERTY_ID_ENUM.PROJECT_MODE, ProjectContext.PROJECT_MODE_ENUM.EXPLORE_WEBSITE_STRUCTURES);
            this.newProjectCreatorForm_0.method_4();
            this.method_10();
        }
        ((NewProjectPreferenceStepForm)(object)this.newProjectCreatorForm_0.method_3(NewProjectCreatorForm.GEnum7.const_4)).method_1(this.newProjectCreatorForm_0.method_0());
        return true;
    }

    /// <summary>
    /// Intentionally empty.
    /// </summary>
    public void imethod_5()
    {
    }

    /// <summary>
    /// Intentionally empty.
    /// </summary>
    public void imethod_6()
    {
    }

    public void method_2()
    {
        this.newProjectCreatorForm_0.method_0().downloadConstrains.method_2();
    }

    /// <summary>
    /// Builds three extension lists, starting from the MyFavoritesOptions defaults. Any favorite
    /// entry whose category matches replaces its list, and for duplicate categories the last entry
    /// wins. The lists are then registered with new SizeRange values after method_2 has run on the
    /// constraints.
    /// </summary>
    public void method_3()
    {
        string[] strArray1 = MyFavoritesOptions.smethod_1();
        string[] strArray2 = MyFavoritesOptions.smethod_0();
        string[] strArray3 = MyFavoritesOptions.smethod_2();
        DownloadConstrains.FileTypeSizeInfo[] myFavoriteFileTypes = this.newProjectCreatorForm_0.method_1().imethod_30().myFavoritesOptions.myFavoriteFileTypes;
        foreach (DownloadConstrains.FileTypeSizeInfo fileTypeSizeInfo in myFavoriteFileTypes)
        {
            if (fileTypeSizeInfo.category.Equals(DownloadConstrains.Class2.string_0))
                strArray1 = fileTypeSizeInfo.extensions;
            else if (fileTypeSizeInfo.category.Equals(DownloadConstrains.Class2.string_2))
                strArray2 = fileTypeSizeInfo.extensions;
            else if (fileTypeSizeInfo.category.Equals(DownloadConstrains.Class2.string_7))
                strArray3 = fileTypeSizeInfo.extensions;
        }
        // Runs on the download constraints before the three categories are added below.
        this.method_2();
        // Categories are added in the order string_0, string_7, string_2, each paired with the
        // list built for it above.
        this.newProjectCreatorForm_0.method_0().downloadConstrains.method_1(DownloadConstrains.Class2.string_0, strArray1, new SizeRange());
        this.newProjectCreatorForm_0.method_0().downloadConstrains.method_1(DownloadConstrains.Class2.string_7, strArray3, new SizeRange());
        this.newProjectCreatorForm_0.method_0().downloadConstrains.method_1(DownloadConstrains.Class2.string_2, strArray2, new SizeRange());
    }

    public void method_4(bool bool_0)
    {
        // Writes through method_23().method_4(), so that object must not be null.
        this.newProjectCreatorForm_0.method_0().method_23().method_4().shouldLocalizeLinks = bool_0;
    }

    public void method_5()
    {
        this.newProjectCreatorForm_0.method_0().method_23().savePreference.saveMethod = 3;
    }

    /// <summary>
    /// Copy mode uses the favorite file types, turns on link localization and sets saveMethod to 3.
    /// </summary>
    public void method_6()
    {
        this.method_3();
        this.method_4(true);
        this.method_5();
    }

    /// <summary>
    /// Search mode clears the main-server-only flag that method_11 set, skips the favorite file
    /// types, and leaves links unlocalized.
    /// </summary>
    public void method_7()
    {
        this.newProjectCreatorForm_0.method_0().parsingConstrains.isMainServerOnly = false;
        this.method_2();
        this.method_4(false);
    }

    /// <summary>
    /// Known-addresses mode adds nothing, so the values copied in method_11 stand.
    /// </summary>
    public void method_8()
    {
    }

    /// <summary>
    /// Mirror mode matches copy mode except that links are not localized.
    /// </summary>
    public void method_9()
    {
        this.method_3();
        this.method_4(false);
        this.method_5();
    }

    /// <summary>
    /// Explore mode overrides the connection count copied in method_11 with 0.
    /// </summary>
    public void method_10()
    {
        this.method_3();
        this.method_4(false);
        this.newProjectCreatorForm_0.method_0().preferences.downloadPreference.connectionNumber = 0;
    }

    /// <summary>
    /// Sets the main-server-only flag to true and copies saveMethod, connectionNumber and
    /// shouldLocalizeLinks from the second source's preferences into the context. When that
    /// source's method_4() is null, Class10.bool_0 is used for link localization.
    /// </summary>
    public void method_11()
    {
        Preferences preferences = this.newProjectCreatorForm_0.method_0().preferences;
        Preferences subPreferences = this.newProjectCreatorForm_0.method_1().imethod_30().preferences;
        this.newProjectCreatorForm_0.method_0().parsingConstrains.isMainServerOnly = true;
        preferences.savePreference.saveMethod = subPreferences.savePreference.saveMethod;
        preferences.downloadPreference.connectionNumber = subPreferences.downloadPreference.connectionNumber;
        preferences.method_4().shouldLocalizeLinks = subPreferences.method_4() == null ? Class10.bool_0 : subPreferences.method_4().shouldLocalizeLinks;
    }

    /// <summary>
    /// Checks the radio button that matches the clicked icon, then calls Next with null arguments,
    /// so one click both selects and advances. Any other sender throws.
    /// </summary>
    private void OnProjectOptionSelected(object sender, EventArgs e)
    {
        if (sender == (object)this.pictureBoxCopyWebSites)
        {
            this.radioButtonCopyWebSites.Checked = true;
        }
        else if (sender == (object)this.pictureBoxSearchDownloadFiles)
        {
            this.radioButtonSearchDownloadFiles.Checked = true;
        }
        else if (sender == (object)this.pictureBoxDownloadFilesAtKnownAddresses)
        {
            this.radioButtonDownloadFilesAtKnownAdresses.Checked = true;
        }
        else if (sender == (object)this.pictureBoxCreateWebSiteMirrors)
        {
            this.radioButtonCreateWebSiteMirrors.Checked = true;
        }
        else
        {
            if (sender != (object)this.pictureBoxExploreWebSiteStructures)
                throw new Exception("NewProjectOptionStepForm, onProjectOptionSelected() unknown selection exception.");
            this.radioButtonExploreWebSiteStructures.Checked = true;
        }
        this.newProjectCreatorForm_0.buttonNext_Click((object)null, (EventArgs)null);
    }

    /// <summary>
    /// Same as an icon click but driven by a mode value; an unlisted mode throws before Next is
    /// called.
    /// </summary>
    public void method_13(ProjectContext.PROJECT_MODE_ENUM project_MODE_ENUM_0)
    {
        switch ((ProjectContext.PROJECT_MODE_ENUM)project_MODE_ENUM_0)
        {
            case ProjectContext.PROJECT_MODE_ENUM.COPY_WEBSITE_FOR_OFFLINE_BROWSING:
                this.radioButtonCopyWebSites.Checked = true;
                break;
            case ProjectContext.PROJECT_MODE_ENUM.CRAWL_WEBSITE_FOR_FILES:
                this.radioButtonSearchDownloadFiles.Checked = true;
                break;
            case ProjectContext.PROJECT_MODE_ENUM.DOWNLOAD_FILES_AT_KNOWN_ADDRESSES:
                this.radioButtonDownloadFilesAtKnownAdresses.Checked = true;
                break;
            case ProjectContext.PROJECT_MODE_ENUM.CREATE_WEBSITE_MIRRORS:
                this.radioButtonCreateWebSiteMirrors.Checked = true;
                break;
            case ProjectContext.PROJECT_MODE_ENUM.EXPLORE_WEBSITE_STRUCTURES:
                this.radioButtonExploreWebSiteStructures.Checked = true;
                break;
            default:
                throw new Exception("NewProjectOptionStepForm, selectProjectOption() unknown selection exception.");
        }
        this.newProjectCreatorForm_0.buttonNext_Click((object)null, (EventArgs)null);
    }
	}
}
