/*
 * Routes menu and toolbar clicks from the main view to project actions and queue dialogs.
 * HandleEvent compares the sender by reference against items fetched from the host's menu bar and
 * toolbar, then calls one static action. Each project action reads the context from the view,
 * writes a number into its currentState and passes the context, crawl controller and download
 * manager to ProcessProject, which acts on that state. The queue and properties actions instead
 * build a form and show it through DownloadPreference.ShowFormDialog. Small helpers at the end
 * return a value only when their two integer arguments XOR to a fixed number.
 */
using System;
using System.Data;
using System.Drawing;
using System.Management;
using System.Net;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Velrinia.WebSpider;

namespace Crawler
{
    public class DownloadController : IEventSink
    {
        /// <summary>
        /// The view given to the constructor; HandleEvent reads the menu bar and toolbar from it on
        /// every event and passes it to the static actions.
        /// </summary>
        protected IMainView host;

        public DownloadController(IMainView mainView)
        {
            host = mainView;
        }

        /// <summary>
        /// Tests the sender against fourteen command pairs in order and runs the first that
        /// matches; a sender that matches none is ignored without error.
        /// </summary>
        public void HandleEvent(object sender, EventArgs e)
        {
            // Both bars are fetched again on each event, so the comparisons use whatever menu and
            // toolbar objects the view holds at that moment.
            AppMainMenu menu = host.GetMenuBar();
            NavigationToolBar toolBar = host.GetToolBar();
            // The comparisons use object reference equality, so the sender must be the same item
            // instance the view returns, not an equal copy.
            if (sender == menu.RunItem || sender == toolBar.SixthButton)
            {
                RunStateMachine(host);
            }
            else if (sender == menu.PauseItem || sender == toolBar.SeventhButton)
            {
                PauseProject(host);
            }
            else if (sender == menu.StopItem || sender == toolBar.EighthButton)
            {
                StopProject(host);
            }
            else if (sender == menu.RestartItem || sender == toolBar.NinthButton)
            {
                RestartProject(host);
            }
            else if (sender == menu.RestartAllItem || sender == toolBar.TenthButton)
            {
                RestartAll(host);
            }
            else if (sender == menu.UpdateItem || sender == toolBar.EleventhButton)
            {
                UpdateProject(host);
            }
            else if (sender == menu.UpdateAllItem || sender == toolBar.TwelfthButton)
            {
                UpdateAll(host);
            }
            else if (sender == menu.PendingPagesItem || sender == toolBar.ThirteenthButton || sender == toolBar.FirstMenuItem)
            {
                ShowPageQueue(host, QueueKind.Pending);
            }
            else if (sender == menu.CompletedPagesItem || sender == toolBar.SecondMenuItem)
            {
                ShowPageQueue(host, QueueKind.Completed);
            }
            else if (sender == menu.FailedPagesItem || sender == toolBar.ThirdMenuItem)
            {
                ShowPageQueue(host, QueueKind.Failed);
            }
            else if (sender == menu.PendingDownloadsItem || sender == toolBar.FourteenthButton || sender == toolBar.FourthMenuItem)
            {
                ShowDownloadQueue(host, QueueKind.Pending);
            }
            else if (sender == menu.CompletedDownloadsItem || sender == toolBar.FourteenthButton || sender == toolBar.FifthMenuItem)
            {
                ShowDownloadQueue(host, QueueKind.Completed);
            }
            else if (sender == menu.FailedDownloadsItem || sender == toolBar.FourteenthButton || sender == toolBar.SixthMenuItem)
            {
                ShowDownloadQueue(host, QueueKind.Failed);
            }
            else if (sender == menu.PropertiesItem || sender == toolBar.FifteenthButton)
            {
                ShowProperties(host);
            }
        }

        /// <summary>
        /// Moves currentState one step for the current value and then runs the project; the actions
        /// are static so they can be called with any IMainView, not just the stored host.
        /// </summary>
        public static void RunStateMachine(IMainView mainView)
        {
            ProjectContext context = mainView.GetProjectContext();

            // Without a loaded project there is nothing to change or process.
            if (context == null)
            {
                return;
            }

            // Mapping: 1 (the value PauseProject writes) becomes 2, -1 becomes 0, 3 (the value
            // StopProject writes) becomes 4, and 6 becomes 0 after clearing flags.
            if (context.currentState == 1)
            {
                context.currentState = 2;
            }
            else if (context.currentState == -1)
            {
                context.currentState = 0;
            }
            else if (context.currentState == 3)
            {
                context.currentState = 4;
            }
            else if (context.currentState == 6)
            {
                // Both parsing and download status are reset to false before the state goes back
                // to 0, so a run from state 6 begins with those flags cleared.
                context.SetParsingStatus(false);
                context.SetDownloadStatus(false);
                context.currentState = 0;
            }
            else
            {
                // Any other value, for example 2, 5 or 7, is left unchanged and ProcessProject is
                // not called, so a second Run click after 1 moved to 2 does nothing.
                return;
            }

            // The context is fetched again from the view rather than reusing the local, so
            // ProcessProject gets whatever the view returns now.
            mainView.ProcessProject(mainView.GetProjectContext(), mainView.GetCrawlController(), mainView.GetDownloadManager());
        }

        /// <summary>
        /// Writes 1 into currentState and processes the project; no transition check is made, so
        /// this runs from any prior state.
        /// </summary>
        public static void PauseProject(IMainView mainView)
        {
            // A missing project makes the call do nothing; GetProjectContext is called again for
            // the write and for ProcessProject.
            if (mainView.GetProjectContext() != null)
            {
                mainView.GetProjectContext().currentState = 1;
                mainView.ProcessProject(mainView.GetProjectContext(), mainView.GetCrawlController(), mainView.GetDownloadManager());
            }
        }

        /// <summary>
        /// Sets state 3 and processes, with the same null guard and no check of the previous state.
        /// </summary>
        public static void StopProject(IMainView mainView)
        {
            if (mainView.GetProjectContext() != null)
            {
                mainView.GetProjectContext().currentState = 3;
                mainView.ProcessProject(mainView.GetProjectContext(), mainView.GetCrawlController(), mainView.GetDownloadManager());
            }
        }

        /// <summary>
        /// Sets state 4; RunStateMachine also reaches 4 from 3, so both paths hand ProcessProject
        /// the same value.
        /// </summary>
        public static void RestartProject(IMainView mainView)
        {
            if (mainView.GetProjectContext() != null)
            {
                mainView.GetProjectContext().currentState = 4;
                mainView.ProcessProject(mainView.GetProjectContext(), mainView.GetCrawlController(), mainView.GetDownloadManager());
            }
        }

        /// <summary>
        /// Sets state 5, a value RunStateMachine never leaves, so Run has no effect afterwards
        /// until another action changes it.
        /// </summary>
        public static void RestartAll(IMainView mainView)
        {
            if (mainView.GetProjectContext() != null)
            {
                mainView.GetProjectContext().currentState = 5;
                mainView.ProcessProject(mainView.GetProjectContext(), mainView.GetCrawlController(), mainView.GetDownloadManager());
            }
        }

        /// <summary>
        /// Sets state 7; like 5 it has no branch in RunStateMachine.
        /// </summary>
        public static void UpdateProject(IMainView mainView)
        {
            if (mainView.GetProjectContext() != null)
            {
                mainView.GetProjectContext().currentState = 7;
                mainView.ProcessProject(mainView.GetProjectContext(), mainView.GetCrawlController(), mainView.GetDownloadManager());
            }
        }

        /// <summary>
        /// Sets state 8 and processes, with the same guard as the other single-state actions.
        /// </summary>
        public static void UpdateAll(IMainView mainView)
        {
            if (mainView.GetProjectContext() != null)
            {
                mainView.GetProjectContext().currentState = 8;
                mainView.ProcessProject(mainView.GetProjectContext(), mainView.GetCrawlController(), mainView.GetDownloadManager());
            }
        }


        /// <summary>
        /// Opens the job list in parsing view and selects one of its three filters from mode before
        /// showing it.
        /// </summary>
        public static void ShowPageQueue(IMainView mainView, short mode)
        {
            JobListForm form = new JobListForm(mainView, JobListForm.ParsingViewMode, mainView.GetProjectContext());

            // A mode that matches none of the three QueueKind values shows the form with no filter
            // method called.
            if (mode == QueueKind.Pending)
            {
                form.ShowPendingJobs();
            }
            else if (mode == QueueKind.Completed)
            {
                form.ShowCompletedJobs();
            }
            else if (mode == QueueKind.Failed)
            {
                form.ShowFailedJobs();
            }

            // The form is shown through the shared helper with the fixed numbers 480 and 475.
            DownloadPreference.ShowFormDialog(form, mainView, 480, 475);
        }

        /// <summary>
        /// Same as ShowPageQueue, but the job list opens in download view.
        /// </summary>
        public static void ShowDownloadQueue(IMainView mainView, short mode)
        {
            JobListForm form = new JobListForm(mainView, JobListForm.DownloadViewMode, mainView.GetProjectContext());

            if (mode == QueueKind.Pending)
            {
                form.ShowPendingJobs();
            }
            else if (mode == QueueKind.Completed)
            {
                form.ShowCompletedJobs();
            }
            else if (mode == QueueKind.Failed)
            {
                form.ShowFailedJobs();
            }

            // The numbers here are 483 and 472, differing from the page queue's 480 and 475.
            DownloadPreference.ShowFormDialog(form, mainView, 483, 472);
        }

        public static void ShowProperties(IMainView mainView)
        {
            // The settings dialog receives the current context, which may be null; this method
            // does not check it.
            ProjectSettingsDialog dialog = new ProjectSettingsDialog(mainView.GetProjectContext(), mainView);
            DownloadPreference.ShowFormDialog(dialog, mainView, 552, 531);
        }

        /// <summary>
        /// Groups the controls of a download dialog as fields; LayoutKind.Auto lets the runtime
        /// choose field order, which is allowed because the struct is not passed to native code
        /// here.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        internal struct DialogControls
        {
            internal System.Windows.Forms.GroupBox SourceGroup;

            internal System.Windows.Forms.Label UrlLabel;

            internal System.Windows.Forms.Label PathLabel;

            internal System.Windows.Forms.Label SizeLabel;

            internal System.Windows.Forms.Label StatusLabel;

            internal System.Windows.Forms.Label SpeedLabel;

            internal System.Windows.Forms.Label TimeLabel;

            internal System.Windows.Forms.TextBox UrlBox;

            internal System.Windows.Forms.TextBox PathBox;

            internal System.Windows.Forms.TextBox SizeBox;

            internal System.Windows.Forms.TextBox SpeedBox;

            internal System.Windows.Forms.TextBox TimeBox;

            internal System.Windows.Forms.TextBox StatusBox;

            internal System.Windows.Forms.Button BrowseButton;

            internal System.Windows.Forms.Button StartButton;

            internal System.ComponentModel.Container Components;

            internal System.Windows.Forms.Label HeaderLabel;

            internal System.Windows.Forms.Label HintLabel;

            internal System.Windows.Forms.Label NoteLabel;

            internal System.Windows.Forms.TextBox ProxyBox;

            internal System.Windows.Forms.TextBox ProxyPortBox;

            internal System.Windows.Forms.TextBox ProxyUserBox;
        }

        /// <summary>
        /// Holds the controls of an options dialog plus the owning view; nothing in this class
        /// reads or writes these fields.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        internal struct OptionsControls
        {
            internal System.Windows.Forms.TabControl OptionsTabs;

            internal System.Windows.Forms.Button OkButton;

            internal System.Windows.Forms.Button CancelButton;

            internal System.Windows.Forms.TabPage GeneralTab;

            internal System.Windows.Forms.CheckBox AutoStartCheck;

            internal System.Windows.Forms.Label FolderLabel;

            internal System.Windows.Forms.Label LimitLabel;

            internal System.Windows.Forms.Label DelayLabel;

            internal System.Windows.Forms.Label RetryLabel;

            internal System.Windows.Forms.Label TimeoutLabel;

            internal System.Windows.Forms.Label AgentLabel;

            internal System.Windows.Forms.Label ThreadLabel;

            internal System.Windows.Forms.TextBox FolderBox;

            internal System.Windows.Forms.TextBox LimitBox;

            internal System.Windows.Forms.TextBox DelayBox;

            internal System.Windows.Forms.TextBox RetryBox;

            internal System.Windows.Forms.TextBox TimeoutBox;

            internal System.Windows.Forms.Button FolderButton;

            internal System.ComponentModel.Container ComponentList;

            internal IMainView Host;
        }

        /// <summary>
        /// Returns the response headers only when second XOR first is 91, for example first 90 and
        /// second 1; any other pair makes the call loop forever and never return.
        /// </summary>
        internal static WebHeaderCollection GetResponseHeaders(WebResponse response, int first, int second)
        {
            switch (second ^ first)
            {
                case 91:
                    break;
                default:
                    while (true)
                    {
                    }
            }

            return response.Headers;
        }

        /// <summary>
        /// Returns the rectangle's X through the reference only when the arguments XOR to 36,
        /// otherwise never returns.
        /// </summary>
        internal static int GetRectangleX(ref Rectangle rectangle, int first, int second)
        {
            switch (second ^ first)
            {
                case 36:
                    break;
                default:
                    while (true)
                    {
                    }
            }

            return rectangle.X;
        }

        /// <summary>
        /// Gives an enumerator over the management objects when the arguments XOR to 36; the caller
        /// must dispose it after use.
        /// </summary>
        internal static ManagementObjectCollection.ManagementObjectEnumerator GetObjectEnumerator(ManagementObjectCollection collection, int first, int second)
        {
            switch (second ^ first)
            {
                case 36:
                    break;
                default:
                    while (true)
                    {
                    }
            }

            return collection.GetEnumerator();
        }

        /// <summary>
        /// Moves the control only when the arguments XOR to 54; otherwise the location is never set
        /// and the call does not return.
        /// </summary>
        internal static void SetControlLocation(Control control, Point location, int first, int second)
        {
            switch (second ^ first)
            {
                case 54:
                    break;
                default:
                    while (true)
                    {
                    }
            }

            control.Location = location;
        }

        /// <summary>
        /// Creates a row with the table's schema when the arguments XOR to 18; NewRow does not add
        /// it to the table, so the caller must add it.
        /// </summary>
        internal static DataRow CreateTableRow(DataTable table, int first, int second)
        {
            switch (second ^ first)
            {
                case 18:
                    break;
                default:
                    while (true)
                    {
                    }
            }

            return table.NewRow();
        }
    }
}
