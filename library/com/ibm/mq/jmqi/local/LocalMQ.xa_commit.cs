/*
 * Commits an XA transaction branch through the local binding. The Xid is first written into a byte
 * buffer, then either handed to the connection's worker thread as an XaCommitTask or passed
 * straight to the native commit call on the current thread. A JmqiException or a missing native
 * library is mapped to an XA return code with JmqiTools.getXAErrorCode, and a JmqiException is
 * also stored in the thread's jtls.lastException. If the RRS path entered a call on the
 * connection, the finally block leaves it, and a failure there also sets the returned code.
 */
using System;
namespace com.ibm.mq.jmqi.local
{


	using JmqiImplementation = com.ibm.mq.jmqi.JmqiImplementation;
	using JmqiMQ = com.ibm.mq.jmqi.JmqiMQ;
	using JmqiSP = com.ibm.mq.jmqi.system.JmqiSP;
	using JmqiXA = com.ibm.mq.jmqi.JmqiXA;
	using JmqiComponent = com.ibm.mq.jmqi.system.JmqiComponent;
	using JmqiException = com.ibm.mq.jmqi.JmqiException;
	using JmqiXid = com.ibm.mq.jmqi.JmqiXid;
	using JmqiTools = com.ibm.mq.jmqi.@internal.JmqiTools;
	using Native = com.ibm.mq.jmqi.local.@internal.@base.Native;
	using JmqiTls = com.ibm.mq.jmqi.system.JmqiTls;
	using Pint = com.ibm.mq.jmqi.handles.Pint;
	using Integer = java.lang.Integer;
	using UnsatisfiedLinkError = java.lang.UnsatisfiedLinkError;
	using Xid = javax.transaction.xa.Xid;

	using Trace = com.ibm.msg.client.commonservices.trace.Trace;

	/// <summary>
	/// Local implementation of the JMQI (binary mode).
	/// </summary>
	public abstract partial class LocalMQ : JmqiImplementation, JmqiMQ, JmqiSP, JmqiXA, JmqiComponent
	{
		//----------------------------------------------------------------------------
		//    xa_commit
		//----------------------------------------------------------------------------

		public override int xa_commit(com.ibm.mq.jmqi.handles.Hconn hconn, Xid xid, int rmid, int flags)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_commit(Hconn,Xid,final int,final int)", new object[] {hconn, xid, Integer.valueOf(rmid), Integer.valueOf(flags)});
			}

			// A Pint holder is used so that the same object can be passed to XaCommitTask and set
			// by the direct native call, and its value is what gets returned.
			Pint completionCode = env.newPint(0);

			LocalTls tls = (LocalTls)sysenv.getComponentTls(jmqiCompId);
			JmqiTls jtls = sysenv.getJmqiTls(tls);

			// Stays null unless enterCall returned on the RRS path, so the finally block never
			// calls leaveCall without a matching enterCall.
			LocalHconn leaveCallOnThis = null;

			try
			{
				byte[] xidArray;

				// A null Xid is not rejected here; it reaches the commit as a null buffer.
				if (xid == null)
				{
					xidArray = null;
				}
				else
				{
					xidArray = JmqiXid.allocateBuffer();
					JmqiXid.writeToBuffer(env, xid, xidArray, 0, swap);
				}

				com.ibm.mq.jmqi.handles.Hconn myHconn = hconn;

				LocalHconn lHconn = getLocalHconn(myHconn);

				// The worker thread is skipped when the current thread is the async-consume thread
				// for this hconn, so the native call then runs directly on it.
				if (useWorkerThread && !jtls.isAsyncConsumeThread(hconn))
				{
					LocalHconn f_lHconn = lHconn;

					f_lHconn.syncExec(new XaCommitTask(this, env, lHconn, completionCode, xidArray, rmid, flags, jtls));
				}
				else
				{
					if (adapterIsRRS)
					{
						lHconn.enterCall();
						leaveCallOnThis = lHconn;
					}

					// Native-level tracing is requested only when tracing is on and the Native
					// class is traced.
					bool traceImpl = Trace.isOn && Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native");

					completionCode.x = Native.zstXACommit(traceImpl, xidArray, rmid, flags);
				}
			}
			catch (JmqiException e)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_commit(Hconn,Xid,final int,final int)", e, 1);
				}

				jtls.lastException = e;
				completionCode.x = JmqiTools.getXAErrorCode(isPrepared, e);
			}
			catch (UnsatisfiedLinkError njsle)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_commit(Hconn,Xid,final int,final int)", njsle, 2);
				}

				completionCode.x = JmqiTools.getXAErrorCode(isPrepared, njsle);
			}
			catch (Exception e)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_commit(Hconn,Xid,final int,final int)", e, 3);
				}

				// Exceptions of any other type go to castUnexpectedException rather than being
				// mapped to an XA code.
				castUnexpectedException("xa_commit(Hconn,Xid,final int,final int)", 1, e);
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_commit(Hconn,Xid,final int,final int)");
				}

				if (leaveCallOnThis != null)
				{
					try
					{
						leaveCallOnThis.leaveCall();
					}
					catch (JmqiException e)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_commit(Hconn,Xid,final int,final int)", e, 4);
						}

						jtls.lastException = e;
						// A leaveCall failure replaces whatever code the commit produced, even a
						// successful one.
						completionCode.x = JmqiTools.getXAErrorCode(isPrepared, e);
					}
				}
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_commit(Hconn,Xid,final int,final int)", Integer.valueOf(completionCode.x));
			}

			return completionCode.x;
		}
	}
}
