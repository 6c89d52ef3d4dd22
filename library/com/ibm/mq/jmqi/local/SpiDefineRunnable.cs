/*
 * Packs the arguments of one native spiDefine call into fields at construction, then run() makes
 * that call with the connection's handle value, bracketed by enterCall and leaveCall. Results
 * reach the caller through the shared CompletionCode and ReasonCode holders, which the native call
 * fills and the catch blocks overwrite. A JmqiException from the call or from leaveCall is stored
 * in Tls.lastException instead of propagating, so callers read the codes after run() returns.
 */
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.handles;
using com.ibm.mq.jmqi.system;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jmqi.local
{
	using Pint = com.ibm.mq.jmqi.handles.Pint;
	sealed class SpiDefineRunnable : JmqiRunnable
	{
		/// <summary>
		/// Only its getValue() result reaches the native call; enterCall and leaveCall bracket that
		/// call.
		/// </summary>
		internal LocalHconn Connection;
		internal byte[] SelectorBytes;
		internal byte[] NameBytes;
		internal bool IsDurable;
		internal byte[] TopicBytes;
		internal byte[] ExtraBytes;
		internal int Count;
		internal byte[] FilterBytes;
		internal int FilterCount;
		internal byte[] ElementBytes;
		internal int ElementCount;
		internal byte[] SubscriptionBytes;
		internal byte[] OptionBytes;
		internal int Flags;
		internal byte[] ResultBytes;
		/// <summary>
		/// Caller-owned holders that are written through .x, so the caller sees the outcome after
		/// run() returns.
		/// </summary>
		internal Pint CompletionCode;
		internal Pint ReasonCode;
		/// <summary>
		/// Receives the last JmqiException caught in run().
		/// </summary>
		internal JmqiTls Tls;
		internal LocalMQ Owner;

		/// <summary>
		/// Runs the base class's static setup before this type is first used.
		/// </summary>
		static SpiDefineRunnable()
		{
			JmqiRunnable.TriggerStaticInit();
		}

		public static void InitStaticDefine()
		{
		}

		/// <summary>
		/// Stores each argument as given; the arrays are the caller's own, not copies.
		/// </summary>
		internal SpiDefineRunnable(LocalMQ owner, JmqiEnvironment environment, LocalHconn connection, byte[] selectorBytes, byte[] nameBytes, bool isDurable, byte[] topicBytes, byte[] extraBytes, int count, byte[] filterBytes, int filterCount, byte[] elementBytes, int elementCount, byte[] subscriptionBytes, byte[] optionBytes, int flags, byte[] resultBytes, Pint completionCode, Pint reasonCode, JmqiTls tls) : base(environment)
		{
			Owner = owner;
			Connection = connection;
			SelectorBytes = selectorBytes;
			NameBytes = nameBytes;
			IsDurable = isDurable;
			TopicBytes = topicBytes;
			ExtraBytes = extraBytes;
			Count = count;
			FilterBytes = filterBytes;
			FilterCount = filterCount;
			ElementBytes = elementBytes;
			ElementCount = elementCount;
			SubscriptionBytes = subscriptionBytes;
			OptionBytes = optionBytes;
			Flags = flags;
			ResultBytes = resultBytes;
			CompletionCode = completionCode;
			ReasonCode = reasonCode;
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
                // Native tracing is requested only when tracing is on and the Native class itself
                // is traced.
                bool spiDefine = false;
                if (Trace.isOn && Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native"))
                {
                    spiDefine = true;
                }
                com.ibm.mq.jmqi.local.@internal.@base.Native.spiDefine(spiDefine, Connection.getValue(), SelectorBytes, NameBytes, IsDurable, TopicBytes, ExtraBytes, Count, FilterBytes, FilterCount, ElementBytes, ElementCount, SubscriptionBytes, OptionBytes, Flags, ResultBytes, CompletionCode, ReasonCode);
			}
			catch (JmqiException ex)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", ex, 1);
				}
				// The exception is recorded rather than rethrown, and its codes replace whatever
				// the native call wrote.
				Tls.lastException = ex;
				CompletionCode.x = ex.getCompCode();
				ReasonCode.x = ex.getReason();
			}
			catch (java.lang.UnsatisfiedLinkError ex3)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", ex3, 2);
				}
				// A failure to reach the native library reports MQCC_FAILED with a fixed reason
				// code and leaves Tls.lastException unchanged.
				CompletionCode.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
				ReasonCode.x = 2298;
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jmqi.local.null", "run()");
				}
				try
				{
					// Runs whether or not the call succeeded, so every enterCall is paired with a
					// leaveCall.
					Connection.leaveCall();
				}
				catch (JmqiException ex2)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", ex2, 3);
					}
					// A leaveCall failure overwrites any codes set earlier, including a successful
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
