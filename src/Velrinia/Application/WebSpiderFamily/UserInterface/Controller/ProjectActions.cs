/*
 * Routes clicks from the menu bar and the toolbar to static command handlers that drive the
 * current crawl project. actionPerformed matches the sender against the controls it exposes and
 * calls one handler. The lifecycle handlers (run, pause, stop, restart, update) change
 * projectContext.currentState and then pass the context and both controllers to
 * IContextUpdater.updateContexts. The queue and properties handlers open modal forms instead.
 * Every handler casts mainApp to IWebSpider, and the lifecycle ones also cast it to
 * IContextUpdater, so the main window must implement both or an InvalidCastException is thrown.
 */
using System;
using System.Windows.Forms;

using Velrinia.WebSpider;
using Velrinia.Application.WebSpiderFamily.UserInterface.View;
using Velrinia.Application.WebSpiderFamily.UserInterface.Model.Messages;
using Velrinia.Application.WebSpiderFamily.UserInterface.Model;

namespace Velrinia.Application.WebSpiderFamily.UserInterface.Controller
{
	/// <summary>
	/// Summary description for ProjectActions.
	/// </summary>
	public class ProjectActions : IActionListener
    {
        /// <summary>
        /// Used on each click to reach the menu bar and toolbar views and the project objects. It
        /// is never null-checked.
        /// </summary>
        protected IWebSpiderFamilyMember mainApp;

		public ProjectActions (IWebSpiderFamilyMember mainApp)
		{
			this.mainApp = mainApp;
		}
        
        /// <summary>
        /// The views are fetched again on every event rather than cached, so replacing a view on
        /// mainApp is picked up. Branches are tested from top to bottom and only the first match
        /// runs. A sender that matches no control is ignored.
        /// </summary>
        public void actionPerformed (Object sender, EventArgs args)
        {
            MenuBarView menuBarView = mainApp.getMenuBarView();
            ToolBarView toolBarView = mainApp.getToolBarView();
            
			// Each command can be reached from both a menu item and a toolbar button, so both
			// senders are compared against the same branch.
			if (sender == menuBarView.menuItemRun ||
                sender == toolBarView.toolBarButtonRun)
			{
                handleCommandRun (mainApp);
			}
			else if (sender == menuBarView.menuItemPause ||
			         sender == toolBarView.toolBarButtonPause)
			{
			    handleCommandPause (mainApp);
			}
			else if (sender == menuBarView.menuItemStop ||
			         sender == toolBarView.toolBarButtonStop)
			{
			    handleCommandStop (mainApp);
			}
			else if (sender == menuBarView.menuItemRestart ||
			         sender == toolBarView.toolBarButtonRestart)
			{
			    handleCommandRestart (mainApp);
			}
			else if (sender == menuBarView.menuItemRestartAll ||
			         sender == toolBarView.toolBarButtonRestartAll)
			{
			    handleCommandRestartAll (mainApp);
			}
			else if (sender == menuBarView.menuItemUpdate ||
			         sender == toolBarView.toolBarButtonUpdate)
			{
			    handleCommandUpdate (mainApp);
			}
			else if (sender == menuBarView.menuItemUpdateAll ||
			         sender == toolBarView.toolBarButtonUpdateAll)
			{
			    handleCommandUpdateAll (mainApp);
			}
			else if (sender == menuBarView.menuItemPagePending ||
			         sender == toolBarView.toolBarButtonPages   ||
			         sender == toolBarView.menuItemPagePending)
			{
			    // The toolbar's Pages button and the toolbar drop-down item both open the page
			    // queue viewer on its pending queue, just as the menu item does.
			    handleCommandPageQueued (mainApp, ProjectHelper.JOB_QUEUE_PENDING);
			}
			else if (sender == menuBarView.menuItemPageCompleted ||
			         sender == toolBarView.menuItemPageCompleted)
			{
			    handleCommandPageQueued (mainApp, ProjectHelper.JOB_QUEUE_COMPLETED);
			}
			else if (sender == menuBarView.menuItemPageFailed ||
			         sender == toolBarView.menuItemPageFailed)
			{
			    handleCommandPageQueued (mainApp, ProjectHelper.JOB_QUEUE_FAILED);
			}
			else if (sender == menuBarView.menuItemDownloadPending ||
			         sender == toolBarView.toolBarButtonDownloads  ||
			         sender == toolBarView.menuItemDownloadPending)
			{
			    handleCommandDownloadQueued (mainApp, ProjectHelper.JOB_QUEUE_PENDING);
			}
			else if (sender == menuBarView.menuItemDownloadCompleted ||
					 sender == toolBarView.toolBarButtonDownloads    ||
			         sender == toolBarView.menuItemDownloadCompleted)
			{
			    handleCommandDownloadQueued (mainApp, ProjectHelper.JOB_QUEUE_COMPLETED);
			}
			else if (sender == menuBarView.menuItemDownloadFailed ||
					 sender == toolBarView.toolBarButtonDownloads ||
			         sender == toolBarView.menuItemDownloadFailed)
			{
			    handleCommandDownloadQueued (mainApp, ProjectHelper.JOB_QUEUE_FAILED);
			}
			else if (sender == menuBarView.menuItemProperties ||
			         sender == toolBarView.toolBarButtonProperties)
			{
			    handleCommandProperties (mainApp);
			}
		}


        /// <summary>
        /// Moves the project to its next state only when Run makes sense from the current one. It
        /// calls updateContexts only after a transition. A null context means no project exists
        /// yet, and the method just returns.
        /// </summary>
        public static void handleCommandRun (IWebSpiderFamilyMember mainApp)
        {

            // The cast assumes the main window also implements IWebSpider. Every handler in this
            // class relies on this.
            ProjectContext projectContext = ((IWebSpider)mainApp).getProjectContext();
            if (projectContext == null) 
            {
                return;  // no project created yet
            }


            // A paused project resumes directly as RUNNING. A stopped one goes to RESTARTED
            // instead, so the two states lead to different paths.
            if (projectContext.currentState == ProjectHelper.PROJECT_PAUSED)
            {
                projectContext.currentState = ProjectHelper.PROJECT_RUNNING;
            }
            else if (projectContext.currentState == -1)
            {
               // A state of -1 is moved to PROJECT_INITIALIZED. This is the same target used for a
               // completed project below.
               projectContext.currentState = ProjectHelper.PROJECT_INITIALIZED;
            }
            else if (projectContext.currentState == ProjectHelper.PROJECT_STOPPED)
            {
                projectContext.currentState = ProjectHelper.PROJECT_RESTARTED;
            }
            else if (projectContext.currentState == ProjectHelper.PROJECT_COMPLETED)
            {
                // Both status flags are cleared before re-initializing, so a completed project
                // starts over with neither parsing nor downloading marked as done.
                projectContext.setParsingStatus (false);
                projectContext.setDownloadStatus(false);
                projectContext.currentState = ProjectHelper.PROJECT_INITIALIZED;
            }
            else
            {
                // Any other state, such as a project that is already running, falls through here.
                // updateContexts is not called, so a repeated Run click has no effect.
                return;
            }
         
         	((IContextUpdater)mainApp).updateContexts (((IWebSpider)mainApp).getProjectContext(), 
         	                                                  ((IWebSpider)mainApp).getParsingController(),
         	                                                  ((IWebSpider)mainApp).getDownloadController());

		}



		/// <summary>
		/// Sets PAUSED whatever the current state is, then pushes the context to the controllers.
		/// The only guard is the null check.
		/// </summary>
		public static void handleCommandPause (IWebSpiderFamilyMember mainApp)
		{
            if (((IWebSpider)mainApp).getProjectContext()==null)
            {
                return;
            }

            ((IWebSpider)mainApp).getProjectContext().currentState = ProjectHelper.PROJECT_PAUSED;
         
         	((IContextUpdater)mainApp).updateContexts (((IWebSpider)mainApp).getProjectContext(), 
         	                                                  ((IWebSpider)mainApp).getParsingController(),
         	                                                  ((IWebSpider)mainApp).getDownloadController());
		}


		/// <summary>
		/// Same pattern as pause, with the STOPPED state. Run later turns STOPPED into RESTARTED.
		/// </summary>
		public static void handleCommandStop (IWebSpiderFamilyMember mainApp)
		{
            if (((IWebSpider)mainApp).getProjectContext()==null)
            {
                return;
            }

            ((IWebSpider)mainApp).getProjectContext().currentState = ProjectHelper.PROJECT_STOPPED;
         
         	((IContextUpdater)mainApp).updateContexts (((IWebSpider)mainApp).getProjectContext(), 
         	                                                  ((IWebSpider)mainApp).getParsingController(),
         	                                                  ((IWebSpider)mainApp).getDownloadController());
		}


		/// <summary>
		/// Sets RESTARTED with no check of the current state. Only a missing project context stops
		/// it.
		/// </summary>
		public static void handleCommandRestart (IWebSpiderFamilyMember mainApp)
		{
        
            if (((IWebSpider)mainApp).getProjectContext()==null)
            {
                return;
            }

            ((IWebSpider)mainApp).getProjectContext().currentState = ProjectHelper.PROJECT_RESTARTED;
            
         	((IContextUpdater)mainApp).updateContexts (((IWebSpider)mainApp).getProjectContext(), 
         	                                                  ((IWebSpider)mainApp).getParsingController(),
         	                                                  ((IWebSpider)mainApp).getDownloadController());
		}


		/// <summary>
		/// Like restart, but sets the RESTARTED_ALL state. The controllers tell the two apart
		/// through updateContexts.
		/// </summary>
		public static void handleCommandRestartAll (IWebSpiderFamilyMember mainApp)
		{
        
            if (((IWebSpider)mainApp).getProjectContext()==null)
            {
                return;
            }

            ((IWebSpider)mainApp).getProjectContext().currentState = ProjectHelper.PROJECT_RESTARTED_ALL;
            
         	((IContextUpdater)mainApp).updateContexts (((IWebSpider)mainApp).getProjectContext(), 
         	                                                  ((IWebSpider)mainApp).getParsingController(),
         	                                                  ((IWebSpider)mainApp).getDownloadController());
		}


		/// <summary>
		/// Sets the UPDATED state and pushes the context through updateContexts, in the same way as
		/// the other lifecycle commands.
		/// </summary>
		public static void handleCommandUpdate (IWebSpiderFamilyMember mainApp)
		{
        
            if (((IWebSpider)mainApp).getProjectContext()==null)
            {
                return;
            }

            ((IWebSpider)mainApp).getProjectContext().currentState = ProjectHelper.PROJECT_UPDATED;
            
         	((IContextUpdater)mainApp).updateContexts (((IWebSpider)mainApp).getProjectContext(), 
         	                                                  ((IWebSpider)mainApp).getParsingController(),
         	                                                  ((IWebSpider)mainApp).getDownloadController());
		}


		/// <summary>
		/// Sets the UPDATED_ALL state. It has the same null guard and the same updateContexts call
		/// as update.
		/// </summary>
		public static void handleCommandUpdateAll (IWebSpiderFamilyMember mainApp)
		{
        
            if (((IWebSpider)mainApp).getProjectContext()==null)
            {
                return;
            }

            ((IWebSpider)mainApp).getProjectContext().currentState = ProjectHelper.PROJECT_UPDATED_ALL;
            
         	((IContextUpdater)mainApp).updateContexts (((IWebSpider)mainApp).getProjectContext(), 
         	                                                  ((IWebSpider)mainApp).getParsingController(),
         	                                                  ((IWebSpider)mainApp).getDownloadController());
		}

                     
 		/// <summary>
 		/// Opens the queue viewer for parsing jobs and preselects the queue that matches
 		/// jobQueueStatus. A value that matches none of the three constants leaves the form's
 		/// default selection.
 		/// </summary>
 		public static void handleCommandPageQueued (IWebSpiderFamilyMember mainApp, short jobQueueStatus)
		{
		    
		    // The page variant passes 0 and the download variant passes 1 as the second
		    // constructor argument. Apart from that the two methods are identical.
		    JobQueuedForm jobQueuedForm = new JobQueuedForm (mainApp, 0, ((IWebSpider)mainApp).getProjectContext());
		    if (jobQueueStatus==ProjectHelper.JOB_QUEUE_PENDING)
		    {
		        jobQueuedForm.selectPendingQueue();
		    }
		    else if (jobQueueStatus==ProjectHelper.JOB_QUEUE_COMPLETED)
		    {
		        jobQueuedForm.selectCompletedQueue();
		    }
		    else if (jobQueueStatus==ProjectHelper.JOB_QUEUE_FAILED)
		    {
		        jobQueuedForm.selectFailedQueue();
		    }
		    // The form is shown modally, with mainApp as its owner, so this call blocks until the
		    // user closes the viewer.
		    jobQueuedForm.ShowDialog (mainApp);
		}

 		public static void handleCommandDownloadQueued (IWebSpiderFamilyMember mainApp, short jobQueueStatus)
		{
		    
  		    JobQueuedForm jobQueuedForm = new JobQueuedForm (mainApp, 1, ((IWebSpider)mainApp).getProjectContext());
		    if (jobQueueStatus==ProjectHelper.JOB_QUEUE_PENDING)
		    {
		        jobQueuedForm.selectPendingQueue();
		    }
		    else if (jobQueueStatus==ProjectHelper.JOB_QUEUE_COMPLETED)
		    {
		        jobQueuedForm.selectCompletedQueue();
		    }
		    else if (jobQueueStatus==ProjectHelper.JOB_QUEUE_FAILED)
		    {
		        jobQueuedForm.selectFailedQueue();
		    }
		    jobQueuedForm.ShowDialog (mainApp);
		}

        public static void handleCommandProperties (IWebSpiderFamilyMember mainApp)
		{
		    // Opens the project creator form on the existing project context, shown modally. This
		    // lets the current project's settings be edited.
		    NewProjectCreatorForm form = new NewProjectCreatorForm (((IWebSpider)mainApp).getProjectContext(),mainApp);
		    form.ShowDialog (mainApp);
		}


    }
}
