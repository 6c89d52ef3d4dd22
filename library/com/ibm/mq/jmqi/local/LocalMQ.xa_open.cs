/*
 * Opens an XA resource manager for a local connection and returns the XA return code. The xa_info
 * string is encoded in the native code page into a zero-terminated buffer. The call then either
 * runs on the connection's worker thread through XaOpenRunnable or goes straight to
 * Native.zstXAOpen on the calling thread. A nonzero result is recorded as an FFST. Most caught
 * exceptions become XA error codes instead of being thrown; unexpected ones go to
 * castUnexpectedException.
 */
namespace com.ibm.mq.jmqi.local;
using Pint = com.ibm.mq.jmqi.handles.Pint;

using IKVM.Runtime;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.handles;
using com.ibm.mq.jmqi.system;
using Messaging.local.@internal.@base;
using Messaging.local.@internal;
using com.ibm.mq.jmqi.local.@internal.@base;
using com.ibm.mq.jmqi.local.@internal;
using com.ibm.mq.jmqi.@internal;
using java.io;
using java.lang;
using java.util;
using com.ibm.msg.client.commonservices.trace;

public abstract partial class LocalMQ : JmqiImplementation, JmqiMQ, JmqiSP, JmqiXA, JmqiComponent
{
	public override int xa_open(Hconn hconn, string xa_info, int rmid, int flags)
	{
		if (Trace.isOn)
		{
			Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_open(Hconn,String,final int,final int)", new object[4] { hconn, xa_info, Integer.valueOf(rmid), Integer.valueOf(flags) });
		}
		// Holds the result code; it starts at 0, and both the runnable and the direct path receive
		// or write this same holder.
		Pint pint = env.newPint(0);
		LocalTls localTls = (LocalTls)sysenv.getComponentTls(jmqiCompId);
		JmqiTls jmqiTls = sysenv.getJmqiTls(localTls);
		LocalHconn localHconn = null;
		try
		{
			// The buffer is 257 bytes so that up to 256 encoded bytes fit along with a terminating
			// zero. A null xa_info passes a null buffer to the native call.
			byte[] array = ((xa_info != null) ? new byte[257] : null);
			if (xa_info != null)
			{
				byte[] bytes = java.lang.String.instancehelper_getBytes(xa_info, nativeCp.charsetId);
				// For example, a 300-byte encoding is cut to 256 bytes with array[256] = 0, while
				// a 10-byte encoding gets array[10] = 0.
				int num = java.lang.Math.min(256, bytes.Length);
				ByteCodeHelper.arraycopy_primitive_1(bytes, 0, array, 0, num);
				array[num] = 0;
			}
			LocalHconn localHconn2 = getLocalHconn(hconn);
			// The worker thread is skipped when the caller is already the async consume thread for
			// this hconn.
			if (useWorkerThread && !jmqiTls.isAsyncConsumeThread(hconn))
			{
				XaOpenRunnable.InitializeStatics();
				localHconn2.syncExec(new XaOpenRunnable(this, env, localHconn2, pint, array, rmid, flags, jmqiTls));
			}
			else
			{
				if (adapterIsRRS)
				{
					// localHconn is assigned only after enterCall succeeds, so the finally block
					// calls leaveCall only for a call that was actually entered.
					localHconn2.enterCall();
					localHconn = localHconn2;
				}
				bool traceNative = Trace.isOn && Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native");
				pint.x = Native.zstXAOpen(traceNative, array, rmid, flags);
			}
			if (pint.x != 0)
			{
				// The hex form of the buffer shows the exact bytes that were sent, including any
				// truncation. The FFST does not change the returned code.
				string xa_info2 = JmqiTools.arrayToHexString(array);
				HashMap hashMap = new HashMap();
				hashMap.put("returncode.x", Integer.valueOf(pint.x));
				hashMap.put("xa_info", xa_info);
				hashMap.put("xa_info_bytearray_string", xa_info2);
				hashMap.put("Description", "unexpected XA failure");
				Trace.ffst(this, "xa_open(Hconn,String,final int,final int)", "01", hashMap, null);
			}
		}
		catch (JmqiException jmqiException)
		{
			if (Trace.isOn)
			{
				Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_open(Hconn,String,final int,final int)", jmqiException, 1);
			}
			// The exception is kept in thread-local state before being mapped to an XA code.
			jmqiTls.lastException = jmqiException;
			pint.x = JmqiTools.getXAErrorCode(isPrepared, jmqiException);
		}
		catch (UnsupportedEncodingException encodingException)
		{
			if (Trace.isOn)
			{
				Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_open(Hconn,String,final int,final int)", encodingException, 2);
			}
			pint.x = JmqiTools.getXAErrorCode(isPrepared, encodingException);
		}
		catch (global::System.Exception exception)
		{
			UnsatisfiedLinkError linkError = ByteCodeHelper.MapException<UnsatisfiedLinkError>(exception, ByteCodeHelper.MapFlags.None);
			if (linkError != null)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_open(Hconn,String,final int,final int)", linkError, 3);
				}
				pint.x = JmqiTools.getXAErrorCode(isPrepared, linkError);
			}
			else
			{
				global::System.Exception unexpected = ByteCodeHelper.MapException<global::System.Exception>(exception, ByteCodeHelper.MapFlags.None);
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_open(Hconn,String,final int,final int)", unexpected, 4);
				}
				castUnexpectedException("xa_open(Hconn,String,final int,final int)", 1, unexpected);
			}
		}
		finally
		{
			if (Trace.isOn)
			{
				Trace.finallyBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_open(Hconn,String,final int,final int)");
			}
			if (localHconn != null)
			{
				try
				{
					localHconn.leaveCall();
				}
				catch (JmqiException leaveException)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_open(Hconn,String,final int,final int)", leaveException, 5);
					}
					jmqiTls.lastException = leaveException;
					// A failure in leaveCall overrides whatever result code was set before it.
					pint.x = JmqiTools.getXAErrorCode(isPrepared, leaveException);
				}
			}
		}
		if (Trace.isOn)
		{
			Trace.exit(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_open(Hconn,String,final int,final int)", Integer.valueOf(pint.x));
		}
		return pint.x;
	}
}
