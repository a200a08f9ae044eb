/*
 * A doubly linked queue of jobs in which each job carries its own previous and next links and a
 * reference back to the queue that holds it. Add appends at the tail, and Remove takes the head or
 * unlinks a given job. Update splices a replacement job into an existing job's slot. Most
 * operations lock on the queue instance. The queue is also its own enumerator, and Reset must run
 * before MoveNext because it installs the starting job.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace Velrinia.WebSpider
{
	[Serializable]
	public partial class JobQueue
		: IEnumerator
	{
		public object Current
		{
			get
			{
				return current;
			}
		}
		
		public JobQueue(short jobType, short jobStatus)
		{
			this.head = null;
			this.tail = null;
			this.size = 0;
			this.jobType = jobType;
			this.jobStatus = jobStatus;
		}

		public void Add(JobType Job)
		{
			if (Job==null)
				return;

			// Critical section
			lock (this)
			{
				// A job sits in at most one queue, so it is first unlinked from its current one.
				// This also applies when that queue is this one, which moves the job to the tail.
				if (Job.queue!=null)
					Job.queue.Remove(Job);

				if (head==null)
				{
					Job.queue = this;
					this.tail = Job;
					this.head = Job;
				}
				else
				{
					this.tail.next = Job;
					Job.previous = this.tail;
					Job.queue = this;
					this.tail = Job;
				}
				this.size++;
			}
			// End critical section
		}

		/// <summary>
		/// The lock is held across the loop so the whole batch is appended together. The nested
		/// lock in Add re-enters the same monitor.
		/// </summary>
		public void Add(short level, ArrayList results)
		{
			// Critical section 
			lock (this)
			{
				int count = results.Count;
				for(int i=0;i<count;i++)
				{
					Job2 job = (Job2)results[i];
					this.Add(new Job2(level, job.url, job.description, null));
				}
			}
			// End critical section
		}

		public JobType Remove()
		{
			JobType old;

			// Critical section
			lock (this)
			{
				if (head==null)
					return null;

				old = head;
				head = head.next;

				// If the last job was taken, tail is cleared too. Otherwise the new head loses its
				// stale previous link.
				if (head==null)
					tail = null;
				else
					head.previous = null;
                
				old.previous = null;
				old.next = null;
				this.size--;

				old.queue = null;
			}
			// End critical section

			return old;
		}

		public JobType Peek()
		{
			JobType job;
            
			// Critical section
			lock (this)
			{
				job = this.head;
			}
			// End critical section
			return job;
		}

		public int Size()
		{
			int count;

			// Critical section
			lock (this)
			{
				count = this.size;
			}
			// End critical section

			return count;
		}

		public void Clear()
		{
			JobType next = null;

			// Critical section
			lock (this)
			{
				while (true)
				{
					if (head==null)
						break;
                   
					// The next link is saved before ClearLinks, which is called on the job that holds
					// it.
					next = head.next;

					head.ClearLinks();
					head = next;
				}
				tail = null;
				this.size = 0;
			}
			// End critical section
		}

		public void Delete(JobType Job)
		{
			if (Job==null)
				return;

			this.Remove(Job);

			// Deleting also removes the job's tree node from its tree before the job's links are
			// cleared.
			if (Job.treeNode != null)
				Job.treeNode.Remove();

			Job.ClearLinks();
		}

		public void Remove(JobType Job)
		{
			if (Job==null)
				return;

			// Critical section
			lock (this)
			{
				// A head job goes through Remove(), which also clears tail when it was the only
				// job.
				if (Job==this.head)
					this.Remove();
				else
				{
					if (Job.previous!=null)
						Job.previous.next = Job.next;

					if (Job.next!=null)
						Job.next.previous = Job.previous;
					else
						this.tail = Job.previous;

					Job.previous = null;
					Job.next = null;
					Job.queue = null;
					this.size--;
				}
			}
			// End critical section
		}

		public void Update(JobType old, JobType @new)
		{
			if (old == null || @new == null)
				return;

			lock (this)
			{
				// The replacement takes over the old job's links before the neighbours and the
				// head and tail are repointed. Size is unchanged because one job replaces one.
				@new.previous = old.previous;
				@new.next = old.next;
				@new.queue = this;

				if (head == old)
				{
					this.head = @new;
					if (@new.next != null)
						@new.next.previous = @new;
					else
						this.tail = @new;
				}
				else if (tail == old)
				{
					this.tail = @new;
					if (@new.previous != null)
						@new.previous.next = @new;
					else
						this.head = @new;
				}
				else
				{
					@new.next.previous = @new;
					@new.previous.next = @new;
				}

				// The tree node's Tag is repointed so the node refers to the replacement.
				if (@new.treeNode != null)
					@new.treeNode.Tag = @new;

				old.ClearLinks();
			}
		}

		public bool MoveNext()
		{
			// After Reset, current is a placeholder job whose next link is the head. For jobs A
			// and B, the calls yield A, then B, then false.
			this.current = this.current.next;
            
			if (this.current == null)
				return false;
			else
				return true;
		}
    
		public void Reset()
		{
			this.current = new Job2(-1, null, null, null);
			this.current.next = head;
		}
	}
}
