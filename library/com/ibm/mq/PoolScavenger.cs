/*
 * Runs one background thread that retires pooled StoredManagedConnection entries by age and by
 * count. register and deregister keep two parallel Vectors under updateLock: the entries
 * themselves, and the time each one was registered. run wakes whenever those lists or the settings
 * change, or when the oldest entry is due to expire. When the oldest entry has outlived the
 * timeout, or the pool holds more than highThreshold entries, run calls trigger on that entry.
 * start creates the thread, quit stops it and joins it, and destroyNext triggers the oldest
 * entries on demand.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Text;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;
using java.util;
using System.Threading;
using com.ibm.mq.jmqi;
using com.ibm.msg.client.commonservices.trace;
using Trace = com.ibm.msg.client.commonservices.trace.Trace;


namespace com.ibm.mq
{
    /*
	 * This class implements PoolScavenger.
	 */
    [Modifiers(Modifiers.Super)]
    [ImplementsAttribute(new[] { "java.lang.Runnable" })]
    [SourceFile("PoolScavenger.java")]
    internal sealed class PoolScavenger : JmqiObject, Runnable
    {
        /*
         * Change descriptor when file is updated
         */
        internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq/src/com/ibm/mq/PoolScavenger.java";


        /*
         * Change copyright notice when file is updated.
         */
        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		/*
		* Member variables
		*/
		private static int tid;
		// Age limit in milliseconds, added to an entry's registration time from currentTimeMillis;
		// the default 300000 is five minutes.
		private long timeout;
		// When the entry count is strictly greater than this value, run triggers the oldest entry
		// whatever its age; with the default 10, an eleventh entry forces a trigger.
		private int highThreshold;
		// smcs and times are parallel and always change together at the same index. Appending on
		// register keeps index 0 as the oldest registration.
		private java.util.Vector smcs;
		private java.util.Vector times;
		// Stop flag set by quit and cleared by start; it is volatile because run reads it outside
		// the lock at the top of each pass.
		private volatile bool eq;
		private bool nonempty;
		// Guards both lists and is the monitor run waits on; every change to the lists or settings
		// notifies it.
		private object updateLock;
		// Null until start creates the thread; reset only after quit has joined it.
		private java.lang.Thread thread;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PoolScavenger()
			: base(MQSESSION.getJmqiEnv())
		{
			timeout = 300000L;
			highThreshold = 10;
			smcs = new java.util.Vector();
			times = new java.util.Vector();
			eq = false;
			nonempty = false;
			updateLock = new java.lang.Object();
			thread = null;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.PoolScavenger", "<init>()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.PoolScavenger", "<init>()");
			}
		}

		/*
		* Causes the Pool Scavenger to immediately remove a number of inactive
		* connections. Inactive connections are removed in order of age (oldest
		* first) until the specified number has been removed (or until no connections
		* are left).
		*
		* @return      None.
		*
		* @param       number of inactive connections to remove.
		*/
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void destroyNext(int number)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.PoolScavenger", "destroyNext(int)", new object[] { java.lang.Integer.valueOf(number) });
			}
			// With no entries there is nothing to trigger, so the method returns at once.
			if (smcs.isEmpty())
			{
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.PoolScavenger", "destroyNext(int)", 1);
				}
				return;
			}
			if (Trace.isOn)
			{
				Trace.data(this, "destroyNext(int)", new java.lang.StringBuilder().append("destroying ").append(number).append(" inactive connections").toString(), "");
			}
			int destroyed = 0;
			while (destroyed < number && !smcs.isEmpty())
			{
				// Each pass triggers whatever is first at that moment without removing it. The
				// list only shrinks if that entry is deregistered in the meantime, so destroyed
				// counts triggers rather than removals.
				StoredManagedConnection smc = (StoredManagedConnection)smcs.firstElement();
				smc.trigger();
				destroyed++;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.PoolScavenger", "destroyNext(int)", 2);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void setTimeout(long newTimeout)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.PoolScavenger", "setTimeout(long)", new object[] { java.lang.Long.valueOf(newTimeout) });
			}
			// The waiting thread is notified so it recomputes the oldest entry's expiry under the
			// new timeout; lowering it can end a pending wait early.
			timeout = newTimeout;
			if (Trace.isOn)
			{
				Trace.data(this, "setTimeout(long)", "Notifying scavenger thread", "");
			}
			lock (updateLock)
			{
				java.lang.Object.instancehelper_notify(updateLock);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.PoolScavenger", "setTimeout(long)");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal long getTimeout()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.PoolScavenger", "getTimeout()", "getter", java.lang.Long.valueOf(timeout));
			}
			return timeout;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void setMaxUnusedConnections(int maxUnused)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.PoolScavenger", "setMaxUnusedConnections(int)", new object[] { java.lang.Integer.valueOf(maxUnused) });
			}
			// Notifying lets run re-check the count against the new limit straight away instead of
			// after its current wait.
			highThreshold = maxUnused;
			if (Trace.isOn)
			{
				Trace.data(this, "setMaxUnusedConnections(int)", "Notifying scavenger thread", "");
			}
			lock (updateLock)
			{
				java.lang.Object.instancehelper_notify(updateLock);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.PoolScavenger", "setMaxUnusedConnections(int)");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int getMaxUnusedConnections()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.PoolScavenger", "getMaxUnusedConnections()", "getter", java.lang.Integer.valueOf(highThreshold));
			}
			return highThreshold;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void start()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.PoolScavenger", "start()");
			}
			// Clearing the flag lets a scavenger that quit stopped run again.
			eq = false;
			// Only one thread exists per instance; a second start while one exists just logs.
			if (thread == null)
			{
				if (Trace.isOn)
				{
					Trace.data(this, "start()", "Creating new Pool Scavenger thread", "");
				}
				// Names come from the static counter tid: the first thread is PoolScavenger0, the
				// next PoolScavenger1.
				string threadName = new java.lang.StringBuilder().append("PoolScavenger").append(tid).toString();
				tid++;
				thread = MQEnvironment.createThread(this, threadName, true);
				thread.start();
			}
			else if (Trace.isOn)
			{
				Trace.data(this, "start()", "A thread has already been created for this Pool Scavenger", "");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.PoolScavenger", "start()");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void quit()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.PoolScavenger", "quit()");
			}
			// The flag is set before the lock is taken. Because run re-checks it inside the lock,
			// run cannot begin waiting after this notify has already fired.
			eq = true;
			if (Trace.isOn)
			{
				Trace.data(this, "quit()", "Notifying scavenger thread", "");
			}
			lock (updateLock)
			{
				java.lang.Object.instancehelper_notify(updateLock);
			}
			if (Trace.isOn)
			{
				Trace.data(this, "quit()", "Waiting for scavenger thread to end", "");
			}
			try
			{
				if (thread != null)
				{
					// This blocks until run returns. If the join is interrupted, thread stays
					// non-null, so a later start will not create a new thread.
					thread.join();
					if (Trace.isOn)
					{
						Trace.data(this, "quit()", "Setting thread to null", "");
					}
					thread = null;
				}
			}
			catch (java.lang.InterruptedException e)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.PoolScavenger", "quit()", e);
				}
				if (Trace.isOn)
				{
					Trace.data(this, "quit()", "WARNING: Thread was interrupted", "");
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.PoolScavenger", "quit()");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int inPool()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.PoolScavenger", "inPool()");
			}
			// Read without taking updateLock, so this is a snapshot of the count.
			int count = smcs.size();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.PoolScavenger", "inPool()", java.lang.Integer.valueOf(count));
			}
			return count;
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public void run()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.PoolScavenger", "run()");
			}
			// These keep their values across passes but are only used on a pass where the list was
			// found non-empty.
			long expiry = 0L;
			StoredManagedConnection smc = null;
			long size = 0L;
			while (!eq)
			{
				// Taken before the lock; both the expiry test and the wait length are measured
				// from this moment.
				long now = java.lang.System.currentTimeMillis();
				bool expired = false;
				lock (updateLock)
				{
					if (!smcs.isEmpty())
					{
						// For example, if the oldest entry was registered at 1000000 with timeout
						// 300000, its expiry is 1300000.
						expiry = ((java.lang.Long)times.firstElement()).longValue() + timeout;
						smc = (StoredManagedConnection)smcs.firstElement();
						size = smcs.size();
						nonempty = true;
					}
					else
					{
						nonempty = false;
					}
					if (!eq)
					{
						if (nonempty)
						{
							// With expiry 1300000 and now 1200000 and ten entries, neither
							// condition holds, so run waits 100000 ms; an eleventh entry triggers
							// at once.
							if (expiry <= now || size > highThreshold)
							{
								if (Trace.isOn)
								{
									Trace.data(this, "run()", "SMC expired; about to call trigger()", "");
								}
								expired = true;
							}
							else
							{
								try
								{
									if (Trace.isOn)
									{
										Trace.data(this, "run()", "Waiting for SMC to expire", "");
									}
									// The wait length is always positive because this branch needs
									// expiry > now; a Java wait of 0 would block without limit. A
									// notify ends the wait early and the loop recomputes.
									java.lang.Object.instancehelper_wait(updateLock, expiry - now);
								}
								catch (java.lang.InterruptedException e)
								{
									if (Trace.isOn)
									{
										Trace.catchBlock(this, "com.ibm.mq.PoolScavenger", "run()", e, 1);
									}
								}
							}
						}
						else
						{
							try
							{
								if (Trace.isOn)
								{
									Trace.data(this, "run()", "No SMC in list; waiting", "");
								}
								// An empty pool has no expiry to wait for, so run waits until
								// register, deregister, a setter or quit notifies.
								java.lang.Object.instancehelper_wait(updateLock);
							}
							catch (java.lang.InterruptedException e)
							{
								if (Trace.isOn)
								{
									Trace.catchBlock(this, "com.ibm.mq.PoolScavenger", "run()", e, 2);
								}
							}
						}
					}
				}
				if (expired)
				{
					// trigger is called outside the lock. run never removes the entry itself, so
					// the same entry is chosen again on the next pass unless it has been
					// deregistered.
					smc.trigger();
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.PoolScavenger", "run()");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void register(StoredManagedConnection smc)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.PoolScavenger", "register(StoredManagedConnection)", new object[] { smc });
			}
			lock (updateLock)
			{
				// The entry and its timestamp are appended together under the lock, so list order
				// is registration order.
				smcs.addElement(smc);
				times.addElement(java.lang.Long.valueOf(java.lang.System.currentTimeMillis()));
				if (Trace.isOn)
				{
					Trace.data(this, "register(StoredManagedConnection)", "Notifying scavenger thread", "");
				}
				// This wakes run so it recomputes the expiry and the count with the new entry
				// included.
				java.lang.Object.instancehelper_notify(updateLock);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.PoolScavenger", "register(StoredManagedConnection)");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void deregister(StoredManagedConnection smc)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.PoolScavenger", "deregister(StoredManagedConnection)", new object[] { smc });
			}
			lock (updateLock)
			{
				// indexOf finds only the first equal entry. An entry that is not listed is
				// ignored, and no notify is sent.
				int index = smcs.indexOf(smc);
				if (index != -1)
				{
					smcs.removeElementAt(index);
					times.removeElementAt(index);
					if (Trace.isOn)
					{
						Trace.data(this, "deregister(StoredManagedConnection)", "Notifying scavenger thread", "");
					}
					java.lang.Object.instancehelper_notify(updateLock);
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.PoolScavenger", "deregister(StoredManagedConnection)");
			}
		}

		static PoolScavenger()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.PoolScavenger", "static", "SCCS id", sccsid);
			}
			// Thread numbering restarts at zero for each load of the class.
			tid = 0;
		}
    }
}
