/*
 * Holds the arguments of one native vpiConvertData call and makes that call in run() against the
 * connection's handle value, between enterCall and leaveCall. The native code reports through the
 * CompletionCode, ReasonCode, PayloadLength and DataLength holders, which the caller reads after
 * run() returns. Only JmqiException is caught; its completion and reason codes replace the native
 * ones, and the exception goes into Tls.lastException.
 */
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.handles;
using com.ibm.mq.jmqi.system;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jmqi.local
{
	using Pint = com.ibm.mq.jmqi.handles.Pint;
	sealed class VpiConvertDataRunnable : JmqiRunnable
	{
		internal LocalHconn Connection;
		internal byte[] SourceBytes;
		internal byte[] TargetBytes;
		internal int SourceLength;
		internal int TargetLength;
		internal int Options;
		internal bool SwapRequired;
		internal byte[] Descriptor;
		internal byte[] Payload;
		/// <summary>
		/// Pint holders, like DataLength, are written through .x, so the caller sees what the
		/// native code set.
		/// </summary>
		internal Pint PayloadLength;
		internal int CodedCharSetId;
		internal int Encoding;
		internal Pint CompletionCode;
		internal Pint ReasonCode;
		internal Pint DataLength;
		/// <summary>
		/// Holds the last JmqiException caught in run().
		/// </summary>
		internal JmqiTls Tls;
		internal LocalMQ Owner;

		/// <summary>
		/// Triggers the base class's static setup before first use.
		/// </summary>
		static VpiConvertDataRunnable()
		{
			JmqiRunnable.TriggerStaticInit();
		}

		public static void InitStaticState()
		{
		}

		/// <summary>
		/// Stores every argument as given, so the caller's arrays and holders are the ones the
		/// native call uses.
		/// </summary>
		internal VpiConvertDataRunnable(LocalMQ owner, JmqiEnvironment environment, LocalHconn connection, byte[] sourceBytes, byte[] targetBytes, int sourceLength, int targetLength, int options, bool swapRequired, byte[] descriptor, byte[] payload, Pint payloadLength, int codedCharSetId, int encoding, Pint completionCode, Pint reasonCode, Pint dataLength, JmqiTls tls) : base(environment)
		{
			Owner = owner;
			Connection = connection;
			SourceBytes = sourceBytes;
			TargetBytes = targetBytes;
			SourceLength = sourceLength;
			TargetLength = targetLength;
			Options = options;
			SwapRequired = swapRequired;
			Descriptor = descriptor;
			Payload = payload;
			PayloadLength = payloadLength;
			CodedCharSetId = codedCharSetId;
			Encoding = encoding;
			CompletionCode = completionCode;
			ReasonCode = reasonCode;
			DataLength = dataLength;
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
                bool vpiConvertData = false;
                // Asks for native tracing only when the Native class is traced as well.
                if (Trace.isOn && Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native"))
                {
                    vpiConvertData = true;
                }
                com.ibm.mq.jmqi.local.@internal.@base.Native.vpiConvertData(vpiConvertData, Connection.getValue(), SourceBytes, TargetBytes, SourceLength, TargetLength, Options, SwapRequired, Descriptor, Payload, PayloadLength, CodedCharSetId, Encoding, CompletionCode, ReasonCode, DataLength);
			}
			catch (JmqiException ex)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", ex, 1);
				}
				// Recording the exception lets the caller find it without run() throwing.
				Tls.lastException = ex;
				CompletionCode.x = ex.getCompCode();
				ReasonCode.x = ex.getReason();
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jmqi.local.null", "run()");
				}
				try
				{
					// In finally so the connection leaves the call even when vpiConvertData
					// throws.
					Connection.leaveCall();
				}
				catch (JmqiException ex2)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", ex2, 2);
					}
					// An exception here replaces the codes from the native call, even a successful
					// result.
					Tls.lastException = ex2;
					CompletionCode.x = ex2.getCompCode();
					ReasonCode.x = ex2.getReason();
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.local.null", "run()");
			}
		}
	}
}
