/*
 * Every member forwards to the held provider reference. Only the constructor is traced. clone
 * returns a new wrapper around the delegate's own clone.
 */
using IKVM.Attributes;
using com.ibm.msg.client.commonservices.trace;
namespace com.ibm.mq.jms
{
	/// <summary>
	/// Wraps the provider's message reference for the application (MQSession and
	/// MQMessageReferenceHandler build it); MQSession.deliver hands the wrapped delegate back to
	/// the provider.
	/// </summary>
	[Implements(new string[] { "com.ibm.msg.client.jms.JmsMessageReference" })]
	public class MQMessageReference : java.lang.Object, com.ibm.msg.client.jms.JmsMessageReference
	{
		// Set once by the constructor and never reassigned. A null argument is stored as is, so
		// getDataQuantity, getMessage, flatten and clone then throw NullReferenceException.
		private com.ibm.msg.client.jms.JmsMessageReference @delegate;

		public MQMessageReference(com.ibm.msg.client.jms.JmsMessageReference @delegate)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jms.MQMessageReference", "<init>(JmsMessageReference)", new object[] { @delegate });
			this.@delegate = @delegate;
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jms.MQMessageReference", "<init>(JmsMessageReference)");
		}

		// Internal, so code in this namespace can recover the provider object and pass it back
		// down.
		internal virtual com.ibm.msg.client.jms.JmsMessageReference getDelegate()
		{
			return @delegate;
		}

		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual int getDataQuantity()
		{
			return @delegate.getDataQuantity();
		}

		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual javax.jms.Message getMessage()
		{
			return @delegate.getMessage();
		}

		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual byte[] flatten()
		{
			return @delegate.flatten();
		}

		public override object clone()
		{
			// The delegate's clone is cast back to JmsMessageReference; a result of another type
			// throws InvalidCastException.
			return new MQMessageReference((com.ibm.msg.client.jms.JmsMessageReference)@delegate.clone());
		}

		public override string toString()
		{
			// The text comes from the delegate, so the wrapper prints the same as the object it
			// wraps.
			return java.lang.Object.instancehelper_toString(@delegate);
		}
	}
}
