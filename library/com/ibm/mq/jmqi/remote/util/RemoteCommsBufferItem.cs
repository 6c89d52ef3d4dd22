/*
 * A pooled, fixed-size byte buffer that carries its own data offsets, a use count, an in-use flag
 * and links to neighbouring items, and belongs to one RemoteCommsBufferPool. A new item is not in
 * use. reset(true) marks it in use with a use count of 1, reset(false) clears both, and either
 * form detaches the item from its neighbours. getBuffer, addUseCount and free check the flag
 * first; once it is false they record an FFST through Trace.ffst and throw a JmqiException. The
 * offset accessors and the link accessors make no such check. free passes the item back to its
 * pool through freeBuffer.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using com.ibm.msg.client.commonservices.trace;
using java.util;

namespace com.ibm.mq.jmqi.remote.util
{
	internal sealed class RemoteCommsBufferItem : JmqiObject, RemoteCommsBuffer
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void DoNothing()
		{
		}

		/// <summary>
		/// The failure is reported as MQCC_FAILED with MQRC_UNEXPECTED_ERROR and no AMQ message
		/// number.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ensureInUse()
		{
			if (!this.inUse)
			{
				HashMap hashMap = new HashMap();
				hashMap.put("buffer", global::java.lang.Object.instancehelper_toString(this));
				hashMap.put("Description", "This buffer has already been freed");
				Trace.ffst(this, "ensureInUse()", "01", hashMap, null);
				JmqiException ex = new JmqiException(this.env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, com.ibm.mq.constants.CMQC.MQRC_UNEXPECTED_ERROR, null);
				throw ex;
			}
		}

		/// <summary>
		/// inUse keeps its default of false here, so ensureInUse fails on a new item until
		/// reset(true) is called. capacity fixes the array length for the item's lifetime.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RemoteCommsBufferItem(JmqiEnvironment e, RemoteCommsBufferPool pool, int capacity) : base(e)
		{
			this.pool = null;
			this.buffer = null;
			this.nextBuffer = null;
			this.prevBuffer = null;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.util.RemoteCommsBufferItem", "<init>(JmqiEnvironment,RemoteCommsBufferPool,int)", new object[]
				{
					e,
					pool,
					global::java.lang.Integer.valueOf(capacity)
				});
			}
			this.pool = pool;
			this.buffer = new byte[capacity];
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.util.RemoteCommsBufferItem", "<init>(JmqiEnvironment,RemoteCommsBufferPool,int)");
			}
		}

		/// <summary>
		/// The increment runs under the instance lock so that concurrent calls do not lose updates.
		/// A negative increment lowers the count, and nothing here acts when the count reaches
		/// zero.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void addUseCount(int increment)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.util.RemoteCommsBufferItem", "addUseCount(int)", new object[]
				{
					global::java.lang.Integer.valueOf(increment)
				});
			}
			this.ensureInUse();
			RemoteCommsBufferItem remoteCommsBufferItem;
			Monitor.Enter(remoteCommsBufferItem = this);
			try
			{
				this.useCount += increment;
			}
			finally
			{
				Monitor.Exit(remoteCommsBufferItem);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.util.RemoteCommsBufferItem", "addUseCount(int)");
			}
		}

		/// <summary>
		/// An item whose flag is already false throws here before the pool is reached. What happens
		/// to the item afterwards is up to pool.freeBuffer.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void free()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.util.RemoteCommsBufferItem", "free()");
			}
			this.ensureInUse();
			this.pool.freeBuffer(this);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.util.RemoteCommsBufferItem", "free()");
			}
		}

		/// <summary>
		/// Returns the internal array itself, so anything a caller writes goes straight into the
		/// pooled buffer.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public byte[] getBuffer()
		{
			this.ensureInUse();
			return this.buffer;
		}

		/// <summary>
		/// The three offsets are plain fields with no checks against each other or against
		/// capacity; setDataPosition(capacity + 1) is stored as given. None of these accessors
		/// calls ensureInUse, so they also work on a freed item.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int getDataAvailable()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.util.RemoteCommsBufferItem", "getDataAvailable()", "getter", global::java.lang.Integer.valueOf(this.dataAvailable));
			}
			return this.dataAvailable;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int getDataUsed()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.util.RemoteCommsBufferItem", "getDataUsed()", "getter", global::java.lang.Integer.valueOf(this.dataUsed));
			}
			return this.dataUsed;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int getDataPosition()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.util.RemoteCommsBufferItem", "getDataPosition()", "getter", global::java.lang.Integer.valueOf(this.dataPosition));
			}
			return this.dataPosition;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setDataAvailable(int newDataAvailable)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.util.RemoteCommsBufferItem", "setDataAvailable(int)", "setter", global::java.lang.Integer.valueOf(newDataAvailable));
			}
			this.dataAvailable = newDataAvailable;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setDataUsed(int newDataUsed)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.util.RemoteCommsBufferItem", "setDataUsed(int)", "setter", global::java.lang.Integer.valueOf(newDataUsed));
			}
			this.dataUsed = newDataUsed;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setDataPosition(int newDataPosition)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.util.RemoteCommsBufferItem", "setDataPosition(int)", "setter", global::java.lang.Integer.valueOf(newDataPosition));
			}
			this.dataPosition = newDataPosition;
		}

		/// <summary>
		/// The links are read and written only through these internal accessors and cleared by
		/// reset. The item itself never follows them.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal RemoteCommsBufferItem getNextBuffer()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.util.RemoteCommsBufferItem", "getNextBuffer()", "getter", this.nextBuffer);
			}
			return this.nextBuffer;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void setNextBuffer(RemoteCommsBufferItem newNextBuffer)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.util.RemoteCommsBufferItem", "setNextBuffer(RemoteCommsBufferItem)", "setter", newNextBuffer);
			}
			this.nextBuffer = newNextBuffer;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal RemoteCommsBufferItem getPrevBuffer()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.util.RemoteCommsBufferItem", "getPrevBuffer()", "getter", this.prevBuffer);
			}
			return this.prevBuffer;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void setPrevBuffer(RemoteCommsBufferItem newPrevBuffer)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.util.RemoteCommsBufferItem", "setPrevBuffer(RemoteCommsBufferItem)", "setter", newPrevBuffer);
			}
			this.prevBuffer = newPrevBuffer;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool isInUse()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.util.RemoteCommsBufferItem", "isInUse()", "getter", global::java.lang.Boolean.valueOf(this.inUse));
			}
			return this.inUse;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int getUseCount()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.util.RemoteCommsBufferItem", "getUseCount()", "getter", global::java.lang.Integer.valueOf(this.useCount));
			}
			return this.useCount;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void setUseCount(int newUseCount)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.util.RemoteCommsBufferItem", "setUseCount(int)", "setter", global::java.lang.Integer.valueOf(newUseCount));
			}
			this.useCount = newUseCount;
		}

		/// <summary>
		/// firstUse true prepares the item for a new holder with use count 1 and in use. firstUse
		/// false leaves it idle with count 0 and not in use. Both forms clear next and prev, so a
		/// reset item is always detached from any chain. Turning the bool into an int and testing
		/// it against zero gives the same choice as testing firstUse directly.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void reset(bool firstUse)
		{
			int num = firstUse ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.util.RemoteCommsBufferItem", "reset(boolean)", new object[]
				{
					global::java.lang.Boolean.valueOf(num != 0)
				});
			}
			if (num != 0)
			{
				this.useCount = 1;
				this.inUse = true;
			}
			else
			{
				this.useCount = 0;
				this.inUse = false;
			}
			this.nextBuffer = null;
			this.prevBuffer = null;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.util.RemoteCommsBufferItem", "reset(boolean)");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal RemoteCommsBufferPool getPool()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.util.RemoteCommsBufferItem", "getPool()", "getter", this.pool);
			}
			return this.pool;
		}

		/// <summary>
		/// Length of the array allocated in the constructor. Unlike the other accessors it neither
		/// traces nor checks the in-use flag.
		/// </summary>
		internal int getCapacity()
		{
			return this.buffer.Length;
		}

		/// <summary>
		/// Runs once for the type and only traces the SCCS id when tracing is on.
		/// </summary>
		static RemoteCommsBufferItem()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jmqi.remote.util.RemoteCommsBufferItem", "static", "SCCS id", sccsid);
			}
		}

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/util/RemoteCommsBufferItem.java";

		private RemoteCommsBufferPool pool;

		private byte[] buffer;

		/// <summary>
		/// Number of current holders: 1 after reset(true), 0 after reset(false), and changed by
		/// addUseCount or setUseCount.
		/// </summary>
		private int useCount;

		/// <summary>
		/// Checked by ensureInUse and set only by reset.
		/// </summary>
		private bool inUse;

		private int dataAvailable;

		private int dataUsed;

		private int dataPosition;

		private RemoteCommsBufferItem nextBuffer;

		private RemoteCommsBufferItem prevBuffer;
	}
}
