namespace com.ibm.mq
{
	/// <summary>
	/// The class set-up of MQMessage, which none of its other files holds, and the streams that
	/// let java.io data and object streams read and write the message data.
	/// </summary>
	public partial class MQMessage
	{
		static MQMessage()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.MQMessage", "static", "SCCS id", sccsid);
			}
			EMPTY_BUFFER = global::java.nio.ByteBuffer.allocate(0);
			BIN2HEX = "0123456789ABCDEF".ToCharArray();
			UNLIMITED_EXPIRY = global::java.lang.Long.valueOf(-1L);
			// The JMS header and JMSX names a message property can be set and read under.
			SETTABLE_JMS_PROPERTY_NAMES = newSet(new string[] { "JMSCorrelationID", "JMSDeliveryMode", "JMSDestination", "JMSExpiration", "JMSMessageID", "JMSPriority", "JMSReplyTo", "JMSType", "JMSTimestamp", "JMSXAppID", "JMSXDeliveryCount", "JMSXGroupID", "JMSXGroupSeq", "JMSXUserID" });
			QUERY_ONLY_JMS_PROPERTY_NAMES = newSet(new string[0]);
			ALL_JMS_PROPERTY_NAMES = newSet(new string[0]);
			ALL_JMS_PROPERTY_NAMES.addAll(SETTABLE_JMS_PROPERTY_NAMES);
			ALL_JMS_PROPERTY_NAMES.addAll(QUERY_ONLY_JMS_PROPERTY_NAMES);
			// The jms folder elements that carry JMS header fields, by the field they carry.
			JMSPropertySynonyms = new global::java.util.HashMap();
			JMSPropertySynonyms.put("jms.Dst", "JMSDestination");
			JMSPropertySynonyms.put("jms.Exp", "JMSExpiration");
			JMSPropertySynonyms.put("jms.Pri", "JMSPriority");
			JMSPropertySynonyms.put("jms.Dlv", "JMSDeliveryMode");
			JMSPropertySynonyms.put("jms.Cid", "JMSCorrelationID");
			JMSPropertySynonyms.put("jms.Gid", "JMSXGroupID");
			JMSPropertySynonyms.put("jms.Seq", "JMSXGroupSeq");
			JMSPropertySynonyms.put("jms.Rto", "JMSReplyTo");
			JMSPropertySynonyms.put("jms.Tms", "JMSTimestamp");
			// The mcd folder elements that describe the body; they are not properties.
			TYPE_MCD_ELEMENTS = newSet(new string[] { "mcd.Msd", "mcd.Type", "mcd.Set", "mcd.Fmt" });
			PROPERTIES_FOLDER_NAMES = newSet(new string[] { "mcd", "jms", "usr", "mq", "mqps" });
			// Words of the message selector language, which no part of a name may be.
			RESERVED_SQL_PROPERTY_NAMES = newSet(new string[] { "NULL", "TRUE", "FALSE", "NOT", "AND", "OR", "BETWEEN", "LIKE", "IN", "IS", "ESCAPE" });
			// Message tree roots a name may not start with (Root.MQMD. names are let through).
			RESERVED_HIERARCHY_PROPERTY_NAME_PREFIXES = newSet(new string[] { "Root.", "Body." });
			ALLOWED_HIERARCHY_PROPERTY_NAMES = newSet(new string[0]);
			// Folders whose properties may not be put in nested groups.
			RESTRICTED_HIERARCHY_FOLDER_NAMES = newSet(new string[] { "mq", "jms", "mcd" });
		}

		private static global::java.util.Set newSet(string[] names)
		{
			global::java.util.HashSet set = new global::java.util.HashSet();
			for (int i = 0; i < names.Length; i++)
			{
				set.add(names[i]);
			}
			return set;
		}

		/// <summary>
		/// Reads the message data from the current position; -1 at its end.
		/// </summary>
		internal sealed class MQMessageInputStream : global::java.io.InputStream
		{
			private MQMessage message;

			internal MQMessageInputStream(MQMessage outer, MQMessage message)
			{
				this.message = message;
			}

			public override int read()
			{
				if (message.getDataLength() <= 0)
				{
					return -1;
				}
				return message.readUnsignedByte();
			}

			public override int read(byte[] b, int off, int len)
			{
				int available = message.getDataLength();
				if (len == 0)
				{
					return 0;
				}
				if (available <= 0)
				{
					return -1;
				}
				int count = System.Math.Min(len, available);
				message.readFully(b, off, count);
				return count;
			}

			public override int available()
			{
				return message.getDataLength();
			}
		}

		/// <summary>
		/// Writes into the message data at the current position.
		/// </summary>
		internal sealed class MQMessageOutputStream : global::java.io.OutputStream
		{
			private MQMessage message;

			internal MQMessageOutputStream(MQMessage outer, MQMessage message)
			{
				this.message = message;
			}

			public override void write(int b)
			{
				message.write(b);
			}

			public override void write(byte[] b, int off, int len)
			{
				message.write(b, off, len);
			}
		}
	}
}
