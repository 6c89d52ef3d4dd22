namespace com.ibm.disthub2.impl.durable
{

	using DebugObject = com.ibm.disthub2.impl.client.DebugObject;
	using FastVector = com.ibm.disthub2.impl.util.FastVector;
	using Queue = com.ibm.disthub2.impl.util.Queue;
	using PSConnection = com.ibm.disthub2.impl.durable.pstore.PSConnection;
	using Implements = IKVM.Attributes.ImplementsAttribute;
	using InnerClass = IKVM.Attributes.InnerClassAttribute;
	using LineNumberTable = IKVM.Attributes.LineNumberTableAttribute;
	using Modifiers = IKVM.Attributes.Modifiers;
	using SourceFile = IKVM.Attributes.SourceFileAttribute;
	using Throws = IKVM.Attributes.ThrowsAttribute;
	using HideFromJava = IKVM.Attributes.HideFromJavaAttribute;
	using ByteCodeHelper = IKVM.Runtime.ByteCodeHelper;

	/// <summary>
	/// The abstract base class for the PSUpdateThread.  Since there are
	/// different types of subscriptions for which persistent state needs to
	/// be changed, these are subclassed.
	/// For one reason or another, this class also handles all database
	/// updates (other than writing persistent state for messages).
	/// It also handles periodic update commits - PS has no independent thread.
	/// </summary>
	[Implements(new string[] {"java.lang.Runnable", "com.ibm.disthub2.spi.ServerLogConstants"})]
	public abstract class PSUpdateThread : java.lang.Object, java.lang.Runnable, com.ibm.disthub2.spi.ServerLogConstants, com.ibm.disthub2.spi.ClientLogConstants, com.ibm.disthub2.spi.LogConstants, com.ibm.disthub2.spi.BuildConstants
	{
		[global::System.Runtime.CompilerServices.SpecialName] public static void ea() { }
			private const string copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp.";

		[LineNumberTable(new byte[] {16, 143})]
		static PSUpdateThread()
		{
			debugObject = new com.ibm.disthub2.impl.client.DebugObject("PSUpdateThread");
			idcount = 0;
		}

		/// <summary>
		/// This is the basic interface to units are processed by the
		/// PSUpdateThread.  </summary>
		[InnerClass(null, Modifiers.Public | Modifiers.Static | Modifiers.Interface | Modifiers.Abstract)]
		[SourceFile("PSUpdateThread.java")]
		public interface PSWorkUnit
		{
			/// <summary>
			/// Executes the database update call, which may be an
			/// insert, store, update or clear of persistent state.  </summary>
			/// <returns> the number of rows updated. </returns>
			/// <exception cref="IOException"> on error </exception>
			[Throws(new string[] {"java.io.IOException"})]
			int execute();

			void committed();

			/// <param name="ioe"> IOException tells the filed to set </param>
			void commitFailed(java.io.IOException ioe);

			PSUpdateThread.PSWorkUnit prevWork();

			bool isLazy();

			void setIndex(int i);

			int getIndex();
		}


		// Kept untyped; the constructor checks that it is a PersistentStoreManager, and the cast
		// throws otherwise.
		internal object psm;
		internal PSConnection conn;
		internal Queue waitingUnits;
		internal Queue xwu;
		internal object wuLock;
		internal FastVector doneUnits;
		internal FastVector lazyUnits;
		internal static DebugObject debugObject;
		internal static int idcount;
		internal int myid;
		internal long prevEndIter;
		internal long thisStartIter;
		internal long thisStartJustCommit;
		internal long thisEndCommit;
		internal long thisEndIter;
		internal long totalJustCommitTime;
		internal long totalUpdateCommitTime;
		internal long totalIterTime;
		internal long totalIdleTime;
		internal long totalUnits;
		internal long totalRows;
		internal long totalIter;
		internal long lastPrintTime;

		[LineNumberTable(new byte[] {159, 125, 177, 232, 160, 135, 104, 104, 104, 104, 136, 104, 104, 104, 104, 104, 104, 136, 232, 159, 108, 103, 103, 107, 107, 107, 107, 107, 115})]
		public PSUpdateThread(object psm, PSConnection psc)
		{
			_ = (com.ibm.disthub2.impl.durable.pstore.PersistentStoreManager) psm;
			prevEndIter = 0L;
			thisStartIter = 0L;
			thisStartJustCommit = 0L;
			thisEndCommit = 0L;
			thisEndIter = 0L;
			totalJustCommitTime = 0L;
			totalUpdateCommitTime = 0L;
			totalIterTime = 0L;
			totalIdleTime = 0L;
			totalUnits = 0L;
			totalRows = 0L;
			totalIter = 0L;
			lastPrintTime = 0L;
			this.psm = psm;
			this.conn = psc;
			waitingUnits = new Queue();
			xwu = new Queue();
			wuLock = new java.lang.Object();
			doneUnits = new FastVector();
			lazyUnits = new FastVector();
			// Each thread gets a sequential id, which starts the debug statistics line.
			myid = idcount++;
		}

		[LineNumberTable(new byte[] {160, 65, 98, 103, 99, 103, 109, 110, 132, 103, 105, 194, 99, 108, 137})]
		private void addToDone(PSUpdateThread.PSWorkUnit wu, FastVector doneVec)
		{
			int alreadythere = 0;
			PSUpdateThread.PSWorkUnit prev = wu.prevWork();
			if (prev != null)
			{
				int index = prev.getIndex();
				// The recorded index may be -1 (failed) or beyond the vector after a reset, so it
				// is range-checked before use.
				if (index >= 0 && index < doneVec.m_count)
				{
					PSUpdateThread.PSWorkUnit prev2 = (PSUpdateThread.PSWorkUnit) doneVec.m_data[index];
					if (prev2 == prev)
					{
						wu.setIndex(index);
						doneVec.m_data[index] = wu;
						alreadythere = 1;
					}
				}
			}
			if (alreadythere == 0)
			{
				wu.setIndex(doneVec.m_count);
				doneVec.addElement(wu);
			}
		}

		/// <summary>
		/// Queues a work unit and wakes up the update thread.  </summary>
		[LineNumberTable(new byte[] {70, 109, 109, 107, 111})]
		public virtual void enqueueWork(PSUpdateThread.PSWorkUnit psutpswu)
		{
			// Notify under the same lock the worker waits on, so a unit queued between its
			// empty-check and its wait is not missed.
			lock (wuLock)
			{
				waitingUnits.enqueue(psutpswu);
				java.lang.Object.instancehelper_notify(wuLock);
			}
		}

		/// <summary>
		/// Sub classes must define this to take a SQL work unit of
		/// the appropriate type and update the checkpoint table.  This is
		/// done *only* when a local node has sent a message - either
		/// normally or as a forwarder.
		/// This routine should be synchronous - that is, it should not
		/// return until the work unit is committed.  To acheive this, the
		/// commit thread should be notified while this thread is blocked on
		/// waiting for a reply, and then the reply should be obtained.  </summary>
		public abstract void updateCommitInfo(PSUpdateThread.PSWorkUnit psutpswu);

		/// <summary>
		/// This is a synchronous commit and update thread which merely
		/// wakes up periodically and commits some # of work units, in the
		/// meantime "eating" any work units sent by a local displayStore,
		/// displayAck and messageAck.   </summary>
		[LineNumberTable(new byte[] {82, 109, 141, 147, 147, 103, 107, 108, 103, 213, 109, 109, 145, 104, 109, 169, 131, 245, 69, 248, 61, 97, 99, 148, 100, 109, 215, 102})]
		public virtual void run()
		{
			while (true)
			{
				Queue weed_out_chaff;
				lock (wuLock)
				{
					// Loop rather than a single wait so that a wake-up with nothing queued, or an
					// interrupt, just goes back to waiting.
					while (waitingUnits.isEmpty())
					{
						try
						{
							java.lang.Object.instancehelper_wait(wuLock);
						}
						catch (java.lang.InterruptedException)
						{
							// keep waiting
						}
					}
					// Swap the filled queue with the emptied spare so the batch can be run outside
					// wuLock; enqueueWork callers only block for the swap, and the two queue
					// objects are reused rather than reallocated.
					weed_out_chaff = waitingUnits;
					xwu.makeEmpty();
					waitingUnits = xwu;
					xwu = weed_out_chaff;
				}
				// doneUnits is held while the batch is run and checkCommit decides whether to
				// commit, so the done and lazy vectors are not changed mid-batch.
				lock (doneUnits)
				{
					while (!xwu.isEmpty())
					{
						PSUpdateThread.PSWorkUnit unit = (PSUpdateThread.PSWorkUnit) xwu.dequeue();
						// Lazy units are not executed here; they are run in commitAndNotify just
						// before the commit.
						if (unit.isLazy())
						{
							addToDone(unit, lazyUnits);
							updateCommitInfo(unit);
						}
						else
						{
							int gotit = 1;
							try
							{
								unit.execute();
							}
							catch (System.Exception e)
							{
								// A unit whose execute throws is not added to a done vector; it is
								// told of the failure here instead, as an IOException.
								gotit = 0;
								unit.setIndex(-1);
								System.Exception x = ByteCodeHelper.MapException<System.Exception>(e, ByteCodeHelper.MapFlags.None);
								unit.commitFailed(x as java.io.IOException ?? new java.io.IOException(new java.lang.StringBuffer().append("Execute failed due to exception").append(x).toString(), x));
							}
							if (gotit != 0)
							{
								addToDone(unit, doneUnits);
								updateCommitInfo(unit);
							}
						}
					}
					checkCommit();
				}
			}
		}

		// Called once per batch with doneUnits held; decides whether commitAndNotify runs now.
		public abstract void checkCommit();

		/// <summary>
		/// Called only by the Update & commit PSUpdateThread.
		/// </summary>
		[Throws(new string[] {"java.io.IOException"})]
		[LineNumberTable(new byte[] {160, 112, 112, 99, 139, 112, 147, 116, 216, 2, 97, 231, 57, 233, 74, 130, 99, 203, 223, 0, 2, 98, 163, 99, 203, 104, 138, 191, 2, 114, 117, 99, 137, 233, 59, 232, 71, 139, 114, 117, 105, 99, 137, 233, 58, 232, 73, 139, 102, 139, 122, 122, 154, 122, 127, 6, 143, 113, 116, 127, 160, 120, 127, 61, 140, 236, 69, 99, 116, 116, 148})]
		public virtual void commitAndNotify()
		{
			bool isDebug = debugObject.debugIt(128);
			if (isDebug)
			{
				thisStartIter = java.lang.System.currentTimeMillis();
			}
			int i = 0;
			// Runs the deferred lazy units. Their index is reused as a status: 0 means executed,
			// -1 means failed (the unit is told so here, as an IOException). This overwrites their
			// slot position, which is no longer needed because lazyUnits is reset at the end.
			while (i < lazyUnits.m_count)
			{
				PSUpdateThread.PSWorkUnit unit = (PSUpdateThread.PSWorkUnit) lazyUnits.m_data[i];
				try
				{
					totalRows += unit.execute();
					unit.setIndex(0);
				}
				catch (System.Exception e)
				{
					unit.setIndex(-1);
					System.Exception x = ByteCodeHelper.MapException<System.Exception>(e, ByteCodeHelper.MapFlags.None);
					unit.commitFailed(x as java.io.IOException ?? new java.io.IOException(new java.lang.StringBuffer().append("Execute failed due to exception").append(x).toString(), x));
				}
				i++;
			}
			// Holds the commit exception, if any; null means the commit succeeded.
			System.Exception done = null;
			if (isDebug)
			{
				thisStartJustCommit = java.lang.System.currentTimeMillis();
			}
			try
			{
				conn.commit();
			}
			catch (System.Exception e)
			{
				done = ByteCodeHelper.MapException<System.Exception>(e, ByteCodeHelper.MapFlags.None);
			}
			if (isDebug)
			{
				thisEndCommit = java.lang.System.currentTimeMillis();
			}
			// ioe is built even on success, but only handed out when done is non-null. A
			// non-IOException cause is wrapped so every unit receives an IOException.
			java.io.IOException ioe;
			if (done is java.io.IOException)
			{
				ioe = (java.io.IOException) done;
			}
			else
			{
				ioe = new java.io.IOException(new java.lang.StringBuffer().append("Commit failed due to exception").append(done).toString());
			}
			i = 0;
			// Every unit executed in this batch is told the outcome of the single shared commit.
			while (i < doneUnits.m_count)
			{
				PSUpdateThread.PSWorkUnit unit = (PSUpdateThread.PSWorkUnit) doneUnits.m_data[i];
				if (done == null)
				{
					unit.committed();
				}
				else
				{
					unit.commitFailed(ioe);
				}
				i++;
			}
			doneUnits.reset();
			i = 0;
			// Only lazy units whose execute succeeded (index 0) are notified; failed ones were told
			// of their failure when execute threw.
			while (i < lazyUnits.m_count)
			{
				PSUpdateThread.PSWorkUnit unit = (PSUpdateThread.PSWorkUnit) lazyUnits.m_data[i];
				if (unit.getIndex() == 0)
				{
					if (done == null)
					{
						unit.committed();
					}
					else
					{
						unit.commitFailed(ioe);
					}
				}
				i++;
			}
			lazyUnits.reset();
			if (isDebug)
			{
				// Debug timing: idle is the gap since the previous iteration ended; updateNcommit
				// covers the lazy executes plus the commit.
				thisEndIter = java.lang.System.currentTimeMillis();
				totalJustCommitTime += thisEndCommit - thisStartJustCommit;
				totalUpdateCommitTime += thisEndCommit - thisStartIter;
				totalIterTime += thisEndIter - thisStartIter;
				totalIdleTime += thisStartIter - prevEndIter;
				totalUnits += lazyUnits.m_count + doneUnits.m_count;
				totalIter++;
				// Totals are printed and cleared once the accumulated update+commit time passes
				// 5000 ms, for example after 50 iterations averaging 101 ms each.
				if (totalUpdateCommitTime > 5000L)
				{
					if (debugObject.debugIt(128))
					{
						debugObject.debug(-172628506547309L, new java.lang.StringBuffer().append(myid).append("units=").append(totalUnits).append(" rows=").append(totalRows).append(" idle=").append(totalIdleTime).append(" time=").append(totalIterTime).append(" updateNcommit=").append(totalUpdateCommitTime).append(" justcommit=").append(totalJustCommitTime).append(" iter=").append(totalIter).append(" print=").append(thisEndIter - lastPrintTime).toString());
					}
					totalIter = totalJustCommitTime = totalUpdateCommitTime = totalIterTime = totalIdleTime = totalRows = totalUnits = 0L;
					lastPrintTime = thisEndIter;
				}
				prevEndIter = thisEndIter;
			}
			// The commit failure is rethrown only after all units have been notified, so no waiter
			// is left blocked. It keeps its original type: IOException, RuntimeException or Error.
			if (done != null)
			{
				if (done is java.io.IOException)
				{
					throw (java.io.IOException) done;
				}
				if (done is java.lang.RuntimeException)
				{
					throw (java.lang.RuntimeException) done;
				}
				if (done is java.lang.Error)
				{
					throw (java.lang.Error) done;
				}
			}
		}

		/// <returns> DebugObject for this thread </returns>
		protected internal static DebugObject debug
		{
			[HideFromJava]
			get
			{
				return debugObject;
			}
		}
	}

}
