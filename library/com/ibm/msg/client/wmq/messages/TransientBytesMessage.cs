/*
 * Holds a bytes-message body in memory in a transport-neutral form and turns it into a concrete
 * bytes message for one of three provider back ends. Each conversion follows the same steps: it
 * creates the target message, copies JMS header properties, copies the PC properties, then copies
 * the body. Only the target type and how it is obtained differ. The body is kept as a plain array
 * reference, and equality is object identity.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using IKVM.Runtime;
using java.io;
using java.lang;
using java.util;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.provider;
using com.ibm.msg.client.wmq.common;
using com.ibm.msg.client.wmq.common.@internal;
using com.ibm.msg.client.wmq.factories;
using com.ibm.msg.client.wmq.v6.direct.@internal;
using com.ibm.msg.client.wmq.v6.jms;
using com.ibm.msg.client.wmq.v6.jms.@internal;
using com.ibm.msg.client.wmq.common.@internal.messages;



namespace com.ibm.msg.client.wmq.messages
{
	[Serializable]
	[Implements(new string[] { "com.ibm.msg.client.provider.ProviderBytesMessage" })]
	public class TransientBytesMessage : TransientMessage, ProviderBytesMessage
	{
		private const long serialVersionUID = 2147424868495621529L;
		
		
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.factories/src/com/ibm/msg/client/wmq/messages/TransientBytesMessage.java";
		// Null until `setBytes` or `clearBody` runs; `clearBody` leaves an empty array rather than
		// null.
		private byte[] bytes;

		[LineNumberTable(new byte[] {32, 103, 187})]
		[ThrowsAttribute(new string[]
		{
			"javax.jms.JMSException"
		})]
		public virtual byte[] getBytes()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.messages.TransientBytesMessage", "getBytes()", "getter", this.bytes);
			}
			// Returns the stored array itself, so changes made by the caller show up in this
			// message's body.
			return this.bytes;
		}

        [LineNumberTable(new byte[]
		{
			9, 104, 103, 144, 107, 103, 146
		})]
		public TransientBytesMessage()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientBytesMessage", "<init>()");
			}
			// Tags the message class so later handling treats it as a bytes message; every
			// constructor path sets it.
			this.messageClass = "jms_bytes";
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.messages.TransientBytesMessage", "<init>()");
			}
		}

        [LineNumberTable(new byte[]
		{
			21, 103, 144, 108, 103, 146
		})]
		[ThrowsAttribute(new string[]
		{
			"javax.jms.JMSException"
		})]
        public override void clearBody()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientBytesMessage", "clearBody()");
			}
			// Uses an empty array instead of null, so `getBytes` after clearing gives length 0
			// rather than null.
			this.bytes = new byte[0];
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.messages.TransientBytesMessage", "clearBody()");
			}
		}

        [LineNumberTable(new byte[]
		{
			40, 103, 182, 103
		})]
		[ThrowsAttribute(new string[]
		{
			"javax.jms.JMSException"
		})]
		public virtual void setBytes(byte[] bytes)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.messages.TransientBytesMessage", "setBytes(byte [ ])", "setter", bytes);
			}
			// Stores the caller's array reference without copying; null is accepted and kept.
			this.bytes = bytes;
		}

        [LineNumberTable(new byte[]
		{
			48, 103, 186, 102, 103, 103, 113, 103, 
			177
		})]
		[ThrowsAttribute(new string[]
		{
			"javax.jms.JMSException"
		})]
        public override ProviderMessage convertIntoWMQMessage(ProviderSession session)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientBytesMessage", "convertIntoWMQMessage(ProviderSession)", new object[]
				{
					session
				});
			}
			// Created directly rather than through the session, so `session` is used only for
			// tracing on this path.
			WMQBytesMessage wmqbytesMessage = new WMQBytesMessage();
			// Properties are set before the body, in the same order as the other two conversions.
			setJMSPropsOnProviderMessage(wmqbytesMessage);
			setPCPropertiesOnProviderMessage(wmqbytesMessage);
			wmqbytesMessage.setBytes(getBytes());
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.messages.TransientBytesMessage", "convertIntoWMQMessage(ProviderSession)", wmqbytesMessage);
			}
			return wmqbytesMessage;
		}

        [LineNumberTable(new byte[]
		{
			64, 103, 186, 108, 103, 103, 113, 103, 
			177
		})]
		[ThrowsAttribute(new string[]
		{
			"javax.jms.JMSException"
		})]
        public override ProviderMessage convertIntoMQMessage(ProviderSession session)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientBytesMessage", "convertIntoMQMessage(ProviderSession)", new object[]
				{
					session
				});
			}
			// The session must be the v6 MQSession type; any other session makes this cast throw
			// InvalidCastException before a message is created.
			ProviderBytesMessage bytesMessage = ((com.ibm.msg.client.wmq.v6.jms.@internal.MQSession)session).createBytesMessage();
			setJMSPropsOnProviderMessage(bytesMessage);
			setPCPropertiesOnProviderMessage(bytesMessage);
			((JMSBytesMessage)bytesMessage).setBytes(getBytes());
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.messages.TransientBytesMessage", "convertIntoMQMessage(ProviderSession)", bytesMessage);
			}
			return bytesMessage;
		}

        [LineNumberTable(new byte[]
		{
			80, 103, 186, 108, 103, 103, 113, 103, 
			177
		})]
		[ThrowsAttribute(new string[]
		{
			"javax.jms.JMSException"
		})]
        public override ProviderMessage convertIntoRTTMessage(ProviderSession session)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientBytesMessage", "convertIntoRTTMessage(ProviderSession)", new object[]
				{
					session
				});
			}
			// The RTT path needs a SessionImpl, and the message it creates must be a
			// BytesMessageImpl for the body copy below.
			ProviderBytesMessage bytesMessage = ((SessionImpl)session).createBytesMessage();
			setJMSPropsOnProviderMessage(bytesMessage);
			setPCPropertiesOnProviderMessage(bytesMessage);
			((BytesMessageImpl)bytesMessage).setBytes(getBytes());
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.messages.TransientBytesMessage", "convertIntoRTTMessage(ProviderSession)", bytesMessage);
			}
			return bytesMessage;
		}

		[LineNumberTable(new byte[]
		{
			159, 132, 69, 103, 187
		})]
		static TransientBytesMessage()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.msg.client.wmq.messages.TransientBytesMessage", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.factories/src/com/ibm/msg/client/wmq/messages/TransientBytesMessage.java");
			}
		}
        
        [HideFromJava]
        public static implicit operator Serializable(TransientBytesMessage val)
        {
            Serializable result;
            result.__n419d09ce27d40ccf8a2fb2a7 = val;
            return result;
        }

		[HideFromJava]
		bool java.util.Map.equals(object o)
		{
			return java.lang.Object.instancehelper_equals(this, o);
		}

		[HideFromJava]
		int java.util.Map.hashCode()
		{
			return java.lang.Object.instancehelper_hashCode(this);
		}

		[HideFromJava]
		protected TransientBytesMessage(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
