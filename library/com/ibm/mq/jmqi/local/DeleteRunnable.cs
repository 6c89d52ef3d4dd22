/*
 * Runs one spiDelete native call for a connection as a JmqiRunnable task. The constructor stores
 * the selector, attribute and filter bytes, the purge flag and the two output holders. run makes
 * the call between enterCall and leaveCall and turns each caught failure into completion and
 * reason codes in CompCodeOut and ReasonOut.
 */
using System.Runtime.CompilerServices;
using java.lang;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.handles;
using com.ibm.mq.jmqi.system;
using com.ibm.mq.jmqi.local.@internal.@base;
namespace com.ibm.mq.jmqi.local
{
	using Pint = com.ibm.mq.jmqi.handles.Pint;
	internal sealed class DeleteRunnable : JmqiRunnable
	{
		internal LocalHconn Connection;
		internal byte[] Selector;
		internal byte[] Attributes;
		internal byte[] Filter;
		internal bool Purge;
		internal Pint CompCodeOut;
		internal Pint ReasonOut;
		internal JmqiTls Tls;
		internal LocalMQ Owner;

		/// <summary>
		/// Runs JmqiRunnable's static setup before anything in this class is used.
		/// </summary>
		static DeleteRunnable()
		{
			JmqiRunnable.TriggerStaticInit();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal DeleteRunnable(LocalMQ owner, JmqiEnvironment environment, LocalHconn connection, byte[] selector, byte[] attributes, byte[] filter, bool purge, Pint compCode, Pint reason, JmqiTls tls)
			: base(environment)
		{
			this.Owner = owner;
			this.Connection = connection;
			this.Selector = selector;
			this.Attributes = attributes;
			this.Filter = filter;
			this.Purge = purge;
			this.CompCodeOut = compCode;
			this.ReasonOut = reason;
			this.Tls = tls;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void run()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "run()");
			}
			try
			{
				this.Connection.enterCall();
				// Native tracing is asked for only when tracing is on and the Native class is
				// traced.
				Native.spiDelete(Trace.isOn && Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native"), this.Connection.getValue(), this.Selector, this.Attributes, this.Filter, this.Purge, this.CompCodeOut, this.ReasonOut);
			}
			catch (JmqiException ex)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", ex, 1);
				}
				this.Tls.lastException = ex;
				this.CompCodeOut.x = ex.getCompCode();
				this.ReasonOut.x = ex.getReason();
			}
			catch (UnsatisfiedLinkError x)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", x, 2);
				}
				// A link error sets MQCC_FAILED with reason 2298 but, unlike the two JmqiException
				// paths, leaves Tls.lastException as it was.
				this.CompCodeOut.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
				this.ReasonOut.x = 2298;
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jmqi.local.null", "run()");
				}
				try
				{
					// Runs whether enterCall failed, the call failed or neither did. A leaveCall
					// failure replaces the codes already set.
					this.Connection.leaveCall();
				}
				catch (JmqiException ex)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", ex, 3);
					}
					this.Tls.lastException = ex;
					this.CompCodeOut.x = ex.getCompCode();
					this.ReasonOut.x = ex.getReason();
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.local.null", "run()");
			}
		}
	}
}
