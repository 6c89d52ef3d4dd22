/*
 * Runs one native MQSUB call as a runnable job. The caller builds it with a connection, the
 * subscription and object descriptor bytes, a response buffer and two LocalHobj handles. After
 * running it, the caller reads the results from the handles and the two Pint holders. run enters
 * the connection, passes everything to the native call, and leaves the connection in finally on
 * every path. A JmqiException or an unbound native link is turned into completion and reason codes
 * stored in the holders; other exceptions are rethrown.
 */
using System;

namespace com.ibm.mq.jmqi.local
{
	internal sealed class MqsubRunnable : global::com.ibm.mq.jmqi.system.JmqiRunnable
	{
		internal global::com.ibm.mq.jmqi.local.LocalHconn Connection;
		internal byte[] SubscriptionDescriptor;
		internal byte[] ObjectDescriptor;
		internal byte[] ResponseBuffer;
		/// <summary>
		/// Both handles are passed to the native call by reference along with the Pint holders;
		/// this class itself never reads or sets them.
		/// </summary>
		internal global::com.ibm.mq.jmqi.local.LocalHobj SubscriptionHandle;
		internal global::com.ibm.mq.jmqi.local.LocalHobj DestinationHandle;
		internal global::com.ibm.mq.jmqi.handles.Pint CompletionCode;
		internal global::com.ibm.mq.jmqi.handles.Pint ReasonCode;
		/// <summary>
		/// Holds the last JmqiException caught, whether from the call or from leaveCall, for later
		/// inspection by the caller.
		/// </summary>
		internal global::com.ibm.mq.jmqi.system.JmqiTls ThreadLocalStorage;
		internal global::com.ibm.mq.jmqi.local.LocalMQ Owner;

		public override void run()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "run()");
			}
			try
			{
				// Kept inside the try so that a JmqiException from enterCall is reported through
				// the holders and the finally block still calls leaveCall.
				Connection.enterCall();
				bool traceNative = com.ibm.msg.client.commonservices.trace.Trace.isOn
					&& com.ibm.msg.client.commonservices.trace.Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native");
				// The raw value from getValue(), not the LocalHconn object itself, identifies the
				// connection to the native layer.
				global::com.ibm.mq.jmqi.local.@internal.@base.Native.MQSUB(traceNative, Connection.getValue(), SubscriptionDescriptor, ObjectDescriptor, ResponseBuffer, SubscriptionHandle, DestinationHandle, CompletionCode, ReasonCode);
			}
			catch (global::com.ibm.mq.jmqi.JmqiException ex)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", ex, 1);
				}
				ThreadLocalStorage.lastException = ex;
				// Taking the codes from the exception lets the caller see a failure through the
				// same holders as a normal native return.
				CompletionCode.x = ex.getCompCode();
				ReasonCode.x = ex.getReason();
			}
			catch (global::System.Exception x)
			{
				// The exception is tested against UnsatisfiedLinkError; a null result means it is
				// unrelated to native binding and is rethrown as is.
				global::java.lang.UnsatisfiedLinkError linkError = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.UnsatisfiedLinkError>(x, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				if (linkError == null)
				{
					throw;
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", linkError, 2);
				}
				CompletionCode.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
				// With no MQ codes available from a link failure, a failed completion code and the
				// fixed reason 2298 are stored.
				ReasonCode.x = 2298;
			}
			finally
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jmqi.local.null", "run()");
				}
				try
				{
					// Always attempted after the call; a JmqiException here replaces whatever
					// codes the call or an earlier catch set.
					Connection.leaveCall();
				}
				catch (global::com.ibm.mq.jmqi.JmqiException ex)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", ex, 3);
					}
					ThreadLocalStorage.lastException = ex;
					CompletionCode.x = ex.getCompCode();
					ReasonCode.x = ex.getReason();
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.local.null", "run()");
			}
		}

		static MqsubRunnable()
		{
			// Makes sure the base class's static setup runs before this class is first used.
			global::com.ibm.mq.jmqi.system.JmqiRunnable.TriggerStaticInit();
		}

		internal MqsubRunnable(global::com.ibm.mq.jmqi.local.LocalMQ owner, global::com.ibm.mq.jmqi.JmqiEnvironment environment, global::com.ibm.mq.jmqi.local.LocalHconn connection, byte[] subscriptionDescriptor, byte[] objectDescriptor, byte[] responseBuffer, global::com.ibm.mq.jmqi.local.LocalHobj subscriptionHandle, global::com.ibm.mq.jmqi.local.LocalHobj destinationHandle, global::com.ibm.mq.jmqi.handles.Pint completionCode, global::com.ibm.mq.jmqi.handles.Pint reasonCode, global::com.ibm.mq.jmqi.system.JmqiTls threadLocalStorage)
			: base(environment)
		{
			this.Owner = owner;
			this.Connection = connection;
			this.SubscriptionDescriptor = subscriptionDescriptor;
			this.ObjectDescriptor = objectDescriptor;
			this.ResponseBuffer = responseBuffer;
			this.SubscriptionHandle = subscriptionHandle;
			this.DestinationHandle = destinationHandle;
			this.CompletionCode = completionCode;
			this.ReasonCode = reasonCode;
			this.ThreadLocalStorage = threadLocalStorage;
		}

		public static void InitializeSubStatics()
		{
		}
	}

}
