using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;

namespace Velrinia.WebSpider
{
    /// <summary>
    /// Owns the list of Downloader workers and their threads; every state change goes through exec
    /// so that only one command touches the list at a time.
    /// </summary>
    public class DownloadController
    {
        public enum COMMAND { RUN, SUSPEND, RESUME, STOP, RESTART, RESTART_ALL, UPDATE, CREATE_DOWNLOADER, DESTROY_DOWNLOADER };
        private ArrayList downloaderList = null;
        IWebSpider mainApp;

        public DownloadController(IWebSpider mainApp)
        {
            this.mainApp = mainApp;
        }

        public void exec(COMMAND com)
        {
            // Locks on this instance, so any other code that locks the controller also blocks
            // commands.
            lock (this)
            {
                switch (com)
                {
                    case COMMAND.RUN:
                        run();
                        break;
                    case COMMAND.SUSPEND:
                        suspend();
                        break;
                    case COMMAND.RESUME:
                        resume();
                        break;
                    case COMMAND.STOP:
                        stop();
                        break;
                    case COMMAND.RESTART:
                        restart();
                        break;
                    case COMMAND.RESTART_ALL:
                        restartAll();
                        break;
                    case COMMAND.UPDATE:
                        updateRuntimeContexts();
                        break;
                    case COMMAND.CREATE_DOWNLOADER:
                        createDownloader();
                        break;
                    case COMMAND.DESTROY_DOWNLOADER:
                        destroyDownloader();
                        break;
                }
            }
        }

        protected void updateRuntimeContexts()
        {
            if (downloaderList != null)
            {
                foreach (Downloader downloader in downloaderList)
                {
                    downloader.updateRuntimeContextsSafe();
                }
            }
        }

        protected void initDownloaderThreadList()
        {
            if (downloaderList == null)
            {
                downloaderList = new ArrayList();
            }
            else
            {
                // Suspending before Clear re-queues each worker's current job, so nothing in
                // progress is lost when the list is rebuilt.
                suspend();
                downloaderList.Clear();
            }

            //create downloaders
            int connNo = mainApp.getProjectContext().preferences.downloadPreference.connectionNumber;
            for (int i = 0; i < connNo; i++)
            {
                createDownloaderWithThread();
            }

        }

        protected Downloader createDownloaderWithThread()
        {
            ThreadPriority threadPriority = mainApp.getProjectContext().preferences.downloadPreference.threadPriority;
            // Ids start at 1 and follow list position, e.g. a third worker added to two gets id 3;
            // after destroyDownloader the next worker reuses the removed id.
            int currNo = downloaderList.Count;

            Downloader downloader = new Downloader(currNo + 1, this, mainApp);
            downloaderList.Add(downloader);

            createDownloaderThread(downloader);

            return downloader;
        }

        protected void createDownloaderThread(Downloader downloader)
        {
            if (downloader == null) { return; }

            // A live thread is suspended first so its current job is re-queued before the
            // Downloader gets a new, unstarted thread.
            if (downloader.thread != null && downloader.thread.IsAlive)
            {
                suspendDownloader(downloader);
            }

            ThreadPriority threadPriority = mainApp.getProjectContext().preferences.downloadPreference.threadPriority;

            Thread thread = new Thread(new ThreadStart(downloader.run));
            thread.IsBackground = true;
            // Thread.ApartmentState is obsolete; the thread is marked STA before it starts.
            thread.ApartmentState = ApartmentState.STA;
            thread.Name = "Downloader Thread [" + downloader.id + "]";
            thread.Priority = threadPriority;

            downloader.thread = thread;
        }

        protected void createDownloader()
        {
            Downloader downloader = createDownloaderWithThread();

            // The new thread is started only while the project runs; otherwise it stays unstarted
            // until resume creates a fresh one.
            if (mainApp.getProjectContext().isRunning())
            {
                downloader.thread.Start();
            }
        }

        public void checkProjectCompletion()
        {

            if (downloaderList != null)
            {
                // The first unfinished worker sets downloadStatus to false and returns; an empty
                // or null list counts as complete.
                for (int i = 0; i < downloaderList.Count; i++)
                {
                    if (!((Downloader)downloaderList[i]).isCompleted())
                    {
                        mainApp.getProjectContext().downloadStatus = false;
                        return;
                    }
                }
            }

            mainApp.getProjectContext().downloadStatus = true;
        }

        /// <summary>
        /// True when every worker reports its main job done, and also when there are no workers.
        /// </summary>
        public Boolean getMainJobDownloadStatus()
        {

            if (downloaderList != null)
            {
                for (int i = 0; i < downloaderList.Count; i++)
                {
                    if (!((Downloader)downloaderList[i]).getMainJobDownloadStatus())
                    {
                        return false;
                    }
                }
            }

            //is completed
            return true;
        }

        public void setMainJobDownloadStatus(Boolean isMainJobDone)
        {

            if (downloaderList != null)
            {
                for (int i = 0; i < downloaderList.Count; i++)
                {
                    ((Downloader)downloaderList[i]).setMainJobDownloadStatus(isMainJobDone);

                }
            }

        }

        /// <summary>
        /// Removes the newest worker; requires a non-empty list, since an empty or null one throws
        /// here.
        /// </summary>
        protected void destroyDownloader()
        {
            int currNo = downloaderList.Count - 1;
            Downloader downloader = ((Downloader)downloaderList[currNo]);
            suspendDownloader(downloader);
            downloaderList.Remove(downloader);
        }

        protected void suspendDownloader(Downloader d)
        {
            if (d == null || d.thread == null) { return; }

            try
            {
                // Each step is wrapped on its own so that a failure in one still lets the job be
                // re-queued and the thread be torn down.
                d.abort();
            }
            catch
            {
            }

            try
            {
                if (d.currentJob == null)
                {
                    //no current task
                }
                else
                {
                    // A Job2 goes back with its savePath set to the partly written file; any other
                    // job is turned into a RetryJob for that file.
                    if (d.currentJob is Job2)
                    {
                        //reset job.savePath
                        ((Job2)d.currentJob).savePath = d.downloadFilePath;
                        mainApp.getProjectContext().suspendedDownloadJobs.enqueue(d.currentJob);
                    }
                    else
                    {
                        //create RetryJob
                        JobType retryJob = RetryJob.convert(d.currentJob, d.downloadFilePath, mainApp.getProjectContext(), true);
                        mainApp.getProjectContext().suspendedDownloadJobs.enqueue(retryJob);
                    }
                }
            }
            catch { }

            try
            {
                // A thread blocked in sleep, wait or join is interrupted first so it can be woken
                // before Abort.
                if ((d.thread.ThreadState & System.Threading.ThreadState.WaitSleepJoin) != 0)
                {
                    try { d.thread.Interrupt(); }
                    catch { }
                }
            }
            catch
            {
            }
            try
            {
                d.thread.Abort();
            }
            catch { }
            //destroy the thread
            d.thread = null;
        }

        protected void restart()
        {
            stop();
            run();
        }

        protected void restartAll()
        {
            restart();
        }

        protected void run()
        {
            // Does nothing while workers exist; RUN after SUSPEND leaves the threads stopped, and
            // only RESUME restarts them.
            if (downloaderList == null || downloaderList.Count == 0)
            {
                initDownloaderThreadList();
                for (int i = 0; i < downloaderList.Count; i++)
                {
                    try
                    {
                        Thread thread = ((Downloader)downloaderList[i]).thread;

                        // Only threads that were never started are started; Start on any other
                        // thread would throw.
                        if ((thread.ThreadState & System.Threading.ThreadState.Unstarted) != 0)
                        {
                            thread.Start();
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        protected void suspend()
        {
            if (downloaderList != null)
            {
                foreach (Downloader d in downloaderList)
                {
                    suspendDownloader(d);
                }
            }

        }

        protected void resume()
        {
            if (downloaderList != null)
            {
                for (int i = 0; i < downloaderList.Count; i++)
                {
                    Downloader d = (Downloader)downloaderList[i];
                    createDownloaderThread(d);
                    // Every worker gets a fresh thread, started whether or not it had finished,
                    // because suspendDownloader has discarded the old one.
                    d.thread.Start();
                }
            }

        }

        protected void stop()
        {
            if (downloaderList != null)
            {
                // Jobs in progress are re-queued before the list is dropped, and setting it to
                // null lets the next run build a new set of workers.
                suspend();
                downloaderList.Clear();
                downloaderList = null;
            }
        }

        public ArrayList getDownloaderList()
        {
            return downloaderList;
        }
    }
}
