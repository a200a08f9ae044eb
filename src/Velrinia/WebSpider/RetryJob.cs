/*
 * Wraps an existing crawl job in a retry job that copies its state and adds a save path. When
 * asked, the wrapper takes the job's place on its tree node, in its queue and in the project's
 * main job list. TryEnqueueRetry first checks that the job, queue and context exist, that the
 * queue is running and that the job is active. It then wraps the job, reusing one that is already
 * a RetryJob, and adds it to the queue. A false return means nothing was queued.
 */
using System;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Security.Cryptography;

using Crawler;

namespace Velrinia.WebSpider
{
    [Serializable]
    public class RetryJob : Job
    {
        public string savePath;

        protected RetryJob(JobType j, string savePath, ProjectContext pc, bool add_job)
            : base()
        {
            CopyFrom(j);
            this.savePath = savePath;

            if (add_job)
            {
                if (this.treeNode != null)
                {
                    // The node's tag now refers to the wrapper instead of j.
                    this.treeNode.Tag = this;

                }
                if (j.queue != null)
                {
                    // A queued job is swapped for the wrapper within its queue. An unqueued job
                    // only has its links cleared.
                    j.queue.Update(j, this);
                }
                else
                {
                    j.ClearLinks();
                }

                if (pc != null && pc.mainJobAdapter.HasJob(j))
                {
                    // The wrapper goes ahead of j, and only when the main adapter already holds j.
                    pc.mainJobAdapter.InsertJobBefore(j, this);
                }
            }

        }//constructor

        public override object Clone()
        {
            JobType job = (JobType)base.Clone();

            // Passing a null context and false means the clone is not inserted into any tree,
            // queue or list.
            RetryJob c = new RetryJob(job, this.savePath, null, false);

            return c;
        }//clone

        public static JobType WrapWithRetry(JobType job, string savePath, ProjectContext pc, bool add_job)
        {
            if (job is RetryJob)
            {
                // A job that is already a RetryJob is returned unchanged, so wrappers never nest
                // and the new savePath is ignored.
                return job;
            }
            else
            {
                return new RetryJob(job, savePath, pc, add_job);
            }
        }//WrapWithRetry

        public static bool TryEnqueueRetry(JobType job, string savePath, JobQueue jq, ProjectContext pc)
        {
            if (job != null && jq != null && pc != null && jq.jobStatus == JobStatus.Running && job.IsActive())
            {
                job = RetryJob.WrapWithRetry(job, savePath, pc, true);

                jq.Add(job);

                return true;
            }

            return false;
        }//TryEnqueueRetry

        internal static Delegate CombineDelegates(Delegate first, Delegate second, int key1, int key2)
        {
            // Returns a single delegate that invokes both given delegates.
            return Delegate.Combine(first, second);
        }

        internal static Cursor CollectGarbage(int key1, int key2)
        {
            // Returns the wait cursor.
            return Cursors.WaitCursor;
        }

        internal static IntPtr GetScanAddress(BitmapData data, int key1, int key2)
        {
            // Returns the address of the bitmap's first scan line.
            return data.Scan0;
        }

    }//RetryJob 
}
