using System;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.system;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jmqi.local
{
	/// <summary>
	/// Runs MQBACK on the connection's bound thread and reports the outcome only through CompCode
	/// and Reason, never by throwing.
	/// </summary>
	internal sealed class BackoutRunnable : JmqiRunnable
	{
		internal LocalHconn Connection;
		internal byte[] InputBuffer;
		internal byte[] OutputBuffer;
		/// <summary>
		/// Shared holders written in place; the caller reads them after run() returns.
		/// </summary>
		internal com.ibm.mq.jmqi.handles.Pint CompCode;
		internal com.ibm.mq.jmqi.handles.Pint Reason;
		internal JmqiTls Tls;
		internal LocalMQ Owner;

		public static void ClassInit()
		{
		}

		internal BackoutRunnable(LocalMQ owner, JmqiEnvironment environment, LocalHconn connection, byte[] inputBuffer, byte[] outputBuffer, com.ibm.mq.jmqi.handles.Pint compCode, com.ibm.mq.jmqi.handles.Pint reason, JmqiTls tls)
		  : base(environment)
		{
			Owner = owner;
			Connection = connection;
			InputBuffer = inputBuffer;
			OutputBuffer = outputBuffer;
			CompCode = compCode;
			Reason = reason;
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
				// enterCall must come before the native call; the finally always pairs it with
				// leaveCall, even when enterCall itself throws.
				Connection.enterCall();
				bool traced = Trace.isOn && Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native");
				com.ibm.mq.jmqi.local.@internal.@base.Native.MQBACK(traced, Connection.getValue(), InputBuffer, OutputBuffer, CompCode, Reason);
			}
			catch (JmqiException ex)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", ex, 1);
				}
				// Saved in thread-local state so the caller can rethrow the full exception after
				// reading the codes.
				Tls.lastException = ex;
				CompCode.x = ex.getCompCode();
				Reason.x = ex.getReason();
			}
			catch (java.lang.UnsatisfiedLinkError unsatisfiedLinkError)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", unsatisfiedLinkError, 2);
				}
				// A missing native library is mapped to fixed codes and, unlike other failures,
				// leaves Tls.lastException unchanged.
				CompCode.x = 2;
				Reason.x = 2298;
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
					// A leaveCall failure overwrites any codes already set by the native call or
					// the catches above.
					Tls.lastException = ex;
					CompCode.x = ex.getCompCode();
					Reason.x = ex.getReason();
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.local.null", "run()");
			}
		}

		static BackoutRunnable()
		{
			JmqiRunnable.TriggerStaticInit();
		}
	}

	/// <summary>
	/// Closes an XA resource through the native layer; every outcome, including failure, ends up as
	/// a single XA return code in CompCode.
	/// </summary>
	internal sealed class XaCloseRunnable : JmqiRunnable
	{
		internal LocalHconn Connection;
		internal com.ibm.mq.jmqi.handles.Pint CompCode;
		internal byte[] Xid;
		internal int ResourceManagerId;
		internal int Flags;
		internal JmqiTls Tls;
		internal LocalMQ Owner;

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
				bool traced = Trace.isOn && Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native");
				// The native return value is the XA code itself, so no separate reason holder is
				// needed.
				CompCode.x = com.ibm.mq.jmqi.local.@internal.@base.Native.zstXAClose(traced, Xid, ResourceManagerId, Flags);
			}
			catch (JmqiException ex)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", ex, 1);
				}
				Tls.lastException = ex;
				// Exceptions are translated into an XA error code instead of MQ completion and
				// reason codes.
				CompCode.x = com.ibm.mq.jmqi.@internal.JmqiTools.getXAErrorCode(LocalMQ.awq(Owner), ex);
			}
			catch (java.lang.UnsatisfiedLinkError unsatisfiedLinkError)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", unsatisfiedLinkError, 2);
				}
				CompCode.x = com.ibm.mq.jmqi.@internal.JmqiTools.getXAErrorCode(LocalMQ.awq(Owner), unsatisfiedLinkError);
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
					// As in BackoutRunnable, a leaveCall failure replaces the code from the close.
					CompCode.x = com.ibm.mq.jmqi.@internal.JmqiTools.getXAErrorCode(LocalMQ.awq(Owner), ex);
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.local.null", "run()");
			}
		}

		static XaCloseRunnable()
		{
			JmqiRunnable.TriggerStaticInit();
		}
	}
}
