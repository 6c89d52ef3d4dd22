using System;
using System.Threading;
using com.ibm.disthub2.spi;


namespace com.ibm.disthub2.impl.util
{
	using DebugObject = com.ibm.disthub2.impl.client.DebugObject;
	using Logger = com.ibm.disthub2.impl.client.Logger;

	/// <summary>
	/// Implement a SocketThreadPool with an upper bound on system load.
	/// <br><br>
	/// Two different pools of threads are managed: one for threads that
	/// are currently reading from client sockets and one for threads that
	/// are currently writing to client sockets.  The maximum size of the
	/// first pool is called the maximum number of <i>reader threads</i>;
	/// the maximum size of the second pool is the maximum number of
	/// <i>writer threads</i>.
	/// </summary>
	/// <seealso cref="SocketThreadPool"/>
	public class ASocketThreadPool : SocketThreadPool, LogConstants, BuildConstants, ExceptionConstants
	{

		private static DebugObject debug = new DebugObject("ASocketThreadPool");

		/// <summary>
		/// The number of clients currently registered with this SocketThreadPool
		/// </summary>
		private int clientCount = 0;

		/// <summary>
		/// Maximum pool size for reader threads
		/// </summary>
		private int mrdrs = 0;

		/// <summary>
		/// Maximum pool size for writer threads
		/// </summary>
		private int mwtrs = 0;

		/// <summary>
		/// Queue of client handles checked for pending input once per polling interval
		/// </summary>
		protected internal Queue rchkqOld = null;

		/// <summary>
		/// Queue of client handles checked for pending input on every pass of the reader checker
		/// </summary>
		protected internal Queue rchkqHot = null;

		/// <summary>
		/// Queue of client handles with pending input waiting for a reader thread
		/// </summary>
		protected internal Queue rrdyq = null;

		/// <summary>
		/// Current reader pool size
		/// </summary>
		private int xrdrs = 0;

		/// <summary>
		/// Queue of client handles ready for output waiting for a writer thread
		/// </summary>
		protected internal Queue wrdyq = null;

		/// <summary>
		/// Current writer pool size
		/// </summary>
		private int xwtrs = 0;

		/// <summary>
		/// Queue of idle AThread objects
		/// </summary>
		protected internal Queue thrdq = null;

		/// <summary>
		/// Number of pool threads in existence
		/// </summary>
		private int nthrds = 0;

		/// <summary>
		/// Empty queue used when swapping rchkqOld and rchkqHot
		/// </summary>
		protected internal Queue rtmpq;

		/// <summary>
		/// The following class implements the thread that watches for client
		/// sockets with unprocessed input.
		/// </summary>
		public class RdrChecker : java.lang.Thread, LogConstants, BuildConstants
		{
			private void InitBlock(ASocketThreadPool enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}

			private ASocketThreadPool enclosingInstance;

			public ASocketThreadPool Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}

			}

			internal bool flag = false;

			internal RdrChecker(ASocketThreadPool enclosingInstance) : base("ASocketThreadPool:RdrChecker")
			{
				InitBlock(enclosingInstance);
			}
			public override string toString()
			{
				return getName();
			}


			/// <summary>
			/// Set-up code: none
			/// <br>
			/// Loop code:
			/// <br>- check for nothing-to-do condition
			/// <br>- perform periodic input-ready checks
			/// <br>- wait until notified or until the next check is due
			/// <br>
			/// Tear-down code: none
			/// </summary>
			public override void run()
			{
				if (debug.debugIt(32))
				{
					debug.debug(-165922073994779L, "RdrChecker.run");
				}
				try
				{
					/* 
					* At this point we really don't have anything to do but busy-
					* wait for pending input.  Doing this, periodically scan the
					* client sockets.
					*/
					long when = 0;
					long delta = 0;
					while (true)
					{
						if (Enclosing_Instance.stopRequested)
						{
							break;
						}
						// With no registered clients there is nothing to scan, but the loop still
						// sleeps below so a stop request or notify is seen.
						if (Enclosing_Instance.clientCount != 0)
						{
							long now = java.lang.System.currentTimeMillis();
							// delta is the time until the next full pass. When it is zero or
							// negative, a full pass runs and the next one is set rdrPollInterval
							// ahead; e.g. with an interval of 100 and now at 5000, the next full
							// pass is due at 5100 and the wait is at most 100 ms.
							delta = when - now;
							if (delta <= 0)
							{
								when = now + (delta = Enclosing_Instance.rdrPollInterval);
								Enclosing_Instance.checkRdrs(true);
							}
							else
							{
								Enclosing_Instance.checkRdrs(false);
							}

						}
						try
						{
							// Locks the current rdrChecker field, which resume replaces; this
							// thread then waits on itself via this, which only matches when it is
							// still the current checker.
							lock (Enclosing_Instance.rdrChecker)
							{
								// flag records a notify that came while this thread was scanning;
								// checking it under the lock keeps that wake-up from being lost. A
								// delta of 0 on the first pass with no clients makes the wait
								// unbounded until notified.
								if (!flag)
								{
									java.lang.Object.instancehelper_wait(this, delta);
								}
								flag = false;
							}
						}
						catch (java.lang.Exception)
						{
						}
                    }
				}
				catch (Exception e)
				{
					Logger.fatalError(e);
				}
				if (debug.debugIt(64))
				{
					debug.debug(-142394261359015L, "RdrChecker.run");
				}
				return;
			}
		}



		protected internal object suspendLock;
		protected internal int suspendedThreads;

		/// <summary>
		/// Set while a suspend is in progress
		/// </summary>
		protected internal volatile bool suspending;

		/// <summary>
		/// Set once the pool has been suspended
		/// </summary>
		protected internal volatile bool suspended;

		/// <summary>
		/// Tells the pool's threads to finish
		/// </summary>
		protected internal volatile bool stopRequested;

		/// <summary>
		/// The following class implements the thread that checks on client
		/// handles that are inside a culled block
		/// </summary>
		public class Reaper : java.lang.Thread, LogConstants, BuildConstants
		{
			private void InitBlock(ASocketThreadPool enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ASocketThreadPool enclosingInstance;
			public ASocketThreadPool Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}

			}

			internal Reaper(ASocketThreadPool enclosingInstance) : base("ASocketThreadPool:Reaper")
			{
				InitBlock(enclosingInstance);
			}
			public override string toString()
			{
				return getName();
			}


			/// <summary>
			/// Set-up code: none
			/// <br>
			/// Loop code:
			/// <br>- check for the stop condition
			/// <br>- go through the handles registered in checkAlive
			/// <br>- log any exception and carry on
			/// <br>
			/// Tear-down code: none
			/// </summary>
			public override void run()
			{
				try
				{
					if (debug.debugIt(32))
					{
						debug.debug(-165922073994779L, "Reaper.run");
					}

					while (true)
					{
						if (Enclosing_Instance.stopRequested)
						{
							break;
						}
						try
						{
							if (Enclosing_Instance.checkAlive.size() != 0)
							{
								long now = java.lang.System.currentTimeMillis();
								java.util.Enumeration en = Enclosing_Instance.checkAlive.elements();
								while (en.hasMoreElements())
								{
									ASocketThreadPool.ASTPCH astpc = (ASocketThreadPool.ASTPCH) en.nextElement();
									// Handles not in a culled block are dropped from checkAlive;
									// they no longer need watching.
									if (astpc.inCulledBlock)
									{
										long delta = now - astpc.activeStamp;
										throw (new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.server.Config"));
									}
									Enclosing_Instance.checkAlive.remove(astpc);
								}
							}
							try
							{
								lock (Enclosing_Instance.mort)
								{
									throw (new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.server.Config"));
								}
							}
							catch (java.lang.Exception)
							{
							}
                        }
						catch (Exception e)
						{
							try
							{
								if (debug.debugIt(2))
								{
									debug.debug(-175584356845707L, "run", "Caught exception in thread reaper, restarting thread...", debug.debugX(e));
								}
							}
							catch (Exception)
							{
							}
						}
					}

					if (debug.debugIt(64))
					{
						debug.debug(-142394261359015L, "Reaper.run");
					}
				}
				catch (Exception e)
				{
					Logger.fatalError(e);
				}
				return;
			}
		}


		/// <summary>
		/// The thread that watches client sockets for pending input
		/// </summary>
		protected internal RdrChecker rdrChecker = null;

		/// <summary>
		/// Interval between full checks of the reader queues (msecs)
		/// </summary>
		protected internal int rdrPollInterval = 100;

		/// <summary>
		/// How many consecutive empty checks on a reader before it is handed to
		/// a reader thread anyway; 0 disables this</summary>
		protected internal int zpcLim = 0;

		/// <summary>
		/// Thread that checks on client handles inside culled blocks
		/// </summary>
		protected internal ASocketThreadPool.Reaper mort = null;

		/// <summary>
		/// Hashtable of client handles that should be checked on since they've been in a
		/// culled manager block.
		/// </summary>
		protected internal java.util.Hashtable checkAlive;

		/// <summary>
		/// A pooled worker thread.  runAThread hands it a client handle and an
		/// option in dowhat, then notifies dowhatlock.
		/// </summary>
		public class AThread : java.lang.Thread, LogConstants, BuildConstants
		{
			private void InitBlock(ASocketThreadPool enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ASocketThreadPool enclosingInstance;
			public ASocketThreadPool Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}

			}
			public ASocketThreadPool.ASTPCH h = null;
			internal object dowhatlock;
			internal int dowhat = DO_WAIT;
			internal bool again;

			/// <summary>
			/// atid is raised without a lock, so names are unique only while threads are created
			/// one at a time; creation happens in runAThread.
			/// </summary>
			internal AThread(ASocketThreadPool enclosingInstance) : base(new java.lang.StringBuffer().append("ASocketThreadPool-").append(++ASocketThreadPool.atid).toString())
			{
				InitBlock(enclosingInstance);
				dowhatlock = new java.lang.Object();
			}
			public override string toString()
			{
				return getName();
			}
		}


		/// <summary>
		/// State of a client handle: idle
		/// </summary>
		private const int S_NO = 0;

		/// <summary>
		/// State of a client handle: queued for checking
		/// </summary>
		private const int S_CHK = 1;

		/// <summary>
		/// State of a client handle: ready
		/// </summary>
		private const int S_RDY = 2;

		/// <summary>
		/// State of a client handle: being handled
		/// </summary>
		private const int S_ACT = 3;

		/// <summary>
		/// State of a client handle: being handled, with new work pending
		/// </summary>
		private const int S_RDO = 4;

		/// <summary>
		/// Defines "no-operation" option: try to put thread asleep
		/// </summary>
		private const int DO_WAIT = 0;

		/// <summary>
		/// Defines a read option: handle pending input on a client handle
		/// </summary>
		private const int DO_READ = 1;

		/// <summary>
		/// Defines a write option: handle pending output on a client handle
		/// </summary>
		private const int DO_WRITE = 2;

		/// <summary>
		/// Defines a quit option
		/// </summary>
		private const int DO_QUIT = 3;

		/// <summary>
		/// Defines a dead option
		/// </summary>
		private const int DO_DEAD = 4;



		/// <summary>
		/// Counter used to give each newly created thread a unique name
		/// </summary>
		private static int atid = 0;


		/// <summary>
		/// Create a pool with an upper bound on the number of threads used
		/// to check for and handle pending input and confirm pending output.
		/// </summary>
		/// <param name="i1"> The maximum number of reader threads to allow at any one
		/// time, where a ``reader thread'' is one that is currently
		/// processing a pending input event </param>
		/// <param name="i2"> The maximum number of writer threads to allow at any one
		/// time, where a ``writer thread'' is one that is currently
		/// processing a pending output event
		/// </param>
		public ASocketThreadPool(int i1, int i2)
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "ASocketThreadPool", new java.lang.Integer(i1), new java.lang.Integer(i2));
			}

			mrdrs = i1;
			mwtrs = i2;
			// Queue sizes scale with the thread limits, e.g. with the default 10 and 10 the
			// idle-thread queue is sized 20 and the ready queues 40 each.
			thrdq = new Queue(i1 + i2);
			rchkqOld = new Queue(4 * i1);
			rchkqHot = new Queue(i1);
			rrdyq = new Queue(4 * i1);
			wrdyq = new Queue(4 * i2);
			rtmpq = new Queue(4 * i1);
			rdrChecker = new ASocketThreadPool.RdrChecker(this);
			checkAlive = new java.util.Hashtable();
			suspendLock = new java.lang.Object();
			suspendedThreads = 0;
			suspending = false;
			suspended = false;
			stopRequested = false;
			Thread.MemoryBarrier();
			throw (new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.server.Config"));
		}


		/// <summary>
		/// Create a pool with an upper bound of 10 threads used for reading
		/// and another upper bound of 10 threads used for writing;
		/// see class spec for definitions.
		/// </summary>
		public ASocketThreadPool() : this(10, 10)
		{
		}




		/// <summary>
		/// Change the maximum reader and writer pool sizes.
		/// </summary>
		public override void setMaxThreads(int i1, int i2)
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "setMaxThreads", new java.lang.Integer(i1), new java.lang.Integer(i2));
			}

			mrdrs = i1;
			mwtrs = i2;
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "setMaxThreads");
			}
		}


		/// <summary>
		/// How many reader and writer threads are currently in existence.
		/// </summary>
		/// <returns> An array of two ints of which the first is the
		/// ``current reader pool size'' and the second is the ``current
		/// writer pool size'' at the time they are invoked </returns>
		public override int[] getActiveThreads()
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "getActiveThreads");
			}

			int[] i = new int[]{xrdrs, xwtrs};
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "getActiveThreads", i);
			}
			return i;
		}


		/// <summary>
		/// Set the reader polling interval.
		/// </summary>
		/// <param name="i"> Checking interval in milliseconds.
		/// </param>
		public override void setPollingInterval(int i)
		{
			rdrPollInterval = i;
		}


		/// <summary>
		/// Set the limit for the count of consecutive empty checks we can get
		/// on a socket before handing it to a reader thread anyway.
		/// </summary>
		/// <param name="i"> Number of empty checks.
		/// </param>
		public virtual void setZpcLim(int i)
		{
			zpcLim = i;
		}

		/// <summary>
		/// Create a handle which will respond to events happening on a socket.
		/// </summary>
		public override SocketThreadPoolClientHndl registerClient(java.net.Socket s, SocketThreadPoolClient stpc)
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "registerClient", s, stpc);
			}

			SocketThreadPoolClientHndl hndl = new ASocketThreadPool.ASTPCH(this, s, stpc);
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "registerClient", hndl);
			}
			return hndl;
		}

		/// <summary>
		/// Start the reader checker thread and, if present, the reaper thread.
		/// </summary>
		public override void start()
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "start");
			}

			stopRequested = false;
			Thread.MemoryBarrier();
			rdrChecker.start();
			if (mort != null)
			{
				mort.start();
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "start");
			}
		}

		/// <summary>
		/// Stop this pool: suspend it, or wait for a suspend that is already
		/// in progress to finish.
		/// </summary>
		public override void stop()
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "stop");
			}
			stopRequested = true;
			Thread.MemoryBarrier();
			// Suspended already means nothing is left to wind down; a running suspend is awaited,
			// otherwise this call performs the suspend itself.
			if (!suspended)
			{
				if (suspending)
				{
					lock (suspendLock)
					{
						while (true)
						{
							if (suspended)
							{
								break;
							}
							try
							{
								java.lang.Object.instancehelper_wait(suspendLock, 500L);
							}
							catch (java.lang.InterruptedException)
							{
							}
						}
					}
				}
				else
				{
					suspend();
				}
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "stop");
			}
		}

		/// <summary>
		/// Suspend this pool: tell its threads to finish and wait until they have.
		/// If a suspend is already in progress, wait for it to complete.
		/// </summary>
		public override void suspend()
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "suspend");
			}
			if (suspended)
			{
				return;
			}
			// A concurrent caller waits for the suspend in progress instead of starting a second
			// one.
			if (suspending)
			{
				lock (suspendLock)
				{
					while (!suspended)
					{
						try
						{
							java.lang.Object.instancehelper_wait(suspendLock);
						}
						catch (java.lang.InterruptedException)
						{
						}
					}
				}
				return;
			}
			// stopRequested is set before the helper threads are woken, so each one sees it as
			// soon as it runs its loop check and exits.
			stopRequested = true;
			suspending = true;
			Thread.MemoryBarrier();
			if (mort != null && mort.isAlive())
			{
				lock (mort)
				{
					java.lang.Object.instancehelper_notifyAll(mort);
				}
			}
			if (rdrChecker != null && rdrChecker.isAlive())
			{
				lock (rdrChecker)
				{
					java.lang.Object.instancehelper_notifyAll(rdrChecker);
				}
			}
			// Idle pool threads are popped and woken with no work, so they observe stopRequested
			// and finish; busy threads finish on their own.
			lock (thrdq)
			{
				ASocketThreadPool.AThread athread;
				while ((athread = (ASocketThreadPool.AThread) thrdq.popOrNull()) != null)
				{
					lock (athread.dowhatlock)
					{
						java.lang.Object.instancehelper_notify(athread.dowhatlock);
					}
				}
			}
			lock (suspendLock)
			{
				// Waits in 500 ms slices rather than for a notify, since thread exits are only
				// detected by polling nthrds and isAlive.
				while (nthrds > 0 || subThreadsAlive())
				{
					try
					{
						java.lang.Object.instancehelper_wait(suspendLock, 500L);
					}
					catch (java.lang.InterruptedException)
					{
					}
				}
				// Both flags change under suspendLock before notifyAll, so threads waiting in stop
				// or suspend see suspended set when they wake.
				suspending = false;
				suspended = true;
				Thread.MemoryBarrier();
				java.lang.Object.instancehelper_notifyAll(suspendLock);
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "suspend");
			}
		}

		/// <summary>
		/// Resume operation of this pool.
		/// </summary>
		public override void resume()
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "resume");
			}

			lock (suspendLock)
			{
				suspending = false;
				suspended = false;
				stopRequested = false;
				Thread.MemoryBarrier();
				// A Java thread cannot be restarted, so resume needs a fresh checker object.
				rdrChecker = new ASocketThreadPool.RdrChecker(this);
				throw (new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.server.Config"));
			}
		}
		private bool subThreadsAlive()
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "subThreadsAlive");
			}
			int v = 0;

			// Reports true while either helper thread that exists is still alive; a null helper
			// counts as finished.
			if (mort != null && rdrChecker != null)
			{
				v = !mort.isAlive() && !rdrChecker.isAlive() ? 0 : 1;
			}
			else
			{
				if (mort != null)
				{
					v = mort.isAlive() ? 1 : 0;
				}
				else
				{
					if (rdrChecker != null)
					{
						v = rdrChecker.isAlive() ? 1 : 0;
					}
				}
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "subThreadsAlive", new java.lang.Boolean(v != 0));
			}
			return v != 0;
		}



		/// <summary>
		/// Hand a client handle to an idle pool thread, or to a new one.
		/// </summary>
		/// <param name="i"> Option telling the thread what to do.
		/// </param>
		/// <param name="astpastpch"> The client handle to work on.
		/// </param>
		protected internal virtual void runAThread(int i, ASocketThreadPool.ASTPCH astpastpch)
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "runAThread", new java.lang.Integer(i), astpastpch);
			}

			// Takes an idle thread if one is queued; otherwise nthrds is raised under the thrdq
			// lock before a new thread is created, so suspend never sees a count below the threads
			// that exist.
			ASocketThreadPool.AThread athread;
			lock (thrdq)
			{
				athread = (ASocketThreadPool.AThread) thrdq.popOrNull();
				if (athread == null)
				{
					nthrds++;
				}
			}
			if (athread == null)
			{
				(athread = new ASocketThreadPool.AThread(this)).start();
			}
			lock (athread.dowhatlock)
			{
				// A thread taken from the idle queue must hold no work; anything else means the
				// pool state is corrupt, so it fails hard rather than overwrite a handle.
				if (athread.dowhat != DO_WAIT || athread.h != null)
				{
					string s = ExceptionBuilder.buildReasonString(252479699, new Object[]{new java.lang.Integer(athread.dowhat), athread.h, athread});
					throw (new java.lang.Error(s));
				}
				athread.h = astpastpch;
				athread.dowhat = i;
				// Setting h and dowhat before notify under dowhatlock makes the worker see both
				// when it wakes.
				java.lang.Object.instancehelper_notify(athread.dowhatlock);
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "runAThread");
			}
		}

		/// <summary>
		/// Check to see which reader sockets have pending data and
		/// which reader sockets don't have pending data
		/// 
		/// This routine takes a parameter b, which, according to the parameter, it
		/// checks active readers on rchkqHot & rchkqOld or rchkqHot only
		/// </summary>
		protected internal virtual void checkRdrs(bool b)
		{
			// A true argument marks a full pass, due once per rdrPollInterval; false scans only
			// the hot queue, so new handles are checked at once without rescanning every idle
			// handle.
			int i = b ? 1 : 0;

			// Locking rchkqOld keeps two callers from interleaving the swap; the lock object
			// changes with each swap, so callers must not rely on it across calls.
			lock (rchkqOld)
			{
				// Handles without input from both queues collect in rtmpq, which then becomes
				// rchkqOld; hot handles that stay idle are thereby demoted to the
				// once-per-interval queue.
				checkRq(rchkqHot, rtmpq);
				if (i != 0)
				{
					checkRq(rchkqOld, rtmpq);
				}
				// The swap leaves the previous rchkqOld, now drained by checkRq on a full pass, as
				// the empty rtmpq for the next call. On a partial pass rchkqOld is not drained, so
				// whatever it held becomes the scratch queue and stays queued behind the newly
				// demoted handles.
				Queue q = rchkqOld;
				rchkqOld = rtmpq;
				rtmpq = q;
			}
		}
		/// <summary>
		/// Drains q1 one handle at a time under its lock, so readyToRead can keep adding to
		/// rchkqHot while a scan runs. A handle with input, a read error, or too many empty checks
		/// goes to a reader thread or rrdyq; any other handle is moved to q2. A handle marked die
		/// is dropped from both queues.
		/// </summary>
		private void checkRq(Queue q1, Queue q2)
		{
			while (true)
			{
				ASocketThreadPool.ASTPCH astpc;
				lock (q1)
				{
					if ((astpc = (ASocketThreadPool.ASTPCH) q1.dequeueOrNull()) != null)
					{
					}
					else
					{
						break;
					}
				}
				int i = 0;
				java.net.Socket socket1 = null;
				try
				{
					socket1 = astpc.sock;
					if (astpc.die)
					{
						continue;
					}
				}
				catch (Exception)
				{
					i = 1;
				}
				if (i == 0)
				{
					try
					{
						if (astpc.ins == null)
						{
							astpc.ins = socket1.getInputStream();
						}
						if (astpc.ins.available() > 0)
						{
							i = 1;
						}
						else
						{
							// zpc counts consecutive empty checks. With zpcLim at 3, the third
							// empty check in a row hands the handle to a reader anyway; zpcLim of
							// 0 or less never does.
							astpc.zpc++;
							if (zpcLim > 0 && astpc.zpc >= zpcLim)
							{
								i = 1;
							}
						}
					}
					catch (Exception)
					{
						i = 1;
					}
				}
				if (i != 0)
				{
					int j = 0;
					// The empty-check count restarts whenever a handle is handed on, so zpcLim
					// counts only checks since the last read.
					astpc.zpc = 0;
					astpc.rstat = S_RDY;
					Thread.MemoryBarrier();
					lock (rrdyq)
					{
						// xrdrs is the count of running readers and must stay at or below mrdrs;
						// checked and raised under the rrdyq lock so two scans cannot both take
						// the last slot. A handle over the limit waits in rrdyq.
						if (xrdrs < mrdrs)
						{
							xrdrs++;
							j = 1;
						}
						else
						{
							rrdyq.enqueue(astpc);
						}
					}
					// The thread is started outside the rrdyq lock so thread creation and the
					// hand-off do not hold up other callers of that queue.
					if (j != 0)
					{
						runAThread(DO_READ, astpc);
					}
					continue;
				}
				q2.enqueue(astpc);
			}
		}

		/// <summary>
		/// Tell the rdrChecker thread that something has changed.
		/// </summary>
		protected internal virtual void notifyRdrChecker()
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "notifyRdrChecker");
			}

			lock (rdrChecker)
			{
				rdrChecker.flag = true;
				java.lang.Object.instancehelper_notify(rdrChecker);
			}

			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "notifyRdrChecker");
			}
		}
		/// <summary>
		/// Client handle of this pool.  After it is registered, read and write
		/// events are passed to pool threads until deregisterClient is called.
		/// </summary>
		/// <seealso cref="SocketThreadPoolClientHndl"/>
		public class ASTPCH : SocketThreadPoolClientHndl, LogConstants, BuildConstants
		{
			private void InitBlock(ASocketThreadPool enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ASocketThreadPool enclosingInstance;
			public ASocketThreadPool Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}

			}
			internal volatile int rstat;
			internal volatile int wstat;
			internal java.io.InputStream ins;
			internal int zpc;
			internal volatile java.lang.Thread assigned;

			internal ASTPCH(ASocketThreadPool enclosingInstance, java.net.Socket socket, SocketThreadPoolClient socketThreadPoolClient) : base(socket, socketThreadPoolClient, ASocketThreadPool.debug)
			{
				InitBlock(enclosingInstance);
				ins = null;
				zpc = 0;
				Interlocked.Increment(ref enclosingInstance.clientCount);
			}

			/// <summary>
			/// Report that this handle may have input.  An idle handle is queued
			/// for the reader checker; a handle being read is flagged so the
			/// new input is not lost.
			/// </summary>
			public override void readyToRead()
			{
				if (ASocketThreadPool.debug.debugIt(32))
				{
					ASocketThreadPool.debug.debug(-165922073994779L, "ASTPCH.readyToRead");
				}
				if (die)
				{
					string s = ExceptionBuilder.buildReasonString(1958194226, null);
					throw (new SocketThreadPoolException(s));
				}
				int i = 0;
				// Locking the handle keeps the state check and change atomic against the thread
				// handling it.
				lock (this)
				{
					if (inCulledBlock)
					{
						activeStamp = java.lang.System.currentTimeMillis();
						enclosingInstance.checkAlive.put(this, this);
					}
					// Only an idle handle is queued for checking, so a handle is never in the
					// check queues twice. A handle being read moves to S_RDO so its reader knows
					// to look again; in other states the event is already covered.
					if (rstat == S_NO)
					{
						lock (enclosingInstance.rchkqHot)
						{
							enclosingInstance.rchkqHot.enqueue(this);
							rstat = S_CHK;
							Thread.MemoryBarrier();
						}
						// The checker is notified after the handle lock is released, so this lock
						// is never held while taking the rdrChecker lock.
						i = 1;
					}
					else if (rstat == S_ACT)
					{
						rstat = S_RDO;
						Thread.MemoryBarrier();
					}
				}
				if (i != 0)
				{
					enclosingInstance.notifyRdrChecker();
				}
				if (ASocketThreadPool.debug.debugIt(64))
				{
					ASocketThreadPool.debug.debug(-142394261359015L, "ASTPCH.readyToRead");
				}
			}

			/// <summary>
			/// Report that this handle can send output.  An idle handle is given
			/// to a writer thread or queued for one; a handle being written is
			/// flagged so the event is not lost.
			/// </summary>
			public override void readyToWrite()
			{
				if (ASocketThreadPool.debug.debugIt(32))
				{
					ASocketThreadPool.debug.debug(-165922073994779L, "ASTPCH.readyToWrite");
				}
				if (die)
				{
					string s = ExceptionBuilder.buildReasonString(1958194226, null);
					throw (new SocketThreadPoolException(s));
				}
				int i = 0;
				lock (this)
				{
					// While in a culled block, each event refreshes activeStamp and registers the
					// handle in checkAlive so the reaper can see how long ago it was active.
					if (inCulledBlock)
					{
						activeStamp = java.lang.System.currentTimeMillis();
						enclosingInstance.checkAlive.put(this, this);
					}
					// An idle handle gets a writer at once if fewer than mwtrs are running,
					// otherwise it waits in wrdyq; xwtrs is raised under the wrdyq lock for the
					// same reason as xrdrs.
					if (wstat == S_NO)
					{
						wstat = S_RDY;
						Thread.MemoryBarrier();
						lock (enclosingInstance.wrdyq)
						{
							if (enclosingInstance.xwtrs < enclosingInstance.mwtrs)
							{
								enclosingInstance.xwtrs++;
								i = 1;
							}
							else
							{
								enclosingInstance.wrdyq.enqueue(this);
							}
						}
					}
					else if (wstat == S_ACT)
					{
						wstat = S_RDO;
						Thread.MemoryBarrier();
					}
				}
				if (i != 0)
				{
					enclosingInstance.runAThread(DO_WRITE, this);
				}
				if (ASocketThreadPool.debug.debugIt(64))
				{
					ASocketThreadPool.debug.debug(-142394261359015L, "ASTPCH.readyToWrite");
				}
			}


			/// <summary>
			/// Hook for subclasses; does nothing here.
			/// </summary>
			public virtual void busyWriting()
			{
			}

			/// <summary>
			/// Remove the Client from the ClientHndl.
			/// </summary>
			public override void deregisterClient()
			{
				lock (this)
				{
					if (ASocketThreadPool.debug.debugIt(32))
					{
						ASocketThreadPool.debug.debug(-165922073994779L, "ASTPCH.deregisterClient");
					}

					// Cleared first so the handle is no longer treated as culled once
					// deregistration starts.
					inCulledBlock = false;
					Thread.MemoryBarrier();
					base.deregisterClient();
					// Must pair with the increment in the constructor; RdrChecker only scans while
					// this count is non-zero.
					Interlocked.Decrement(ref enclosingInstance.clientCount);

					if (ASocketThreadPool.debug.debugIt(64))
					{
						ASocketThreadPool.debug.debug(-142394261359015L, "ASTPCH.deregisterClient");
					}
				}
			}
		}

		/// <summary>
		/// Thread that deregisters a culled client handle and tells its client
		/// </summary>
		public class ReaperMsg : java.lang.Thread, LogConstants, BuildConstants
		{
			private void InitBlock(ASocketThreadPool enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ASocketThreadPool enclosingInstance;
			public ASocketThreadPool Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}

			}
			internal ASocketThreadPool.ASTPCH toKill;

			public ReaperMsg(ASocketThreadPool astp, ASocketThreadPool.ASTPCH astpastpch) : base("ASocketThreadPool:ReaperMsg")
			{
				InitBlock(astp);
				toKill = astpastpch;
			}
			public override string toString()
			{
				return getName();
			}

			/// <summary>
			/// Deregister the client handle, then tell its client that it has been culled
			/// </summary>
			public override void run()
			{
				if (ASocketThreadPool.debug.debugIt(32))
				{
					ASocketThreadPool.debug.debug(-165922073994779L, "ReaperMsg.run");
				}

				try
				{
					// Deregistering an already removed handle is ignored so the client is still
					// told it was culled.
					try
					{
						toKill.deregisterClient();
					}
					catch (SocketThreadPoolException)
					{
					}

					toKill.stpc.culled(toKill);
				}
				catch (Exception)
				{
				}
				if (ASocketThreadPool.debug.debugIt(64))
				{
					ASocketThreadPool.debug.debug(-142394261359015L, "ReaperMsg.run");
				}
			}
		}
	}
}
