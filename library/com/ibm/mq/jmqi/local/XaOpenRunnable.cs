/*
 * Runs one native XA open on a local connection as a runnable job and leaves the outcome in a
 * shared Pint. The constructor stores the connection handle, result holder, XA info bytes,
 * resource manager id, flags, thread-local state and owning LocalMQ. run() brackets the native
 * call with enterCall and leaveCall on the connection. An exception from the call or from
 * leaveCall is turned into an XA error code through JmqiTools.getXAErrorCode, using the owner's
 * prepared state. After run returns, ResultCode.x holds either the native return code or that
 * mapped code.
 */
using System;
using System.Runtime.CompilerServices;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.handles;
using com.ibm.mq.jmqi.system;
using IKVM.Attributes;

namespace com.ibm.mq.jmqi.local
{
	using Pint = com.ibm.mq.jmqi.handles.Pint;
	internal sealed class XaOpenRunnable : JmqiRunnable
	{
		internal LocalHconn ConnectionHandle;

		/// <summary>
		/// Result holder that the caller also references; run writes the native return code or a
		/// mapped XA error code into its x field.
		/// </summary>
		internal Pint ResultCode;

		internal byte[] XaInfo;

		internal int RmId;

		internal int Flags;

		/// <summary>
		/// Thread-local state where run records the last JmqiException, whether it came from the
		/// native call or from leaveCall.
		/// </summary>
		internal JmqiTls Tls;

		internal LocalMQ Owner;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal XaOpenRunnable(LocalMQ localMQ, JmqiEnvironment env, LocalHconn localHconn, Pint resultCode, byte[] xarinfo, int rmid, int flags, JmqiTls tls)
			: base(env)
		{
			Owner = localMQ;
			ConnectionHandle = localHconn;
			ResultCode = resultCode;
			XaInfo = xarinfo;
			RmId = rmid;
			Flags = flags;
			Tls = tls;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void run()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "run()");
			}
			try
			{
				// Marks the connection as in use for the native call; the finally block pairs this
				// with leaveCall on every exit from the try.
				ConnectionHandle.enterCall();
				global::com.ibm.mq.jmqi.handles.Pint pint = ResultCode;
				int num;
				// The flag passed to the native call is true only when tracing is on and the
				// LocalMQ.Native class is traced.
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn && global::com.ibm.msg.client.commonservices.trace.Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native"))
				{
					num = 1;
				}
				else
				{
					num = 0;
				}
				pint.x = global::com.ibm.mq.jmqi.local.@internal.@base.Native.zstXAOpen(num != 0, XaInfo, RmId, Flags);
			}
			catch (global::com.ibm.mq.jmqi.JmqiException ex)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", ex, 1);
				}
				Tls.lastException = ex;
				// Maps the exception to an XA code, passing the owner's prepared state as the
				// first argument.
				ResultCode.x = global::com.ibm.mq.jmqi.@internal.JmqiTools.getXAErrorCode(LocalMQ.accessIsPrepared(Owner), ex);
			}
			catch (global::java.lang.UnsatisfiedLinkError unsatisfiedLinkError)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", unsatisfiedLinkError, 2);
				}
				ResultCode.x = global::com.ibm.mq.jmqi.@internal.JmqiTools.getXAErrorCode(LocalMQ.accessIsPrepared(Owner), unsatisfiedLinkError);
			}
			finally
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jmqi.local.null", "run()");
				}
				// If leaveCall fails, its mapped error overwrites whatever ResultCode.x already
				// holds, including a successful native return code.
				try
				{
					ConnectionHandle.leaveCall();
				}
				catch (global::com.ibm.mq.jmqi.JmqiException ex2)
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", ex2, 3);
					}
					Tls.lastException = ex2;
					ResultCode.x = global::com.ibm.mq.jmqi.@internal.JmqiTools.getXAErrorCode(LocalMQ.accessIsPrepared(Owner), ex2);
				}
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.local.null", "run()");
			}
		}

		[HideFromJava]
		static XaOpenRunnable()
		{
			global::com.ibm.mq.jmqi.system.JmqiRunnable.TriggerStaticInit();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		
		public static void InitializeStatics()
		{
		}
	}
}
