/*
 * Wraps a native XA rollback of a transaction branch on a local connection as a JmqiRunnable task.
 * The constructor stores the connection, the transaction identifier bytes, resource manager id,
 * flags and a Pint that receives the XA return code; run() brackets the native call with enterCall
 * and leaveCall. Any JmqiException or UnsatisfiedLinkError is turned into an XA return code by
 * JmqiTools.getXAErrorCode, which also receives the LocalMQ's prepared state read through
 * LocalMQ.accessIsPrepared, so the creator reads a single integer instead of catching exceptions.
 */
using System;
using System.Runtime.CompilerServices;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.@internal;
using Trace = com.ibm.msg.client.commonservices.trace.Trace;

namespace com.ibm.mq.jmqi.local
{

	[IKVM.Attributes.SourceFile("LocalMQ.java")]
	[IKVM.Attributes.InnerClass(null, default(IKVM.Attributes.Modifiers))]
	[IKVM.Attributes.EnclosingMethod("com.ibm.mq.jmqi.local.LocalMQ", "xa_rollback", "(Lcom.ibm.mq.jmqi.handles.Hconn;Ljavax.transaction.xa.Xid;II)I")]
	[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Synchronized)]
	internal sealed class XaRollbackTask : com.ibm.mq.jmqi.system.JmqiRunnable
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void InitializeStatics()
		{
		}

		[IKVM.Attributes.HideFromJava]
		static XaRollbackTask()
		{
			com.ibm.mq.jmqi.system.JmqiRunnable.TriggerStaticInit();
		}

		[IKVM.Attributes.LineNumberTable(12601)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal XaRollbackTask(LocalMQ localMq, JmqiEnvironment env, LocalHconn hconn, com.ibm.mq.jmqi.handles.Pint returnCode, byte[] xidData, int resourceManagerId, int flags, com.ibm.mq.jmqi.system.JmqiTls tls)
			: base(env)
		{
			// Captures the arguments for the later run(); ReturnCode is the only output and is
			// shared with the creator.
			LocalMq = localMq;
			Connection = hconn;
			ReturnCode = returnCode;
			XidData = xidData;
			ResourceManagerId = resourceManagerId;
			Flags = flags;
			Tls = tls;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			208, 48, 200, 103, 240, 69, 139, 121, 255, 40, 
			81, 103, 208, 253, 72, 226, 58, 98, 103, 147, 
			109, 157, 239, 50, 103, 208, 255, 0, 72, 229, 
			58, 98, 103, 147, 109, 157, 233, 35, 98, 103, 
			179, 109, 255, 5, 73, 103, 208, 255, 0, 72, 
			226, 58, 98, 103, 147, 109, 157, 227, 50, 103, 
			208, 255, 0, 72, 229, 58, 98, 103, 147, 109, 
			157, 233, 43, 98, 103, 147, 191, 5, 103, 208, 
			255, 0, 72, 226, 58, 98, 103, 147, 109, 157, 
			227, 50, 103, 208, 255, 0, 72, 226, 58, 98, 
			103, 147, 109, 157, 98, 103, 144
		})]
		public override void run()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "run()");
			}
			try
			{
				// enterCall sits inside the try so a JmqiException from it is mapped to an XA code
				// and the finally still calls leaveCall.
				Connection.enterCall();
				int piHere = 0;
				if (Trace.isOn && Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native"))
				{
					piHere = ((!Trace.isOn || !Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native")) ? 0 : 1);
				}
				// On success the integer returned by the native rollback is stored directly in
				// ReturnCode.
				ReturnCode.x = com.ibm.mq.jmqi.local.@internal.@base.Native.zstXARollback(piHere != 0, XidData, ResourceManagerId, Flags);
			}
			catch (JmqiException ex2)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", ex2, 1);
				}
				Tls.lastException = ex2;
				// The LocalMQ prepared state is passed into the mapping, so the resulting XA code
				// may depend on whether a prepare has happened.
				ReturnCode.x = JmqiTools.getXAErrorCode(LocalMQ.accessIsPrepared(LocalMq), ex2);
			}
			catch (java.lang.UnsatisfiedLinkError jmvce)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", jmvce, 2);
				}
				// A link failure goes through the same mapping, but unlike a JmqiException it is
				// not recorded on Tls.lastException.
				ReturnCode.x = JmqiTools.getXAErrorCode(LocalMQ.accessIsPrepared(LocalMq), jmvce);
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jmqi.local.null", "run()");
				}
				try
				{
					// If leaveCall fails, its mapped code overwrites any ReturnCode set by the
					// native call or by an earlier catch.
					Connection.leaveCall();
				}
				catch (JmqiException ex3)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", ex3, 3);
					}
					Tls.lastException = ex3;
					ReturnCode.x = JmqiTools.getXAErrorCode(LocalMQ.accessIsPrepared(LocalMq), ex3);
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.local.null", "run()");
			}
		}

		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Synthetic)]
		internal LocalHconn Connection;

		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Synthetic)]
		internal com.ibm.mq.jmqi.handles.Pint ReturnCode;

		/// <summary>
		/// Byte form of the transaction identifier, passed unchanged to the native rollback.
		/// </summary>
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Synthetic)]
		internal byte[] XidData;

		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Synthetic)]
		internal int ResourceManagerId;

		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Synthetic)]
		internal int Flags;

		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Synthetic)]
		internal com.ibm.mq.jmqi.system.JmqiTls Tls;

		/// <summary>
		/// Queried for its prepared state only when a failure is being mapped to an XA code.
		/// </summary>
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Synthetic)]
		internal LocalMQ LocalMq;
	}
}
