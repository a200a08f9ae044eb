/*
 * Handles the File menu and toolbar commands (new, open, close, save, save as, recent projects,
 * exit) for the main window passed in as mainApp. actionPerformed routes each sender to a handler,
 * and every handler that replaces the working project first asks whether to save unsaved changes.
 * Opening deserializes a ProjectContext, asks for a password if one is set, decrypts its
 * credentials and rebuilds the link tree from its saved levels. Saving reverses those steps: it
 * encrypts the credentials, flattens the tree into levels, serializes the context and then
 * decrypts the credentials again. Saving also backs up any existing file and restores it if the
 * save fails.
 */
using System;
using System.Collections;
using System.Security;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;

using Velrinia.Application.WebSpiderFamily.UserInterface.View;
using Velrinia.Application.WebSpiderFamily.UserInterface.Model;
using Velrinia.Application.WebSpiderFamily.ProjectObject;
using Velrinia.Application.WebSpiderFamily.UserInterface.Controller;
using Velrinia.WebSpider;
using Velrinia.Utility.Data;
using Velrinia.Utility.Time;
using Velrinia;
using ApplicationContext = Velrinia.Application.WebSpiderFamily.UserInterface.Model.ApplicationContext;

namespace Velrinia.Application.WebSpiderFamily.UserInterface.Controller {
	public class FileActions : IActionListener{
		public readonly string MSG_REMIND_SAVING = "Do you want to save the changes to this project?";
		public const string MSG_FUNCTION_FOR_FULL_VERSION_ONLY = "Sorry, this function is available to registered users only.";
		public readonly string MSG_ERROR_OPEN;
		public readonly string MSG_ERROR_SAVE = "An error occurred in saving this project.";

		public readonly string DEFAULT_PROJECT_FILE_SAVE_DIRECTORY;

		private IWebSpiderFamilyMember mainApp;
		public FileActions(IWebSpiderFamilyMember mainApp){
			this.mainApp = mainApp ;

			// Built here rather than inline because it needs the application name from mainApp.
			MSG_ERROR_OPEN = mainApp.getApplicationName() + " cannot open this file.  Please make sure that the file is not corrupted and has the right format for this program.";

			// Used as the starting folder for the open and save dialogs, which create it first if
			// it is missing.
			DEFAULT_PROJECT_FILE_SAVE_DIRECTORY = WebsiteRipperCopier.getApplicationDataDirectoryPath() + @"\Projects";
		}
		/// <summary>
		/// Produces two filter pairs, for example "All Files (*.*)|*.*|X Project Files
		/// (*.prj)|*.prj" for app name X and extension prj. The dialogs use FilterIndex 2, which
		/// selects the project-file pair because the index is 1-based.
		/// </summary>
		public static string getFileDialogFilterStr(IWebSpiderFamilyMember mainApp){
			return "All Files (*.*)|*.*|" + mainApp.getApplicationName() + " Project Files (*." + mainApp.getProjectFileExtension() + @")|*." + mainApp.getProjectFileExtension();
		}

		/// <summary>
		/// Compares the sender with each known menu item and toolbar button by reference; the first
		/// match runs its handler and returns, and any other sender is ignored.
		/// </summary>
		public void actionPerformed(object sender, EventArgs args){
			MenuBarView menuBarView = mainApp.getMenuBarView();
			ToolBarView toolBarView = mainApp.getToolBarView();

			if(sender == menuBarView.menuItemNewWindow){
				this.handleCommandNewWindow();
				return;
			}
			if(sender == menuBarView.menuItemNewProject || sender == toolBarView.toolBarButtonNew){
				this.handleCommandNewProject();
				return;
			}
			if(sender == menuBarView.menuItemOpenProject || sender == toolBarView.toolBarButtonOpen){
				this.handleCommandOpenProject();
				return;
			}
			if(sender == menuBarView.menuItemCloseProject || sender == toolBarView.toolBarButtonClose){
				this.handleCommandCloseProject(true);
				return;
			}
			if(sender == menuBarView.menuItemSaveProject || sender == toolBarView.toolBarButtonSave){
				this.handleCommandSaveProject();		
				return;
			}
			if(sender == menuBarView.menuItemSaveProjectAs || sender == toolBarView.toolBarButtonSaveAs){
				FileActions.handleCommandSaveProjectAs(((IWebSpider)mainApp).getProjectContext(), ((IWebSpider)mainApp).getParsingController(), mainApp);
				return;
			}			
			// The four recent-project menu items map to recent-list indices 0 through 3.
			if(sender == menuBarView.menuItemProjectPath1){
				this.handleCommandProjectPath(0);
				return;
			}
			if(sender == menuBarView.menuItemProjectPath2){
				this.handleCommandProjectPath(1);
				return;
			}
			if(sender == menuBarView.menuItemProjectPath3){
				this.handleCommandProjectPath(2);
				return;
			}
			if(sender == menuBarView.menuItemProjectPath4){
				this.handleCommandProjectPath(3);
				return;
			}
			if(sender == menuBarView.menuItemExit){
				FileActions.handleCommandExit(mainApp);
				return;
			}
		}
		public void handleCommandNewWindow(){
			// Starts a separate process of the same executable rather than opening another form in
			// this process.
			Process.Start(System.Windows.Forms.Application.ExecutablePath);
		}
		/// <summary>
		/// Returns No when there is no working project or it has no unsaved changes, so callers go
		/// ahead without prompting. Otherwise it returns the user's Yes, No or Cancel.
		/// </summary>
		public System.Windows.Forms.DialogResult remindSavingWorkingProject(){
			if(mainApp.isWorkingProjectExisted() && ((IWebSpider)mainApp).getProjectContext().isModified){
				System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show((IWin32Window)mainApp, MSG_REMIND_SAVING, mainApp.getApplicationName(), System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Exclamation);
				return result;
			}
			return System.Windows.Forms.DialogResult.No;
		}
		/// <summary>
		/// Returns false, leaving the project open, when the user cancels or the requested save
		/// fails. Pass false when the caller has already asked about saving.
		/// </summary>
		public bool handleCommandCloseProject(bool shouldRemindSave){
			if(shouldRemindSave){
				System.Windows.Forms.DialogResult result = remindSavingWorkingProject();
				if(result == System.Windows.Forms.DialogResult.Yes){
					if(!this.handleCommandSaveProject()){
						return false;
					}
				}else if(result == System.Windows.Forms.DialogResult.Cancel){
					return false;
				}
			}

			mainApp.displayStatusMsg("Closing project, please wait...");

			((IContextUpdater)mainApp).updateContexts(null, null, null);

			mainApp.getWebBrowser().gotoDefaultPage();

			// Forces a collection after dropping the project so its memory is reclaimed before
			// another project is loaded.
			System.GC.Collect();
			System.GC.WaitForPendingFinalizers();
			return true;
		}
		public void handleCommandProjectPath(int pathIndex){
			System.Windows.Forms.DialogResult result = remindSavingWorkingProject();
			if(result == System.Windows.Forms.DialogResult.Yes){
				this.handleCommandSaveProject();
			}else if(result == System.Windows.Forms.DialogResult.Cancel){
				return;
			}

			// Stops any running project before openProject, which closes the current one and loads
			// the selected path; a null path makes openProject return false.
			string projectPath = mainApp.getApplicationContext().getRecentProject(pathIndex);

			mainApp.stopCurrentRunningProject();
			this.openProject(projectPath);			
		}
		/// <summary>
		/// shouldRemindSave is false when the caller has already asked, as the parameterless
		/// overload does after its own reminder.
		/// </summary>
		public bool handleCommandOpenProject(string projectPath, bool shouldRemindSave){
			System.Windows.Forms.DialogResult result;
			if(shouldRemindSave){
				result= remindSavingWorkingProject();
				if(result == System.Windows.Forms.DialogResult.Yes){
					if(!this.handleCommandSaveProject()){
						return false;
					}
				}else if(result == System.Windows.Forms.DialogResult.Cancel){
					return false;
				}
			}
			bool res;
			if(res = this.openProject(projectPath)){
				mainApp.viewProjectInfo();

				mainApp.setBrowserAddress(((IWebSpider)mainApp).getProjectContext().preferences.savePreference.getSaveDirectory());
			}
			return res;
		}
		public void handleCommandOpenProject(){
			System.Windows.Forms.DialogResult result = remindSavingWorkingProject();
			if(result == System.Windows.Forms.DialogResult.Yes){
				this.handleCommandSaveProject();
			}else if(result == System.Windows.Forms.DialogResult.Cancel){
				return;
			}
			System.Windows.Forms.OpenFileDialog fileDialog = new System.Windows.Forms.OpenFileDialog();

			fileDialog.AddExtension = true;
			fileDialog.CheckFileExists = true;
			fileDialog.CheckPathExists = true;
			fileDialog.DefaultExt = mainApp.getProjectFileExtension();
			fileDialog.Filter = getFileDialogFilterStr(this.mainApp);
			// 1-based index, so the project-file filter is preselected instead of All Files.
			fileDialog.FilterIndex = 2;
			string initialDirPath = DEFAULT_PROJECT_FILE_SAVE_DIRECTORY;
			Directory.CreateDirectory(initialDirPath);
			fileDialog.InitialDirectory = initialDirPath;
			fileDialog.Title = "Open Project";
			result = fileDialog.ShowDialog();
			if(result == System.Windows.Forms.DialogResult.OK){
				// The reminder already ran above, so it is not repeated.
				this.handleCommandOpenProject(fileDialog.FileName, false);
			}
		}
		/// <summary>
		/// Checks each credential's encrypted flag first, so calling this twice does not encrypt
		/// twice. It runs before serialization so credentials are written in encrypted form.
		/// </summary>
		private static void encryptCurrentContextAuthenticationData(ProjectContext projectContext){
			if(projectContext == null){
				return;
			}
			if(projectContext.webAuthentication != null && !projectContext.webAuthentication.getIsEncrypted()){
				projectContext.webAuthentication.encrypt();
			}
			if(projectContext.preferences.privacyPreference.projectAuthentication != null && !projectContext.preferences.privacyPreference.projectAuthentication.getIsEncrypted()){
				projectContext.preferences.privacyPreference.projectAuthentication.encrypt();
			}
		}
		/// <summary>
		/// The counterpart of encryptCurrentContextAuthenticationData; it is skipped for
		/// credentials that are already plain, so the in-memory context holds decrypted values
		/// after opening or saving.
		/// </summary>
		private static void decryptCurrentContextAuthenticationData(ProjectContext projectContext){
			if(projectContext == null){
				return;
			}
			if(projectContext.webAuthentication != null && projectContext.webAuthentication.getIsEncrypted()){
				projectContext.webAuthentication.decrypt();
			}
			if(projectContext.preferences.privacyPreference.projectAuthentication != null && projectContext.preferences.privacyPreference.projectAuthentication.getIsEncrypted()){
				projectContext.preferences.privacyPreference.projectAuthentication.decrypt();
			}
		}
		/// <summary>
		/// Returns false only when the project has password protection and the password form does
		/// not end with OK.
		/// </summary>
		protected bool preOpenProject(ProjectContext cc){
			Authentication auth = cc.preferences.privacyPreference.projectAuthentication;
			if(auth == null){//no password protection
				return true;
			}
			ProjectAuthenticationForm projPasswordForm = new ProjectAuthenticationForm(auth);
			DialogResult result = projPasswordForm.ShowDialog((IWin32Window)mainApp);
			if(result == DialogResult.OK){
				return true;
			}
			return false;
		}
		protected void postOpenProject(ProjectContext cc){
			decryptCurrentContextAuthenticationData(cc);

			// linkStructureTreeSave holds one ArrayList per tree depth. In level 0 each entry
			// holds its own index; in deeper levels the entry's parentIndex points into the
			// previous level. For example, roots A and B, with A having children A1 and A2 and B
			// having child B1, give level 1 = [(0,A1),(0,A2),(1,B1)].
			if(cc.linkStructureTreeSave != null && cc.linkStructureTreeSave.Count > 0){
				System.Windows.Forms.TreeNodeCollection treeNodes = mainApp.getLinkStructureTree().Nodes;
				treeNodes.Clear();
				//initial tree view
				foreach(LinkStructureTreeSavedObject tso in (ArrayList)cc.linkStructureTreeSave[0]){
					System.Windows.Forms.TreeNode node = new System.Windows.Forms.TreeNode(tso.job.url, 0, 0);
					(node).Tag = tso.job;
					tso.job.treeNode = node;
					treeNodes.Add(node);
				}
				for(int i=1; i<cc.linkStructureTreeSave.Count; i++){
					foreach(LinkStructureTreeSavedObject tso in (ArrayList)cc.linkStructureTreeSave[i]){
						int imageIndex = mainApp.getJobImageIndex(tso.job);
						System.Windows.Forms.TreeNode node = new System.Windows.Forms.TreeNode(tso.job.url, imageIndex, imageIndex);
						node.Tag = tso.job;
						tso.job.treeNode = node;
						((LinkStructureTreeSavedObject)((ArrayList)cc.linkStructureTreeSave[i-1])[tso.parentIndex]).job.treeNode.Nodes.Add(node);
					}
				}
				// The flattened levels are only needed for serialization, so they are dropped once
				// the tree is rebuilt.
				cc.linkStructureTreeSave.Clear();
				cc.linkStructureTreeSave = null;
			}
			// Both directories are passed through getAdjustDirectoryPath after loading.
			cc.preferences.savePreference.saveDirectory = NewProjectPreferenceStepForm.getAdjustDirectoryPath(cc.preferences.savePreference.saveDirectory);
			cc.preferences.savePreference.tmpDirectory = NewProjectPreferenceStepForm.getAdjustDirectoryPath(cc.preferences.savePreference.tmpDirectory);
		}
		protected bool openProject(string path){
			if(path == null){
				return false;
			}
			try{
				// Closes without a reminder because every caller has already asked about saving.
				this.handleCommandCloseProject(false);

				mainApp.displayStatusMsg("Opening project, please wait...");

				// Any failure here, an invalid cast, or a failure in the steps below is caught
				// below and reported as an open error.
				object obj = Serialization.deserialize(path, mainApp.getApplicationId(), mainApp.getProductVersion(), true, true);
				ProjectContext loadedContext = (ProjectContext)obj;
				if(!this.preOpenProject(loadedContext)){
					mainApp.displayStatusMsg("Unable to open the file.");
					return false;
				}
				postOpenProject(loadedContext);
			
				loadedContext.isModified = false;
				loadedContext.saveFilePath = path;
				// The state is set from the autoRunOpenedProject option: 0 when it is on and -1
				// when it is off.
				if(mainApp.getApplicationContext().generalOptions.autoRunOpenedProject){
					loadedContext.currentState = 0;
				}else{
					loadedContext.currentState = -1;
				}
				mainApp.getApplicationContext().addRecentProject(path);				

				((IContextUpdater)mainApp).updateContexts(loadedContext, null, null);

				mainApp.viewProjectInfo();

				// Creates the save directory if needed so the browser can be pointed at it.
				string saveDir = loadedContext.getPreferences().savePreference.getSaveDirectory();
				if(!Directory.Exists(saveDir)){
					Directory.CreateDirectory(saveDir);
				}
				mainApp.setBrowserAddress(saveDir);
			}catch(Exception){
				mainApp.displayStatusMsg("Unable to open the file.");

				MessageBox.Show((IWin32Window)mainApp, MSG_ERROR_OPEN + "\n\n", mainApp.getApplicationName());

				return false;
			}
			return true;
		}
		public void handleCommandNewProject(){
			// Stops here if the user cancels the save prompt or the save fails, so the creator
			// form never opens over an unsaved project.
			if(!this.handleCommandCloseProject(true)){
				return;
			}
			NewProjectCreatorForm projectCreatorForm = new NewProjectCreatorForm(mainApp);
			projectCreatorForm.ShowDialog((IWin32Window)mainApp);

		}
		/// <summary>
		/// Delegates to mainApp, which decides how Save As is carried out;
		/// handleCommandSaveProjectAsFullVersion is the dialog-based implementation.
		/// </summary>
		public static bool handleCommandSaveProjectAs(ProjectContext projectContext, ParsingController parsingController, IWebSpiderFamilyMember mainApp){
			return mainApp.handleCommandSaveProjectAs(projectContext, parsingController, mainApp);
		}
		public static bool handleCommandSaveProjectAsFullVersion(ProjectContext projectContext, ParsingController parsingController, IWebSpiderFamilyMember mainApp){
			ApplicationContext applicationContext = mainApp.getApplicationContext();
			SaveFileDialog fileDialog = new SaveFileDialog();

			fileDialog.AddExtension = true;
			fileDialog.CreatePrompt = false;
			fileDialog.DefaultExt = mainApp.getProjectFileExtension();
			fileDialog.Filter = getFileDialogFilterStr(mainApp);
			fileDialog.FilterIndex = 2;
			string initialDirPath = mainApp.getMenuBarView().getFileActions().DEFAULT_PROJECT_FILE_SAVE_DIRECTORY;
			Directory.CreateDirectory(initialDirPath);
			fileDialog.InitialDirectory = initialDirPath;
			// Prefills the dialog with the project's current path, which is null for a project
			// that has never been saved.
			fileDialog.FileName = projectContext.saveFilePath;
			fileDialog.Title = "Save Project";
			DialogResult result = fileDialog.ShowDialog();
			if(result == DialogResult.OK){
				if(saveProject(fileDialog.FileName, projectContext, parsingController, mainApp)){
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Flattens the link tree breadth-first into projectContext.linkStructureTreeSave using the
		/// level format that postOpenProject reads. Each child entry records its parent's index i
		/// in the previous level.
		/// </summary>
		protected static void preSaveProject(ProjectContext projectContext, ParsingController parsingController, IWebSpiderFamilyMember mainApp){
			if(projectContext == null){
				return;
			}
			encryptCurrentContextAuthenticationData(projectContext);
			//
			System.Windows.Forms.TreeNodeCollection nodes = mainApp.getLinkStructureTree().Nodes;
			if(nodes.Count > 0){
				ArrayList root = new ArrayList();
				for(int i=0; i<nodes.Count; i++){
					JobType job = (JobType)nodes[i].Tag;
					LinkStructureTreeSavedObject tso = new LinkStructureTreeSavedObject(i, job);
					root.Add(tso);
				}
				if(projectContext.linkStructureTreeSave == null){
					projectContext.linkStructureTreeSave = new ArrayList();
				}else{
					projectContext.linkStructureTreeSave.Clear();
				}
				projectContext.linkStructureTreeSave.Add(root);

				ArrayList parentLTSObjs = root;
				// Walks one depth at a time and stops at the first level that has no children.
				while(true){
					ArrayList childLTSObjs = new ArrayList();
					for(int i=0; i<parentLTSObjs.Count; i++){
						System.Windows.Forms.TreeNode parentNode = ((LinkStructureTreeSavedObject)parentLTSObjs[i]).job.treeNode ;
						// A job without a tree node contributes no children, but the indices of
						// the entries after it still line up with parentLTSObjs.
						if(parentNode == null){
							continue;
						}
						foreach(System.Windows.Forms.TreeNode node in parentNode.Nodes){
							LinkStructureTreeSavedObject tso = new LinkStructureTreeSavedObject(i, (JobType)node.Tag);
							childLTSObjs.Add(tso);
						}
					}
					if(childLTSObjs.Count == 0){
						break;
					}
					projectContext.linkStructureTreeSave.Add(childLTSObjs);
					parentLTSObjs = childLTSObjs;
				}
			}
		}		
		public static bool saveProject(string path, ProjectContext projectContext, ParsingController parsingController, IWebSpiderFamilyMember mainApp){
			if(path == null || projectContext == null){
				return false;
			}
			ApplicationContext applicationContext = mainApp.getApplicationContext();
			string uniqueBackupPath = null;
			try{
				string statusMsg = mainApp.getStatusMsg();
				mainApp.displayStatusMsg("Saving project, please wait...");

				// Moves the existing file to a unique backup name so that a failed write can be
				// rolled back in the catch block.
				if(File.Exists(path)){
					uniqueBackupPath = Downloader.getUniqueFileNameUniversal(path);
					File.Move(path, uniqueBackupPath);
				}
				bool shouldResumeRunning = false;
				// A running project has its state set to 1 and pushed to the controllers before
				// serialization, and is set to 2 and pushed again afterwards.
				if(projectContext.isRunning()){
					projectContext.currentState = 1;
					((IContextUpdater)mainApp).updateContexts(projectContext, parsingController, ((IWebSpider)mainApp).getDownloadController());

					shouldResumeRunning= true;
					mainApp.displayStatusMsg("Saving project, please wait...");
				}
				preSaveProject(projectContext, parsingController, mainApp);

				applicationContext.addRecentProject(path);
				// The credentials were encrypted in preSaveProject, so they are written in
				// encrypted form; they are decrypted again below.
				Serialization.serialize(path, projectContext, mainApp.getApplicationId(), mainApp.getProductVersion());
				// The backup is removed only after the new file has been written successfully.
				if(uniqueBackupPath != null){
					File.Delete(uniqueBackupPath);
				}
				if(projectContext.linkStructureTreeSave != null){
					projectContext.linkStructureTreeSave.Clear();
					projectContext.linkStructureTreeSave = null;
				}
				projectContext.isModified = false;
				projectContext.saveFilePath = path;

				decryptCurrentContextAuthenticationData(projectContext);
				if(shouldResumeRunning){
					projectContext.currentState = 2;
					((IContextUpdater)mainApp).updateContexts(projectContext, parsingController, ((IWebSpider)mainApp).getDownloadController());

					// Set after the flags are reset above, so a project that keeps running is
					// still marked as modified.
					projectContext.isModified = true;
				}
				mainApp.displayStatusMsg(statusMsg);
			}catch(Exception ex){
				FileActions fileActions = mainApp.getMenuBarView().getFileActions();
				if(uniqueBackupPath != null){
					// Removes the partial file and moves the backup back to its original name. A
					// failure here gets its own message box before the general save error.
					try{
						File.Delete(path);
						File.Move(uniqueBackupPath, path);
					}catch(Exception ex2){
						MessageBox.Show((IWin32Window)mainApp, fileActions.MSG_ERROR_SAVE + "\n\n" + ex2.Message, mainApp.getApplicationName());
					}
				}
				MessageBox.Show((IWin32Window)mainApp, fileActions.MSG_ERROR_SAVE + "\n\n" + ex.Message + ex.StackTrace, mainApp.getApplicationName());
				return false;
			}
			return true;
		}
		public bool handleCommandSaveProject(){
			return mainApp.handleCommandSaveProject();
		}
		/// <summary>
		/// A null or blank save path means the project has never been saved, so the user is asked
		/// for a path.
		/// </summary>
		public bool handleCommandSaveProjectFullVersion(){
			string saveFilePath = ((IWebSpider)mainApp).getProjectContext().saveFilePath ;
			if(saveFilePath == null || saveFilePath.Trim().Equals("")){
				return FileActions.handleCommandSaveProjectAs(((IWebSpider)mainApp).getProjectContext(), ((IWebSpider)mainApp).getParsingController(), mainApp);
			}
			return FileActions.saveProject(saveFilePath, ((IWebSpider)mainApp).getProjectContext(), ((IWebSpider)mainApp).getParsingController(), mainApp);
		}
		public static void handleCommandExit(IWebSpiderFamilyMember mainApp){			
			ApplicationContext applicationContext = mainApp.getApplicationContext();
			ProjectContext projectContext = ((IWebSpider)mainApp).getProjectContext();
			ParsingController pc = ((IWebSpider)mainApp).getParsingController();
			DownloadController dc = ((IWebSpider)mainApp).getDownloadController();
			
			// Asks only Yes or No, so exit cannot be cancelled here.
			if(projectContext != null && projectContext.isModified){
				System.Windows.Forms.DialogResult result = MessageBox.Show((IWin32Window)mainApp, mainApp.getMenuBarView().getFileActions().MSG_REMIND_SAVING, mainApp.getApplicationName(), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
				if(result == DialogResult.Yes){
					mainApp.getMenuBarView().getFileActions().handleCommandSaveProject();
				}
			}
			//stop download
			mainApp.stopCurrentRunningProject();

			// The window position, size and state are stored only when mainApp is a Form, and are
			// saved with the application context.
			if(mainApp as Form != null){
				applicationContext.windowPosition = ((Form)mainApp).Location;
				applicationContext.windowSize = ((Form)mainApp).ClientSize;
				applicationContext.windowState = ((Form)mainApp).WindowState;
			}
			mainApp.saveApplicationContext(applicationContext);

			System.Windows.Forms.Application.Exit();
		}
	}
}
