using System;
using System.Collections.Generic;
using System.Threading;
using com.ibm.msg.client.commonservices.workqueue;

namespace com.ibm.msg.client.commonservices.j2se.workqueue
{
	/// <summary>
	/// The work queue of this common-services implementation: items wait in priority order (high
	/// before normal, first come first served within a priority) and run on a pool of background
	/// threads. A thread is added while none is idle and the pool is below its maximum (-1: no
	/// maximum); an idle thread leaves after the pool's inactive timeout (0: never) unless the
	/// pool size is maintained. Items wait while the queue is paused.
	/// </summary>
	public class WorkQueueManagerImplementation : java.lang.Object, com.ibm.msg.client.commonservices.provider.workqueue.CSPWorkQueueManager
	{
		private readonly object queueLock = new object();

		private readonly SortedDictionary<int, Queue<WorkQueueItem>> queues = new SortedDictionary<int, Queue<WorkQueueItem>>();

		private int threads;

		private int idleThreads;

		private int threadsToStop;

		private bool paused;

		private bool closed;

		private int threadNumber;

		public WorkQueueManagerImplementation()
		{
		}

		public virtual void enqueueItem(WorkQueueItem item, int priority)
		{
			lock (queueLock)
			{
				if (closed)
				{
					throw new CSIException("The work queue is closed");
				}
				Queue<WorkQueueItem> queue;
				// Higher priorities come first.
				if (!queues.TryGetValue(-priority, out queue))
				{
					queue = new Queue<WorkQueueItem>();
					queues[-priority] = queue;
				}
				queue.Enqueue(item);
				if (!paused && idleThreads == 0)
				{
					int max = WorkQueueManager.getMaxThreadPoolSize();
					if (max < 0 || threads < max)
					{
						startThread();
					}
				}
				Monitor.PulseAll(queueLock);
			}
		}

		private void startThread()
		{
			threads++;
			Thread thread = new Thread(work);
			thread.IsBackground = true;
			thread.Name = "JMSCCThreadPoolWorker-" + (++threadNumber);
			thread.Start();
		}

		private WorkQueueItem next()
		{
			foreach (Queue<WorkQueueItem> queue in queues.Values)
			{
				if (queue.Count > 0)
				{
					return queue.Dequeue();
				}
			}
			return null;
		}

		private void work()
		{
			while (true)
			{
				WorkQueueItem item;
				lock (queueLock)
				{
					idleThreads++;
					try
					{
						while (true)
						{
							if (closed || threadsToStop > 0)
							{
								if (threadsToStop > 0)
								{
									threadsToStop--;
								}
								threads--;
								return;
							}
							item = paused ? null : next();
							if (item != null)
							{
								break;
							}
							long timeout = WorkQueueManager.getPoolInactiveTimeout();
							if (timeout > 0 && !WorkQueueManager.getMaintainThreadPoolSize())
							{
								if (!Monitor.Wait(queueLock, TimeSpan.FromMilliseconds(timeout)))
								{
									threads--;
									return;
								}
							}
							else
							{
								Monitor.Wait(queueLock);
							}
						}
					}
					finally
					{
						idleThreads--;
					}
				}
				try
				{
					WorkQueueManager.runWorkQueueItem(item);
				}
				catch (Exception)
				{
					// The item keeps what it threw; the thread goes on with the next item.
				}
			}
		}

		/// <summary>Starts threads until the pool is at its maximum; returns the number started.</summary>
		public virtual int fillThreadPool()
		{
			lock (queueLock)
			{
				int max = WorkQueueManager.getMaxThreadPoolSize();
				int started = 0;
				while (max > 0 && threads < max)
				{
					startThread();
					started++;
				}
				return started;
			}
		}

		/// <summary>Stops the idle threads; returns how many were asked to stop.</summary>
		public virtual int emptyThreadPool()
		{
			lock (queueLock)
			{
				int stopping = idleThreads - threadsToStop;
				if (stopping < 0)
				{
					stopping = 0;
				}
				threadsToStop += stopping;
				Monitor.PulseAll(queueLock);
				return stopping;
			}
		}

		public virtual int getCurrentThreadPoolSize()
		{
			lock (queueLock)
			{
				return threads;
			}
		}

		public virtual void start()
		{
			lock (queueLock)
			{
				paused = false;
				int waiting = 0;
				foreach (Queue<WorkQueueItem> queue in queues.Values)
				{
					waiting += queue.Count;
				}
				int max = WorkQueueManager.getMaxThreadPoolSize();
				while (waiting > idleThreads && (max < 0 || threads < max))
				{
					startThread();
					waiting--;
				}
				Monitor.PulseAll(queueLock);
			}
		}

		public virtual void pause()
		{
			lock (queueLock)
			{
				paused = true;
			}
		}

		/// <summary>Stops taking items; the threads end once their current items are done.</summary>
		public virtual void close()
		{
			lock (queueLock)
			{
				closed = true;
				Monitor.PulseAll(queueLock);
			}
		}
	}
}
