/*
 * Runs one native inquire call on a local connection, with all of its arguments held as fields so
 * the call can be passed around as a JmqiRunnable. The constructor only stores the inputs, output
 * buffers and the two code holders. run() brackets the native call with enterCall and leaveCall on
 * the connection. Failures are not thrown; they are written into CompCodeOut and ReasonOut, and
 * any JmqiException is also kept in Tls.lastException.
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
	internal sealed class InquireRunnable : JmqiRunnable
	{
		/// <summary>
		/// Empty on purpose: calling it runs this class's static setup first.
		/// </summary>
		public static void NoOp()
		{
		}

		internal LocalHconn Connection;
		internal byte[] Selector;
		internal byte[] Attributes;
		internal byte[] CharAttributes;
		internal int AttributeCount;
		internal byte[] Filter;
		internal int FilterCount;
		internal byte[] ResponseBuffer;
		internal int ResponseLength;
		internal byte[] PropertyData;
		internal byte[] PropertyValues;
		/// <summary>
		/// Holders shared with the caller; run() leaves the completion and reason codes here
		/// instead of returning a value.
		/// </summary>
		internal Pint CompCodeOut;
		internal Pint ReasonOut;
		internal JmqiTls Tls;
		internal LocalMQ Owner;

		/// <summary>
		/// Forces the base class's static setup to run before this class is first used.
		/// </summary>
		static InquireRunnable()
		{
			JmqiRunnable.TriggerStaticInit();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal InquireRunnable(LocalMQ owner, JmqiEnvironment environment, LocalHconn connection, byte[] selector, byte[] attributes, byte[] charAttributes, int attributeCount, byte[] filter, int filterCount, byte[] responseBuffer, int responseLength, byte[] propertyData, byte[] propertyValues, Pint compCode, Pint reason, JmqiTls tls)
			: base(environment)
		{
			this.Owner = owner;
			this.Connection = connection;
			this.Selector = selector;
			this.Attributes = attributes;
			this.CharAttributes = charAttributes;
			this.AttributeCount = attributeCount;
			this.Filter = filter;
			this.FilterCount = filterCount;
			this.ResponseBuffer = responseBuffer;
			this.ResponseLength = responseLength;
			this.PropertyData = propertyData;
			this.PropertyValues = propertyValues;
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
				// enterCall sits inside the try, so if it throws, the catch records the error and
				// the finally still calls leaveCall.
				this.Connection.enterCall();
				// The first argument is true only when tracing is on and the Native class itself
				// is traced.
				Native.spiInquire(Trace.isOn && Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native"), this.Connection.getValue(), this.Selector, this.Attributes, this.CharAttributes, this.AttributeCount, this.Filter, this.FilterCount, this.ResponseBuffer, this.ResponseLength, this.PropertyData, this.PropertyValues, this.CompCodeOut, this.ReasonOut);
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
				this.CompCodeOut.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
				this.ReasonOut.x = 2298;
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jmqi.local.null", "run()");
				}
				// A leaveCall failure overwrites any codes set earlier, so the last error wins.
				try
				{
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
