/*
 * Wraps a native begin-unit-of-work call (MQBEGIN) on a local connection as a JmqiRunnable task,
 * so the creator can hand it to whatever runs such tasks and read the outcome afterwards. The
 * constructor captures the connection, the begin-options buffer, two further byte buffers and two
 * Pint holders. run() brackets the native call with enterCall and leaveCall on the connection.
 * Failures are not rethrown: they become completion code and reason values in the holders, and
 * JmqiException instances are also stored on the Tls object's lastException.
 */
using System.Runtime.CompilerServices;
using com.ibm.mq.jmqi;
using Trace = com.ibm.msg.client.commonservices.trace.Trace;

namespace com.ibm.mq.jmqi.local
{
	[IKVM.Attributes.SourceFile("LocalMQ.java")]
	[IKVM.Attributes.InnerClass(null, default(IKVM.Attributes.Modifiers))]
	[IKVM.Attributes.EnclosingMethod("com.ibm.mq.jmqi.local.LocalMQ", "MQBEGIN", "(Lcom.ibm.mq.jmqi.handles.Hconn;Lcom.ibm.mq.jmqi.MQBO;Lcom.ibm.mq.jmqi.handles.Pint;Lcom.ibm.mq.jmqi.handles.Pint;)V")]
	[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Synchronized)]
	internal sealed class MqBeginTask : com.ibm.mq.jmqi.system.JmqiRunnable
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void InitializeStatics()
		{
		}

		[IKVM.Attributes.HideFromJava]
		static MqBeginTask()
		{
			// Forces the base JmqiRunnable static initialization to happen before this type is
			// first used.
			com.ibm.mq.jmqi.system.JmqiRunnable.TriggerStaticInit();
		}

		[IKVM.Attributes.LineNumberTable(1806)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal MqBeginTask(LocalMQ localMq, JmqiEnvironment env, LocalHconn hconn, byte[] beginOptions, byte[] clientBuffer, byte[] serverBuffer, com.ibm.mq.jmqi.handles.Pint compCode, com.ibm.mq.jmqi.handles.Pint reason, com.ibm.mq.jmqi.system.JmqiTls tls)
			: base(env)
		{
			// Fields are only assigned here and read by run(); the Pint holders are shared with
			// the creator, which reads the results from them after run() returns.
			LocalMq = localMq;
			Connection = hconn;
			BeginOptions = beginOptions;
			ClientBuffer = clientBuffer;
			ServerBuffer = serverBuffer;
			CompletionCode = compCode;
			Reason = reason;
			Tls = tls;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			166, 157, 103, 240, 69, 139, 121, 255, 52, 83, 
			103, 208, 253, 73, 226, 57, 98, 103, 147, 109, 
			114, 146, 239, 49, 103, 208, 255, 0, 73, 229, 
			57, 98, 103, 147, 109, 114, 146, 233, 32, 98, 
			103, 179, 109, 114, 249, 74, 103, 208, 255, 0, 
			73, 226, 57, 98, 103, 147, 109, 114, 146, 227, 
			49, 103, 208, 255, 0, 73, 229, 57, 98, 103, 
			147, 109, 114, 146, 233, 41, 98, 103, 147, 108, 
			183, 103, 208, 255, 0, 73, 226, 57, 98, 103, 
			147, 109, 114, 146, 227, 49, 103, 208, 255, 0, 
			73, 226, 57, 98, 103, 147, 109, 114, 146, 98, 
			103, 144
		})]
		public override void run()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "run()");
			}
			try
			{
				// enterCall sits inside the try so the finally's leaveCall always pairs with it;
				// if enterCall itself throws a JmqiException, the catch below maps it into
				// CompletionCode and Reason and leaveCall still runs.
				Connection.enterCall();
				int piHere = 0;
				// piHere becomes 1 only when tracing is on and the Native class is traced; it is
				// passed as the native call's first argument.
				if (Trace.isOn && Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native"))
				{
					piHere = ((!Trace.isOn || !Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native")) ? 0 : 1);
				}
				// On the normal path nothing in this method sets CompletionCode or Reason; the
				// native call receives the holders and fills them.
				com.ibm.mq.jmqi.local.@internal.@base.Native.MQBEGIN(piHere != 0, Connection.getValue(), BeginOptions, ClientBuffer, ServerBuffer, CompletionCode, Reason);
			}
			catch (JmqiException ex2)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", ex2, 1);
				}
				// The exception is kept on Tls for the caller to inspect after run() returns, and
				// its completion code and reason are copied into the shared holders.
				Tls.lastException = ex2;
				CompletionCode.x = ex2.getCompCode();
				Reason.x = ex2.getReason();
			}
			catch (java.lang.UnsatisfiedLinkError jmvce)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", jmvce, 2);
				}
				// When the native library or entry point cannot be linked, the call is reported as
				// failed with a fixed reason code; unlike the JmqiException path,
				// Tls.lastException is left untouched.
				CompletionCode.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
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
					// leaveCall runs on every exit path; if it fails, its completion code and
					// reason overwrite whatever the native call or an earlier catch stored.
					Connection.leaveCall();
				}
				catch (JmqiException ex3)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", ex3, 3);
					}
					Tls.lastException = ex3;
					CompletionCode.x = ex3.getCompCode();
					Reason.x = ex3.getReason();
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
		internal byte[] BeginOptions;

		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Synthetic)]
		internal byte[] ClientBuffer;

		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Synthetic)]
		internal byte[] ServerBuffer;

		/// <summary>
		/// Output holder shared with the creator; written by the native call or by the catch
		/// blocks.
		/// </summary>
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Synthetic)]
		internal com.ibm.mq.jmqi.handles.Pint CompletionCode;

		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Synthetic)]
		internal com.ibm.mq.jmqi.handles.Pint Reason;

		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Synthetic)]
		internal com.ibm.mq.jmqi.system.JmqiTls Tls;

		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Synthetic)]
		internal LocalMQ LocalMq;
	}
}
