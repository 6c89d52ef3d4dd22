/*
 * Holds a JMS object-message body as an already serialized byte array that is not tied to any
 * connection, and turns it into a message for a specific provider on demand. The body is stored
 * and read through setSerializedObject and getSerializedObject, and clearBody resets it. Each
 * convertInto method builds an object message of one kind, either directly or from the session
 * passed in. It then copies the JMS header values, then the property-context values, and finally
 * hands over the byte array held here.
 */
using System;
namespace com.ibm.msg.client.wmq.messages
{
	
	[Serializable]
	[IKVM.Attributes.Implements(new string[] { "com.ibm.msg.client.provider.ProviderObjectMessage" })]
	public class TransientObjectMessage : TransientMessage, com.ibm.msg.client.provider.ProviderObjectMessage, com.ibm.msg.client.provider.ProviderMessage, com.ibm.msg.client.jms.JmsPropertyContext, com.ibm.msg.client.jms.JmsReadablePropertyContext, java.io.Serializable.__Interface, java.util.Map
	{
		// Version stamp for Java-style serialization of this class; changing it makes previously
		// serialized instances incompatible.
		private const long serialVersionUID = 1789907758388323742L;
		public const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.factories/src/com/ibm/msg/client/wmq/messages/TransientObjectMessage.java";
		
		// Serialized object body; null means the message has no body, which is the state after
		// construction and after clearBody.
		private byte[] objBytes;
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void  agu()
		{
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]{13, 232, 61, 199, 103, 144, 107, 103, 
146})]
		public TransientObjectMessage():base()
		{
			// A new message starts with no body, so getSerializedObject returns null until
			// setSerializedObject is called.
			objBytes = null;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientObjectMessage", "<init>()");
			// Inherited label recording that this transient message carries an object body.
			messageClass = "jms_object";
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.messages.TransientObjectMessage", "<init>()");
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws("javax.jms.JMSException")]
		[IKVM.Attributes.LineNumberTable(new byte[]{36, 103, 187})]
		public virtual byte[] getSerializedObject()
		{
			// When tracing is on, the returned array is logged as getter data before it is handed
			// back.
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.messages.TransientObjectMessage", "getSerializedObject()", "getter", objBytes);
			// Returns the stored array itself rather than a copy, so a caller that edits it
			// changes this message's body.
			return objBytes;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws("javax.jms.JMSException")]
		[IKVM.Attributes.LineNumberTable(new byte[]{25, 103, 144, 103, 103, 146})]
		public override void  clearBody()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientObjectMessage", "clearBody()");
			// Only the body reference is dropped here; nothing in this method touches header or
			// property values.
			objBytes = null;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.messages.TransientObjectMessage", "clearBody()");
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws("javax.jms.JMSException")]
		[IKVM.Attributes.LineNumberTable(new byte[]{44, 103, 182, 103})]
		public virtual void  setSerializedObject(byte[] objectBytes)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.messages.TransientObjectMessage", "setSerializedObject(byte [ ])", "setter", objectBytes);
			// The caller's array is kept by reference with no null check, so passing null is the
			// same as clearing the body.
			objBytes = objectBytes;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws("javax.jms.JMSException")]
		[IKVM.Attributes.LineNumberTable(new byte[]{52, 103, 186, 102, 103, 103, 113, 103, 
177})]
		public override com.ibm.msg.client.provider.ProviderMessage convertIntoWMQMessage(com.ibm.msg.client.provider.ProviderSession session)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientObjectMessage", "convertIntoWMQMessage(ProviderSession)", new object[] { session });
			}
			// The WMQ form is constructed directly, so the session argument is used here only for
			// tracing.
			com.ibm.msg.client.wmq.common.@internal.messages.WMQObjectMessage result = new com.ibm.msg.client.wmq.common.@internal.messages.WMQObjectMessage();
			// Header values are copied first, then property-context values, then the body; the
			// result then carries the same data as this message.
			setJMSPropsOnProviderMessage(result);
			setPCPropertiesOnProviderMessage(result);
			// The target receives whatever getSerializedObject returns, including null when no
			// body was set.
			result.setSerializedObject(getSerializedObject());
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.messages.TransientObjectMessage", "convertIntoWMQMessage(ProviderSession)", result);
			}
			return result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws("javax.jms.JMSException")]
		[IKVM.Attributes.LineNumberTable(new byte[]{68, 103, 186, 108, 103, 103, 113, 103, 
177})]
		public override com.ibm.msg.client.provider.ProviderMessage convertIntoMQMessage(com.ibm.msg.client.provider.ProviderSession session)
		{
			// Same copy sequence as the WMQ conversion, but the target message comes from the
			// session.
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientObjectMessage", "convertIntoMQMessage(ProviderSession)", new object[] { session });
			}
			// The session must actually be an MQSession; any other provider session makes this
			// cast throw InvalidCastException before anything is copied.
			com.ibm.msg.client.provider.ProviderObjectMessage result = ((com.ibm.msg.client.wmq.v6.jms.@internal.MQSession) session).createObjectMessage();
			setJMSPropsOnProviderMessage(result);
			setPCPropertiesOnProviderMessage(result);
			((com.ibm.msg.client.wmq.v6.jms.@internal.JMSObjectMessage) result).setSerializedObject(getSerializedObject());
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.messages.TransientObjectMessage", "convertIntoMQMessage(ProviderSession)", result);
			}
			return result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws("javax.jms.JMSException")]
		[IKVM.Attributes.LineNumberTable(new byte[]{84, 103, 186, 108, 103, 103, 113, 103, 
177})]
		public override com.ibm.msg.client.provider.ProviderMessage convertIntoRTTMessage(com.ibm.msg.client.provider.ProviderSession session)
		{
			// Same sequence again, for the session type used by this conversion.
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientObjectMessage", "convertIntoRTTMessage(ProviderSession)", new object[] { session });
			}
			// The session must be a SessionImpl from the direct package, and the created message
			// is then cast to ObjectMessageImpl to set the body, so both types must match or the
			// cast throws.
			com.ibm.msg.client.provider.ProviderObjectMessage result = ((com.ibm.msg.client.wmq.v6.direct.@internal.SessionImpl) session).createObjectMessage();
			setJMSPropsOnProviderMessage(result);
			setPCPropertiesOnProviderMessage(result);
			((com.ibm.msg.client.wmq.v6.direct.@internal.ObjectMessageImpl) result).setSerializedObject(getSerializedObject());
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.messages.TransientObjectMessage", "convertIntoRTTMessage(ProviderSession)", result);
			}
			return result;
		}
		
		[IKVM.Attributes.LineNumberTable(new byte[]{159, 132, 101, 103, 187})]
		static TransientObjectMessage()
		{
			{
				// The base class static routine is called first, before this class logs its
				// identifier to trace.
				com.ibm.msg.client.wmq.messages.TransientMessage.afc();
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.wmq.messages.TransientObjectMessage", "static", "SCCS id", sccsid);
		}
		
		[IKVM.Attributes.HideFromJava]
		bool java.util.Map.equals(object other)
		{
			// Map's equals is routed to the ordinary object equals for this instance, not to a
			// comparison of map entries.
			return java.lang.Object.instancehelper_equals(this, other);
		}
		[IKVM.Attributes.HideFromJava]
		int java.util.Map.hashCode()
		{
			// Map's hashCode likewise uses the ordinary object hash of this instance, which keeps
			// it consistent with the equals above.
			return java.lang.Object.instancehelper_hashCode(this);
		}
		// Constructor used by .NET serialization; it passes the data to the base class and does no
		// extra work for objBytes.
		[IKVM.Attributes.HideFromJava]
		protected TransientObjectMessage(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}
}
