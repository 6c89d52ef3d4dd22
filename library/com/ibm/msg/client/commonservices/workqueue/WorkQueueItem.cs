/*
 * Wraps a Runnable as a unit of work with an integer lifecycle state, a repeat flag and a record
 * of the last failure. Subclasses supply runItem. run calls it, captures anything it throws, and
 * always finishes by setting the complete state and waking threads blocked in waitForCompletion.
 * State changes hold the item's own monitor, while completion is signalled on a separate
 * completedNotifier object. run and waitForCompletion take completedNotifier first and then the
 * item's monitor through setState or getState, so the two locks are taken in one order. pause,
 * resume and end change the state and wake threads waiting on the item itself.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using com.ibm.msg.client.commonservices.trace;
using IKVM.Attributes;
using ikvm.@internal;

namespace com.ibm.msg.client.commonservices.workqueue
{
	[Implements(new string[]
	{
		"java.lang.Runnable"
	})]
	public abstract class WorkQueueItem : java.lang.Object, java.lang.Runnable
	{
		// Holds one of the STATE_ constants. Outside the constructor, every write and every read
		// through getState holds the item's monitor.
		private int state;

		// The Runnable executed by runTask. setTask fills it only while it is null, so once set it
		// is not replaced.
		private java.lang.Runnable task;

		private bool repeating;

		// A separate lock used only to signal completion. Completion waiters are therefore not
		// woken by pause, resume or end, which notify on the item itself.
		private object completedNotifier;

		// The Throwable that run caught from runItem, or the value passed to setLastThrown. It
		// stays null until one of those happens.
		private System.Exception lastThrown;

		// The work of the item, called once per call to run. Whatever it throws is caught there
		// and not propagated.
		public abstract void runItem();

		// Sets the state to ending (3) and wakes threads waiting on the item's monitor. It does
		// not release completion waiters; only run reaching state 4 does that.
		[LineNumberTable(new byte[] {160, 82, 103, 144, 104, 103, 102, 111, 103, 144})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void end()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.commonservices.workqueue.WorkQueueItem", "end()");
			}
			WorkQueueItem obj = this;
			Monitor.Enter(obj);
			try
			{
				state = 3;
				java.lang.Object.instancehelper_notifyAll(this);
			}
			finally
			{
				Monitor.Exit(obj);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.commonservices.workqueue.WorkQueueItem", "end()");
			}
		}

		// Synchronized on the item, so it shares a lock with getState, pause, resume and end. No
		// range check is made on newState.
		[LineNumberTable(new byte[] {63, 103, 187, 135})]
		[MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
		protected internal virtual void setState(int newState)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.commonservices.workqueue.WorkQueueItem", "setState(int)", "setter", java.lang.Integer.valueOf(newState));
			}
			state = newState;
		}

		[LineNumberTable(new byte[] {51, 103, 191, 1})]
		[MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
		public virtual int getState()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.commonservices.workqueue.WorkQueueItem", "getState()", "getter", java.lang.Integer.valueOf(state));
			}
			return state;
		}

		[LineNumberTable(new byte[] {31, 232, 51, 135, 135, 235, 71, 167, 103, 186, 135, 103, 103, 178})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal WorkQueueItem(java.lang.Runnable newTask)
		{
			state = 0;
			repeating = false;
			completedNotifier = new java.lang.Object();
			lastThrown = null;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.commonservices.workqueue.WorkQueueItem", "<init>(Runnable)", newTask);
			}
			state = 0;
			task = newTask;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.commonservices.workqueue.WorkQueueItem", "<init>(Runnable)");
			}
		}

		[LineNumberTable(new byte[] {159, 111, 98, 103, 187, 135})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setRepeats(bool repeats)
		{
			int num = repeats ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.commonservices.workqueue.WorkQueueItem", "setRepeats(boolean)", "setter", java.lang.Boolean.valueOf(num != 0));
			}
			repeating = num != 0;
		}

		[LineNumberTable(new byte[] {88, 103, 144, 103, 187})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool repeats()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.commonservices.workqueue.WorkQueueItem", "repeats()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.commonservices.workqueue.WorkQueueItem", "repeats()", java.lang.Boolean.valueOf(repeating));
			}
			return repeating;
		}

		// Installs the task only if none is held. For example, constructing with task A and then
		// calling setTask(B) keeps A, while constructing with null and then calling setTask(B)
		// installs B.
		[LineNumberTable(new byte[] {105, 103, 182, 104, 167})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void setTask(java.lang.Runnable newTask)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.commonservices.workqueue.WorkQueueItem", "setTask(Runnable)", "setter", newTask);
			}
			if (task == null)
			{
				task = newTask;
			}
		}

		// Sets state 1 and notifies threads waiting on the item. The running work itself is not
		// interrupted.
		[LineNumberTable(new byte[] {116, 103, 144, 104, 103, 102, 111, 103, 144})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void pause()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.commonservices.workqueue.WorkQueueItem", "pause()");
			}
			WorkQueueItem obj = this;
			Monitor.Enter(obj);
			try
			{
				state = 1;
				java.lang.Object.instancehelper_notifyAll(this);
			}
			finally
			{
				Monitor.Exit(obj);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.commonservices.workqueue.WorkQueueItem", "pause()");
			}
		}

		// Returns the state to waiting (0) from any state, including ending or complete, and wakes
		// threads waiting on the item.
		[LineNumberTable(new byte[] {160, 67, 103, 144, 104, 103, 102, 111, 103, 144})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void resume()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.commonservices.workqueue.WorkQueueItem", "resume()");
			}
			WorkQueueItem obj = this;
			Monitor.Enter(obj);
			try
			{
				state = 0;
				java.lang.Object.instancehelper_notifyAll(this);
			}
			finally
			{
				Monitor.Exit(obj);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.commonservices.workqueue.WorkQueueItem", "resume()");
			}
		}

		// Runs the held task on the calling thread. run does not call this, so whether the task
		// runs depends on the subclass's runItem.
		[LineNumberTable(new byte[] {160, 97, 103, 144, 107, 103, 146})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void runTask()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.commonservices.workqueue.WorkQueueItem", "runTask()");
			}
			task.run();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.commonservices.workqueue.WorkQueueItem", "runTask()");
			}
		}

		// Exceptions from runItem are not rethrown. Each one is mapped to a Throwable and stored
		// in lastThrown, and end then moves the state to 3. Whether or not runItem threw, the
		// state then becomes 4. For example, if runItem throws, the state goes to 3 and then 4,
		// waitForCompletion returns, and getLastThrown returns the exception.
		[LineNumberTable(new byte[] {160, 111, 103, 176, 248, 77, 226, 53, 97, 103, 177, 199, 198, 109, 103, 107, 143, 103, 144})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void run()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.commonservices.workqueue.WorkQueueItem", "run()");
			}
			try
			{
				runItem();
			}
			catch (System.Exception ex)
			{
				System.Exception t = global::ikvm.runtime.Util.mapException(ex);
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.commonservices.workqueue.WorkQueueItem", "run()", t);
				}
				lastThrown = t;
				end();
			}
			// Setting state 4 while holding completedNotifier means a waiter cannot read the old
			// state and then miss this notify before it starts waiting.
			object obj = completedNotifier;
			Monitor.Enter(obj);
			try
			{
				setState(4);
				java.lang.Object.instancehelper_notifyAll(completedNotifier);
			}
			finally
			{
				Monitor.Exit(obj);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.commonservices.workqueue.WorkQueueItem", "run()");
			}
		}

		[LineNumberTable(new byte[] {160, 150, 103, 187})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual System.Exception getLastThrown()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.commonservices.workqueue.WorkQueueItem", "getLastThrown()", "getter", lastThrown);
			}
			return lastThrown;
		}

		[LineNumberTable(new byte[] {160, 166, 103, 182, 103})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void setLastThrown(System.Exception t)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.commonservices.workqueue.WorkQueueItem", "setLastThrown(Throwable)", "setter", t);
			}
			lastThrown = t;
		}

		// Blocks until the state is 4. The state is rechecked after every wakeup, so other wakeups
		// do not end the wait early. An interrupt is traced and the loop keeps waiting, so
		// interruption does not end this call.
		[LineNumberTable(new byte[] {
			160, 174, 103, 176, 173, 105, 103, 209, 168, 250, 
			71, 244, 59, 98, 103, 210, 123
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void waitForCompletion()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.commonservices.workqueue.WorkQueueItem", "waitForCompletion()");
			}
			object obj = completedNotifier;
			Monitor.Enter(obj);
			try
			{
				while (getState() != 4)
				{
					try
					{
						java.lang.Object.instancehelper_wait(completedNotifier);
					}
					catch (java.lang.InterruptedException ex)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.msg.client.commonservices.workqueue.WorkQueueItem", "waitForCompletion()", ex);
						}
					}
				}
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.commonservices.workqueue.WorkQueueItem", "waitForCompletion()", 1);
				}
			}
			finally
			{
				Monitor.Exit(obj);
			}
		}

		// Returns at once if the state is already 4. Otherwise it waits once, for up to timeout
		// milliseconds, and returns whether or not completion arrived, so a caller must use
		// getState to tell which happened. An interrupt also ends the wait and is only traced. As
		// with Object.wait, a timeout of 0 waits with no limit.
		[LineNumberTable(new byte[] {
			160, 203, 103, 191, 0, 109, 105, 103, 177, 168, 
			251, 72, 243, 58, 97, 103, 254, 69, 117, 103, 
			177
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void waitForCompletion(long timeout)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.commonservices.workqueue.WorkQueueItem", "waitForCompletion(long)", java.lang.Long.valueOf(timeout));
			}
			object obj = completedNotifier;
			Monitor.Enter(obj);
			try
			{
				if (getState() == 4)
				{
					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.msg.client.commonservices.workqueue.WorkQueueItem", "waitForCompletion(long)", 1);
					}
					return;
				}
				try
				{
					java.lang.Object.instancehelper_wait(completedNotifier, timeout);
				}
				catch (java.lang.InterruptedException ex)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.commonservices.workqueue.WorkQueueItem", "waitForCompletion(long)", ex);
					}
				}
			}
			finally
			{
				Monitor.Exit(obj);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.commonservices.workqueue.WorkQueueItem", "waitForCompletion(long)", 2);
			}
		}

		[LineNumberTable(new byte[] {159, 180, 103, 187})]
		static WorkQueueItem()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.msg.client.commonservices.workqueue.WorkQueueItem", "static", "SCCS id", WorkQueueItem.sccsid);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void DoNothing()
		{
		}

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2010 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.commonservices/src/com/ibm/msg/client/commonservices/workqueue/WorkQueueItem.java";

		// The lifecycle values kept in state. The constructor and resume set 0, pause sets 1, end
		// sets 3, and run sets 4 when it finishes.
		public const int STATE_WAITING = 0;

		public const int STATE_PAUSED = 1;

		public const int STATE_RUNNING = 2;

		public const int STATE_ENDING = 3;

		public const int STATE_COMPLETE = 4;
	}
}
