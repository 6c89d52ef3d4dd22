/*
 * Runs timer expiry callbacks either inline on the calling thread or on a bounded pool of dispatch
 * threads, with dispatchExpiryFunction as the entry point for a due handle. That method hands the
 * handle to a parked DispatchThread, or else queues it in workQ and starts a new thread while
 * below maxThreads. Each DispatchThread loops through available, which gives it queued work, parks
 * it on dthreadQ, or retires it when the pool is over its limit. The dthreadQ lock guards both
 * queues and the thread count. Each handle's own lock, together with its done and asyncCancel
 * flags, keeps its callback from running twice or after a cancel that lands first.
 */
using System.Runtime.CompilerServices;
using System.Threading;
using com.ibm.disthub2.impl.client;
using com.ibm.disthub2.impl.util;
using com.ibm.disthub2.spi;
using IKVM.Runtime;

namespace com.ibm.disthub2.impl.gd
{
	public abstract class TimerThreadPool : object, ServerLogConstants
	{
		/// <summary>
		/// done is set once the expiry has been handled or the timer cancelled; asyncCancel only
		/// asks dispatch to skip the callback, which always runs under this handle's lock.
		/// </summary>
		public class BasicTimerHandleImpl : object, TimerHandle
		{
			protected internal BasicTimerHandleImpl(TimerThreadPool ttp)
			{
				this.owner = ttp;
				this.done = false;
				this.asyncCancel = false;
				Thread.MemoryBarrier();
				this.dispatchThread = null;
			}

			public virtual void cancelTimer()
			{
				// Called from inside this handle's own callback it returns at once; from another
				// thread it blocks on the handle lock until a running callback finishes, then
				// marks the handle done so a later dispatch skips it.
				if (this.done || this.dispatchThread == java.lang.Thread.currentThread())
					return;
				lock (this)
				{
					this.done = true;
					Thread.MemoryBarrier();
				}
			}

			/// <summary>
			/// Sets the flag without locking and returns done: true means handling has finished,
			/// false means the callback may not have started yet or may still be running.
			/// </summary>
			public virtual bool asyncCancelTimer()
			{
				this.asyncCancel = true;
				Thread.MemoryBarrier();
				return this.done;
			}

			internal volatile bool done;

			internal volatile bool asyncCancel;

			internal java.lang.Thread dispatchThread;

			internal ExpiryHandle ehandle;

			private readonly TimerThreadPool owner;
		}

		public class DispatchThread : java.lang.Thread, TrackableThread
		{
			public override void run()
			{
				java.lang.Thread thread = java.lang.Thread.currentThread();
				try
				{
					// Either claims queued work or parks this thread on dthreadQ; a null result
					// with alive cleared means the pool has shrunk and the loop ends. This thread's
					// lock is held until the result is stored, so a handle that timerExpired hands
					// over once the thread is parked is not overwritten by that null.
					lock (this)
						this.thandle = this.tpool.available(this);
					while (this.alive)
					{
						lock (this)
						{
							while (this.thandle == null)
							{
								try
								{
									java.lang.Object.instancehelper_wait(this);
								}
								catch (java.lang.InterruptedException)
								{
								}
							}
						}
						lock (this.thandle)
						{
							if (!this.thandle.done && !this.thandle.asyncCancel)
							{
								this.thandle.dispatchThread = thread;
								this.thandle.ehandle.timerExpired(this.thandle);
							}
							// A handle skipped because of either cancel is still marked done, so
							// both outcomes end in the same state.
							this.thandle.done = true;
							System.Threading.Thread.MemoryBarrier();
						}
						lock (this)
							this.thandle = this.tpool.available(this);
					}
				}
				catch (System.Exception ex)
				{
					java.lang.RuntimeException runtimeException = ByteCodeHelper.MapException<java.lang.RuntimeException>(ex, ByteCodeHelper.MapFlags.None);
					// Runtime exceptions and errors are logged at debug level 2 and rethrown,
					// which ends this thread.
					if (runtimeException != null)
					{
						if (TimerThreadPool.debugLog.debugIt(2))
							TimerThreadPool.debugLog.debug(-175584356845707L, "Timer dispatch thread exception " + TimerThreadPool.debugLog.debugX(runtimeException));
						throw;
					}
					java.lang.Error error = ByteCodeHelper.MapException<java.lang.Error>(ex, ByteCodeHelper.MapFlags.None);
					if (error != null)
					{
						if (TimerThreadPool.debugLog.debugIt(2))
							TimerThreadPool.debugLog.debug(-175584356845707L, "Timer dispatch thread error " + error);
					}
					throw;
				}
				finally
				{
					// alive is still true only when the loop left through an exception; a thread
					// retired by available was already subtracted from currThreads there, so
					// calling dying would count it twice.
					if (this.alive)
						this.tpool.dying(this);
				}
			}

			internal DispatchThread(TimerThreadPool owner, TimerThreadPool pool)
			{
				this.owner = owner;
				this.thandle = null;
				this.alive = true;
				this.myId = -1;
				this.tpool = pool;
				this.myId = TrackableThread.idMaker.getUniqueId();
			}

			/// <summary>
			/// Hands a handle to a thread that available parked on dthreadQ and wakes it;
			/// synchronized on the thread to match the wait in run.
			/// </summary>
			[MethodImpl(MethodImplOptions.Synchronized)]
			public virtual void timerExpired(TimerThreadPool.BasicTimerHandleImpl ttpbthi)
			{
				this.thandle = ttpbthi;
				java.lang.Object.instancehelper_notify(this);
			}

			public virtual int getTrackingId()
			{
				return this.myId;
			}

			internal TimerThreadPool tpool;

			internal TimerThreadPool.BasicTimerHandleImpl thandle;

			internal bool alive;

			internal int myId;

			private readonly TimerThreadPool owner;
		}

		public TimerThreadPool(Clock c)
		{
			this.myThread = null;
			// Default limit of three dispatch threads; a limit of 0 makes dispatchExpiryFunction
			// run callbacks inline.
			this.maxThreads = 3;
			this.c = c;
			this.dthreadQ = new Queue();
			this.workQ = new Queue();
		}

		/// <summary>
		/// A lower limit is applied lazily: each thread that next calls available while currThreads
		/// exceeds it retires. From 3 threads with a new limit of 1, the next two callers retire (3
		/// to 2, then 2 to 1) and the third keeps working.
		/// </summary>
		public virtual void setMaxThreads(int i)
		{
			this.maxThreads = i;
		}

		protected internal virtual TimerThreadPool.BasicTimerHandleImpl available(TimerThreadPool.DispatchThread ttpdt)
		{
			lock (this.dthreadQ)
			{
				if (this.currThreads > this.maxThreads)
				{
					this.currThreads--;
					ttpdt.alive = false;
					return null;
				}
				TimerThreadPool.BasicTimerHandleImpl basicTimerHandleImpl =
					(TimerThreadPool.BasicTimerHandleImpl) this.workQ.dequeueOrNull();
				// With no work the thread is parked; dispatchExpiryFunction later dequeues it and
				// hands it a handle through timerExpired.
				if (basicTimerHandleImpl == null)
					this.dthreadQ.enqueue(ttpdt);
				return basicTimerHandleImpl;
			}
		}

		protected internal virtual void dying(TimerThreadPool.DispatchThread ttpdt)
		{
			lock (this.dthreadQ)
			{
				this.currThreads--;
			}
		}

		protected internal virtual void dispatchExpiryFunction(TimerThreadPool.BasicTimerHandleImpl ttpbthi)
		{
			if (this.maxThreads == 0)
			{
				// The callback runs on the caller under the handle lock, and flag makes sure the
				// lock is released exactly once even if the callback throws.
				Monitor.Enter(ttpbthi);
				bool flag = false;
				try
				{
					if (!ttpbthi.done && !ttpbthi.asyncCancel)
					{
						ttpbthi.dispatchThread = this.myThread;
						ttpbthi.ehandle.timerExpired(ttpbthi);
					}
					ttpbthi.done = true;
					Thread.MemoryBarrier();
					Monitor.Exit(ttpbthi);
					flag = true;
				}
				finally
				{
					if (!flag)
						Monitor.Exit(ttpbthi);
				}
			}
			else
			{
				int num = 0;
				Monitor.Enter(this.dthreadQ);
				TimerThreadPool.DispatchThread dispatchThread;
				try
				{
					dispatchThread = (TimerThreadPool.DispatchThread) this.dthreadQ.dequeueOrNull();
					if (dispatchThread == null)
					{
						// The new thread is counted here, under the lock, so concurrent callers
						// cannot push currThreads past maxThreads.
						this.workQ.enqueue(ttpbthi);
						if (this.currThreads < this.maxThreads)
						{
							this.currThreads++;
							num = 1;
						}
					}
				}
				finally
				{
					Monitor.Exit(this.dthreadQ);
				}
				// Handing over and starting happen after the lock is released; a new thread finds
				// the queued handle on its first call to available. At the limit, the handle waits
				// until a running thread comes back to available.
				if (dispatchThread != null)
					dispatchThread.timerExpired(ttpbthi);
				else if (num != 0)
				{
					dispatchThread = new TimerThreadPool.DispatchThread(this, this);
					dispatchThread.start();
				}
			}
		}

		public abstract TimerHandle setTimer(int i, ExpiryHandle eh);

		public abstract long cheapCurrentTime();

		public abstract void start();

		public abstract void suspend();

		public abstract void resume();

		static TimerThreadPool()
		{
			TimerThreadPool.debugLog = new DebugObject("TimerThreadPool");
		}

		protected internal static DebugObject debug
		{
			get
			{
				return TimerThreadPool.debugLog;
			}
		}

		private const string copyright =
			"Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp.";

		protected internal Clock c;

		protected internal java.lang.Thread myThread;

		/// <summary>
		/// Holds idle dispatch threads; its lock also guards workQ and currThreads.
		/// </summary>
		private Queue dthreadQ;

		private Queue workQ;

		/// <summary>
		/// Counts threads started and not yet retired or ended by an exception.
		/// </summary>
		private int currThreads;

		private int maxThreads;

		internal static DebugObject debugLog;
	}
}
