/*
 * Ends an XA transaction branch on a local connection: the Xid is written into a byte buffer and
 * passed with rmid and flags to the native end call. The call runs on the connection's worker
 * thread, or directly on the caller's thread when that is not possible. Failures become XA error
 * codes, and the single result is always returned through rc.
 */
using System ;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.handles;
using com.ibm.mq.jmqi.system;
using java.lang;
using javax.transaction.xa;
using com.ibm.mq.jmqi.@internal;
using com.ibm.mq.jmqi.local.@internal.@base;

namespace com.ibm.mq.jmqi.local
{
	using Pint = com.ibm.mq.jmqi.handles.Pint;
	public abstract partial class LocalMQ : JmqiImplementation, JmqiMQ, JmqiSP, JmqiXA, JmqiComponent
	{
		public override int xa_end(Hconn hconn, Xid xid, int rmid, int flags)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_end(Hconn,Xid,final int,final int)", new object[4] { hconn, xid, Integer.valueOf(rmid), Integer.valueOf(flags) });
			}
			// rc starts at 0 and its value is what the method returns; the worker-thread path
			// hands rc to the runnable along with the other arguments.
			Pint rc = env.newPint(0);
			LocalTls localtls = (LocalTls)sysenv.getComponentTls(jmqiCompId);
			JmqiTls tls = sysenv.getJmqiTls(localtls);
			LocalHconn localConnection = null;
			try
			{
				// A null Xid yields a null buffer, which is passed on as it is.
				byte[] buffer = ((xid == null) ? null : JmqiXid.allocateBuffer());
				if (xid != null)
				{
					JmqiXid.writeToBuffer(env, xid, buffer, 0, swap);
				}
				LocalHconn connection = getLocalHconn(hconn);
				// The async consume thread of this hconn calls natively itself instead of going
				// through syncExec.
				if (useWorkerThread && !tls.isAsyncConsumeThread(hconn))
				{
					XaEndRunnable.InitStaticState();
					connection.syncExec(new XaEndRunnable(this, env, connection, rc, buffer, rmid, flags, tls));
				}
				else
				{
					if (adapterIsRRS)
					{
						connection.enterCall();
						// Set only after enterCall succeeds, so the finally block calls leaveCall
						// only for a call that was entered.
						localConnection = connection;
					}
					bool fp_trace = Trace.isOn && Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native");
					rc.x = Native.zstXAEnd(fp_trace, buffer, rmid, flags);
				}
			}
			catch (JmqiException ex)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_end(Hconn,Xid,final int,final int)", ex, 1);
				}
				tls.lastException = ex;
				rc.x = JmqiTools.getXAErrorCode(isPrepared, ex);
			}
			catch (UnsatisfiedLinkError val2)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_end(Hconn,Xid,final int,final int)", val2, 2);
				}
				rc.x = JmqiTools.getXAErrorCode(isPrepared, val2);
			}
			catch (global::System.Exception val)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_end(Hconn,Xid,final int,final int)", val, 3);
				}
				// If this returns, rc keeps its earlier value.
				castUnexpectedException("xa_end(Hconn,Xid,final int,final int)", 1, val);
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_end(Hconn,Xid,final int,final int)");
				}
				if (localConnection != null)
				{
					try
					{
						localConnection.leaveCall();
					}
					catch (JmqiException ex2)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_end(Hconn,Xid,final int,final int)", ex2, 4);
						}
						tls.lastException = ex2;
						// A failing leaveCall overwrites rc, even after a successful native call.
						rc.x = JmqiTools.getXAErrorCode(isPrepared, ex2);
					}
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_end(Hconn,Xid,final int,final int)", Integer.valueOf(rc.x));
			}
			return rc.x;
		}
	}
}
