/*
 * Handles the crawler's File menu and toolbar commands: new window, new, open, recent, close,
 * save, save as and exit. HandleEvent maps each sender to one command. Commands that replace or
 * close the project first ask about unsaved changes, and a cancel or a failed save stops them.
 * Opening reads a ProjectContext from disk, asks for a login when the project has an
 * authentication, and rebuilds the link tree view from its saved level lists. Saving flattens the
 * tree into those lists, writes the file over a temporary backup, and restores the backup if
 * anything throws.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using AxSHDocVw;
using Microsoft.Win32;
using Velrinia.Application.WebSpiderFamily.UserInterface.Model;
using Velrinia.WebSpider;
using ApplicationContext = Velrinia.Application.WebSpiderFamily.UserInterface.Model.ApplicationContext;
using OpenFileDialog = System.Windows.Forms.OpenFileDialog;
using SaveFileDialog = System.Windows.Forms.SaveFileDialog;

namespace Crawler
{
    /// <summary>
    /// Instance methods reach the view through holder.container. Static methods take the view as a
    /// parameter and reach the instance through GetMenuBar().GetFileMenuPresenter() when they need
    /// its strings, DefaultDirectory or SaveProject.
    /// </summary>
    public class MainWindow : IEventSink
    {
        /// <summary>
        /// Body text of the notice shown when OpenProjectFile fails. The constructor builds it once
        /// from a decoded prefix and the application name.
        /// </summary>
        public readonly string MessageCaption;

        /// <summary>
        /// Starting folder for the open and save-as dialogs. It is the base directory with a
        /// decoded suffix appended, and it is created before each dialog is shown.
        /// </summary>
        public readonly string DefaultDirectory;

        /// <summary>
        /// Holds the view that every instance method works through.
        /// </summary>
        private CookieEditDialog.ContainerHolder holder;

        public readonly string ProjectFilter = DownloadManager.DecryptString(806476232, 0);

        /// <summary>
        /// Text of the save-changes prompt in ShowSaveChangesPrompt, read from the presenter that
        /// the menu bar returns.
        /// </summary>
        public readonly string ApplicationTitle = SpiderResponse.DecodeString(1548443695, 1);

        /// <summary>
        /// SaveProjectToFile uses this as the start of its error message. ShowOpenProjectDialog
        /// decodes its own title instead.
        /// </summary>
        public readonly string OpenDialogTitle = StringTable.DecodeString(1548161649, 4);

        public MainWindow(IMainView view)
        {
            this.holder.container = view;

            this.MessageCaption = CollectionHelpers.Concat(ProxyServerOptions.DecryptString(600300675, 5), view.GetApplicationName(), 993, 1017);

            this.DefaultDirectory = AppResources.GetBaseDirectory() + StartupController.DecodeString(527353594, 6);
        }

        /// <summary>
        /// Joins six parts (decoded text, the application name and the project file extension, the
        /// extension twice) into one filter string. The open and save-as dialogs both use it with
        /// filter index 2.
        /// </summary>
        public static string BuildFileFilter(IMainView view)
        {
            string[] values;

            values = new string[6]
            {
                OptionsForm2.DecodeSecondString(338546928, 8),
                view.GetApplicationName(),
                ProxyServerOptions.DecryptString(600300773, 6),
                view.GetProjectFileExtension(),
                StartupController.DecodeString(527353568, 8),
                view.GetProjectFileExtension()
            };
            return FileFilter.JoinLines(values, 57, 46);
        }

        /// <summary>
        /// Compares the sender by reference against menu items and toolbar buttons, which are
        /// fetched from the view on each call. The first match wins, and a sender that matches none
        /// of them is ignored. Toolbar buttons one to five duplicate New, Open, Close, Save and
        /// Save As.
        /// </summary>
        public void HandleEvent(object sender, EventArgs e)
        {
            AppMainMenu menu = holder.container.GetMenuBar();
            NavigationToolBar toolBar = holder.container.GetToolBar();

            if (sender == menu.NewWindowItem)
            {
                this.OpenNewWindow();
            }
            else if (sender == menu.NewProjectItem || sender == toolBar.FirstButton)
            {
                this.StartNewProject();
            }
            else if (sender == menu.OpenProjectItem || sender == toolBar.SecondButton)
            {
                this.ShowOpenProjectDialog();
            }
            else if (sender == menu.CloseProjectItem || sender == toolBar.ThirdButton)
            {
                // Closing from the UI always goes through the save-changes prompt.
                this.TryCloseProject(true);
            }
            else if (sender == menu.SaveProjectItem || sender == toolBar.FourthButton)
            {
                this.SaveProject();
            }
            else if (sender == menu.SaveProjectAsItem || sender == toolBar.FifthButton)
            {
                // Save As passes the current project and crawl controller to the view rather than
                // going through SaveProject.
                SaveProjectAs(holder.container.GetProjectContext(), holder.container.GetCrawlController(), holder.container);
            }
            else if (sender == menu.RecentProjectItem1)
            {
                // Recent items 1 to 4 map to zero-based indexes 0 to 3 of the application
                // context's recent list.
                this.OpenRecentProject(0);
            }
            else if (sender == menu.RecentProjectItem2)
            {
                this.OpenRecentProject(1);
            }
            else if (sender == menu.RecentProjectItem3)
            {
                this.OpenRecentProject(2);
            }
            else if (sender == menu.RecentProjectItem4)
            {
                this.OpenRecentProject(3);
            }
            else if (sender == menu.ExitItem)
            {
                CloseApplication(holder.container);
            }
        }

        public void OpenNewWindow()
        {
            // Starts a separate process from the path DownloadManager returns. The current window
            // and project are left as they are.
            Process.Start(DownloadManager.GetExecutablePath(570, 639));
        }

        /// <summary>
        /// "No" means there is nothing to save. The save prompt appears only when HasProject is true
        /// and the current project is marked modified.
        /// </summary>
        public DialogResult PromptSaveChanges()
        {
            if (!holder.container.HasProject())
                return DialogResult.No;

            if (holder.container.GetProjectContext().isModified)
                return ShowSaveChangesPrompt(holder.container);
            else
                return DialogResult.No;
        }

        /// <summary>
        /// Returns false only when the user cancels or the requested save fails. With prompt set to
        /// false, the project is dropped without asking.
        /// </summary>
        public bool TryCloseProject(bool prompt)
        {
            if (prompt)
            {
                DialogResult dr = this.PromptSaveChanges();
                if (dr == DialogResult.Yes)
                {
                    // Yes means save first. A failed save aborts the close, so unsaved work stays
                    // loaded.
                    if (!this.SaveProject()) return false;
                }
                else if (dr == DialogResult.Cancel)
                {
                    return false;
                }
            }

            holder.container.ShowStatus(HelperMethods.StringResources.ResourceKey12);
            // Hands the view null for all three arguments, which elsewhere are the project, the
            // controller and the download manager.
            holder.container.ProcessProject(null, null, null);

            holder.container.GetBrowser().NavigateHome();
            Job.CollectGarbage(658, 764);

            // Blocks until pending finalizers have run, so whatever follows the close starts after
            // the old project's objects are finalized.
            GC.WaitForPendingFinalizers();
            return true;
        }

        /// <summary>
        /// Uses the same save prompt as TryCloseProject, then stops the running project and opens
        /// the path at index. A null entry from the recent list makes OpenProjectFile return false
        /// without a message.
        /// </summary>
        public void OpenRecentProject(int index)
        {
            DialogResult dr = this.PromptSaveChanges();
            if (dr == DialogResult.Yes)
            {
                if (!this.SaveProject()) return;
            }
            else if (dr == DialogResult.Cancel)
            {
                return;
            }

            string path = holder.container.GetAppContext().GetRecentProject(index);
            holder.container.StopProject();
            // The result is ignored. On success OpenProjectFile has already shown project info and
            // navigated to the save directory.
            this.OpenProjectFile(path);
        }

        /// <summary>
        /// Returns whether the file opened. Pass prompt as false when unsaved changes were already
        /// settled, as ShowOpenProjectDialog does.
        /// </summary>
        public bool LoadProjectFile(string path, bool prompt)
        {
            if (prompt)
            {
                DialogResult dr = this.PromptSaveChanges();
                if (dr == DialogResult.Yes)
                {
                    if (!this.SaveProject()) return false;
                }
                else if (dr == DialogResult.Cancel)
                {
                    return false;
                }
            }

            bool opened = this.OpenProjectFile(path);
            if (opened)
            {
                // Repeats the info display and navigation that OpenProjectFile performed, this
                // time using the view's current project.
                holder.container.ShowProjectInfo();
                holder.container.NavigateTo(holder.container.GetProjectContext().preferences.savePreference.GetSaveDirectory());
            }
            return opened;
        }

        public void ShowOpenProjectDialog()
        {
            DialogResult dr = this.PromptSaveChanges();
            if (dr == DialogResult.Yes)
            {
                if (!this.SaveProject()) return;
            }
            else if (dr == DialogResult.Cancel)
            {
                return;
            }

            // Filter index 2 is one-based in WinForms, so it preselects the second entry of
            // BuildFileFilter's list.
            OpenFileDialog dialog = new OpenFileDialog();

            PreferenceEventHandler.ConfigureFileDialog(dialog, true, 573, 531);
            PreferenceEventHandler.ConfigureFileDialog(dialog, true, 702, 657);
            SystemHelpers.SetCheckPathExists(dialog, true, 423, 416);
            ParsingPreference.SetDefaultExtension(dialog, holder.container.GetProjectFileExtension(), 507, 389);
            SizeRange.SetFileFilter(dialog, BuildFileFilter(holder.container), 944, 938);
            StartupController.SetFilterIndex(dialog, 2, 63, 44);

            string directory = this.DefaultDirectory;
            // The folder is created first so that InitialDirectory points at an existing
            // directory.
            DownloadManager.EnsureDirectory(directory, 302, 288);

            dialog.InitialDirectory = directory;
            dialog.Title = StringTable.DecodeString(1548161539, 5);

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // prompt is false because the save question was answered before the dialog opened.
                this.LoadProjectFile(dialog.FileName, false);
            }
        }

        /// <summary>
        /// Does nothing for a null project. The site authentication and the project authentication
        /// are each handled only if present. CollectLinkStructure calls this before the project is
        /// written.
        /// </summary>
        private static void DecryptAuthentications(ProjectContext project)
        {
            if (project == null)
            {
                return;
            }

            if (project.webAuthentication != null && !project.webAuthentication.IsEncrypted())
            {
                project.webAuthentication.Decrypt();
            }

            if (project.preferences.privacyPreference.projectAuthentication != null && !project.preferences.privacyPreference.projectAuthentication.IsEncrypted())
            {
                project.preferences.privacyPreference.projectAuthentication.Decrypt();
            }
        }

        /// <summary>
        /// Counterpart called from BuildLinkStructureTree after a load and from SaveProjectToFile
        /// after a write. It also does nothing for a null project.
        /// </summary>
        private static void EncryptAuthentications(ProjectContext project)
        {
            if (project == null)
            {
                return;
            }

            if (project.webAuthentication != null && project.webAuthentication.IsEncrypted())
            {
                project.webAuthentication.Encrypt();
            }

            if (project.preferences.privacyPreference.projectAuthentication != null && project.preferences.privacyPreference.projectAuthentication.IsEncrypted())
            {
                project.preferences.privacyPreference.projectAuthentication.Encrypt();
            }
        }

        /// <summary>
        /// A project without a project authentication opens without a login. Otherwise the login
        /// form must close with OK, or OpenProjectFile abandons the load.
        /// </summary>
        protected bool ConfirmAuthentication(ProjectContext project)
        {
            Authentication authentication = project.preferences.privacyPreference.projectAuthentication;
            if (authentication == null)
            {
                return true;
            }

            LoginForm form = new LoginForm(authentication);
            return DownloadPreference.ShowFormDialog(form, holder.container, 13, 54) == DialogResult.OK;
        }

        /// <summary>
        /// linkStructureTreeSave is a list of levels. Level 0 holds the roots, and each item at
        /// level n carries parentIndex, its position within level n-1. Levels are built in order,
        /// so a parent's treeNode exists before its children look it up. For example, a level 1
        /// item with parentIndex 2 goes under the third root. The save and temp directories are
        /// normalized even when there is no saved tree.
        /// </summary>
        protected void BuildLinkStructureTree(ProjectContext project)
        {
            EncryptAuthentications(project);

            if (project.linkStructureTreeSave != null && StringTable.GetListCount(project.linkStructureTreeSave, 127, 5) > 0)
            {
                TreeNodeCollection nodes = CharSearch.GetTreeViewNodes(holder.container.GetTreeView(), 853, 792);
                // Existing view nodes are removed so the loaded tree does not merge with the old
                // one.
                SavePreference.ClearTreeNodes(nodes, 814, 834);

                IEnumerator enumerator = BrowserView.GetItemsEnumerator((ArrayList)CollectionHelpers.GetListItem(project.linkStructureTreeSave, 0, 438, 509), 844, 892);
                try
                {
                    // Level 0 holds the root nodes. They always get image index 0, while deeper
                    // nodes take theirs from GetTreeImageIndex.
                    while (enumerator.MoveNext())
                    {
                        LinkStructureTreeSavedObject item = (LinkStructureTreeSavedObject)enumerator.Current;
                        TreeNode node = new TreeNode(item.job.url, 0, 0);
                        MessageDialog.SetNodeTag(node, item.job, 569, 574);
                        // The node is stored on the job so the next level, and
                        // CollectLinkStructure on save, can find it.
                        item.job.treeNode = node;
                        WindowController.AddNode(nodes, node, 540, 616);
                    }
                }
                finally
                {
                    // Disposes the enumerator when it supports IDisposable, as a foreach loop
                    // would.
                    IDisposable disposable = enumerator as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }

                for (int level = 1; level < project.linkStructureTreeSave.Count; level++)
                {
                    enumerator = BrowserView.GetItemsEnumerator((ArrayList)CollectionHelpers.GetListItem(project.linkStructureTreeSave, level, 719, 644), 501, 453);
                    try
                    {
                        while (enumerator.MoveNext())
                        {
                            LinkStructureTreeSavedObject item = (LinkStructureTreeSavedObject)enumerator.Current;
                            int imageIndex = holder.container.GetTreeImageIndex(item.job);
                            TreeNode node = new TreeNode(item.job.url, imageIndex, imageIndex);
                            MessageDialog.SetNodeTag(node, item.job, 618, 621);
                            item.job.treeNode = node;

                            // Finds the parent in the previous level by position, so every
                            // parentIndex must be in range for that level.
                            ArrayList parents = (ArrayList)CollectionHelpers.GetListItem(project.linkStructureTreeSave, level - 1, 450, 393);
                            LinkStructureTreeSavedObject parent = (LinkStructureTreeSavedObject)CollectionHelpers.GetListItem(parents, item.parentIndex, 47, 100);
                            WindowController.AddNode(ProxySettingsPanel.GetTreeNodes(parent.job.treeNode, 730, 721), node, 268, 376);
                        }
                    }
                    finally
                    {
                        IDisposable disposable = enumerator as IDisposable;
                        if (disposable != null)
                        {
                            disposable.Dispose();
                        }
                    }
                }

                // The level lists are discarded once the tree exists. The tree view stays the only
                // copy until the next save rebuilds them.
                project.linkStructureTreeSave.Clear();
                project.linkStructureTreeSave = null;
            }

            project.preferences.savePreference.saveDirectory = ControlHelpers2.NormalizeDirectoryPath(project.preferences.savePreference.saveDirectory);
            project.preferences.savePreference.tmpDirectory = ControlHelpers2.NormalizeDirectoryPath(project.preferences.savePreference.tmpDirectory);
        }

        /// <summary>
        /// Returns false for a null path, for a declined login, or for any exception. Exceptions
        /// are caught and reported in a notice whose text is MessageCaption.
        /// </summary>
        protected bool OpenProjectFile(string path)
        {
            if (path == null)
            {
                return false;
            }

            try
            {
                // The old project is closed without a prompt, because callers ask before calling
                // this.
                this.TryCloseProject(false);
                holder.container.ShowStatus(HelperMethods.StringResources.ResourceKey10);

                // If the file does not hold a ProjectContext, the cast throws and control goes to
                // the catch below.
                object loaded = SettingsStore.LoadFromFile(path, holder.container.GetApplicationId(), holder.container.GetProductVersion(), true, true);
                ProjectContext project = (ProjectContext)loaded;

                if (!ConfirmAuthentication(project))
                {
                    holder.container.ShowStatus(HelperMethods.StringResources.ResourceKey14);
                    return false;
                }

                BuildLinkStructureTree(project);
                // Loading is not an edit, so isModified is cleared after the tree rebuild has
                // touched the project.
                project.isModified = false;
                project.saveFilePath = path;

                // With autoRunOpenedProject set, the start state comes from GeneralOptions.
                // Otherwise -1 is stored.
                if (holder.container.GetAppContext().generalOptions.autoRunOpenedProject)
                {
                    project.currentState = GeneralOptions.GetStartState(holder.container.GetAppContext().generalOptions.ds);
                }
                else
                {
                    project.currentState = -1;
                }

                // The path joins the recent list only after the login has passed.
                holder.container.GetAppContext().AddRecentProject(path);
                holder.container.ProcessProject(project, null, null);

                holder.container.ShowProjectInfo();
                string saveDirectory = project.GetPreferences().savePreference.GetSaveDirectory();
                // A missing save directory is created so that the browser can navigate to it.
                if (!JobQueue.DirectoryExists(saveDirectory, 360, 376))
                {
                    DownloadManager.EnsureDirectory(saveDirectory, 864, 878);
                }
                holder.container.NavigateTo(saveDirectory);
            }
            catch (Exception)
            {
                holder.container.ShowStatus(HelperMethods.StringResources.ResourceKey14);
                MessageDialog.ShowNotice((IWin32Window)holder.container, MemoryOptions.GetErrorIcon(992, 916), holder.container.GetApplicationName(), this.MessageCaption, (string)null);
                return false;
            }

            return true;
        }

        /// <summary>
        /// The settings dialog opens only after the current project is closed. Cancelling the save
        /// prompt keeps the project and shows no dialog.
        /// </summary>
        public void StartNewProject()
        {
            if (this.TryCloseProject(true))
            {
                SystemHelpers.ShowFormDialog(new ProjectSettingsDialog(holder.container), holder.container, 108, 124);
            }
        }

        /// <summary>
        /// Delegates to the view, passing the view itself as the third argument as well.
        /// </summary>
        public static bool SaveProjectAs(ProjectContext project, CrawlController controller, IMainView view)
        {
            return view.SaveProjectAs(project, controller, view);
        }

        /// <summary>
        /// Shows a save dialog in the presenter's DefaultDirectory, prefilled with the project's
        /// current path. The file is written only on OK, and cancelling returns false.
        /// </summary>
        public static bool PromptSaveProjectAs(ProjectContext project, CrawlController controller, IMainView view)
        {
            SaveFileDialog dialog = new SaveFileDialog();

            PreferenceEventHandler.ConfigureFileDialog(dialog, true, 503, 473);
            // With CreatePrompt false, the dialog does not ask before a new file name is used.
            ViewOptions.SetCreatePrompt(dialog, false, 445, 401);
            ParsingPreference.SetDefaultExtension(dialog, view.GetProjectFileExtension(), 828, 834);
            SizeRange.SetFileFilter(dialog, BuildFileFilter(view), 410, 384);
            StartupController.SetFilterIndex(dialog, 2, 391, 404);

            string directory = view.GetMenuBar().GetFileMenuPresenter().DefaultDirectory;
            DownloadManager.EnsureDirectory(directory, 149, 155);

            PageInfo.SetInitialDirectory(dialog, directory, 902, 954);
            dialog.FileName = project.saveFilePath;
            dialog.Title = MainPresenter.StatusWorker.LookupText(61049908, 1);

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                return SaveProjectToFile(dialog.FileName, project, controller, view);
            }

            return false;
        }

        /// <summary>
        /// Flattens the tree view into linkStructureTreeSave, the level lists that
        /// BuildLinkStructureTree reads back. Level 0 records each root's own index and job. Each
        /// later level records, for every child, the index of its parent in the previous level. For
        /// example, with roots A and B where B has children C and D, level 1 is [(1,C),(1,D)]. The
        /// loop stops at the first level with no children.
        /// </summary>
        protected static void CollectLinkStructure(ProjectContext project, CrawlController controller, IMainView view)
        {
            if (project == null)
            {
                return;
            }

            DecryptAuthentications(project);

            TreeNodeCollection nodes = CharSearch.GetTreeViewNodes(view.GetTreeView(), 569, 628);
            // An empty tree returns here and leaves linkStructureTreeSave as it is.
            if (DictionaryHelper.GetNodeCount(nodes, 152, 213) <= 0)
            {
                return;
            }

            ArrayList topLevel = new ArrayList();
            for (int i = 0; i < DictionaryHelper.GetNodeCount(nodes, 535, 602); i++)
            {
                JobType jobType = (JobType)ListViewHelper.GetNodeTag(FilterRuleCollection.GetTreeNode(nodes, i, 247, 242), 546, 600);
                LinkStructureTreeSavedObject item = new LinkStructureTreeSavedObject(i, jobType);
                MainPresenter.AddToList(topLevel, item, 607, 552);
            }

            // An existing list is cleared and reused. Otherwise a new one is created.
            if (project.linkStructureTreeSave != null)
            {
                CharSearch.ClearList(project.linkStructureTreeSave, 532, 633);
            }
            else
            {
                project.linkStructureTreeSave = new ArrayList();
            }

            MainPresenter.AddToList(project.linkStructureTreeSave, topLevel, 972, 955);

            ArrayList parents = topLevel;
            while (true)
            {
                ArrayList children = new ArrayList();

                for (int parentIndex = 0; parentIndex < parents.Count; parentIndex++)
                {
                    TreeNode parentNode = ((LinkStructureTreeSavedObject)CollectionHelpers.GetListItem(parents, parentIndex, 244, 191)).job.treeNode;
                    // A parent without a node is skipped, so its children are not collected.
                    // parentIndex still counts it, which keeps the indexes aligned with the
                    // previous level.
                    if (parentNode == null)
                    {
                        continue;
                    }

                    IEnumerator enumerator = SettingsForm.GetNodeEnumerator(ProxySettingsPanel.GetTreeNodes(parentNode, 585, 578), 805, 815);
                    try
                    {
                        while (enumerator.MoveNext())
                        {
                            TreeNode childNode = (TreeNode)enumerator.Current;
                            LinkStructureTreeSavedObject child = new LinkStructureTreeSavedObject(parentIndex, (JobType)ListViewHelper.GetNodeTag(childNode, 954, 960));
                            children.Add(child);
                        }
                    }
                    finally
                    {
                        IDisposable disposable = enumerator as IDisposable;
                        if (disposable != null)
                        {
                            disposable.Dispose();
                        }
                    }
                }

                if (children.Count == 0)
                {
                    return;
                }

                project.linkStructureTreeSave.Add(children);
                parents = children;
            }
        }

        /// <summary>
        /// Returns false for a null path or project and on any failure. An existing file is first
        /// moved to a unique backup name, and the backup is deleted only after the write succeeds.
        /// If anything throws, the file at path is deleted and the backup is moved back, and the
        /// notice includes any error from that restore.
        /// </summary>
        public static bool SaveProjectToFile(string path, ProjectContext project, CrawlController controller, IMainView view)
        {
            if (path == null || project == null)
            {
                return false;
            }

            ApplicationContext appContext = view.GetAppContext();
            string backupPath = null;

            try
            {
                string previousStatus = view.GetStatusBarText();
                view.ShowStatus(HelperMethods.StringResources.ResourceKey11);

                if (HelperMethods.FileExists(path, 895, 847))
                {
                    string backupName = DownloadWorker.MakeUniqueFileName(path);
                    FileFilter.MoveFile(path, backupName, 706, 699);
                    backupPath = backupName;
                }

                bool suspended = false;
                // A project with an active job is set to state 1 through ProcessProject before
                // writing, and to state 2 afterwards. suspended records that this happened.
                if (project.HasActiveJobState())
                {
                    project.currentState = 1;
                    view.ProcessProject(project, controller, view.GetDownloadManager());
                    suspended = true;
                    view.ShowStatus(HelperMethods.StringResources.ResourceKey11);
                }

                // Must run before SaveToFile so that the tree's level lists are part of the object
                // that is written.
                CollectLinkStructure(project, controller, view);
                appContext.AddRecentProject(path);
                SettingsStore.SaveToFile(path, project, view.GetApplicationId(), view.GetProductVersion());

                if (backupPath != null)
                {
                    // The backup is removed only after SaveToFile has returned without throwing.
                    LinkFilter.DeleteFile(backupPath, 958, 957);
                }

                // The level lists are dropped after writing, and the tree view still holds the
                // structure.
                if (project.linkStructureTreeSave != null)
                {
                    CharSearch.ClearList(project.linkStructureTreeSave, 727, 698);
                    project.linkStructureTreeSave = null;
                }

                project.isModified = false;
                project.saveFilePath = path;
                EncryptAuthentications(project);

                if (suspended)
                {
                    // After the project is resumed it is marked modified again, even though the
                    // file was just written.
                    project.currentState = 2;
                    view.ProcessProject(project, controller, view.GetDownloadManager());
                    project.isModified = true;
                }

                // The status text captured before saving is restored only on the success path.
                view.ShowStatus(previousStatus);
            }
            catch (Exception ex)
            {
                MainWindow fileMenu = view.GetMenuBar().GetFileMenuPresenter();
                string restoreError = null;
                if (backupPath != null)
                {
                    try
                    {
                        // Removes whatever the failed write left at path before the backup is
                        // moved back. No restore happens when no file existed beforehand.
                        LinkFilter.DeleteFile(path, 115, 112);
                        FileFilter.MoveFile(backupPath, path, 859, 802);
                    }
                    catch (Exception restoreException)
                    {
                        restoreError = DownloadConstrains.GetExceptionMessage(restoreException, 636, 594);
                    }
                }

                // The message joins the presenter's OpenDialogTitle, decoded text and the
                // exception message.
                MessageDialog.ShowNotice((IWin32Window)view, SystemIcons.Error, view.GetApplicationName(), fileMenu.OpenDialogTitle + MainPresenter.StatusWorker.LookupText(61049875, 7) + ex.Message, restoreError);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the view's result. TryCloseProject and the other prompts use it to abort when a
        /// save fails.
        /// </summary>
        public bool SaveProject()
        {
            return holder.container.SaveProject();
        }

        /// <summary>
        /// A project with no path yet, or whose extension matches the decoded string, goes through
        /// SaveProjectAs. Any other path is written in place.
        /// </summary>
        public bool SaveCurrentProject()
        {
            string path = holder.container.GetProjectContext().saveFilePath;

            // The path is trimmed before the comparison.
            if (path == null || PreferenceForm.IsEqual(StreamHelper.TrimText(path, 764, 724), SpiderResponse.DecodeString(1548444453, 2), 889, 817))
            {
                return SaveProjectAs(holder.container.GetProjectContext(), holder.container.GetCrawlController(), holder.container);
            }

            return SaveProjectToFile(path, holder.container.GetProjectContext(), holder.container.GetCrawlController(), holder.container);
        }

        /// <summary>
        /// Callers treat Yes as save first, Cancel as abort, and any other result as continuing
        /// without saving.
        /// </summary>
        public static DialogResult ShowSaveChangesPrompt(IMainView view)
        {
            return MessageDialog.Show((IWin32Window)view, (Icon)null, view.GetApplicationName(), view.GetMenuBar().GetFileMenuPresenter().ApplicationTitle, (string)null, LoginForm.DecodeString(1304427701, 3), DownloadManager.DecryptString(806476274, 4), true);
        }

        /// <summary>
        /// Asks to save only when a modified project exists. The prompt is skipped when
        /// currentState is 6 and autoExitProgramOnCompletion is on. Returns false if the user
        /// cancels or the save fails. Otherwise it stops the project, stores the window placement,
        /// saves the application context and exits the message loop.
        /// </summary>
        public static bool CloseApplication(IMainView view)
        {
            ApplicationContext appContext = view.GetAppContext();
            ProjectContext project = view.GetProjectContext();

            if (project != null && project.isModified && !(project.currentState == 6 && appContext.generalOptions.autoExitProgramOnCompletion))
            {
                DialogResult dr = ShowSaveChangesPrompt(view);
                if (dr == DialogResult.Yes)
                {
                    if (!view.GetMenuBar().GetFileMenuPresenter().SaveProject()) return false;
                }
                else if (dr == DialogResult.Cancel)
                {
                    return false;
                }
            }

            view.StopProject();
            // Placement is stored only when the view is a real Form. It is passed on through
            // SaveApplicationContext before the message loop ends.
            if ((object)view is Form)
            {
                appContext.windowPosition = WebRequestCreator.GetFormLocation((Form)(object)view, 343, 325);
                appContext.windowSize = MyFavoritesOptions.GetFormSize((Form)(object)view, 20, 28);
                appContext.windowState = BrowserView.GetWindowState((Form)(object)view, 457, 505);
            }

            view.SaveApplicationContext(appContext);
            System.Windows.Forms.Application.Exit();
            return true;
        }

        internal static void SetControlLocation(Control control, Point location, int key1, int key2)
        {
            control.Location = location;
        }

        internal static string ReadStringBuilder(StringBuilder builder, int key1, int key2)
        {
            return builder.ToString();
        }

        /// <summary>
        /// Forwards to RegistryKey.DeleteValue. With throwOnMissingValue true, a missing value name
        /// throws ArgumentException.
        /// </summary>
        internal static void DeleteRegistryValue(RegistryKey key, string name, bool throwOnMissingValue, int key1, int key2)
        {
            key.DeleteValue(name, throwOnMissingValue);
        }

        internal static void SetListBorderStyle(ListView listView, BorderStyle borderStyle, int key1, int key2)
        {
            listView.BorderStyle = borderStyle;
        }

        internal static void NavigateToSearch(AxWebBrowser browser, int key1, int key2)
        {
            // GoSearch sends the hosted browser control to its search page.
            browser.GoSearch();
        }
    }
}
