/*
 * Carries one message's header values and body in plain fields and moves them to and from an
 * envelope handle. The receiving constructor reads the handle through getString and getNumber,
 * which turn absent fields into null or 0. prepareToSend builds a fresh handle from
 * SchemaRegistry, writes each header and the body that matches messageType, and stores it in
 * cursor. Every body setter also sets messageType, so the last one called decides what gets sent.
 * The topic and reply topic are held both as a string and as a TopicImpl built on demand; setting
 * one form resets or recomputes the other.
 */
using System;
using com.ibm.disthub2.client;
using com.ibm.disthub2.impl.formats;
using com.ibm.disthub2.impl.util;
using Schema = com.ibm.disthub2.impl.formats.Schema;
using C = com.ibm.disthub2.impl.formats.Envelop_1_1.Constants;

namespace com.ibm.disthub2.impl.client
{
	/// <summary>
	/// A message of the client API. Its header values and body live in this object; a message
	/// that arrives is read from its envelope (cursor) when it is constructed, and prepareToSend
	/// writes the values into a new envelope that the connector sends. The envelope fields are
	/// those that Envelop_1_1.Constants names.
	/// </summary>
	[Serializable]
	public class MessageImpl : java.lang.Object, Message, java.lang.Cloneable.__Interface
	{
		/// <summary>
		/// CASE_ABSENT and CASE_PRESENT are the choice values used for optional envelope fields.
		/// The other constants are the choice or number values written for payload, body variant
		/// and delivery mode.
		/// </summary>
		private const int CASE_ABSENT = 0;
		private const int CASE_PRESENT = 1;
		private const int PAYLOAD_NORMAL = 1;
		private const int BODY_JMS = 4;
		private const int DELIVERY_PERSISTENT = 2;
		private const int DELIVERY_NON_PERSISTENT = 1;

		/// <summary>
		/// Not serialized, so a deserialized message has a null cursor, and getSchematizedBody then
		/// returns null.
		/// </summary>
		[NonSerialized]
		public MessageHandle cursor;
		public SubscriptionInfo subInfo;
		public bool targetted;
		/// <summary>
		/// When gapMsg or silenceMsg is set, SubscriptionInfo takes the publisher and stamp from
		/// gsPub and gsTic instead of from pubendID and stamp.
		/// </summary>
		public bool gapMsg;
		public bool silenceMsg;
		public long gsPub;
		public long gsTic;

		/// <summary>
		/// The connector the message arrived on or was sent with.
		/// </summary>
		[NonSerialized]
		protected internal ConnectorImpl conn;

		/// <summary>
		/// The destination resolved from the topic, kept by the JMS message once built.
		/// </summary>
		protected internal object dest;

		/// <summary>
		/// How far delivery has got on the subscription when this message arrived; acknowledging
		/// releases up to it.
		/// </summary>
		public VectorClock vc;

		/// <summary>
		/// Stays MESSAGE until a body setter or an arriving JMS body changes it; clearBody puts it
		/// back.
		/// </summary>
		private int messageType = Message.MESSAGE;
		private string topicString;
		private TopicImpl topic;
		private string replyString;
		private TopicImpl replyTopic;
		/// <summary>
		/// A new message starts at 4. An arriving one takes the envelope value, which is 0 when the
		/// field is absent.
		/// </summary>
		private int priority = 4;
		private long timestamp;
		private string correlationID;
		private string jmsType;
		private bool persistent;
		private long expiration;
		/// <summary>
		/// 0 means unset, and prepareToSend then leaves mid out of the envelope.
		/// </summary>
		private long messageID;
		private long pubendID;
		private long stamp;
		/// <summary>
		/// Only the body field that matches messageType is written by prepareToSend; the others may
		/// still hold values.
		/// </summary>
		private java.util.Dictionary properties;
		private byte[] bytesBody;
		private string textBody;
		private byte[] objectRaw;
		private java.util.Vector fields;
		private java.util.Dictionary namedFields;

		public static void ud()
		{
		}

		public MessageImpl()
		{
		}

		public MessageImpl(TopicImpl t) : this()
		{
			this.setTopic(t);
		}

		/// <summary>
		/// A message that arrived on connector ci in the envelope mh.
		/// </summary>
		public MessageImpl(MessageHandle mh, ConnectorImpl ci)
		{
			this.cursor = mh;
			this.conn = ci;
			this.topicString = getString(mh, C.topic);
			this.priority = (int)getNumber(mh, C.priority);
			this.messageID = getNumber(mh, C.mid);
			// Publisher id and stamp are both copied from mid. For example, mid 42 gives pubendID
			// 42 and stamp 42, and SubscriptionInfo compares these values against its clocks.
			this.pubendID = this.messageID;
			this.stamp = this.messageID;
			if (mh.getChoice(C.normal_reply) == CASE_PRESENT)
			{
				this.replyString = getString(mh, C.present_reply);
			}
			// A body that is not JMS stops here, so the JMS headers keep their defaults: not
			// persistent, expiration 0, type MESSAGE.
			if (mh.getChoice(C.normal_body) != BODY_JMS)
			{
				return;
			}
			if (mh.getChoice(C.jms_JMSCorrelationID) == CASE_PRESENT)
			{
				this.correlationID = getString(mh, C.present_JMSCorrelationID);
			}
			if (mh.getChoice(C.jms_JMSTimestamp) == CASE_PRESENT)
			{
				this.timestamp = getNumber(mh, C.present_JMSTimestamp);
			}
			if (mh.getChoice(C.jms_JMSType) == CASE_PRESENT)
			{
				this.jmsType = getString(mh, C.present_JMSType);
			}
			// Only delivery mode 2 counts as persistent. Any other value, including 0 for an
			// absent field, is non-persistent.
			this.persistent = getNumber(mh, C.JMSDeliveryMode) == DELIVERY_PERSISTENT;
			this.expiration = getNumber(mh, C.JMSExpiration);
			int body = mh.getChoice(C.JMSbody);
			// A body choice of 0 or less leaves messageType at MESSAGE.
			if (body > 0)
			{
				this.messageType = body;
			}
			// Only object, bytes and text bodies are copied into fields. Other body types leave
			// the fields null, and a schematized body stays readable through cursor.
			switch (body)
			{
				case Message.OBJECT_MESSAGE:
					this.objectRaw = mh.isPresent(C.ObjectMessage) ? mh.getByteArray(C.ObjectMessage) : null;
					break;
				case Message.BYTES_MESSAGE:
					this.bytesBody = mh.isPresent(C.BytesMessage) ? mh.getByteArray(C.BytesMessage) : null;
					break;
				case Message.TEXT_MESSAGE:
					this.textBody = getString(mh, C.TextMessage);
					break;
			}
		}

		/// <summary>
		/// Returns null when the field is absent or holds null; otherwise returns the value's
		/// ToString.
		/// </summary>
		private static string getString(MessageDataHandle mh, int f)
		{
			if (!mh.isPresent(f))
			{
				return null;
			}
			object v = mh.getValue(f);
			return v == null ? null : v.ToString();
		}

		/// <summary>
		/// Number values give longValue, a Boolean gives 1 or 0, and absent or other values give 0.
		/// A stored 0 therefore cannot be told apart from an absent field.
		/// </summary>
		private static long getNumber(MessageDataHandle mh, int f)
		{
			if (!mh.isPresent(f))
			{
				return 0L;
			}
			object v = mh.getValue(f);
			if (v is java.lang.Number)
			{
				return ((java.lang.Number)v).longValue();
			}
			if (v is java.lang.Boolean)
			{
				return ((java.lang.Boolean)v).booleanValue() ? 1L : 0L;
			}
			return 0L;
		}

		/// <summary>
		/// Writes a number into field f in the type the envelope declares for it.
		/// </summary>
		private static void putNumber(MessageDataHandle mh, int f, long v)
		{
			// Uses the field's declared type code from the flat schema. Narrowing casts keep only
			// the low bits; for example, 300 written to a BYTE field becomes (byte)300 = 44. LONG
			// and every other code fall to setLong.
			switch ((int)(sbyte)((Schema)mh.getSchema()).getFlatSchema().fields[f].field.getTypeCode())
			{
				case SchemaCodes.BOOLEAN:
					mh.setBoolean(f, v != 0L);
					break;
				case SchemaCodes.BYTE:
					mh.setByte(f, (byte)v);
					break;
				case SchemaCodes.SHORT:
					mh.setShort(f, (short)v);
					break;
				case SchemaCodes.INT:
					mh.setInt(f, (int)v);
					break;
				default:
					mh.setLong(f, v);
					break;
			}
		}

		/// <summary>
		/// Writes the message into a new envelope (cursor), ready for ci to send.
		/// </summary>
		public virtual void prepareToSend(ConnectorImpl ci)
		{
			this.conn = ci;
			// A new handle is built on every call, and at the end it replaces any earlier cursor,
			// including the envelope of an arriving message.
			MessageHandle mh = SchemaRegistry.getMessageHandle();
			mh.setChoice(C.payload, PAYLOAD_NORMAL);
			mh.setString(C.topic, this.topicString);
			putNumber(mh, C.priority, this.priority);
			if (this.messageID != 0L)
			{
				putNumber(mh, C.mid, this.messageID);
			}
			// Each optional header follows the same pattern: the choice records present or absent,
			// and the value is written only when present.
			mh.setChoice(C.normal_reply, this.replyString == null ? CASE_ABSENT : CASE_PRESENT);
			if (this.replyString != null)
			{
				mh.setString(C.present_reply, this.replyString);
			}
			mh.setChoice(C.normal_body, BODY_JMS);
			mh.setChoice(C.jms_JMSCorrelationID, this.correlationID == null ? CASE_ABSENT : CASE_PRESENT);
			if (this.correlationID != null)
			{
				mh.setString(C.present_JMSCorrelationID, this.correlationID);
			}
			// A timestamp of 0 is treated as absent and is not sent; the receiver reads 0 either
			// way.
			mh.setChoice(C.jms_JMSTimestamp, this.timestamp == 0L ? CASE_ABSENT : CASE_PRESENT);
			if (this.timestamp != 0L)
			{
				putNumber(mh, C.present_JMSTimestamp, this.timestamp);
			}
			mh.setChoice(C.jms_JMSType, this.jmsType == null ? CASE_ABSENT : CASE_PRESENT);
			if (this.jmsType != null)
			{
				mh.setString(C.present_JMSType, this.jmsType);
			}
			putNumber(mh, C.JMSDeliveryMode, this.persistent ? DELIVERY_PERSISTENT : DELIVERY_NON_PERSISTENT);
			putNumber(mh, C.JMSExpiration, this.expiration);
			// The Message type constants double as body choice values, which is how the receiving
			// constructor maps the choice back to messageType.
			mh.setChoice(C.JMSbody, this.messageType);
			// Stream, map, schematized and plain messages write no body field here.
			switch (this.messageType)
			{
				case Message.OBJECT_MESSAGE:
					mh.setByteArray(C.ObjectMessage, this.objectRaw);
					break;
				case Message.BYTES_MESSAGE:
					mh.setByteArray(C.BytesMessage, this.bytesBody);
					break;
				case Message.TEXT_MESSAGE:
					mh.setString(C.TextMessage, this.textBody);
					break;
			}
			this.cursor = mh;
		}

		public override object clone()
		{
			// The copy is shallow, so it shares the body arrays, the properties dictionary, the
			// fields vector, cursor and vc with the original.
			return this.MemberwiseClone();
		}

		public virtual int getMessageType()
		{
			return this.messageType;
		}

		/// <summary>
		/// Properties and headers are untouched; only the body fields are cleared and the type
		/// reset.
		/// </summary>
		public virtual void clearBody()
		{
			this.bytesBody = null;
			this.textBody = null;
			this.objectRaw = null;
			this.fields = null;
			this.namedFields = null;
			this.messageType = Message.MESSAGE;
		}

		public virtual byte[] getBytesBody()
		{
			return this.bytesBody;
		}

		public virtual void setBytesBody(byte[] data)
		{
			this.bytesBody = data;
			this.messageType = Message.BYTES_MESSAGE;
		}

		public virtual string getTextBody()
		{
			return this.textBody;
		}

		public virtual void setTextBody(string str)
		{
			this.textBody = str;
			this.messageType = Message.TEXT_MESSAGE;
		}

		/// <summary>
		/// The object body in its serialized form.
		/// </summary>
		public virtual byte[] getObjectRaw()
		{
			return this.objectRaw;
		}

		public virtual void setObjectRaw(byte[] b)
		{
			this.objectRaw = b;
			this.messageType = Message.OBJECT_MESSAGE;
		}

		/// <summary>
		/// Deserializes on each call through JmsObjectInputStream. The stream is closed in finally,
		/// and read or cast failures pass to the caller.
		/// </summary>
		public virtual java.io.Serializable getObjectBody()
		{
			if (this.objectRaw == null)
			{
				return default(java.io.Serializable);
			}
			java.io.ObjectInputStream ois = new com.ibm.msg.client.jms.@internal.JmsObjectInputStream(new java.io.ByteArrayInputStream(this.objectRaw));
			try
			{
				return (java.io.Serializable)ois.readObject();
			}
			finally
			{
				ois.close();
			}
		}

		/// <summary>
		/// The stream is closed before toByteArray so that all written bytes are in the buffer;
		/// setObjectRaw then switches the type to OBJECT_MESSAGE.
		/// </summary>
		public virtual void setObjectBody(java.io.Serializable obj)
		{
			java.io.ByteArrayOutputStream bos = new java.io.ByteArrayOutputStream();
			java.io.ObjectOutputStream oos = new java.io.ObjectOutputStream(bos);
			oos.writeObject(obj);
			oos.close();
			this.setObjectRaw(bos.toByteArray());
		}

		public virtual java.util.Vector getFields()
		{
			return this.fields;
		}

		public virtual void setFields(java.util.Vector v)
		{
			this.fields = v;
			this.messageType = Message.STREAM_MESSAGE;
		}

		public virtual java.util.Dictionary getNamedFields()
		{
			return this.namedFields;
		}

		public virtual void setNamedFields(java.util.Dictionary d)
		{
			this.namedFields = d;
			this.messageType = Message.MAP_MESSAGE;
		}

		/// <summary>
		/// The body read in schema s, when the envelope holds it.
		/// </summary>
		public virtual MessageBodyHandle getSchematizedBody(com.ibm.disthub2.client.Schema s)
		{
			// Returns null when there is no cursor, as for a locally built message before
			// setSchematizedBody or prepareToSend.
			return this.cursor == null ? null : this.cursor.getDynamic(C.SchematizedJMSMessage, s);
		}

		/// <summary>
		/// Starts a body in schema s and returns it for the caller to fill in.
		/// </summary>
		public virtual MessageBodyHandle setSchematizedBody(com.ibm.disthub2.client.Schema s)
		{
			// The handle is created on demand so that a body can be attached before anything is
			// sent.
			if (this.cursor == null)
			{
				this.cursor = SchemaRegistry.getMessageHandle();
			}
			MessageBodyHandle body = this.cursor.newDynamic(s);
			this.cursor.setDynamic(C.SchematizedJMSMessage, body);
			this.messageType = Message.SCHEMATIZED_MESSAGE;
			return body;
		}

		public virtual java.util.Dictionary getProperties()
		{
			return this.properties;
		}

		public virtual void setProperties(java.util.Dictionary d)
		{
			this.properties = d;
		}

		public virtual void clearProperties()
		{
			this.properties = null;
		}

		public virtual string getCorrelationID()
		{
			return this.correlationID;
		}

		public virtual void setCorrelationID(string id)
		{
			this.correlationID = id;
		}

		public virtual long getMessageID()
		{
			return this.messageID;
		}

		/// <summary>
		/// Does not change pubendID or stamp; only the receiving constructor sets those.
		/// </summary>
		public virtual void setMessageID(long l)
		{
			this.messageID = l;
		}

		/// <summary>
		/// The publisher and stamp of a message that arrived; SubscriptionInfo records delivery by
		/// them.
		/// </summary>
		public virtual long getPubendID()
		{
			return this.pubendID;
		}

		public virtual long getStamp()
		{
			return this.stamp;
		}

		public virtual int getPriority()
		{
			return this.priority;
		}

		public virtual void setPriority(int number)
		{
			this.priority = number;
		}

		public virtual long getTimestamp()
		{
			return this.timestamp;
		}

		public virtual void setTimestamp(long l)
		{
			this.timestamp = l;
		}

		public virtual string getJMSTypeField()
		{
			return this.jmsType;
		}

		public virtual void setJMSTypeField(string fieldName)
		{
			this.jmsType = fieldName;
		}

		public virtual long getJMSExpirationField()
		{
			return this.expiration;
		}

		public virtual void setJMSExpirationField(long l)
		{
			this.expiration = l;
		}

		public virtual bool getPersistent()
		{
			return this.persistent;
		}

		public virtual void setPersistent(bool b)
		{
			this.persistent = b;
		}

		public virtual string getReplyString()
		{
			return this.replyString;
		}

		public virtual void setReplyString(string str)
		{
			// Clearing replyTopic makes getReplyTopic rebuild it from the new string.
			this.replyString = str;
			this.replyTopic = null;
		}

		public virtual Topic getReplyTopic()
		{
			// Built on demand with the validating constructor, so a reply string that starts with
			// the temporary prefix makes TopicImpl throw at this point.
			if (this.replyTopic == null && this.replyString != null)
			{
				this.replyTopic = new TopicImpl(this.replyString);
			}
			return this.replyTopic;
		}

		public virtual void setReplyTopic(Topic r)
		{
			// The cast requires a TopicImpl. The stored string comes from toStringInternal, the
			// full name, not from toString.
			this.replyTopic = (TopicImpl)r;
			this.replyString = r == null ? null : this.replyTopic.toStringInternal();
		}

		public virtual string getTopicString()
		{
			return this.topicString;
		}

		public virtual void setTopicString(string str)
		{
			this.topicString = str;
			this.topic = null;
		}

		public virtual Topic getTopic()
		{
			if (this.topic == null && this.topicString != null)
			{
				this.topic = new TopicImpl(this.topicString);
			}
			return this.topic;
		}

		public virtual void setTopic(Topic t)
		{
			// Same pairing as setReplyTopic: the cast needs a TopicImpl, and the string is the
			// internal full name.
			this.topic = (TopicImpl)t;
			this.topicString = t == null ? null : this.topic.toStringInternal();
		}
	}
}
