/*
 * Closes an MQ object handle through a native MQCLOSE call, packaged as a runnable. The
 * constructor captures the connection, handle, options and result holders, and run() then uses
 * them. run() brackets the native call with the connection's enterCall and leaveCall. Results go
 * back to the caller through the shared completionCode and reasonCode holders, and failures are
 * also recorded in threadStorage.lastException.
 */
using System.Runtime.CompilerServices;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.system;
using IKVM.Attributes;
using java.lang;
using com.ibm.mq.jmqi.handles;

namespace com.ibm.mq.jmqi.local
{
	using Pint = com.ibm.mq.jmqi.handles.Pint;
	/// <summary>
	/// Every field is set once by the constructor and only read by run(). The caller reads the
	/// outcome from completionCode.x and reasonCode.x after run() returns.
	/// </summary>
	[InnerClass(null, 0)]
	[EnclosingMethod("com.ibm.mq.jmqi.local.LocalMQ", "MQCLOSE", "(Lcom.ibm.mq.jmqi.handles.Hconn;Lcom.ibm.mq.jmqi.handles.Phobj;ILcom.ibm.mq.jmqi.handles.Pint;Lcom.ibm.mq.jmqi.handles.Pint;)V")]
	[SourceFile("LocalMQ.java")]
	[Modifiers(Modifiers.Super)]
	internal sealed class CloseRunnable : JmqiRunnable
	{
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal LocalHconn connection;

		/// <summary>
		/// Passed unchanged to the native MQCLOSE together with objectHandle and closeOptions.
		/// </summary>
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal byte[] objectHandleBytes;

		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal byte[] optionBytes;

		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal LocalHobj objectHandle;

		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal int closeOptions;

		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal Pint completionCode;

		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal Pint reasonCode;

		/// <summary>
		/// Per-thread storage where run() records the most recent JmqiException.
		/// </summary>
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal JmqiTls threadStorage;

		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal LocalMQ owner;

		/// <summary>
		/// Empty; the class needs no explicit setup beyond its static constructor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void Initialize()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(2031)]
		internal CloseRunnable(LocalMQ owner, JmqiEnvironment environment, LocalHconn connection, byte[] objectHandleBytes, byte[] optionBytes, LocalHobj objectHandle, int closeOptions, Pint completionCode, Pint reasonCode, JmqiTls threadStorage) : base(environment)
		{
			this.owner = owner;
			this.connection = connection;
			this.objectHandleBytes = objectHandleBytes;
			this.optionBytes = optionBytes;
			this.objectHandle = objectHandle;
			this.closeOptions = closeOptions;
			this.completionCode = completionCode;
			this.reasonCode = reasonCode;
			this.threadStorage = threadStorage;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			167, 126, 103, 240, 69, 139, 121, 255,
			58, 83, 103, 208, 253, 73, 226, 57,
			98, 103, 147, 109, 114, 146, 239, 49,
			103, 208, 255, 0, 73, 229, 57, 98,
			103, 147, 109, 114, 146, 233, 32, 98,
			103, 179, 109, 114, 249, 74, 103, 208,
			255, 0, 73, 226, 57, 98, 103, 147,
			109, 114, 146, 227, 49, 103, 208, 255,
			0, 73, 229, 57, 98, 103, 147, 109,
			114, 146, 233, 41, 98, 103, 147, 108,
			183, 103, 208, 255, 0, 73, 226, 57,
			98, 103, 147, 109, 114, 146, 227, 49,
			103, 208, 255, 0, 73, 226, 57, 98,
			103, 147, 109, 114, 146, 98, 103, 144
		})]
		public override void run()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "run()");
			}
			try
			{
				// enterCall is inside the try, so if it throws, the catch still sets the codes and
				// the finally still calls leaveCall.
				connection.enterCall();
				// num is 1 only when tracing is on and the Native class is traced; it reaches
				// MQCLOSE as a boolean through num != 0.
				int num;
				if (!Trace.isOn)
				{
					num = 0;
				}
				else if (!Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native"))
				{
					num = 0;
				}
				else
				{
					num = 1;
				}
				com.ibm.mq.jmqi.local.@internal.@base.Native.MQCLOSE(num != 0, connection.getValue(), objectHandleBytes, optionBytes, objectHandle, closeOptions, completionCode, reasonCode);
			}
			catch (JmqiException ex)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", ex, 1);
				}
				// A JmqiException replaces any native result: the codes are copied from the
				// exception instead.
				threadStorage.lastException = ex;
				completionCode.x = ex.getCompCode();
				reasonCode.x = ex.getReason();
			}
			catch (UnsatisfiedLinkError unsatisfiedLinkError)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", unsatisfiedLinkError, 2);
				}
				// Raised when the native method cannot be linked; the close is reported as failed
				// with the fixed reason 2298, and lastException is left unchanged.
				completionCode.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
				reasonCode.x = 2298;
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jmqi.local.null", "run()");
				}
				try
				{
					// leaveCall runs on every path. If it throws, its codes overwrite whatever
					// MQCLOSE or the earlier catch blocks stored.
					connection.leaveCall();
				}
				catch (JmqiException leaveException)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", leaveException, 3);
					}
					threadStorage.lastException = leaveException;
					completionCode.x = leaveException.getCompCode();
					reasonCode.x = leaveException.getReason();
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.local.null", "run()");
			}
		}

		[HideFromJava]
		static CloseRunnable()
		{
			// Makes sure the base class's static state is set up before this class is used.
			JmqiRunnable.TriggerStaticInit();
		}
	}
}
