/*
 * A message with a header and properties but no body: the constructor sets its class to CLASS_NONE
 * and sets isNullMessage. The body hooks write an empty array, ignore what they are given, and
 * have nothing to clear or lock. The Map's equals and hashCode go to the object's own helpers, and
 * deserialization chains to the base.
 */
namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	/// <summary>
	/// A JMS message with no body (class jms_none): header and properties only.
	/// </summary>
	[global::System.Serializable]
	public class JMSNullMessage : global::com.ibm.msg.client.wmq.v6.jms.@internal.JMSMessage, global::java.util.Map
	{
		public JMSNullMessage(global::com.ibm.msg.client.wmq.v6.jms.@internal.JMSStringResources jmsStrings) :
			base()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSNullMessage", "<init>(JMSStringResources)", new object[] { jmsStrings });
			}
			// The string resources are kept for the base class's messages.
			this.messageClass = com.ibm.msg.client.wmq.v6.jms.@internal.JMSMessage.CLASS_NONE;
			this.jmsStrings = jmsStrings;
			this.isNullMessage = true;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSNullMessage", "<init>(JMSStringResources)");
			}
		}

		// No body: nothing is written, nothing is read.
		public override byte[] _exportBody(int encoding, string characterSet)
		{
			// A fresh zero-length array is returned for any encoding and character set.
			return new byte[0];
		}

		/// <summary>
		/// wireformat is ignored from dataStart on, so any body bytes that arrive are dropped.
		/// </summary>
		public override void _importBody(byte[] wireformat, int dataStart, int encoding, string charSet)
		{
		}

		internal override void _setBodyReadOnly()
		{
		}

		public override void clearBody()
		{
		}

		/// <summary>
		/// Both Map members go to java.lang.Object's helpers, so equals and hashCode stay
		/// consistent with each other.
		/// </summary>
		[global::IKVM.Attributes.HideFromJavaAttribute]
		bool global::java.util.Map.equals(object obj)
		{
			return global::java.lang.Object.instancehelper_equals(this, obj);
		}

		[global::IKVM.Attributes.HideFromJavaAttribute]
		int global::java.util.Map.hashCode()
		{
			return global::java.lang.Object.instancehelper_hashCode(this);
		}

		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected JMSNullMessage(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
			base(info, context)
		{
		}
	}
}
