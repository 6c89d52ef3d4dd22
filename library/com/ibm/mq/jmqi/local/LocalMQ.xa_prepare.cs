/*
 * Prepares an XA transaction branch on a local connection and returns the XA return code. The Xid
 * is serialized into a byte buffer, then the native prepare runs either as an XaPrepareTask on the
 * connection's worker thread or directly on the calling thread. Failures are turned into XA error
 * codes instead of being thrown, with other exceptions passed to castUnexpectedException. For RRS
 * adapters, the enterCall/leaveCall bracket is closed in finally.
 */
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.handles;
using com.ibm.mq.jmqi.@internal;
using com.ibm.mq.jmqi.system;
using com.ibm.msg.client.commonservices.trace;
using IKVM.Attributes;
using IKVM.Runtime;
using java.io;
using java.lang;
using java.net;
using java.security;
using java.util;
using java.util.concurrent;
using javax.transaction;
using javax.transaction.xa;
using System.Runtime.CompilerServices;

namespace com.ibm.mq.jmqi.local
{
	using Pint = com.ibm.mq.jmqi.handles.Pint;
    public abstract partial class LocalMQ : JmqiImplementation, JmqiMQ, com.ibm.mq.jmqi.system.JmqiSP, JmqiXA, com.ibm.mq.jmqi.system.JmqiComponent
	{
		[LineNumberTable(new byte[] {
			208, 47, 123, 103, 223, 18, 134, 141, 119, 109, 162, 99, 99, 130, 103, 149, 
			201, 113, byte.MaxValue, 2, 120, 130, 104, 103, 131, 122, byte.MaxValue, 38, 90, 103, 176, 166, 
			250, 73, 226, 57, 98, 103, 179, 104, 179, 248, 46, 103, 176, 166, 250, 73, 
			229, 57, 98, 103, 179, 104, 147, 233, 24, 98, 103, 179, 104, 250, 81, 103, 
			176, 166, 250, 73, 226, 57, 98, 103, 179, 104, 179, 227, 46, 103, 176, 166, 
			250, 73, 229, 57, 98, 103, 179, 104, 147, 233, 32, 98, 103, 179, 250, 74, 
			103, 176, 166, 250, 73, 226, 57, 98, 103, 179, 104, 179, 227, 46, 103, 176, 
			166, 250, 73, 229, 57, 98, 103, 179, 104, 147, 233, 39, 98, 103, 179, 181, 
			103, 176, 166, 250, 73, 226, 57, 98, 103, 179, 104, 179, 227, 46, 103, 176, 
			166, 250, 73, 226, 57, 98, 103, 179, 104, 147, 162, 103, 187
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int xa_prepare(Hconn hconn, Xid xid, int rmid, int flags)
		{
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_prepare(Hconn,Xid,final int,final int)", new object[]
                {
                    hconn,
                    xid,
                    Integer.valueOf(rmid),
                    Integer.valueOf(flags)
                });
            }
            // rc is a mutable holder, so the worker task can write the native result back. It
            // stays 0 unless something sets it.
            Pint rc = env.newPint(0);
			int traceLevel = 0;
			LocalTls tls = (LocalTls)sysenv.getComponentTls(jmqiCompId);
			// jc is the per-thread JMQI state, where lastException is recorded for later
			// inspection.
			JmqiTls jc = sysenv.getJmqiTls(tls);
			LocalHconn waiterThread = null;
		
			byte[] array;
			LocalHconn localHconn;
			try
			{
				// A null Xid is passed to native code as a null buffer rather than being
				// serialized.
				if (xid == null)
				{
					array = null;
				}
				else
				{
					array = JmqiXid.allocateBuffer();
					// Writes the Xid at offset 0, using the connection's byte-order swap flag.
					JmqiXid.writeToBuffer(env, xid, array, 0, swap);
				}
				localHconn = getLocalHconn(hconn);
				// The worker thread is bypassed when the current thread is the async-consume
				// thread for this hconn, so the prepare then runs inline on that thread.
				if (useWorkerThread && !jc.isAsyncConsumeThread(hconn))
				{
					LocalHconn lh = localHconn;
					XaPrepareTask.EnsureStaticInit();
                    lh.syncExec(new XaPrepareTask(this, env, localHconn, rc, array, rmid, flags, jc));
                }
				else
				{
					if (adapterIsRRS)
					{
						localHconn.enterCall();
				
						// waiterThread is set only after enterCall returns, so a failing enterCall
						// is never followed by leaveCall in finally.
						waiterThread = localHconn;
					}
					if (Trace.isOn && Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native"))
					{
						// Native tracing is enabled only when the Native class itself is traced,
						// not merely when tracing is on.
						traceLevel = 1;
					}
					rc.x = com.ibm.mq.jmqi.local.@internal.@base.Native.zstXAPrepare(traceLevel != 0, array, rmid, flags);
				}
			}
			catch (JmqiException exception)
			{
				JmqiException je = ByteCodeHelper.MapException<JmqiException>(exception, ByteCodeHelper.MapFlags.NoRemapping);
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_prepare(Hconn,Xid,final int,final int)", je, 1);
				}
				jc.lastException = je;
				// The exception is converted to an XA code according to isPrepared rather than
				// rethrown.
				rc.x = JmqiTools.getXAErrorCode(isPrepared, je);
			}
			catch (UnsatisfiedLinkError exception2)
			{
				UnsatisfiedLinkError val = ByteCodeHelper.MapException<UnsatisfiedLinkError>(exception2, ByteCodeHelper.MapFlags.None);
				if (val == null)
				{
					// If mapping yields null, the original error is rethrown unchanged.
					throw;
				}
				UnsatisfiedLinkError udle = val;
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_prepare(Hconn,Xid,final int,final int)", udle, 2);
				}
				rc.x = JmqiTools.getXAErrorCode(isPrepared, udle);
			}
			catch (System.Exception exception3)
			{
				System.Exception ex3 = ByteCodeHelper.MapException<System.Exception>(exception3, ByteCodeHelper.MapFlags.None);
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_prepare(Hconn,Xid,final int,final int)", ex3, 3);
				}
				// Probe 1 identifies this call site. If castUnexpectedException returns, rc keeps
				// its earlier value.
				castUnexpectedException("xa_prepare(Hconn,Xid,final int,final int)", 1, ex3);
			}
			finally
			{
                if (Trace.isOn)
                {
                    Trace.finallyBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_prepare(Hconn,Xid,final int,final int)");
                }
                if (waiterThread != null)
				{
					try
					{
						waiterThread.leaveCall();
					}
					catch (JmqiException exception4)
					{
						JmqiException je = ByteCodeHelper.MapException<JmqiException>(exception4, ByteCodeHelper.MapFlags.NoRemapping);
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_prepare(Hconn,Xid,final int,final int)", je, 4);
						}
						jc.lastException = je;
						// A leaveCall failure overwrites rc, even when the prepare itself
						// succeeded.
						rc.x = JmqiTools.getXAErrorCode(isPrepared, je);
					}
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_prepare(Hconn,Xid,final int,final int)", Integer.valueOf(rc.x));
			}
			return rc.x;
		}
    }
}
