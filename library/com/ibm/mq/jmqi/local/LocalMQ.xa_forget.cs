/*
 * Passes an XA forget request for a transaction branch to the native queue manager interface and
 * returns the XA return code as an int. The Xid is first serialized into a byte buffer in the byte
 * order given by swap. The native call then runs in one of two ways: on the connection's worker
 * thread through an XaForgetRunnable that writes into the shared Pint, or directly on the calling
 * thread. Exceptions from either path become XA error codes through JmqiTools.getXAErrorCode
 * rather than being thrown.
 */
using System;
using IKVM.Attributes;
using IKVM.Runtime;
using com.ibm.mq.jmqi;

namespace com.ibm.mq.jmqi.local
{
	using Pint = com.ibm.mq.jmqi.handles.Pint;
	public abstract partial class LocalMQ : JmqiImplementation, JmqiMQ, com.ibm.mq.jmqi.system.JmqiSP, JmqiXA, com.ibm.mq.jmqi.system.JmqiComponent
	{
		[LineNumberTable(new byte[] {208, 45, 172, 103, 223, 18, 134, 141, 119, 109, 162, 99, 99, 130, 103, 149, 201, 
		113, byte.MaxValue, 2, 116, 130, 104, 103, 131, 122, byte.MaxValue, 38, 90, 103, 176, 166, 250, 73, 
		226, 57, 98, 103, 179, 104, 179, 248, 46, 103, 176, 166, 250, 73, 229, 57, 98, 103, 179, 104, 147, 
		233, 24, 98, 103, 179, 104, 250, 81, 103, 176, 166, 250, 73, 226, 57, 98, 103, 179, 104, 179, 227, 
		46, 103, 176, 166, 250, 73, 229, 57, 98, 103, 179, 104, 147, 233, 32, 98, 103, 179, 250, 74, 103, 
		176, 166, 250, 73, 226, 57, 98, 103, 179, 104, 179, 227, 46, 103, 176, 166, 250, 73, 229, 57, 98, 
		103, 179, 104, 147, 233, 39, 98, 103, 179, 181, 103, 176, 166, 250, 73, 226, 57, 98, 103, 179, 104, 
		179, 227, 46, 103, 176, 166, 250, 73, 226, 57, 98, 103, 179, 104, 147, 162, 103, 187})]
		public override int xa_forget(com.ibm.mq.jmqi.handles.Hconn hconn, javax.transaction.xa.Xid xid, int rmid, 
				int flags)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_forget(Hconn,Xid,final int,final int)", new object[] { hconn, xid, java.lang.Integer.valueOf(rmid), java.lang.Integer.valueOf(flags) });
			}
			// Mutable holder so the runnable on the worker thread can store the return code; it
			// starts at 0, which is returned if no path assigns it.
			com.ibm.mq.jmqi.handles.Pint res = env.newPint(0);
			LocalTls localTls = (LocalTls)sysenv.getComponentTls(jmqiCompId);
			com.ibm.mq.jmqi.system.JmqiTls jmqiTls = sysenv.getJmqiTls(localTls);
			LocalHconn localHconn = null;
			try
			{
				byte[] cArg;
				// A null xid sends a null buffer to the native call instead of an empty one.
				if (xid == null)
				{
					cArg = null;
				}
				else
				{
					cArg = JmqiXid.allocateBuffer();
					JmqiXid.writeToBuffer(env, xid, cArg, 0, swap);
				}
				LocalHconn localHconn2 = getLocalHconn(hconn);
				// Calls made from this connection's async consume thread skip the worker-thread
				// dispatch and run inline, even when useWorkerThread is set.
				if (useWorkerThread && !jmqiTls.isAsyncConsumeThread(hconn))
				{
					LocalHconn localHconn3 = localHconn2;
					XaForgetRunnable.InitStaticState();
					localHconn3.syncExec(new XaForgetRunnable(this, env, localHconn2, res, cArg, rmid, flags, jmqiTls));
				}
				else
				{
					// localHconn is assigned only after enterCall returns, so the finally block
					// calls leaveCall only when enterCall succeeded.
					if (adapterIsRRS)
					{
						localHconn2.enterCall();
						localHconn = localHconn2;
					}
					bool nativeTraced = global::com.ibm.msg.client.commonservices.trace.Trace.isOn && global::com.ibm.msg.client.commonservices.trace.Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native");
					res.x = global::com.ibm.mq.jmqi.local.@internal.@base.Native.zstXAForget(nativeTraced, cArg, rmid, flags);
				}
			}
			catch (JmqiException ex)
			{
				JmqiException ex2 = ByteCodeHelper.MapException<JmqiException>(ex, ByteCodeHelper.MapFlags.NoRemapping);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_forget(Hconn,Xid,final int,final int)", ex2, 1);
				}
				// The exception is kept in thread-local state for later inspection, and the method
				// reports failure through the XA code derived from isPrepared instead of
				// propagating it.
				jmqiTls.lastException = ex2;
				res.x = com.ibm.mq.jmqi.@internal.JmqiTools.getXAErrorCode(isPrepared, ex2);
			}
			catch (Exception uLE)
			{
				// MapException yields null when the caught exception is not an
				// UnsatisfiedLinkError, which selects the else branch; a native link failure
				// becomes an XA code without being stored in lastException.
				java.lang.UnsatisfiedLinkError unsatisfiedLinkError = ByteCodeHelper.MapException<java.lang.UnsatisfiedLinkError>(uLE, ByteCodeHelper.MapFlags.None);
				if (unsatisfiedLinkError != null)
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_forget(Hconn,Xid,final int,final int)", unsatisfiedLinkError, 2);
					}
					res.x = com.ibm.mq.jmqi.@internal.JmqiTools.getXAErrorCode(isPrepared, unsatisfiedLinkError);
				}
				else
				{
					Exception t7 = ByteCodeHelper.MapException<Exception>(uLE, ByteCodeHelper.MapFlags.None);
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_forget(Hconn,Xid,final int,final int)", t7, 3);
					}
					// Any other exception is passed to castUnexpectedException with this method's
					// signature string.
					castUnexpectedException("xa_forget(Hconn,Xid,final int,final int)", 1, t7);
				}
			}
			finally
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_forget(Hconn,Xid,final int,final int)");
				}
				// A failing leaveCall replaces whatever code the native call produced with the
				// error code for that exception.
				if (localHconn != null)
				{
					try
					{
						localHconn.leaveCall();
					}
					catch (JmqiException ex5)
					{
						JmqiException t2 = ByteCodeHelper.MapException<JmqiException>(ex5, ByteCodeHelper.MapFlags.NoRemapping);
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_forget(Hconn,Xid,final int,final int)", t2, 4);
						}
						jmqiTls.lastException = t2;
						res.x = com.ibm.mq.jmqi.@internal.JmqiTools.getXAErrorCode(isPrepared, t2);
					}
				}
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_forget(Hconn,Xid,final int,final int)", java.lang.Integer.valueOf(res.x));
			}
			return res.x;
		}
	}
}
