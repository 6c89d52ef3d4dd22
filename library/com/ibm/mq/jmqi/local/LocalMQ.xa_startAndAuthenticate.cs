/*
 * Implements part of the local MQ binding: starting an XA transaction branch, running a job
 * against a connection, and checking credentials. xa_start and executeRunnable either hand work to
 * the connection's worker thread through syncExec or run it on the calling thread, depending on
 * useWorkerThread. xa_start and authenticate turn a JmqiException into return codes rather than
 * throwing it, and record it in the calling thread's JmqiTls.lastException. authenticate_dummy
 * only compares the userId with the local user name and never calls the adapter.
 */
using System;
using System.Runtime.CompilerServices;

using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.@internal;
using com.ibm.mq.jmqi.handles;
using com.ibm.mq.jmqi.system;
using com.ibm.mq.jmqi.local.@internal;
using com.ibm.mq.jmqi.local.@internal.adapters;
using com.ibm.msg.client.commonservices.trace;
using IKVM.Attributes;
using IKVM.Runtime;
using javax.transaction.xa;

namespace com.ibm.mq.jmqi.local
{
	using Pint = com.ibm.mq.jmqi.handles.Pint;
	public abstract partial class LocalMQ : JmqiImplementation, JmqiMQ, JmqiSP, JmqiXA, JmqiComponent
	{
		/// <summary>
		/// Starts an XA branch for xid and returns the XA result code held in pint. With a worker
		/// thread, unless the caller is this connection's async-consume thread, the native call
		/// runs inside XaStartTask via syncExec. Otherwise it runs here, bracketed by enterCall and
		/// leaveCall when the adapter is RRS. Every path that does not throw returns pint.x.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			208, 49, 57, 103, 191, 18, 134, 141, 119, 109,
			194, 99, 99, 130, 103, 149, 201, 113, byte.MaxValue, 2,
			116, 130, 104, 103, 131, 122, byte.MaxValue, 38, 90, 103,
			176, 166, 250, 73, 226, 57, 98, 103, 179, 104,
			179, 248, 46, 103, 176, 166, 250, 73, 229, 57,
			98, 103, 179, 104, 147, 233, 24, 98, 103, 179,
			104, 250, 81, 103, 176, 166, 250, 73, 226, 57,
			98, 103, 179, 104, 179, 227, 46, 103, 176, 166,
			250, 73, 229, 57, 98, 103, 179, 104, 147, 233,
			32, 98, 103, 179, 250, 74, 103, 176, 166, 250,
			73, 226, 57, 98, 103, 179, 104, 179, 227, 46,
			103, 176, 166, 250, 73, 229, 57, 98, 103, 179,
			104, 147, 233, 39, 98, 103, 179, 181, 103, 176,
			166, 250, 73, 226, 57, 98, 103, 179, 104, 179,
			227, 46, 103, 176, 166, 250, 73, 226, 57, 98,
			103, 179, 104, 147, 162, 103, 187
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int xa_start(Hconn hconn, Xid xid, int rmid, int flags)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_start(Hconn,Xid,final int,final int)", new object[4] { hconn, xid, java.lang.Integer.valueOf(rmid), java.lang.Integer.valueOf(flags) });
			}
			// pint starts at 0 and carries the result out of whichever path runs; the
			// worker-thread task receives this same pint, so its result comes back here.
			Pint pint = env.newPint(0);
			// The thread-local state is fetched before the try so the catch blocks can record
			// lastException on it.
			LocalTls localTls = (LocalTls)sysenv.getComponentTls(jmqiCompId);
			JmqiTls jmqiTls = sysenv.getJmqiTls(localTls);
			// Assigned only after enterCall returns, so the finally block calls leaveCall only
			// when a matching enterCall took place.
			LocalHconn localHconn = null;
			try
			{
				byte[] array;
				// A null xid passes a null buffer to the native call instead of failing here.
				if (xid == null)
				{
					array = null;
				}
				else
				{
					// The Xid is written into a fixed-size buffer in the byte order chosen by swap
					// before either path runs, so the task and the direct call receive identical
					// bytes.
					array = JmqiXid.allocateBuffer();
					JmqiXid.writeToBuffer(env, xid, array, 0, swap);
				}
				LocalHconn localHconn2 = getLocalHconn(hconn);
				// On the connection's async-consume thread the call stays on the current thread
				// rather than going through syncExec.
				if (useWorkerThread && !jmqiTls.isAsyncConsumeThread(hconn))
				{
					XaStartTask.EnsureLoaded();
					localHconn2.syncExec(new XaStartTask(this, env, localHconn2, pint, array, rmid, flags, jmqiTls));
				}
				else
				{
					if (adapterIsRRS)
					{
						localHconn2.enterCall();
						localHconn = localHconn2;
					}
					// Native-level tracing is requested only when global trace is on and the
					// LocalMQ.Native trace class is also traced.
					int num = ((Trace.isOn && Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native")) ? 1 : 0);
					pint.x = com.ibm.mq.jmqi.local.@internal.@base.Native.zstXAStart(num != 0, array, rmid, flags);
				}
			}
			catch (JmqiException x)
			{
				JmqiException ex = ByteCodeHelper.MapException<JmqiException>(x, ByteCodeHelper.MapFlags.NoRemapping);
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_start(Hconn,Xid,final int,final int)", ex, 1);
				}
				jmqiTls.lastException = ex;
				// The exception becomes an XA error code, chosen with isPrepared taken into
				// account, and is returned rather than thrown.
				pint.x = JmqiTools.getXAErrorCode(isPrepared, ex);
			}
			catch (Exception ex2)
			{
				// A link failure of the native library is also turned into an XA error code, but
				// unlike a JmqiException it is not stored in lastException.
				java.lang.UnsatisfiedLinkError unsatisfiedLinkError = ByteCodeHelper.MapException<java.lang.UnsatisfiedLinkError>(ex2, ByteCodeHelper.MapFlags.None);
				if (unsatisfiedLinkError != null)
				{
					java.lang.UnsatisfiedLinkError x2 = unsatisfiedLinkError;
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_start(Hconn,Xid,final int,final int)", x2, 2);
					}
					pint.x = JmqiTools.getXAErrorCode(isPrepared, x2);
				}
				else
				{
					Exception x3 = ByteCodeHelper.MapException<Exception>(ex2, ByteCodeHelper.MapFlags.None);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_start(Hconn,Xid,final int,final int)", x3, 3);
					}
					// Any other exception is passed to castUnexpectedException with probe id 1;
					// pint keeps whatever value it held.
					castUnexpectedException("xa_start(Hconn,Xid,final int,final int)", 1, x3);
				}
			}
			finally
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_start(Hconn,Xid,final int,final int)");
				}
				if (localHconn != null)
				{
					try
					{
						// Balances the enterCall made for the RRS adapter, and runs even when the
						// native call failed.
						localHconn.leaveCall();
					}
					catch (JmqiException x4)
					{
						JmqiException ex3 = ByteCodeHelper.MapException<JmqiException>(x4, ByteCodeHelper.MapFlags.NoRemapping);
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_start(Hconn,Xid,final int,final int)", ex3, 4);
						}
						jmqiTls.lastException = ex3;
						// An error from leaveCall overwrites any result already in pint, including
						// a successful start.
						pint.x = JmqiTools.getXAErrorCode(isPrepared, ex3);
					}
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_start(Hconn,Xid,final int,final int)", java.lang.Integer.valueOf(pint.x));
			}
			return pint.x;
		}

		/// <summary>
		/// Runs job for the connection: through syncExec on the connection's worker when
		/// useWorkerThread is set, otherwise directly on the calling thread. Exceptions from the
		/// job are not caught here and reach the caller.
		/// </summary>
		[ThrowsAttribute(new string[] { "com.ibm.mq.jmqi.JmqiException", "java.lang.Exception" })]
		[LineNumberTable(new byte[]
		{
			208, 49, 200, 103, 190, 136, 104, 103, 194, 166,
			103, 146
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void executeRunnable(Hconn hconn, JmqiRunnable job)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "executeRunnable(Hconn,JmqiRunnable)", new object[2] { hconn, job });
			}
			LocalHconn localHconn = getLocalHconn(hconn);
			if (useWorkerThread)
			{
				localHconn.syncExec(job);
			}
			else
			{
				job.run();
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.local.LocalMQ", "executeRunnable(Hconn,JmqiRunnable)");
			}
		}

		/// <summary>
		/// Hands the credentials to the adapter, which fills pCompCode and pReason. A JmqiException
		/// from the adapter is stored in lastException, and its completion and reason codes are
		/// copied into the out parameters, so callers check those values instead of catching.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			208, 50, 33, 103, 223, 23, 134, 106, 112, 112,
			113, 113, 118, 114, 114, 176, 119, 141, 103, byte.MaxValue,
			0, 75, 226, 55, 98, 103, 210, 104, 110, 206,
			106, 112, 112, 113, 113, 118, 114, 114, 176, 103,
			176
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void authenticate(Hconn hconn, String userId, String password, Pint pCompCode, Pint pReason)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				// The entry trace records a masked string whenever a password is supplied, so the
				// plain password never reaches this trace.
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "authenticate(Hconn,String,String,final Pint,final Pint)", new object[5] { hconn, userId, password == null ? password : "********", pCompCode, pReason });
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "authenticate(Hconn,String,String,final Pint,final Pint)", "__________");
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "authenticate(Hconn,String,String,final Pint,final Pint)", "authenticate >>");
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "authenticate(Hconn,String,String,final Pint,final Pint)", "Hconn", hconn);
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "authenticate(Hconn,String,String,final Pint,final Pint)", "userId", userId);
				// The password goes through JmqiTools.tracePassword before it is traced.
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "authenticate(Hconn,String,String,final Pint,final Pint)", "password", JmqiTools.tracePassword(password));
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "authenticate(Hconn,String,String,final Pint,final Pint)", "CompCode", pCompCode);
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "authenticate(Hconn,String,String,final Pint,final Pint)", "Reason", pReason);
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "authenticate(Hconn,String,String,final Pint,final Pint)", "__________");
			}
			LocalTls localtls = (LocalTls)sysenv.getComponentTls(jmqiCompId);
			JmqiTls jmqiTls = sysenv.getJmqiTls(localtls);
			try
			{
				// The adapter is fetched on each call rather than cached in this method.
				Adapter adapter = getAdapter();
				adapter.authenticate(hconn, userId, password, pCompCode, pReason);
			}
			catch (JmqiException x)
			{
				JmqiException ex = ByteCodeHelper.MapException<JmqiException>(x, ByteCodeHelper.MapFlags.NoRemapping);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "authenticate(Hconn,String,String,final Pint,final Pint)", ex);
				}
				jmqiTls.lastException = ex;
				// The copied codes replace anything the adapter may have already written to the
				// out parameters.
				pCompCode.x = ex.getCompCode();
				pReason.x = ex.getReason();
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "authenticate(Hconn,String,String,final Pint,final Pint)", "__________");
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "authenticate(Hconn,String,String,final Pint,final Pint)", "authenticate <<");
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "authenticate(Hconn,String,String,final Pint,final Pint)", "Hconn", hconn);
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "authenticate(Hconn,String,String,final Pint,final Pint)", "userId", userId);
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "authenticate(Hconn,String,String,final Pint,final Pint)", "password", JmqiTools.tracePassword(password));
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "authenticate(Hconn,String,String,final Pint,final Pint)", "CompCode", pCompCode);
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "authenticate(Hconn,String,String,final Pint,final Pint)", "Reason", pReason);
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "authenticate(Hconn,String,String,final Pint,final Pint)", "__________");
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.local.LocalMQ", "authenticate(Hconn,String,String,final Pint,final Pint)");
			}
		}

		/// <summary>
		/// Compares userId with the name returned by JmqiTools.getUsername, ignoring case, and
		/// never calls the adapter. For example, a local name "mquser" and userId "MQUser" give
		/// MQCC_OK with MQRC_NONE. A null local name or any mismatch gives MQCC_FAILED with
		/// MQRC_NOT_AUTHORIZED.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			208, 50, 95, 103, 223, 23, 102, 99, 104, 108,
			98, 105, 104, 104, 130, 104, 172, 103, 178
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void authenticate_dummy(Hconn hconn, String userId, String password, Pint pCompCode, Pint pReason)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "authenticate_dummy(Hconn,String,String,final Pint,final Pint)", new object[5]
				{
					hconn, userId, (password != null) ? "********" : password,
					pCompCode, pReason
				});
			}
			string username = JmqiTools.getUsername();
			// With no local user name available, every userId is rejected, including a null one;
			// password is never examined.
			if (username == null)
			{
				pCompCode.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
				pReason.x = com.ibm.mq.constants.MQConstants.MQRC_NOT_AUTHORIZED;
			}
			else if (java.lang.String.instancehelper_equalsIgnoreCase(username, userId))
			{
				pCompCode.x = com.ibm.mq.constants.MQConstants.MQCC_OK;
				pReason.x = com.ibm.mq.constants.MQConstants.MQRC_NONE;
			}
			else
			{
				pCompCode.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
				pReason.x = com.ibm.mq.constants.MQConstants.MQRC_NOT_AUTHORIZED;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.local.LocalMQ", "authenticate_dummy(Hconn,String,String,final Pint,final Pint)");
			}
		}
	}
}
