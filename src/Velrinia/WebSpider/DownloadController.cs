/*
 * Keeps a list of download workers, each with its own background thread, and changes them only
 * through exec, which locks on the manager. run builds the list from the connection-count
 * preference and starts each thread. suspend stops each worker, files its in-flight job into the
 * project's suspendedDownloadJobs and aborts the thread. resume gives every worker a fresh thread.
 * stop suspends all workers and drops the list, so the next run rebuilds it. StartDownloads,
 * HasActiveJobs and SetAllPaused read or set worker flags outside exec.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Velrinia.WebSpider;

namespace Crawler
{
    /// <summary>
    /// Owns the list of DownloadWorker workers and their threads; every state change goes through exec
    /// so that only one command touches the list at a time.
    /// </summary>
    public class DownloadManager
    {
        /// <summary>
        /// RESTART_ALL does the same as RESTART.
        /// </summary>
        public enum COMMAND { RUN, SUSPEND, RESUME, STOP, RESTART, RESTART_ALL, UPDATE, CREATE_DOWNLOADER, DESTROY_DOWNLOADER };
        /// <summary>
        /// This is null before the first run and after stop. run treats null or empty as the signal
        /// to build new workers.
        /// </summary>
        private ArrayList downloaderList = null;
        IJobHost mainApp;

        public DownloadManager(IJobHost mainApp)
        {
            this.mainApp = mainApp;
        }

        /// <summary>
        /// The lock makes each command finish before another starts. Commands that call other
        /// commands, such as restart calling stop and run, call them directly within the same lock.
        /// </summary>
        public void exec(COMMAND com)
        {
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

        /// <summary>
        /// Each worker re-reads its settings. Before the first run there is no list, so nothing
        /// happens.
        /// </summary>
        protected void updateRuntimeContexts()
        {
            if (downloaderList != null)
            {
                foreach (DownloadWorker downloader in downloaderList)
                {
                    downloader.ReloadSettings();
                }
            }
        }

        /// <summary>
        /// When a list already exists, its workers are suspended before it is cleared, so their
        /// current jobs go to suspendedDownloadJobs rather than being lost. A connectionNumber of 3
        /// gives workers 1, 2 and 3, and 0 gives none.
        /// </summary>
        protected void initDownloaderThreadList()
        {
            if (downloaderList == null)
            {
                downloaderList = new ArrayList();
            }
            else
            {
                suspend();
                downloaderList.Clear();
            }

            //create downloaders
            int connNo = mainApp.GetProjectContext().preferences.downloadPreference.connectionNumber;
            for (int i = 0; i < connNo; i++)
            {
                createDownloaderWithThread();
            }

        }

        /// <summary>
        /// The index is the list count plus one, so indices start at 1 and follow list order. The
        /// thread is created but not started, and the caller decides when to start it.
        /// </summary>
        protected DownloadWorker createDownloaderWithThread()
        {
            ThreadPriority threadPriority = mainApp.GetProjectContext().preferences.downloadPreference.threadPriority;
            int currNo = downloaderList.Count;

            DownloadWorker downloader = new DownloadWorker(currNo + 1, this, mainApp);
            downloaderList.Add(downloader);

            createDownloaderThread(downloader);

            return downloader;
        }

        /// <summary>
        /// The thread is a background thread, so it does not keep the process alive. Its name
        /// carries the worker index, for example "Downloader Thread [2]". The priority is read on
        /// every call, so a thread built by resume picks up a changed preference.
        /// </summary>
        protected void createDownloaderThread(DownloadWorker downloader)
        {
            if (downloader == null) { return; }

            // A live thread is suspended first so its current job is re-queued before the
            // DownloadWorker gets a new, unstarted thread.
            if (downloader.WorkerThread != null && downloader.WorkerThread.IsAlive)
            {
                suspendDownloader(downloader);
            }

            ThreadPriority threadPriority = mainApp.GetProjectContext().preferences.downloadPreference.threadPriority;

            Thread thread = new Thread(new ThreadStart(downloader.RunWorkerLoop));
            thread.IsBackground = true;
            thread.ApartmentState = ApartmentState.STA;
            thread.Name = "Downloader Thread [" + downloader.WorkerIndex + "]";
            thread.Priority = threadPriority;

            downloader.WorkerThread = thread;
        }

        /// <summary>
        /// Adds one worker at the end of the list. If the project has no active job state, its
        /// thread stays unstarted.
        /// </summary>
        protected void createDownloader()
        {
            DownloadWorker downloader = createDownloaderWithThread();

            if (mainApp.GetProjectContext().HasActiveJobState())
            {
                downloader.WorkerThread.Start();
            }
        }

        /// <summary>
        /// Sets downloadStatus to false at the first worker that is not finished. It sets true only
        /// when all workers are finished, or when the list is null or empty.
        /// </summary>
        public void StartDownloads()
        {

            if (downloaderList != null)
            {
                for (int i = 0; i < downloaderList.Count; i++)
                {
                    if (!((DownloadWorker)downloaderList[i]).IsFinished())
                    {
                        mainApp.GetProjectContext().downloadStatus = false;
                        return;
                    }
                }
            }

            mainApp.GetProjectContext().downloadStatus = true;
        }

        /// <summary>
        /// Returns false at the first worker that is not paused. It returns true when all workers
        /// are paused, or when there is no list or the list is empty.
        /// </summary>
        public Boolean HasActiveJobs()
        {

            if (downloaderList != null)
            {
                for (int i = 0; i < downloaderList.Count; i++)
                {
                    if (!((DownloadWorker)downloaderList[i]).IsPaused())
                    {
                        return false;
                    }
                }
            }

            //is completed
            return true;
        }

        /// <summary>
        /// Passes the same flag to every worker.
        /// </summary>
        public void SetAllPaused(Boolean isMainJobDone)
        {

            if (downloaderList != null)
            {
                for (int i = 0; i < downloaderList.Count; i++)
                {
                    ((DownloadWorker)downloaderList[i]).SetPaused(isMainJobDone);

                }
            }

        }

        /// <summary>
        /// Removes the last worker, which has the highest index, after saving its job. On an empty
        /// list the index is -1 and the indexer throws; on a null list the call throws too.
        /// </summary>
        protected void destroyDownloader()
        {
            int currNo = downloaderList.Count - 1;
            DownloadWorker downloader = ((DownloadWorker)downloaderList[currNo]);
            suspendDownloader(downloader);
            downloaderList.Remove(downloader);
        }

        /// <summary>
        /// The order is: stop the worker, save its job, then abort the thread. Each step has its
        /// own try, so a failure in one step does not skip the later ones. A worker without a
        /// thread returns at once, so its job is not saved.
        /// </summary>
        protected void suspendDownloader(DownloadWorker d)
        {
            if (d == null || d.WorkerThread == null) { return; }

            try
            {
                d.StopWorker();
            }
            catch
            {
            }

            try
            {
                if (d.CurrentJob == null)
                {
                    //no current task
                }
                else
                {
                    // A Job2 is queued again as it is, with its save path reset to the worker's
                    // path. Any other job type is wrapped in a RetryJob first.
                    if (d.CurrentJob is Job2)
                    {
                        //reset job.savePath
                        ((Job2)d.CurrentJob).savePath = d.SavePath;
                        mainApp.GetProjectContext().suspendedDownloadJobs.Add(d.CurrentJob);
                    }
                    else
                    {
                        //create RetryJob
                        JobType retryJob = RetryJob.WrapWithRetry(d.CurrentJob, d.SavePath, mainApp.GetProjectContext(), true);
                        mainApp.GetProjectContext().suspendedDownloadJobs.Add(retryJob);
                    }
                }
            }
            catch { }

            try
            {
                // The abort alone wakes a thread blocked in sleep or wait; Mono's runtime fails
                // when an interrupt is followed by an abort.
                d.WorkerThread.Abort();
            }
            catch { }
            //destroy the thread
            d.WorkerThread = null;
        }

        /// <summary>
        /// stop leaves the list null, so run always builds fresh workers here. The old workers'
        /// jobs are already in suspendedDownloadJobs.
        /// </summary>
        protected void restart()
        {
            stop();
            run();
        }

        protected void restartAll()
        {
            restart();
        }

        /// <summary>
        /// If workers already exist, run does nothing, so a repeated RUN adds no threads. Only
        /// unstarted threads are started, and a failure on one worker is swallowed so the rest
        /// still start.
        /// </summary>
        protected void run()
        {
            if (downloaderList == null || downloaderList.Count == 0)
            {
                initDownloaderThreadList();
                for (int i = 0; i < downloaderList.Count; i++)
                {
                    try
                    {
                        Thread thread = ((DownloadWorker)downloaderList[i]).WorkerThread;

                        // ThreadState is a bit field, so Unstarted is tested with a mask and not
                        // with equality.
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
                foreach (DownloadWorker d in downloaderList)
                {
                    suspendDownloader(d);
                }
            }

        }

        /// <summary>
        /// Every worker gets a new thread and starts, whether or not it was suspended. A worker
        /// whose thread is still alive is suspended inside createDownloaderThread, so its job is
        /// filed before the new thread starts.
        /// </summary>
        protected void resume()
        {
            if (downloaderList != null)
            {
                for (int i = 0; i < downloaderList.Count; i++)
                {
                    DownloadWorker d = (DownloadWorker)downloaderList[i];
                    createDownloaderThread(d);
                    d.WorkerThread.Start();
                }
            }

        }

        protected void stop()
        {
            if (downloaderList != null)
            {
                suspend();
                downloaderList.Clear();
                downloaderList = null;
            }
        }

        /// <summary>
        /// Returns the live list itself, which is null before run and after stop.
        /// </summary>
        public ArrayList getDownloaderList()
        {
            return downloaderList;
        }

        /// <summary>
        /// Per-worker state of a DownloadWorker: read buffer, project, queue, save preference,
        /// credential and the native handle of the open file.
        /// </summary>
        public struct WorkerArgs
        {
            public byte[] Buffer;
            public bool IsActive;
            public ProjectContext Context;
            public JobQueue Queue;
            public SavePreference Preference;
            public NetworkCredential Credential;
            public IntPtr Handle;
        }

        // Stand-in for the hidden-string decoder: the texts are not in the tree.
        public static string DecryptString(int id, int key)
        {
            // For example, id 5 and key 3 give "#6".
            return "#" + (id ^ key);
        }

        /// <summary>
        /// Creates the directory and any missing parent directories. If the directory already
        /// exists, nothing happens.
        /// </summary>
        internal static void EnsureDirectory(string path, int key1, int key2)
        {
            Directory.CreateDirectory(path);
        }

        /// <summary>
        /// Writes count bytes from buffer, starting at offset, at the stream's current position.
        /// </summary>
        internal static void WriteBytes(FileStream stream, byte[] buffer, int offset, int count, int key1, int key2)
        {
            stream.Write(buffer, offset, count);
        }

        internal static HttpStatusCode GetStatusCode(HttpWebResponse response, int key1, int key2)
        {
            return response.StatusCode;
        }

        /// <summary>
        /// This is the same path that WinXPControlStyle.apply extends with ".manifest".
        /// </summary>
        internal static string GetExecutablePath(int key1, int key2)
        {
            return Application.ExecutablePath;
        }
    }
}
