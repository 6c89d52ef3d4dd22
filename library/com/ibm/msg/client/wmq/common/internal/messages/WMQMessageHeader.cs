using System;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.msg.client.wmq.common.@internal.messages
{
	/// <summary>
	/// The JMS header fields of a provider message (type, delivery mode, expiration, priority,
	/// message and correlation ids, timestamp, redelivered flag, destination and reply-to as URIs),
	/// its message class, and the mcd parts of an "mcd://domain/set/type?format=fmt" JMS type, which
	/// the RFH2 marshalling writes into and reads from the mcd and jms folders.
	/// </summary>
	[Serializable]
	public abstract class WMQMessageHeader : WMQMessageProps
	{
		private const string CLASS_NAME = "com.ibm.msg.client.wmq.common.internal.messages.WMQMessageHeader";

		/// <summary>jms_text, jms_bytes, jms_map, jms_stream, jms_object or jms_none: the body kind written to the mcd folder.</summary>
		protected internal string messageClass;
		protected internal string jmsType_Domain;
		protected internal string jmsType_Set;
		protected internal string jmsType_Type;
		protected internal string jmsType_Format;
		/// <summary>Set when the delivery mode is to stay out of the jms folder.</summary>
		protected internal bool hideDeliveryMode;

		private string jmsType;
		private java.lang.Integer jmsDeliveryMode = java.lang.Integer.valueOf(2);
		private java.lang.Long jmsExpiration = java.lang.Long.valueOf(0L);
		private java.lang.Integer jmsPriority = java.lang.Integer.valueOf(4);
		private string jmsMessageID;
		private java.lang.Long jmsTimestamp;
		private string jmsCorrelationID;
		private byte[] jmsCorrelationIDAsBytes;
		private java.lang.Boolean jmsRedelivered = java.lang.Boolean.FALSE;
		private string jmsDestinationAsString;
		private string jmsReplyToAsString;

		// Class set-up hooks the message classes call first; the static constructors do the work.
		public static void initializeClass()
		{
		}

		public static void ensureStaticInit()
		{
		}

		public static void wr()
		{
		}

		internal WMQMessageHeader()
		{
		}

		protected WMQMessageHeader(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
		{
			ikvm.@internal.Serialization.readObject(this, info);
		}

		public virtual string getJMSType()
		{
			return jmsType;
		}

		/// <summary>An "mcd://" type is also split into its domain, set, type and format.</summary>
		public virtual void setJMSType(string type)
		{
			if (Trace.isOn)
			{
				Trace.data(this, CLASS_NAME, "setJMSType(String)", "setter", type);
			}
			jmsType = type;
			jmsType_Domain = null;
			jmsType_Set = null;
			jmsType_Type = null;
			jmsType_Format = null;
			if (type != null && type.StartsWith("mcd://", StringComparison.Ordinal))
			{
				string rest = type.Substring(6);
				int query = rest.IndexOf('?');
				if (query >= 0)
				{
					string options = rest.Substring(query + 1);
					rest = rest.Substring(0, query);
					if (options.StartsWith("format=", StringComparison.Ordinal))
					{
						jmsType_Format = options.Substring(7);
					}
				}
				string[] parts = rest.Split('/');
				jmsType_Domain = parts[0];
				if (parts.Length > 1)
				{
					jmsType_Set = parts[1];
				}
				if (parts.Length > 2)
				{
					jmsType_Type = parts[2];
				}
			}
		}

		public virtual java.lang.Integer getJMSDeliveryMode()
		{
			return jmsDeliveryMode;
		}

		public virtual void setJMSDeliveryMode(int deliveryMode)
		{
			jmsDeliveryMode = java.lang.Integer.valueOf(deliveryMode);
		}

		public virtual java.lang.Long getJMSExpiration()
		{
			return jmsExpiration;
		}

		public virtual void setJMSExpiration(long expiration)
		{
			jmsExpiration = java.lang.Long.valueOf(expiration);
		}

		public virtual java.lang.Integer getJMSPriority()
		{
			return jmsPriority;
		}

		public virtual void setJMSPriority(int priority)
		{
			jmsPriority = java.lang.Integer.valueOf(priority);
		}

		public virtual string getJMSMessageID()
		{
			return jmsMessageID;
		}

		public virtual void setJMSMessageID(string messageID)
		{
			jmsMessageID = messageID;
		}

		/// <summary>Null until set, so a received message can take the put date and time of its descriptor.</summary>
		public virtual java.lang.Long getJMSTimestamp()
		{
			return jmsTimestamp;
		}

		public virtual void setJMSTimestamp(long timestamp)
		{
			jmsTimestamp = java.lang.Long.valueOf(timestamp);
		}

		public virtual string getJMSCorrelationID()
		{
			return jmsCorrelationID;
		}

		/// <summary>An "ID:" form names the correlation id bytes in hex; any other text has no byte form.</summary>
		public virtual void setJMSCorrelationID(string correlationID)
		{
			jmsCorrelationID = correlationID;
			jmsCorrelationIDAsBytes = null;
			if (correlationID != null && correlationID.StartsWith("ID:", StringComparison.Ordinal))
			{
				try
				{
					jmsCorrelationIDAsBytes = com.ibm.msg.client.commonservices.Utils.hexToBytes(correlationID.Substring(3));
				}
				catch (System.Exception)
				{
					jmsCorrelationIDAsBytes = null;
				}
			}
		}

		public virtual byte[] getJMSCorrelationIDAsBytes()
		{
			return jmsCorrelationIDAsBytes;
		}

		public virtual void setJMSCorrelationIDAsBytes(byte[] correlationID)
		{
			jmsCorrelationIDAsBytes = correlationID;
			jmsCorrelationID = (correlationID == null) ? null : "ID:" + com.ibm.msg.client.commonservices.Utils.bytesToHex(correlationID).toString();
		}

		public virtual java.lang.Boolean getJMSRedelivered()
		{
			return jmsRedelivered;
		}

		public virtual void setJMSRedelivered(bool redelivered)
		{
			jmsRedelivered = java.lang.Boolean.valueOf(redelivered);
		}

		public virtual string getJMSDestinationAsString()
		{
			return jmsDestinationAsString;
		}

		public virtual void setJMSDestinationAsString(string destination)
		{
			jmsDestinationAsString = destination;
		}

		public virtual string getJMSReplyToAsString()
		{
			return jmsReplyToAsString;
		}

		public virtual void setJMSReplyToAsString(string replyTo)
		{
			jmsReplyToAsString = replyTo;
		}
	}
}
