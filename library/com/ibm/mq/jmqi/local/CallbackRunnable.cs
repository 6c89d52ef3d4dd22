/*
 * Wraps one local MQCB request as a JmqiRunnable, so that the native MQCB call can be run through
 * the JmqiRunnable machinery. The constructor only stores the request's handles, descriptor byte
 * arrays and result holders. run marks the connection busy with enterCall, calls the native MQCB
 * and always calls leaveCall afterwards. Results go back only through the shared completionCode
 * and reasonCode holders and through threadStorage, because run returns nothing and does not
 * rethrow a JmqiException.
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
	/// Each instance carries one MQCB request. All of its fields are set once in the constructor
	/// and only read by run.
	/// </summary>
	[InnerClass(null, 0)]
	[EnclosingMethod("com.ibm.mq.jmqi.local.LocalMQ", "MQCB", "(Lcom.ibm.mq.jmqi.handles.Hconn;ILcom.ibm.mq.jmqi.MQCBD;Lcom.ibm.mq.jmqi.handles.Hobj;Lcom.ibm.mq.jmqi.MQMD;Lcom.ibm.mq.jmqi.MQGMO;Lcom.ibm.mq.jmqi.handles.Pint;Lcom.ibm.mq.jmqi.handles.Pint;)V")]
	[SourceFile("LocalMQ.java")]
	[Modifiers(Modifiers.Super)]
	internal sealed class CallbackRunnable : JmqiRunnable
	{
		/// <summary>
		/// Brackets the native call with enterCall and leaveCall, and getValue supplies the
		/// connection value passed to native MQCB.
		/// </summary>
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal LocalHconn connection;

		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal Class callbackClass;

		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal object callbackTarget;

		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal byte[] callbackDescriptor;

		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal byte[] objectHandleBytes;

		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal int operation;

		/// <summary>
		/// Passed to native MQCB together with objectHandleBytes, so the native side gets both the
		/// handle object and its byte form.
		/// </summary>
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal LocalHobj objectHandle;

		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal byte[] messageDescriptor;

		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal byte[] getMessageOptions;

		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal byte[] bufferBytes;

		/// <summary>
		/// The caller holds this same holder, so values written here, by the native side or by the
		/// catch blocks, are the call's result.
		/// </summary>
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal Pint completionCode;

		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal Pint reasonCode;

		/// <summary>
		/// Receives the JmqiException from a failed call or a failed leaveCall. The last one set
		/// wins.
		/// </summary>
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal JmqiTls threadStorage;

		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal LocalMQ owner;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void Initialize()
		{
		}

		/// <summary>
		/// Does no MQ work. The native call happens only when run is invoked.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(2329)]
		internal CallbackRunnable(LocalMQ owner, JmqiEnvironment environment, LocalHconn connection, Class callbackClass, object callbackTarget, byte[] callbackDescriptor, byte[] objectHandleBytes, int operation, LocalHobj objectHandle, byte[] messageDescriptor, byte[] getMessageOptions, byte[] bufferBytes, Pint completionCode, Pint reasonCode, JmqiTls threadStorage) : base(environment)
		{
			this.owner = owner;
			this.connection = connection;
			this.callbackClass = callbackClass;
			this.callbackTarget = callbackTarget;
			this.callbackDescriptor = callbackDescriptor;
			this.objectHandleBytes = objectHandleBytes;
			this.operation = operation;
			this.objectHandle = objectHandle;
			this.messageDescriptor = messageDescriptor;
			this.getMessageOptions = getMessageOptions;
			this.bufferBytes = bufferBytes;
			this.completionCode = completionCode;
			this.reasonCode = reasonCode;
			this.threadStorage = threadStorage;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			168, 168, 103, 240, 69, 139, 121, 255,
			78, 77, 103, 208, 253, 73, 226, 57,
			97, 103, 146, 108, 113, 145, 233, 49,
			103, 208, 255, 0, 73, 229, 57, 98,
			103, 147, 109, 114, 146, 233, 39, 98,
			103, 179, 109, 114, 185, 103, 208, 255,
			0, 73, 226, 57, 97, 103, 146, 108,
			113, 145, 227, 49, 103, 208, 255, 0,
			73, 226, 57, 98, 103, 147, 109, 114,
			146, 98, 103, 144
		})]
		public override void run()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "run()");
			}
			try
			{
				// Inside the try, so leaveCall in the finally still runs when enterCall throws a
				// JmqiException.
				connection.enterCall();
				int num;
				// The flag is true only when tracing is on and the Native class is traced.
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
				// The environment, the callback class and the target object are passed with the
				// raw descriptor, options and buffer byte arrays. The native side fills
				// completionCode and reasonCode.
				com.ibm.mq.jmqi.local.@internal.@base.Native.MQCB(num != 0, env, 0, callbackClass, callbackTarget, connection.getValue(), callbackDescriptor, objectHandleBytes, operation, objectHandle, messageDescriptor, getMessageOptions, bufferBytes, completionCode, reasonCode);
			}
			catch (JmqiException ex)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", ex, 1);
				}
				// Stored in thread storage so the caller can retrieve the error, because run does
				// not rethrow it.
				threadStorage.lastException = ex;
				// These two codes are copied from the exception and replace whatever the native
				// call may already have written into the holders.
				completionCode.x = ex.getCompCode();
				reasonCode.x = ex.getReason();
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jmqi.local.null", "run()");
				}
				// An exception from leaveCall replaces any result or stored exception left by the
				// callback call.
				try
				{
					// Runs whether the call succeeded or threw, so each enterCall, and each
					// enterCall that threw, is followed by one leaveCall.
					connection.leaveCall();
				}
				catch (JmqiException leaveException)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", leaveException, 2);
					}
					threadStorage.lastException = leaveException;
					completionCode.x = leaveException.getCompCode();
					reasonCode.x = leaveException.getReason();
				}
			}
			// Reached only when no throwable escapes. Only JmqiException is caught, so any other
			// error, such as an UnsatisfiedLinkError from native code, propagates after leaveCall
			// and skips the exit trace.
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.local.null", "run()");
			}
		}

		[HideFromJava]
		static CallbackRunnable()
		{
			// Makes sure JmqiRunnable's static setup has run before this class is first used.
			JmqiRunnable.TriggerStaticInit();
		}
	}
}
