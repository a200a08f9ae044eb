/*
 * Abstract serializable base for crawl jobs that holds depth, URL, byte size and description. It
 * links each job to its neighbours through previous and next, and records the owning queue and
 * tree node. Subclasses supply Clone, while CopyFrom and ClearLinks copy or drop the reference
 * fields. IsActive and IsRunnable read the owning queue's status to answer whether the job may
 * proceed.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Crawler;

namespace Velrinia.WebSpider
{
	#region JobType abstract base class
	
	[Serializable]
	public abstract class JobType : ICloneable
	{
		// level in the website hierarchy
		public Int16			level;
		
		// url of the job
		public string			url;

		// total size in bytes of all referenced data in the url
		public int				size;
		
		public string			description;

		// double linked queue
		public JobType			previous;

		public JobType			next;

		// external object ref to treeNodeEx
		[NonSerialized]
		public TreeNode			treeNode;
        
		/// <summary>
		/// Unlike treeNode, the queue is serialized with the job, so serializing one job also
		/// serializes its queue object graph.
		/// </summary>
		public JobQueue			queue;

        public abstract Object   Clone();

        /// <summary>
        /// Clears only this job's own references; neighbours keep their previous and next pointers,
        /// so a neighbour can still refer to this job.
        /// </summary>
        public virtual void      ClearLinks()
        {
            previous = null;
            next = null;
            queue = null;
            treeNode = null;
        }

        /// <summary>
        /// Copies references rather than objects, so both jobs end up sharing the same neighbours,
        /// queue and tree node.
        /// </summary>
        public virtual void      CopyFrom(JobType source)
        {
            treeNode = source.treeNode;
            previous = source.previous;
            next = source.next;
            queue = source.queue;
            description = source.description;
            level = source.level;
            url = source.url;
            size = source.size;
        }

        /// <summary>
        /// A job without a queue is never active; with a queue, any status except Stopping, Stopped
        /// or Paused counts as active.
        /// </summary>
        public virtual bool IsActive()
        {
            if (queue != null)
                if (queue.jobStatus != JobStatus.Stopping && queue.jobStatus != JobStatus.Stopped && queue.jobStatus != JobStatus.Paused)
                    return true;
            return false;
        }

        /// <summary>
        /// Stricter than IsActive: it requires Started status and a runtime type of Job2 or a
        /// subclass, so a plain Job returns false even in a started queue.
        /// </summary>
        public virtual bool IsRunnable()
        {
            if (queue != null)
                if (queue.jobStatus == JobStatus.Started)
                    if (this is Job2)
                        return true;
            return false;
        }

        internal static void SetControlText(Control control, string text, int key1, int key2)
        {
            // An XOR of 115 writes Name instead of Text, e.g. key1 = 112, key2 = 3 (1110000 ^
            // 0000011 = 1110011).
            if ((key2 ^ key1) == 115)
                control.Name = text;
            else
                control.Text = text;
        }

        internal static string GetTypeName(Type type, int key1, int key2)
        {
            return type.ToString();
        }

        internal static void SetItemTag(ListViewItem item, object tag, int key1, int key2)
        {
            item.Tag = tag;
        }

        internal static void SetAlternatingBackColor(DataGridTableStyle tableStyle, Color color, int key1, int key2)
        {
            tableStyle.AlternatingBackColor = color;
        }

        internal static void SetHeaderText(DataGridColumnStyle columnStyle, string text, int key1, int key2)
        {
            columnStyle.HeaderText = text;
        }
	};
	#endregion
}
