/*
 * A reentrant lock owned by one thread and built on the object's own monitor. A hold count lets
 * the owning thread take the lock several times, and that thread must give it back the same number
 * of times. Every public method except the constructor and toString is synchronized on the
 * instance, so owner and lockCount change only while that monitor is held. acquire takes the lock,
 * adds to the current owner's count, or blocks in wait. A blocked acquire continues after release
 * or fullyRelease drops the count to zero and calls notifyAll.
 */
using System;
using System.Runtime.CompilerServices;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jmqi.remote.util
{
	public class ReentrantMutex : global::java.lang.Object
	{
		/// <summary>
		/// Only the two wait modes are accepted. depth is the number of holds added in one call, so
		/// acquire(WAIT_INDEFINITE, 3) on a free lock sets owner and makes lockCount 3. The result
		/// is false only when NO_WAIT is given and another thread holds the lock.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public virtual bool acquire(int timeout, int depth)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.ReentrantMutex", "acquire(int,int)", new object[]
				{
					global::java.lang.Integer.valueOf(timeout),
					global::java.lang.Integer.valueOf(depth)
				});
			}
			if (timeout != WAIT_INDEFINITE && timeout != NO_WAIT)
			{
				throw new global::java.lang.IllegalArgumentException();
			}
			// A depth of zero succeeds at once without taking ownership or touching the count.
			if (depth == 0)
			{
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.jmqi.remote.ReentrantMutex", "acquire(int,int)", global::java.lang.Boolean.TRUE, 0);
				}
				return true;
			}
			global::java.lang.Thread thread = global::java.lang.Thread.currentThread();
			// On reentry the owner only adds depth, so a count of 2 becomes 3 with depth 1.
			if (thread == this.owner)
			{
				this.lockAcquired(thread, depth);
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.jmqi.remote.ReentrantMutex", "acquire(int,int)", global::java.lang.Boolean.TRUE, 1);
				}
				return true;
			}
			if (this.owner == null)
			{
				this.lockAcquired(thread, depth);
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.jmqi.remote.ReentrantMutex", "acquire(int,int)", global::java.lang.Boolean.TRUE, 2);
				}
				return true;
			}
			if (timeout == 0)
			{
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.jmqi.remote.ReentrantMutex", "acquire(int,int)", global::java.lang.Boolean.FALSE, 3);
				}
				return false;
			}
			// wait gives up the monitor while blocked and takes it back before returning.
			// notifyAll wakes every waiter, but only the first to retake the monitor finds owner
			// null, so the check repeats after each wake. A caught InterruptedException sends the
			// thread back to waiting, so an interrupt never ends the call.
			while (true)
			{
				try
				{
					global::java.lang.Object.instancehelper_wait(this);
					if (this.owner == null)
					{
						this.lockAcquired(thread, depth);
						if (Trace.isOn)
						{
							Trace.exit(this, "com.ibm.mq.jmqi.remote.ReentrantMutex", "acquire(int,int)", global::java.lang.Boolean.TRUE, 6);
						}
						return true;
					}
				}
				catch (global::java.lang.InterruptedException)
				{
				}
			}
		}

		/// <summary>
		/// The caller must hold the monitor. The count is added to rather than set, so the same
		/// call serves a fresh acquire from 0 and a reentry.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void lockAcquired(global::java.lang.Thread id, int newLockCount)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.ReentrantMutex", "lockAcquired(Thread,int)", new object[]
				{
					id,
					global::java.lang.Integer.valueOf(newLockCount)
				});
			}
			this.owner = id;
			this.lockCount += newLockCount;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.ReentrantMutex", "lockAcquired(Thread,int)", this.toString());
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			return (this.owner != null) ? new global::java.lang.StringBuilder().append("owned by ").append(this.owner).append(" depth ").append(this.lockCount).toString() : "unowned";
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ReentrantMutex()
		{
			this.owner = null;
			this.lockCount = 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public virtual bool acquire(int timeout)
		{
			return this.acquire(timeout, 1);
		}

		/// <summary>
		/// Undoes one hold of the calling thread. A call from a non-owner, or with a zero count,
		/// changes nothing. After two acquires, the first release leaves depth 1; the second clears
		/// owner and wakes the waiters.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public virtual void release()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.ReentrantMutex", "release()", new object[]
				{
					this.toString()
				});
			}
			global::java.lang.Thread thread = global::java.lang.Thread.currentThread();
			if (thread == this.owner && this.lockCount > 0)
			{
				this.lockCount--;
				if (this.lockCount == 0)
				{
					this.owner = null;
					global::java.lang.Object.instancehelper_notifyAll(this);
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.ReentrantMutex", "release()", this.toString());
			}
		}

		/// <summary>
		/// Drops all holds of the calling thread at once and returns how many there were, so
		/// passing the result as depth to acquire gives back the same count. A non-owner gets 0 and
		/// the state is unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public virtual int fullyRelease()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.ReentrantMutex", "fullyRelease()", new object[]
				{
					this.toString()
				});
			}
			int result = 0;
			global::java.lang.Thread thread = global::java.lang.Thread.currentThread();
			if (thread == this.owner)
			{
				result = this.lockCount;
				if (this.lockCount > 0)
				{
					this.lockCount = 0;
					this.owner = null;
					global::java.lang.Object.instancehelper_notifyAll(this);
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.ReentrantMutex", "fullyRelease()", this.toString());
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public virtual bool isHeldByCurrentThread()
		{
			global::java.lang.Thread thread = global::java.lang.Thread.currentThread();
			bool condition = thread == this.owner;
			if (Trace.isOn)
			{
				Trace.data(this, "isHeldByCurrentThread()", global::java.lang.Boolean.valueOf(condition));
			}
			return condition;
		}

		/// <summary>
		/// Clears the state whichever thread calls it. It does not call notifyAll, so threads
		/// already blocked in acquire are not woken by this call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public virtual void forceClear()
		{
			this.lockCount = 0;
			this.owner = null;
			if (Trace.isOn)
			{
				Trace.data(this, "after forceClear", this.toString());
			}
		}

		/// <summary>
		/// Tests the count rather than the owner.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public virtual bool isLocked()
		{
			bool condition = this.lockCount != 0;
			if (Trace.isOn)
			{
				Trace.data(this, "isLocked()", "Value returned:", global::java.lang.Boolean.valueOf(condition));
			}
			return condition;
		}

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/util/ReentrantMutex.java";

		public const int NO_WAIT = 0;

		public const int WAIT_INDEFINITE = -1;

		/// <summary>
		/// Null whenever the lock is unowned.
		/// </summary>
		private global::java.lang.Thread owner;

		private int lockCount;
	}
}
