/*
 * Completes an XA operation on a local connection and returns an XA return code. The call either
 * goes to the connection's worker thread as an XaCompleteTask passed to syncExec, or goes straight
 * to the native zstXAComplete entry point. In both paths the result travels through ppint, and its
 * x field is what the method returns. JmqiException and UnsatisfiedLinkError are not rethrown but
 * turned into XA error codes by JmqiTools.getXAErrorCode, which also takes isPrepared.
 */
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.handles;
using com.ibm.mq.jmqi.system;

namespace com.ibm.mq.jmqi.local
{
	using Pint = com.ibm.mq.jmqi.handles.Pint;
	using JmqiTools = com.ibm.mq.jmqi.@internal.JmqiTools;
	using Native = com.ibm.mq.jmqi.local.@internal.@base.Native;
	using UnsatisfiedLinkError = java.lang.UnsatisfiedLinkError;

	public abstract partial class LocalMQ : JmqiImplementation, JmqiMQ, com.ibm.mq.jmqi.system.JmqiSP, JmqiXA, com.ibm.mq.jmqi.system.JmqiComponent
	{
		public override int xa_complete(com.ibm.mq.jmqi.handles.Hconn hconn, com.ibm.mq.jmqi.handles.Pint pHandle, com.ibm.mq.jmqi.handles.Pint pRetval, int rmid, int flags)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_complete(Hconn,final Pint,final Pint,final int,final int)", new object[] {hconn, pHandle, pRetval, java.lang.Integer.valueOf(rmid), java.lang.Integer.valueOf(flags)});
			}

			// ppint.x starts at 0 and stays there unless the native call, the task or an error
			// handler sets it.
			com.ibm.mq.jmqi.handles.Pint ppint = env.newPint(0);
			LocalTls localTls = (LocalTls)sysenv.getComponentTls(jmqiCompId);
			JmqiTls jmqiTls = sysenv.getJmqiTls(localTls);

			LocalHconn localHconn = null;

			try
			{
				LocalHconn localHconn1 = getLocalHconn(hconn);

				// If this adapter/lib is using a worker thread, then route any calls not made on
				// an async consume thread to the connection's worker thread.
				if (useWorkerThread && !jmqiTls.isAsyncConsumeThread(hconn))
				{
					XaCompleteTask.Initialize();
					// The task gets ppint, the same holder that is read and returned at the end of
					// this method.
					localHconn1.syncExec(new XaCompleteTask(this, env, localHconn1, ppint, pHandle, pRetval, rmid, flags, jmqiTls));
				}
				else
				{
					if (adapterIsRRS)
					{
						localHconn1.enterCall();
						// localHconn is set only after enterCall returns, so the finally block
						// calls leaveCall only for a call that was actually entered.
						localHconn = localHconn1;
					}

					// Native tracing is on only when tracing is on overall and the Native class is
					// traced.
					int num = Trace.isOn && Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native") ? 1 : 0;
					ppint.x = Native.zstXAComplete(num != 0, pHandle, pRetval, rmid, flags);
				}
			}
			catch (JmqiException jmqiEx)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_complete(Hconn,final Pint,final Pint,final int,final int)", jmqiEx, 1);
				}

				// The exception is kept on the thread's JmqiTls as lastException, and the method
				// returns an XA code instead of throwing.
				jmqiTls.lastException = jmqiEx;
				ppint.x = JmqiTools.getXAErrorCode(isPrepared, jmqiEx);
			}
			catch (UnsatisfiedLinkError unsatEx)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_complete(Hconn,final Pint,final Pint,final int,final int)", unsatEx, 2);
				}

				ppint.x = JmqiTools.getXAErrorCode(isPrepared, unsatEx);
			}
			catch (System.Exception exc)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_complete(Hconn,final Pint,final Pint,final int,final int)", exc, 3);
				}

				// If control comes back from castUnexpectedException, ppint.x keeps whatever value
				// it had.
				castUnexpectedException("xa_complete(Hconn,final Pint,final Pint,final int,final int)", 1, exc);
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_complete(Hconn,final Pint,final Pint,final int,final int)");
				}

				if (localHconn != null)
				{
					try
					{
						localHconn.leaveCall();
					}
					catch (JmqiException jmqiEx)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_complete(Hconn,final Pint,final Pint,final int,final int)", jmqiEx, 4);
						}

						jmqiTls.lastException = jmqiEx;
						// A failing leaveCall overwrites any earlier return code, including a
						// successful native result.
						ppint.x = JmqiTools.getXAErrorCode(isPrepared, jmqiEx);
					}
				}
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_complete(Hconn,final Pint,final Pint,final int,final int)", java.lang.Integer.valueOf(ppint.x));
			}

			return ppint.x;
		}
	}

}
