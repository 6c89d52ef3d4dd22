/*
 * Wraps one pooled managed connection and listens for its events, moving it between in-use and
 * idle states. The constructor creates the underlying connection already in use. When the
 * connection is closed, connectionClosed either registers it as idle with the store and scavenger
 * or destroys it, depending on poolActiveFlag. use() and trigger() both test and set inuse under
 * this object's monitor, so only one of them can claim a given idle connection; trigger then
 * destroys it. poolActive(false) pulls an idle wrapper out of the pool and marks it, and
 * destroyIfMarked later tears it down.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using IKVM.Attributes;
using IKVM.Runtime;
using com.ibm.mq.jmqi;
using javax.resource;
using javax.resource.spi;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.jmqi.handles;
using ikvm.@internal;

namespace com.ibm.mq
{
	[ImplementsAttribute(new string[] {"com.ibm.mq.MQConnectionEventListener"})]
	[Modifiers(Modifiers.Synchronized)]
	internal sealed class StoredManagedConnection : JmqiObject, MQConnectionEventListener
	{
		
		internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq/src/com/ibm/mq/StoredManagedConnection.java";
		
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		// Set to null by destroy, which makes later destroy calls skip the teardown.
		internal MQManagedConnectionJ11 mqManCon;
		
		internal ManagedConnectionStore pool;
		
		internal PoolScavenger scavenger;
		
		internal MQManagedConnectionFactory mqMcf;
		
		internal MQSimpleConnectionManager owner;
		
		internal ConnectionRequestInfo cxReqInf;
		
		// True while the connection is handed out or claimed for destruction, and false only while
		// it sits idle in pool and scavenger. It is changed under this object's monitor in use,
		// trigger, poolActive and connectionClosed.
		internal bool inuse;
		
		// Decides on close between returning the connection to the pool (true) and destroying it
		// (false).
		internal volatile bool poolActiveFlag;
		
		// Set only by poolActive when an idle connection must go; destroyIfMarked acts on it.
		internal volatile bool destroyMark;
		
		// Empty on purpose; calling it makes the static constructor run.
		[System.Runtime.CompilerServices.SpecialName]
		public static void fm()
		{
		}

		static StoredManagedConnection()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.StoredManagedConnection", "static", "SCCS id", StoredManagedConnection.sccsid);
			}
		}
		
		
		// Unregisters this wrapper from the owner, stops listening for the connection's events,
		// destroys the connection and clears mqManCon. A ResourceException from the destroy is
		// only traced, so the field is still cleared and a second call skips everything.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{160, 144, 103, 144, 103, 99, 108, 135, 248, 72, 
			226, 58, 97, 103, 241, 70, 167, 103, 144})]
		internal void destroy()
		{
			StoredManagedConnection storedManagedConnection = this;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.StoredManagedConnection", "destroy()");
			}
			MQManagedConnectionJ11 mQManagedConnectionJ = this.mqManCon;
			if (mQManagedConnectionJ != null)
			{
				this.owner.removeStoredManagedConnection(storedManagedConnection);
				mQManagedConnectionJ.removeMQConnectionEventListener(storedManagedConnection);
				try
				{
					mQManagedConnectionJ.destroy();
				}
				catch (ResourceException exceptionToReport)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(storedManagedConnection, "com.ibm.mq.StoredManagedConnection", "destroy()", exceptionToReport);
					}
				}
				this.mqManCon = null;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.StoredManagedConnection", "destroy()");
			}
		}
		
		// A ResourceException from createManagedConnection reaches the caller. The wrapper starts
		// in use and stays out of pool and scavenger until connectionClosed registers it.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] {"javax.resource.ResourceException"})]
		[LineNumberTable(new byte[]{46, 237, 48, 103, 105, 238, 79, 103, 223, 13, 
			103, 104, 103, 103, 104, 109, 103, 140, 103, 210})]
		internal StoredManagedConnection(MQManagedConnectionFactory mqMcf, ConnectionRequestInfo cxReqInf, ManagedConnectionStore pool, PoolScavenger scavenger, MQSimpleConnectionManager owner)
			: base(MQSESSION.getJmqiEnv())
		{
			this.inuse = false;
			
			this.poolActiveFlag = false;
			
			this.destroyMark = false;
			Thread.MemoryBarrier();
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.StoredManagedConnection", "<init>(MQManagedConnectionFactory,javax.resource.spi.ConnectionRequestInfo,ManagedConnectionStore,PoolScavenger,MQSimpleConnectionManager)", new object[]
					{
						mqMcf,
						cxReqInf,
						pool,
						scavenger,
						owner
					});
			}
			this.pool = pool;
			this.scavenger = scavenger;
			this.mqMcf = mqMcf;
			this.cxReqInf = cxReqInf;
			this.owner = owner;
			this.mqManCon = mqMcf.createManagedConnection(cxReqInf);
			this.inuse = true;
			// Subscribes this wrapper to the connection's events, which arrive through
			// connectionClosed and connectionErrorOccurred.
			this.mqManCon.addMQConnectionEventListener(this);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.StoredManagedConnection", "<init>(MQManagedConnectionFactory,javax.resource.spi.ConnectionRequestInfo,ManagedConnectionStore,PoolScavenger,MQSimpleConnectionManager)");
			}
		}
		
		// Sets the pool flag and adds this wrapper to the owner. Unlike poolActive, it takes no
		// monitor and does not touch inuse, so a false value does not pull an idle connection out
		// here.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{159, 102, 98, 103, 191, 0, 110, 140, 103, 146})]
		internal void initializePoolActive(bool keepManCon)
		{
			int num = keepManCon ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.StoredManagedConnection", "initializePoolActive(boolean)", new object[]{java.lang.Boolean.valueOf(num != 0)});
			}
			this.poolActiveFlag = (num != 0);
			Thread.MemoryBarrier();
			this.owner.addStoredManagedConnection(this);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.StoredManagedConnection", "initializePoolActive(boolean)");
			}
		}
		
		// Runs under this object's monitor because the method is synchronized. Turning the flag
		// off while the connection is idle deregisters it, marks it for destruction and sets
		// inuse, so use and trigger can no longer claim it; the destroy itself is left to
		// destroyIfMarked. A connection in use is only flagged and is destroyed by
		// connectionClosed when it comes back.
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		[LineNumberTable(new byte[]{159, 97, 98, 103, 191, 0, 110, 107, 110, 108, 
			108, 167, 103, 146})]
		internal void poolActive(bool keepManCon)
		{
			StoredManagedConnection storedManagedConnection = this;
			int num = keepManCon ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.StoredManagedConnection", "poolActive(boolean)", new object[]{java.lang.Boolean.valueOf(num != 0)});
			}
			this.poolActiveFlag = (num != 0);
			Thread.MemoryBarrier();
			if (num == 0 && !this.inuse)
			{
				this.destroyMark = true;
				Thread.MemoryBarrier();
				this.pool.deregister(storedManagedConnection);
				this.scavenger.deregister(storedManagedConnection);
				this.inuse = true;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.StoredManagedConnection", "poolActive(boolean)");
			}
		}
		
		// destroyMark is never cleared, so repeated calls go to destroy, which skips its work once
		// mqManCon is null.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{160, 92, 103, 144, 106, 166, 103, 146})]
		internal void destroyIfMarked()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.StoredManagedConnection", "destroyIfMarked()");
			}
			
			if (this.destroyMark)
			{
				this.destroy();
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.StoredManagedConnection", "destroyIfMarked()");
			}
		}
		
		// Under the monitor, an idle wrapper is taken out of pool and scavenger, marked in use,
		// and true is returned. A wrapper already in use, or already claimed by trigger or
		// poolActive, gives false.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{76, 103, 144, 102, 104, 103, 149, 136, 108, 108, 
			135, 103, 183, 170, 103, 183, 141})]
		internal bool use()
		{
			StoredManagedConnection storedManagedConnection = this;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.StoredManagedConnection", "use()");
			}
			Monitor.Enter(storedManagedConnection);
			try
			{
				if (Trace.isOn)
				{
					Trace.data(this, "use()", "use - owns synclock", "");
				}
				
				if (!this.inuse)
				{
					this.pool.deregister(storedManagedConnection);
					this.scavenger.deregister(storedManagedConnection);
					this.inuse = true;
					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.mq.StoredManagedConnection", "use()", java.lang.Boolean.valueOf(true), 1);
					}
					return true;
				}
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.StoredManagedConnection", "use()", java.lang.Boolean.valueOf(false), 2);
				}
            	return false;
			}
			finally
			{
				Monitor.Exit(storedManagedConnection);
			}
		}
		
		// Claims an idle connection the same way use does, then destroys it after the monitor is
		// released. If the connection is already in use, nothing is destroyed.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{160, 108, 103, 144, 102, 98, 104, 103, 149, 104, 
			98, 108, 108, 135, 103, 149, 111, 99, 166, 103, 144})]
		internal void trigger()
		{
			StoredManagedConnection storedManagedConnection = this;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.StoredManagedConnection", "trigger()");
			}

			bool flag = false;
			Monitor.Enter(this);
			try
			{
				if (Trace.isOn)
				{
					Trace.data(this, "trigger()", "trigger owns synclock", "");
				}
				
				if (!this.inuse)
				{
					flag = true;
					this.pool.deregister(storedManagedConnection);
					this.scavenger.deregister(storedManagedConnection);
					this.inuse = true;
				}
				if (Trace.isOn)
				{
					Trace.data(this, "trigger()", "trigger releasing synclock", "");
				}
			}
			finally
			{
				Monitor.Exit(this);
			}

			// flag records whether this call won the claim, so only the winner destroys.
			if (flag)
			{
				this.destroy();
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.StoredManagedConnection", "trigger()");
			}
		}
		
		// When normalDisconnect is false, the unit of work is committed first. The connection is
		// then cleaned up and, under the monitor, pooled or destroyed. Any failure is stored on
		// MQQM through setExceptionForDisconnect, which is cleared on entry.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{159, 71, 162, 103, 223, 8, 102, 103, 130, 103, 
			102, 135, 102, 104, 208, 183, 103, 136, 105, 255, 5, 74, 102, 105, 
			103, 149, 106, 103, 108, 108, 130, 102, 130, 103, 149, 191, 95, 105, 
			255, 37, 100, 226, 36, 98, 103, 243, 70, 230, 84, 226, 48, 98, 103, 
			211, 232, 70, 99, 198, 103, 176})]
		public void connectionClosed(MQManagedConnectionJ11 raMc, MQQueueManager MQQM, bool normalDisconnect)
		{
			StoredManagedConnection storedManagedConnection = this;
			int num = normalDisconnect ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.StoredManagedConnection", "connectionClosed(MQManagedConnectionJ11,MQQueueManager,boolean)", new object[]{raMc, MQQM, java.lang.Boolean.valueOf(num != 0)});
			}
			MQQM.setExceptionForDisconnect(null);
			// Becomes 1 once destroy has run in the else branch, so the MQException handler does
			// not destroy a second time.
			int num2 = 0;
			MQSESSION environment;
			Pint pint;
			Pint pint2;
			try
			{
				environment = raMc.getMQSESSION();
				pint = new Pint();
				pint2 = new Pint();
				if (num == 0)
				{
					Phconn hconn;
					hconn = raMc.getHConn();
					environment.MQCMIT(hconn.getHconn(), pint, pint2);
					// The pair 2 and 2012 is reset to 0 and 0 and treated as success. Any other
					// result with pint.x 2 throws before cleanup, and the handler destroys the
					// connection.
					if (pint.x == 2 && pint2.x == 2012)
					{
						pint.x = 0;
						pint2.x = 0;
					}
					if (pint.x == 2)
					{
						throw new MQException(pint.x, pint2.x, this, environment.getLastJmqiException());
					}
				}
				raMc.cleanup();
				Monitor.Enter(this);
				try
				{
					if (Trace.isOn)
					{
						Trace.data(this, "connectionClosed(MQManagedConnectionJ11,MQQueueManager,boolean)", "connectionClosed owns synclock", "");
					}
					
					if (this.poolActiveFlag)
					{
						this.inuse = false;
						this.pool.register(storedManagedConnection);
						this.scavenger.register(storedManagedConnection);
					}
					else
					{
						this.destroy();
						num2 = 1;
					}
					if (Trace.isOn)
					{
						Trace.data(this, "connectionClosed(MQManagedConnectionJ11,MQQueueManager,boolean)", "connectionClosed releasing synclock", "");
					}
				}
				finally
				{
					Monitor.Exit(this);
				}
				// A commit result of 1 does not stop the pooling decision above; it is raised only
				// afterwards, so MQQM still receives it.
				if (pint.x == 1)
				{
					throw new MQException(pint.x, pint2.x, this, environment.getLastJmqiException());
				}
			}
			catch (ResourceException exceptionToReport2)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(storedManagedConnection, "com.ibm.mq.StoredManagedConnection", "connectionClosed(MQManagedConnectionJ11,MQQueueManager,boolean)", exceptionToReport2, 1);
				}
				this.destroy();
			}
			catch (MQException mQException2)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(storedManagedConnection, "com.ibm.mq.StoredManagedConnection", "connectionClosed(MQManagedConnectionJ11,MQQueueManager,boolean)", mQException2, 3);
				}
				MQQM.setExceptionForDisconnect(mQException2);
				if (num2 == 0)
				{
					this.destroy();
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.StoredManagedConnection", "connectionClosed(MQManagedConnectionJ11,MQQueueManager,boolean)");
			}
		}
		
		// Only traces the event and changes no pool state.
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		[LineNumberTable(new byte[]{161, 19, 103, 255, 3, 71, 103, 178})]
		public void connectionErrorOccurred(MQManagedConnectionJ11 raMc, MQQueueManager MQQM, java.lang.Exception exception)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.StoredManagedConnection", "connectionErrorOccurred(MQManagedConnectionJ11,MQQueueManager,Exception)", new object[]{raMc, MQQM, exception});
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.StoredManagedConnection", "connectionErrorOccurred(MQManagedConnectionJ11,MQQueueManager,Exception)");
			}
		}
	}
}
