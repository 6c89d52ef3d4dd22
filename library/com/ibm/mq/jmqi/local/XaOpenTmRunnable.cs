/*
 * Performs the native zstXAOpen_tm call for a local connection inside a runnable and publishes the
 * integer result through a shared Pint. The fields captured by the constructor feed that single
 * call, and run() surrounds it with enterCall and leaveCall on the connection handle. A
 * JmqiException or UnsatisfiedLinkError from the call, or a JmqiException from leaveCall, is
 * converted by JmqiTools.getXAErrorCode using the owner's prepared state. JmqiException values are
 * also kept in the thread-local Tls object.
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
	internal sealed class XaOpenTmRunnable : JmqiRunnable
	{
		internal LocalHconn ConnectionHandle;

		/// <summary>
		/// Caller-visible result holder; run stores either the native return code or an XA error
		/// code into x.
		/// </summary>
		internal Pint ResultCode;

		internal byte[] XaInfo;

		internal int RmId;

		internal int Flags;

		/// <summary>
		/// Receives lastException whenever a JmqiException occurs during the native call or while
		/// leaving the connection.
		/// </summary>
		internal JmqiTls Tls;

		internal LocalMQ Owner;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal XaOpenTmRunnable(LocalMQ localMQ, JmqiEnvironment env, LocalHconn localHconn, Pint resultCode, byte[] xarinfo, int rmid, int flags, JmqiTls tls)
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
				// Puts the connection into its in-call state; leaveCall in the finally block
				// reverses this whichever way the try exits.
				ConnectionHandle.enterCall();
				global::com.ibm.mq.jmqi.handles.Pint pint = ResultCode;
				int num;
				// Native tracing is requested only if global tracing is on and the LocalMQ.Native
				// class is traced.
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn && global::com.ibm.msg.client.commonservices.trace.Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native"))
				{
					num = 1;
				}
				else
				{
					num = 0;
				}
				pint.x = global::com.ibm.mq.jmqi.local.@internal.@base.Native.zstXAOpen_tm(num != 0, XaInfo, RmId, Flags);
			}
			catch (global::com.ibm.mq.jmqi.JmqiException ex)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", ex, 1);
				}
				Tls.lastException = ex;
				// Converts the exception to an XA error code, with the owner's prepared state as
				// input, replacing the value in ResultCode.x.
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
				// An error here replaces any result already in ResultCode.x, so a successful open
				// can still end with an error code.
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
		static XaOpenTmRunnable()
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
