/*
 * Counts active readers under the object's monitor and lets a writer wait until that count falls
 * to zero. Readers register through acquireReadLock and leave through releaseReadLock. Each
 * release wakes one thread waiting on the monitor.
 */
using IKVM.Attributes;
using System;
using System.Runtime.CompilerServices;
using System.Threading;
namespace com.ibm.disthub2.impl.util
{
	public class ReadWriteLock : java.lang.Object
	{
		/// <summary>
		/// Readers currently between acquireReadLock and releaseReadLock; read and changed only
		/// while holding the monitor.
		/// </summary>
		private int rdrs;
		[LineNumberTable(new byte[] { 159, 174, 168 }), MethodImpl(MethodImplOptions.NoInlining)]
		public ReadWriteLock()
		{
			this.rdrs = 0;
		}
		[LineNumberTable(new byte[]
		{
			2,
			137,
			177,
			34,
			97,
			130
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void acquireWriteLock()
		{
			ReadWriteLock readWriteLock;
			Monitor.Enter(readWriteLock = this);
			try
			{
				// The count is tested again after each wake, since a notify may come while other
				// readers remain; an interrupt ends the wait and the method returns anyway.
				while (this.rdrs > 0)
				{
					try
					{
						java.lang.Object.instancehelper_wait(this);
					}
					catch (java.lang.InterruptedException)
					{
						break;
					}
				}
			}
			finally
			{
				Monitor.Exit(readWriteLock);
			}
		}
		public virtual void releaseWriteLock()
		{
		}
		[LineNumberTable(new byte[] { 159, 180, 104, 110, 111 })]
		public virtual void acquireReadLock()
		{
			ReadWriteLock readWriteLock;
			Monitor.Enter(readWriteLock = this);
			try
			{
				this.rdrs++;
			}
			finally
			{
				Monitor.Exit(readWriteLock);
			}
		}
		[LineNumberTable(new byte[]
		{
			159,
			186,
			104,
			110,
			102,
			111
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void releaseReadLock()
		{
			ReadWriteLock readWriteLock;
			Monitor.Enter(readWriteLock = this);
			try
			{
				this.rdrs--;
				java.lang.Object.instancehelper_notify(this);
			}
			finally
			{
				Monitor.Exit(readWriteLock);
			}
		}
	}
}
