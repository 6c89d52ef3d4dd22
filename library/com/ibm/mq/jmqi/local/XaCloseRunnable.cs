/*
 * Runs an XA close through the native zstXAClose as a JmqiRunnable, entering the connection's call
 * first and leaving it in a finally block. The native return value goes straight into CompCode.x.
 * A JmqiException or UnsatisfiedLinkError is turned into an XA code by JmqiTools.getXAErrorCode,
 * which is told whether the owner reports a prepared state. Only a JmqiException is also kept as
 * the thread's lastException, and a leaveCall failure overwrites the close's own code.
 */
using System;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.system;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jmqi.local
{
	internal sealed class XaCloseRunnable : JmqiRunnable
	{
		internal LocalHconn Connection;
		internal com.ibm.mq.jmqi.handles.Pint CompCode;
		internal byte[] Xid;
		internal int ResourceManagerId;
		internal int Flags;
		internal JmqiTls Tls;
		internal LocalMQ Owner;

		/// <summary>
		/// The body is empty; calling it forces the static constructor to run.
		/// </summary>
		public static void ClassInit()
		{
		}

		internal XaCloseRunnable(LocalMQ owner, JmqiEnvironment environment, LocalHconn connection, com.ibm.mq.jmqi.handles.Pint compCode, byte[] xid, int resourceManagerId, int flags, JmqiTls tls)
		  : base(environment)
		{
			Owner = owner;
			Connection = connection;
			CompCode = compCode;
			Xid = xid;
			ResourceManagerId = resourceManagerId;
			Flags = flags;
			Tls = tls;
		}

		public override void run()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "run()");
			}
			try
			{
				Connection.enterCall();
				// The native side is told to trace only when trace is on and the native class is
				// traced.
				bool traced = Trace.isOn && Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native");
				CompCode.x = com.ibm.mq.jmqi.local.@internal.@base.Native.zstXAClose(traced, Xid, ResourceManagerId, Flags);
			}
			catch (JmqiException ex)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", ex, 1);
				}
				Tls.lastException = ex;
				// The owner's prepared state is read here, at the time of the failure, so the XA
				// code chosen follows whether a prepare has happened.
				CompCode.x = com.ibm.mq.jmqi.@internal.JmqiTools.getXAErrorCode(LocalMQ.accessIsPrepared(Owner), ex);
			}
			catch (java.lang.UnsatisfiedLinkError unsatisfiedLinkError)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", unsatisfiedLinkError, 2);
				}
				CompCode.x = com.ibm.mq.jmqi.@internal.JmqiTools.getXAErrorCode(LocalMQ.accessIsPrepared(Owner), unsatisfiedLinkError);
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jmqi.local.null", "run()");
				}
				try
				{
					Connection.leaveCall();
				}
				catch (JmqiException ex)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", ex, 3);
					}
					Tls.lastException = ex;
					CompCode.x = com.ibm.mq.jmqi.@internal.JmqiTools.getXAErrorCode(LocalMQ.accessIsPrepared(Owner), ex);
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.local.null", "run()");
			}
		}

		/// <summary>
		/// Triggers the base class's static setup before first use.
		/// </summary>
		static XaCloseRunnable()
		{
			JmqiRunnable.TriggerStaticInit();
		}
	}
}
