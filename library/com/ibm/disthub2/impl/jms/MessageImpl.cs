/*
 * Wraps a client-side message in the JMS Message API, keeping headers in the inherited client
 * message and properties in a local dictionary. The static construct methods pick a body subclass
 * from a numeric type code: either the body field of a decoded message handle or a caller-supplied
 * id. Received messages arrive through the handle constructor with body and properties read-only;
 * those built with the default constructor start writable. Every property setter updates the
 * dictionary and then pushes the whole dictionary back through setProperties. Every getter loads
 * it lazily through getProperties when the field is null.
 */
namespace com.ibm.disthub2.impl.jms
{
	using ikvm.extensions;
	using com.ibm.disthub2.impl.client;
	using com.ibm.disthub2.impl.formats;

	/// <summary>
	/// Carries JMS header, property and acknowledgement behaviour for a message bound to a session
	/// and a consumer. Tracing is written around each method. Each debug call is guarded by debugIt
	/// with one of the level constants, so argument objects are only built when that level is
	/// enabled.
	/// </summary>
	[System.Serializable]
	public class MessageImpl : com.ibm.disthub2.impl.client.MessageImpl, javax.jms.Message, java.io.Serializable.__Interface, com.ibm.disthub2.spi.ClientLogConstants, com.ibm.disthub2.spi.ClientExceptionConstants, System.Runtime.Serialization.ISerializable
	{
		[global::System.Runtime.CompilerServices.SpecialName] public static void vy() { }
		/// <summary>
		/// Levels passed to debugIt: warnings, method entry and method exit.
		/// </summary>
		private const int DEBUG_WARNING = 16;
		private const int DEBUG_ENTRY = 32;
		private const int DEBUG_EXIT = 64;

		/// <summary>
		/// Reason codes handed to ExceptionBuilder.buildReasonString to produce the text of the
		/// exceptions thrown below.
		/// </summary>
		private const int eo_bad_delivery_mode = -1305206872;
		private const int eo_bad_priority = -522107999;
		private const int eo_properties_read_only = 2144856379;
		private const int eo_param_not_primitive_object = -1603263993;
		private const int eo_invalid_message_id = -297750435;
		private const int eo_bad_destination_type = -597439962;
		private const int eo_unable_to_convert_to = 1967595332;

		/// <summary>
		/// MESSAGE_BODY_FIELD is the field whose choice is read from a decoded handle. The *_BODY
		/// values are the choice codes both construct overloads map to subclasses; any other code
		/// gives a plain MessageImpl.
		/// </summary>
		private const int MESSAGE_BODY_FIELD = 157;
		private const int OBJECT_BODY = 2;
		private const int BYTES_BODY = 3;
		private const int TEXT_BODY = 4;
		private const int STREAM_BODY = 5;
		private const int MAP_BODY = 6;

		/// <summary>
		/// One shared tracer for all instances, tagged with the class name.
		/// </summary>
		private static readonly com.ibm.disthub2.impl.client.DebugObject debug = new com.ibm.disthub2.impl.client.DebugObject("MessageImpl");

		/// <summary>
		/// Set by setSession and read only by acknowledge. When null, acknowledge does no release.
		/// </summary>
		private SessionImpl session;
		private MessageConsumerImpl consumer;

		// When a message has been received from the server, the payload must be
		// copied into local objects. readOnly controls whether these local object
		// can be modified by the client. (This is different from clientAccess.)
		//
		protected internal bool readOnly = false;
		/// <summary>
		/// Guards every set*Property method and setObjectProperty. It is true after the handle
		/// constructor and false after the default constructor; clearProperties is what turns it
		/// off again for a received message.
		/// </summary>
		protected internal bool propertiesReadOnly = false;

		// copied from cursor (3.0 additions):
		internal long expiration = 0;
		/// <summary>
		/// Kept only in this object: setJMSRedelivered and getJMSRedelivered use it, and it is not
		/// passed to the inherited client message.
		/// </summary>
		internal bool redelivered = false;

		// In 3.0, 'props' are represented as a Dictionary and we let the 'client'
		// representation object always contain the canonical data for the properties.
		// Any conversion between the Dictionary and client format is the responsibility
		// of the sub-class of MessageImpl.
		//
		internal java.util.Dictionary props;
		/// <summary>
		/// Cached JMS message ID string. It is filled lazily by getJMSMessageID or directly by
		/// setJMSMessageID, and once set it is returned unchanged.
		/// </summary>
		internal string messageId;
		/// <summary>
		/// Starts true; only setDisposable changes it and getDisposable reports it.
		/// </summary>
		internal bool isDisposable = true;

		/// <summary>
		/// Stores the owning session so acknowledge can check its transacted flag and acknowledge
		/// mode.
		/// </summary>
		internal virtual void setSession(SessionImpl s)
		{
			if (debug.debugIt(DEBUG_ENTRY))
				debug.debug(-165922073994779L, "setSession", s);
			session = s;
			if (debug.debugIt(DEBUG_EXIT))
				debug.debug(-142394261359015L, "setSession");
		}

		/// <summary>
		/// Creates an outgoing message: an empty Hashtable for properties and both read-only flags
		/// cleared, so headers, properties and body can all be written.
		/// </summary>
		public MessageImpl() : base()
		{
			if (debug.debugIt(DEBUG_ENTRY))
				debug.debug(-165922073994779L, "MessageImpl");
			readOnly = false;
			propertiesReadOnly = false;
			props = new java.util.Hashtable();
			if (debug.debugIt(DEBUG_EXIT))
				debug.debug(-142394261359015L, "MessageImpl");
		}

		/// <summary>
		/// Builds the right subclass for a message decoded from the wire by reading the body choice
		/// from the handle. For example, a choice of 5 gives a StreamMessageImpl and 0 gives a
		/// plain MessageImpl. Each branch uses the handle constructor, so the result is read-only.
		/// </summary>
		public static MessageImpl construct(MessageHandle mh, ConnectionImpl ci)
		{
			if (debug.debugIt(DEBUG_ENTRY))
				debug.debug(-165922073994779L, "construct", mh, ci);
			MessageImpl msg;
			// getChoice reports which body variant the handle holds; the codes match the *_BODY
			// constants.
			switch (mh.getChoice(MESSAGE_BODY_FIELD))
			{
				case OBJECT_BODY:
					msg = new ObjectMessageImpl(mh, ci);
					break;
				case BYTES_BODY:
					msg = new BytesMessageImpl(mh, ci);
					break;
				case TEXT_BODY:
					msg = new TextMessageImpl(mh, ci);
					break;
				case STREAM_BODY:
					msg = new StreamMessageImpl(mh, ci);
					break;
				case MAP_BODY:
					msg = new MapMessageImpl(mh, ci);
					break;
				// Unknown or absent body kinds fall back to a header-and-properties-only message
				// rather than failing.
				default:
					msg = new MessageImpl(mh, ci);
					break;
			}
			if (debug.debugIt(DEBUG_EXIT))
				debug.debug(-142394261359015L, "construct", msg);
			return msg;
		}

		internal virtual MessageConsumerImpl getConsumer()
		{
			if (debug.debugIt(DEBUG_ENTRY))
				debug.debug(-165922073994779L, "getConsumer");
			if (debug.debugIt(DEBUG_EXIT))
				debug.debug(-142394261359015L, "getConsumer", consumer);
			return consumer;
		}

		/// <summary>
		/// Makes a second message object by encoding the current cursor into a framed byte buffer
		/// and decoding it again. The copy comes back through construct, so it has the same body
		/// subclass and starts read-only. The session, consumer, cached message ID and redelivered
		/// flag are not carried over.
		/// </summary>
		internal virtual MessageImpl duplicate()
		{
			if (debug.debugIt(DEBUG_ENTRY))
				debug.debug(-165922073994779L, "duplicate");
			// For now we duplicate by serializing/deserializing this message.
			//
			byte[] msgbuf = Framing.preFrame(cursor, Framing.overhead(1, null, false), null);
			// Writes the frame header into the buffer reserved by preFrame, using the cursor's
			// interpreter id and schema id so the decoder can pick the matching schema.
			Framing.frameMessage(msgbuf, cursor.getInterpreterId(), cursor.getEncodingSchema().getId(), msgbuf.Length);
			// Decodes the framed bytes into a new handle.
			MessageHandle newmh = com.ibm.disthub2.impl.formats.SchemaRegistry.getMessageHandle(msgbuf, null);
			// The new message is bound to the same connection as this one.
			MessageImpl nm = construct(newmh, (ConnectionImpl) (object) conn);
			if (debug.debugIt(DEBUG_EXIT))
				debug.debug(-142394261359015L, "duplicate", nm);
			return nm;
		}

		internal virtual void setConsumer(MessageConsumerImpl mci)
		{
			if (debug.debugIt(DEBUG_ENTRY))
				debug.debug(-165922073994779L, "setConsumer", mci);
			consumer = mci;
			if (debug.debugIt(DEBUG_EXIT))
				debug.debug(-142394261359015L, "setConsumer");
		}

		/// <summary>
		/// Creates an empty, writable message of the given body kind, using the same codes as
		/// construct(MessageHandle, ConnectionImpl). For example, 4 gives a TextMessageImpl and any
		/// code outside 2 to 6 gives a plain MessageImpl.
		/// </summary>
		public static MessageImpl construct(int typeid)
		{
			if (debug.debugIt(DEBUG_ENTRY))
				debug.debug(-165922073994779L, "construct", new java.lang.Integer(typeid));
			MessageImpl msg;
			switch (typeid)
			{
				case OBJECT_BODY:
					msg = new ObjectMessageImpl();
					break;
				case BYTES_BODY:
					msg = new BytesMessageImpl();
					break;
				case TEXT_BODY:
					msg = new TextMessageImpl();
					break;
				case STREAM_BODY:
					msg = new StreamMessageImpl();
					break;
				case MAP_BODY:
					msg = new MapMessageImpl();
					break;
				default:
					msg = new MessageImpl();
					break;
			}
			if (debug.debugIt(DEBUG_EXIT))
				debug.debug(-142394261359015L, "construct", msg);
			return msg;
		}

		internal virtual void setDisposable(bool d)
		{
			isDisposable = d;
		}

		/// <summary>
		/// Forwards the string to the inherited correlation ID field; no format check is made here.
		/// </summary>
		public virtual void setJMSCorrelationID(string str)
		{
			if (debug.debugIt(DEBUG_ENTRY))
				debug.debug(-165922073994779L, "setJMSCorrelationID", str);
			setCorrelationID(str);
			if (debug.debugIt(DEBUG_EXIT))
				debug.debug(-142394261359015L, "setJMSCorrelationID");
		}

		/// <summary>
		/// Binary serialization is delegated to IKVM's serialization helper, which writes the
		/// object's serializable state. The explicit interface method below forwards to this one so
		/// subclasses can override it.
		/// </summary>
		[System.Security.SecurityCritical]
		protected virtual void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			ikvm.@internal.Serialization.writeObject(this, info);
		}

		void System.Runtime.Serialization.ISerializable.GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			GetObjectData(info, context);
		}

		/// <summary>
		/// Deserialization constructor that restores state through the matching IKVM helper. It
		/// runs no base or default constructor logic, so the props dictionary is only what the
		/// helper restores.
		/// </summary>
		protected MessageImpl(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			ikvm.@internal.Serialization.readObject(this, info);
		}

		/// <summary>
		/// Java serialization substitutes the object returned here, so a SerialMessage wrapping
		/// this message is written instead of the message itself.
		/// </summary>
		public virtual object writeReplace()
		{
			return new SerialMessage(this);
		}

		/// <summary>
		/// Accepts only the two JMS delivery mode constants; any other int throws
		/// JMSInvalidParameterException without tracing an exit.
		/// </summary>
		internal static void validateDeliveryMode(int d)
		{
			if (debug.debugIt(DEBUG_ENTRY))
				debug.debug(-165922073994779L, "validateDeliveryMode", new java.lang.Integer(d));
			if (!((d == javax.jms.DeliveryMode.__Fields.NON_PERSISTENT) || (d == javax.jms.DeliveryMode.__Fields.PERSISTENT)))
			{
				string errstr = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(eo_bad_delivery_mode, null);
				throw new JMSInvalidParameterException(errstr);
			}
		}

		/// <summary>
		/// Enforces the JMS priority range 0 to 9 inclusive. For example, 10 or -1 throws
		/// JMSInvalidParameterException, with the rejected value included in the reason text.
		/// </summary>
		internal static void validatePriority(int p)
		{
			if (debug.debugIt(DEBUG_ENTRY))
				debug.debug(-165922073994779L, "validatePriority", new java.lang.Integer(p));
			if ((p < 0) || (p > 9))
			{
				string errstr = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(eo_bad_priority, new object[]{new java.lang.Integer(p)});
				throw new JMSInvalidParameterException(errstr);
			}
			if (debug.debugIt(DEBUG_EXIT))
				debug.debug(-142394261359015L, "validatePriority");
		}

		public virtual void setJMSPriority(int i)
		{
			if (debug.debugIt(DEBUG_ENTRY))
				debug.debug(-165922073994779L, "setJMSPriority", new java.lang.Integer(i));
			validatePriority(i);
			setPriority(i);
			if (debug.debugIt(DEBUG_EXIT))
				debug.debug(-142394261359015L, "setJMSPriority");
		}

		/// <summary>
		/// Stores the value both in the local expiration field and in the underlying expiration
		/// field; getJMSExpiration reads it back from the underlying field.
		/// </summary>
		public virtual void setJMSExpiration(long l)
		{
			if (debug.debugIt(DEBUG_ENTRY))
				debug.debug(-165922073994779L, "setJMSExpiration", new java.lang.Long(l));
			expiration = l;
			setJMSExpirationField(l);
			if (debug.debugIt(DEBUG_EXIT))
				debug.debug(-142394261359015L, "setJMSExpiration");
		}

		public virtual void setJMSType(string str)
		{
			if (debug.debugIt(DEBUG_ENTRY))
				debug.debug(-165922073994779L, "setJMSType", str);
			setJMSTypeField(str);
			if (debug.debugIt(DEBUG_EXIT))
				debug.debug(-142394261359015L, "setJMSType");
		}

		/// <summary>
		/// Accepts only String and the seven boxed Java primitive wrappers. A null value removes
		/// the key instead of storing null. Any other type throws MessageFormatException and leaves
		/// the dictionary unchanged.
		/// </summary>
		public virtual void setObjectProperty(string str, object obj)
		{
			if (debug.debugIt(DEBUG_ENTRY))
				debug.debug(-165922073994779L, "setObjectProperty", str, obj);
			// The read-only check comes before the type check, so on a received message even an
			// unsupported type reports MessageNotWriteableException.
			if (propertiesReadOnly)
			{
				string errstr = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(eo_properties_read_only, null);
				throw new javax.jms.MessageNotWriteableException(errstr);
			}
			if ((obj is string) || (obj is java.lang.Integer) || (obj is java.lang.Boolean) || (obj is java.lang.Short) || (obj is java.lang.Long) || (obj is java.lang.Byte) || (obj is java.lang.Double) || (obj is java.lang.Float))
				props.put(str, obj);
			else if (obj == null)
				props.remove(str);
			else
			{
				string errstr = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(eo_param_not_primitive_object, new object[]{obj!=null? obj.getClass().toString():"null"});
				throw new javax.jms.MessageFormatException(errstr);
			}
			// Pushes the full dictionary, not just the changed entry, into the client
			// representation after every successful put or remove.
			setProperties(props);
			if (debug.debugIt(DEBUG_EXIT))
				debug.debug(-142394261359015L, "setObjectProperty");
		}

		/// <summary>
		/// Validates first so an invalid mode never reaches the persistent flag. PERSISTENT maps to
		/// true and NON_PERSISTENT to false, and getJMSDeliveryMode maps the flag back.
		/// </summary>
		public virtual void setJMSDeliveryMode(int i)
		{
			if (debug.debugIt(DEBUG_ENTRY))
				debug.debug(-165922073994779L, "setJMSDeliveryMode", new java.lang.Integer(i));
			validateDeliveryMode(i);
			setPersistent(i == javax.jms.DeliveryMode.__Fields.PERSISTENT);
		}

		public virtual void setJMSTimestamp(long l)
		{
			if (debug.debugIt(DEBUG_ENTRY))
				debug.debug(-165922073994779L, "setJMSTimestamp", new java.lang.Long(l));
			setTimestamp(l);
			if (debug.debugIt(DEBUG_EXIT))
				debug.debug(-142394261359015L, "setJMSTimestamp");
		}

		/// <summary>
		/// Sets the underlying timestamp to 0, the value that setJMSTimestamp(0L) would also store.
		/// </summary>
		public virtual void resetJMSTimestamp()
		{
			if (debug.debugIt(DEBUG_ENTRY))
				debug.debug(-165922073994779L, "resetJMSTimestamp");
			setTimestamp(0L);
			if (debug.debugIt(DEBUG_EXIT))
				debug.debug(-142394261359015L, "resetJMSTimestamp");
		}

		internal virtual bool getDisposable()
		{
			return isDisposable;
		}

		public virtual int getJMSPriority()
		{
			if (debug.debugIt(DEBUG_ENTRY))
				debug.debug(-165922073994779L, "getJMSPriority");
			int p = getPriority();
			if (debug.debugIt(DEBUG_EXIT))
				debug.debug(-142394261359015L, "getJMSPriority", new java.lang.Integer(p));
			return p;
		}

		/// <summary>
		/// Compares by reference, so a consumer that is equal but not the same instance does not
		/// match, and a null consumer matches only null.
		/// </summary>
		internal virtual bool isFor(javax.jms.MessageConsumer mc)
		{
			if (debug.debugIt(DEBUG_ENTRY))
				debug.debug(-165922073994779L, "isFor", mc);
			bool result = ReferenceEquals(consumer, mc);
			if (debug.debugIt(DEBUG_EXIT))
				debug.debug(-142394261359015L, "isFor", new java.lang.Boolean(result));
			return result;
		}

		/// <summary>
		/// Hands this message to the consumer set by setConsumer; setConsumer must run before
		/// dispatch.
		/// </summary>
		internal virtual void dispatch()
		{
			if (debug.debugIt(DEBUG_ENTRY))
				debug.debug(-165922073994779L, "dispatch");
			consumer.dispatch(this);
			if (debug.debugIt(DEBUG_EXIT))
				debug.debug(-142394261359015L, "dispatch");
		}

		/// <summary>
		/// Used for messages decoded from a handle: the base class takes the handle and connection,
		/// and both read-only flags are set so the client cannot change a received message until
		/// clearBody or clearProperties.
		/// </summary>
		internal MessageImpl(MessageHandle mh, ConnectionImpl ci) : base(mh, ci)
		{
			if (debug.debugIt(DEBUG_ENTRY))
				debug.debug(-165922073994779L, "MessageImpl", mh);
			readOnly = true;
			propertiesReadOnly = true;
			if (debug.debugIt(DEBUG_EXIT))
				debug.debug(-142394261359015L, "MessageImpl");
		}

		public virtual string getJMSCorrelationID()
		{
			if (debug.debugIt(DEBUG_ENTRY))
				debug.debug(-165922073994779L, "getJMSCorrelationID");
			string correlationId = getCorrelationID();
			if (debug.debugIt(DEBUG_EXIT))
				debug.debug(-142394261359015L, "getJMSCorrelationID", correlationId);
			return correlationId;
		}

		/// <summary>
		/// Builds the ID on first use as "ID:" followed by the decimal numeric message ID and
		/// caches it. For example, a numeric ID of 42 gives "ID:42". Later changes to the numeric
		/// ID are not reflected once cached.
		/// </summary>
		public virtual string getJMSMessageID()
		{
			if (debug.debugIt(DEBUG_ENTRY))
				debug.debug(-165922073994779L, "getJMSMessageID");
			if (messageId == null)
				messageId = "ID:" + java.lang.Long.toString(getMessageID());
			if (debug.debugIt(DEBUG_EXIT))
				debug.debug(-142394261359015L, "getJMSMessageID", messageId);
			return messageId;
		}

		/// <summary>
		/// Requires the "ID:" prefix with an ordinal, case-sensitive match, so "id:42" throws
		/// JMSException. The value is only cached locally and is not written to the numeric message
		/// ID.
		/// </summary>
		public virtual void setJMSMessageID(string jmsMessageID)
		{
			if (debug.debugIt(DEBUG_ENTRY))
				debug.debug(-165922073994779L, "setJMSMessageID", jmsMessageID);
			if (!jmsMessageID.StartsWith("ID:", System.StringComparison.Ordinal))
			{
				string errstr = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(eo_invalid_message_id, new object[]{jmsMessageID});
				throw new javax.jms.JMSException(errstr);
			}
			messageId = jmsMessageID;
			if (debug.debugIt(DEBUG_EXIT))
				debug.debug(-142394261359015L, "setJMSMessageID");
		}

		public virtual long getJMSTimestamp()
		{
			if (debug.debugIt(DEBUG_ENTRY))
				debug.debug(-165922073994779L, "getJMSTimestamp");
			long timestamp = getTimestamp();
			if (debug.debugIt(DEBUG_EXIT))
				debug.debug(-142394261359015L, "getJMSTimestamp", new java.lang.Long(timestamp));
			return timestamp;
		}

		public virtual byte[] getJMSCorrelationIDAsBytes()
		{
			if (debug.debugIt(DEBUG_ENTRY))
				debug.debug(-165922073994779L, "getJMSCorrelationIDAsBytes");
			// Encodes the correlation ID with the platform default charset through the Java String
			// getBytes helper.
			byte[] retval = java.lang.String.instancehelper_getBytes(getJMSCorrelationID());
			if (debug.debugIt(DEBUG_EXIT))
				debug.debug(-142394261359015L, "getJMSCorrelationIDAsBytes");
			return retval;
		}

		public virtual void setJMSCorrelationIDAsBytes(byte[] barr)
		{
			if (debug.debugIt(DEBUG_ENTRY))
				debug.debug(-165922073994779L, "setJMSCorrelationIDAsBytes", barr);
			// Decodes the bytes with the platform default charset, the same charset
			// getJMSCorrelationIDAsBytes uses to encode.
			setCorrelationID(java.lang.String.newhelper(barr));
			if (debug.debugIt(DEBUG_EXIT))
				debug.debug(-142394261359015L, "setJMSCorrelationIDAsBytes");
		}

		/// <summary>
		/// Rebuilds a TopicImpl from the stored reply string on every call; a null reply string
		/// gives null.
		/// </summary>
		public virtual javax.jms.Destination getJMSReplyTo()
		{
			if (debug.debugIt(DEBUG_ENTRY))
				debug.debug(-165922073994779L, "getJMSReplyTo");
			string topicString = getReplyString();
			TopicImpl ti = null;
			if (topicString != null)
			{
				ti = TopicFactory.createTopicImpl(topicString);
				if (conn != null)
				{
					// initTopic is best-effort: an IOException is swallowed and the topic is still
					// returned, possibly without its properties initialised.
					try
					{
						conn.initTopic(ti);
					}
					catch (java.io.IOException)
					{
					}
				}
			}
			if (debug.debugIt(DEBUG_EXIT))
				debug.debug(-142394261359015L, "getJMSReplyTo", ti);
			return ti;
		}

		/// <summary>
		/// A null destination clears the reply string. Only TopicImpl is accepted, stored as its
		/// internal string form; any other Destination type throws InvalidDestinationException.
		/// </summary>
		public virtual void setJMSReplyTo(javax.jms.Destination d)
		{
			if (debug.debugIt(DEBUG_ENTRY))
				debug.debug(-165922073994779L, "setJMSReplyTo", d);
			if (ReferenceEquals(d, null))
				setReplyString(null);
			else if (d is TopicImpl)
				setReplyString(((TopicImpl) d).toStringInternal());
			else
			{
				string errstr = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(eo_bad_destination_type, new object[]{d.getClass().toString()});
				throw new javax.jms.InvalidDestinationException(errstr);
			}
			if (debug.debugIt(DEBUG_EXIT))
				debug.debug(-142394261359015L, "setJMSReplyTo");
		}

		/// <summary>
		/// Returns the cached dest when it already holds a TopicImpl. Otherwise it rebuilds a topic
		/// from the topic string and tries to initialise it through the connection.
		/// </summary>
		public virtual javax.jms.Destination getJMSDestination()
		{
			if (debug.debugIt(DEBUG_ENTRY))
				debug.debug(-165922073994779L, "getJMSDestination");
			if (dest is TopicImpl)
				return (TopicImpl) dest;
			string topicString = getTopicString();
			TopicImpl ti = null;
			if (topicString != null)
			{
				ti = TopicFactory.createTopicImpl(topicString);
				if (conn != null)
				{
					try
					{
						conn.initTopic(ti);
					}
					catch (java.io.IOException)
					{
					}
				}
			}
			// Caches the topic only when initialisation set its properties, so a topic whose
			// initTopic failed or was skipped is rebuilt on the next call.
			if ((ti != null) && ti.propertiesSet)
				dest = ti;
			if (debug.debugIt(DEBUG_EXIT))
				debug.debug(-142394261359015L, "getJMSDestination", ti);
			return ti;
		}

		/// <summary>
		/// Returns the raw topic string without building or initialising a TopicImpl.
		/// </summary>
		internal virtual string getJMSDestinationString()
		{
			if (debug.debugIt(DEBUG_ENTRY))
				debug.debug(-165922073994779L, "getJMSDestinationString");
			string topicString = getTopicString();
			if (debug.debugIt(DEBUG_EXIT))
				debug.debug(-142394261359015L, "getJMSDestinationString", topicString);
			return topicString;
		}

		/// <summary>
		/// Only TopicImpl destinations can be stored; any other type throws
		/// InvalidDestinationException.
		/// </summary>
		public virtual void setJMSDestination(javax.jms.Destination d)
		{
			if (debug.debugIt(DEBUG_ENTRY))
				debug.debug(-165922073994779L, "setJMSDestination", d);
			if (d is TopicImpl)
				setTopic((TopicImpl) d);
			else
			{
				string errstr = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(eo_bad_destination_type, new object[]{d.getClass().toString()});
				throw new javax.jms.InvalidDestinationException(errstr);
			}
			if (debug.debugIt(DEBUG_EXIT))
				debug.debug(-142394261359015L, "setJMSDestination");
		}

		public virtual int getJMSDeliveryMode()
		{
			if (debug.debugIt(DEBUG_ENTRY))
				debug.debug(-165922073994779L, "getJMSDeliveryMode");
			int mode = getPersistent() ? javax.jms.DeliveryMode.__Fields.PERSISTENT : javax.jms.DeliveryMode.__Fields.NON_PERSISTENT;
			if (debug.debugIt(DEBUG_EXIT))
				debug.debug(-142394261359015L, "getJMSDeliveryMode", new java.lang.Integer(mode));
			return mode;
		}

		public virtual bool getJMSRedelivered()
		{
			if (debug.debugIt(DEBUG_ENTRY))
				debug.debug(-165922073994779L, "getJMSRedelivered");
			if (debug.debugIt(DEBUG_EXIT))
				debug.debug(-142394261359015L, "getJMSRedelivered", new java.lang.Boolean(redelivered));
			return redelivered;
		}

		public virtual void setJMSRedelivered(bool b)
		{
			if (debug.debugIt(DEBUG_ENTRY))
				debug.debug(-165922073994779L, "setJMSRedelivered", new java.lang.Boolean(b));
			redelivered = b;
			if (debug.debugIt(DEBUG_EXIT))
				debug.debug(-142394261359015L, "setJMSRedelivered");
		}

		/// <summary>
		/// Returns the value from the underlying expiration field, which setJMSExpiration keeps in
		/// step with the local expiration field.
		/// </summary>
		public virtual long getJMSExpiration()
		{
			if (debug.debugIt(DEBUG_ENTRY))
				debug.debug(-165922073994779L, "getJMSExpiration");
			if (debug.debugIt(DEBUG_EXIT))
				debug.debug(-142394261359015L, "getJMSExpiration", new java.lang.Long(expiration));
			return getJMSExpirationField();
		}

		public virtual string getJMSType()
		{
			if (debug.debugIt(DEBUG_ENTRY))
				debug.debug(-165922073994779L, "getJMSType");
			string jmsType = getJMSTypeField();
			if (debug.debugIt(DEBUG_EXIT))
				debug.debug(-142394261359015L, "getJMSType", jmsType);
			return jmsType;
		}

		/// <summary>
		/// Every typed setter follows the same steps: reject when propertiesReadOnly is set, box
		/// the value in the matching Java wrapper, put it under the name, then push the whole
		/// dictionary through setProperties. A repeated name replaces the earlier value.
		/// </summary>
		public virtual void setBooleanProperty(string str, bool b)
		{
			if (debug.debugIt(DEBUG_ENTRY))
				debug.debug(-165922073994779L, "setBooleanProperty", str, new java.lang.Boolean(b));
			if (propertiesReadOnly)
			{
				string errstr = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(eo_properties_read_only, null);
				throw new javax.jms.MessageNotWriteableException(errstr);
			}
			props.put(str, new java.lang.Boolean(b));
			setProperties(props);
			if (debug.debugIt(DEBUG_EXIT))
				debug.debug(-142394261359015L, "setBooleanProperty");
		}

		public virtual void setByteProperty(string str, byte b)
		{
			// Converting to sbyte and back to byte gives the same bits, so the stored Byte holds
			// the caller's value unchanged.
			sbyte a = (sbyte) b;
			if (debug.debugIt(DEBUG_ENTRY))
				debug.debug(-165922073994779L, "setByteProperty", str, new java.lang.Byte((byte) a));
			if (propertiesReadOnly)
			{
				string errstr = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(eo_properties_read_only, null);
				throw new javax.jms.MessageNotWriteableException(errstr);
			}
			props.put(str, new java.lang.Byte((byte) a));
			setProperties(props);
			if (debug.debugIt(DEBUG_EXIT))
				debug.debug(-142394261359015L, "setByteProperty");
		}

		public virtual void setShortProperty(string str, short s)
		{
			short a = s;
			if (debug.debugIt(DEBUG_ENTRY))
				debug.debug(-165922073994779L, "setShortProperty", str, new java.lang.Short(a));
			if (propertiesReadOnly)
			{
				string errstr = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(eo_properties_read_only, null);
				throw new javax.jms.MessageNotWriteableException(errstr);
			}
			props.put(str, new java.lang.Short(a));
			setProperties(props);
			if (debug.debugIt(DEBUG_EXIT))
				debug.debug(-142394261359015L, "setShortProperty");
		}

		public virtual void setIntProperty(string str, int i)
		{
			if (debug.debugIt(DEBUG_ENTRY))
				debug.debug(-165922073994779L, "setIntProperty", str, new java.lang.Integer(i));
			if (propertiesReadOnly)
			{
				string errstr = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(eo_properties_read_only, null);
				throw new javax.jms.MessageNotWriteableException(errstr);
			}
			props.put(str, new java.lang.Integer(i));
			setProperties(props);
			if (debug.debugIt(DEBUG_EXIT))
				debug.debug(-142394261359015L, "setIntProperty");
		}

		public virtual void setLongProperty(string str, long l)
		{
			if (debug.debugIt(DEBUG_ENTRY))
				debug.debug(-165922073994779L, "setLongProperty", str, new java.lang.Long(l));
			if (propertiesReadOnly)
			{
				string errstr = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(eo_properties_read_only, null);
				throw new javax.jms.MessageNotWriteableException(errstr);
			}
			props.put(str, new java.lang.Long(l));
			setProperties(props);
			if (debug.debugIt(DEBUG_EXIT))
				debug.debug(-142394261359015L, "setLongProperty");
		}

		public virtual void setFloatProperty(string str, float f)
		{
			if (debug.debugIt(DEBUG_ENTRY))
				debug.debug(-165922073994779L, "setFloatProperty", str, new java.lang.Float(f));
			if (propertiesReadOnly)
			{
				string errstr = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(eo_properties_read_only, null);
				throw new javax.jms.MessageNotWriteableException(errstr);
			}
			props.put(str, new java.lang.Float(f));
			setProperties(props);
			if (debug.debugIt(DEBUG_EXIT))
				debug.debug(-142394261359015L, "setFloatProperty");
		}

		public virtual void setDoubleProperty(string str, double d)
		{
			if (debug.debugIt(DEBUG_ENTRY))
				debug.debug(-165922073994779L, "setDoubleProperty", str, new java.lang.Double(d));
			if (propertiesReadOnly)
			{
				string errstr = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(eo_properties_read_only, null);
				throw new javax.jms.MessageNotWriteableException(errstr);
			}
			props.put(str, new java.lang.Double(d));
			setProperties(props);
			if (debug.debugIt(DEBUG_EXIT))
				debug.debug(-142394261359015L, "setDoubleProperty");
		}

		/// <summary>
		/// Unlike the primitive setters, a null string removes the key, so propertyExists reports
		/// false afterwards.
		/// </summary>
		public virtual void setStringProperty(string str1, string str2)
		{
			if (debug.debugIt(DEBUG_ENTRY))
				debug.debug(-165922073994779L, "setStringProperty", str1, str2);
			if (propertiesReadOnly)
			{
				string errstr = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(eo_properties_read_only, null);
				throw new javax.jms.MessageNotWriteableException(errstr);
			}
			if (str2 != null)
				props.put(str1, str2);
			else
				props.remove(str1);
			setProperties(props);
			if (debug.debugIt(DEBUG_EXIT))
				debug.debug(-142394261359015L, "setStringProperty");
		}

		/// <summary>
		/// Releases the message only for a non-transacted session whose acknowledge mode is neither
		/// AUTO_ACKNOWLEDGE nor DUPS_OK_ACKNOWLEDGE, for example CLIENT_ACKNOWLEDGE. All other
		/// cases just write a warning when warning tracing is on.
		/// </summary>
		public virtual void acknowledge()
		{
			if (debug.debugIt(DEBUG_ENTRY))
				debug.debug(-165922073994779L, "acknowledge");
			if ((session != null) && (!session.getTransacted()) && (!(session.getAcknowledgeMode() == javax.jms.Session.__Fields.AUTO_ACKNOWLEDGE)) && (!(session.getAcknowledgeMode() == javax.jms.Session.__Fields.DUPS_OK_ACKNOWLEDGE)))
			{
				try
				{
					// Release needs both the reconnection id from subInfo and vc. If either is
					// null nothing is sent, and an IOException from the release is swallowed, so
					// acknowledge never reports failure.
					if ((subInfo.reconnId != null) && (vc != null))
						conn.release(subInfo.reconnId, vc, true);
				}
				catch (java.io.IOException)
				{
				}
			}
			else
				if (debug.debugIt(DEBUG_WARNING))
					debug.debug(-153415734321212L, "acknowledge", " something is wrong with session settings : \n our mode is " + session.getAcknowledgeMode() + " \n auto mode is " + javax.jms.Session.__Fields.AUTO_ACKNOWLEDGE + " \n dups ok mode is " + javax.jms.Session.__Fields.DUPS_OK_ACKNOWLEDGE + " \n client mode is " + javax.jms.Session.__Fields.CLIENT_ACKNOWLEDGE);
			if (debug.debugIt(DEBUG_EXIT))
				debug.debug(-142394261359015L, "acknowledge");
		}

		/// <summary>
		/// Only clears readOnly so the body can be written again; no body data is removed here.
		/// </summary>
		public override void clearBody()
		{
			if (debug.debugIt(DEBUG_ENTRY))
				debug.debug(-165922073994779L, "clearBody");
			readOnly = false;
			if (debug.debugIt(DEBUG_EXIT))
				debug.debug(-142394261359015L, "clearBudy");
		}

		/// <summary>
		/// Looks up the name in the dictionary, loading it from the client representation first if
		/// the field is null.
		/// </summary>
		public virtual bool propertyExists(string str)
		{
			if (debug.debugIt(DEBUG_ENTRY))
				debug.debug(-165922073994779L, "propertyExists", str);
			if (ReferenceEquals(props, null))
				props = getProperties();
			bool exists = ((java.util.Hashtable) props).containsKey(str);
			if (debug.debugIt(DEBUG_EXIT))
				debug.debug(-142394261359015L, "propertyExists", new java.lang.Boolean(exists));
			return exists;
		}

		/// <summary>
		/// Reports the encoded size of the underlying cursor.
		/// </summary>
		public virtual int length()
		{
			if (debug.debugIt(DEBUG_ENTRY))
				debug.debug(-165922073994779L, "length");
			int len = cursor.getEncodedLength(null);
			if (debug.debugIt(DEBUG_EXIT))
				debug.debug(-142394261359015L, "length", new java.lang.Integer(len));
			return len;
		}

		/// <summary>
		/// The base properties are cleared first, then a fresh empty dictionary replaces the old
		/// one and writes are allowed again. This is what makes a received message's properties
		/// writable.
		/// </summary>
		public override void clearProperties()
		{
			if (debug.debugIt(DEBUG_ENTRY))
				debug.debug(-165922073994779L, "clearProperties");
			base.clearProperties();
			props = new java.util.Hashtable();
			propertiesReadOnly = false;
			if (debug.debugIt(DEBUG_EXIT))
				debug.debug(-142394261359015L, "clearProperties");
		}

		/// <summary>
		/// Conversion rules: a stored Boolean is returned as is, a String is parsed with
		/// Boolean.valueOf (so only a case-insensitive "true" gives true), and a missing name gives
		/// false. Any other type throws MessageFormatException.
		/// </summary>
		public virtual bool getBooleanProperty(string str)
		{
			if (debug.debugIt(DEBUG_ENTRY))
				debug.debug(-165922073994779L, "getBooleanProperty", str);
			if (ReferenceEquals(props, null))
				props = getProperties();
			object obj = props.get(str);
			java.lang.Boolean booleanValue;
			if (obj == null)
				// per JMS spec, interpret NULL as false ...
				booleanValue = java.lang.Boolean.valueOf(null);
			else if (obj is string)
				booleanValue = java.lang.Boolean.valueOf((string) obj);
			else if (obj is java.lang.Boolean)
				booleanValue = (java.lang.Boolean) obj;
			else
			{
				string errstr = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(eo_unable_to_convert_to, new object[]{"boolean", obj.getClass().toString()});
				throw new javax.jms.MessageFormatException(errstr);
			}
			if (debug.debugIt(DEBUG_EXIT))
				debug.debug(-142394261359015L, "getShortProperty", booleanValue);
			return booleanValue.booleanValue();
		}

		/// <summary>
		/// Accepts a stored Byte or a String parsed by Byte.valueOf. A missing name passes null to
		/// Byte.valueOf, whose parse throws NumberFormatException for null. Any other type throws
		/// MessageFormatException.
		/// </summary>
		public virtual byte getByteProperty(string str)
		{
			if (debug.debugIt(DEBUG_ENTRY))
				debug.debug(-165922073994779L, "getByteProperty", str);
			if (ReferenceEquals(props, null))
				props = getProperties();
			object obj = props.get(str);
			java.lang.Byte byteValue;
			if (obj == null)
				byteValue = java.lang.Byte.valueOf(null);
			else if (obj is string)
				byteValue = java.lang.Byte.valueOf((string) obj);
			else if (obj is java.lang.Byte)
				byteValue = (java.lang.Byte) obj;
			else
			{
				string errstr = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(eo_unable_to_convert_to, new object[]{"byte", obj.getClass().toString()});
				throw new javax.jms.MessageFormatException(errstr);
			}
			if (debug.debugIt(DEBUG_EXIT))
				debug.debug(-142394261359015L, "getShortProperty", byteValue);
			return byteValue.byteValue();
		}

		public virtual short getShortProperty(string str)
		{
			if (debug.debugIt(DEBUG_ENTRY))
				debug.debug(-165922073994779L, "getShortProperty", str);
			if (ReferenceEquals(props, null))
				props = getProperties();
			// Widening rules: Short is returned directly and Byte is sign-extended through sbyte,
			// so a stored byte 255 reads back as -1. Strings are parsed; a missing name makes the
			// parse throw NumberFormatException. Wider types such as Integer are rejected with
			// MessageFormatException.
			object obj = props.get(str);
			short shortValue;
			if (obj == null)
				shortValue = java.lang.Short.valueOf(null).shortValue();
			else if (obj is string)
				shortValue = java.lang.Short.valueOf((string) obj).shortValue();
			else if (obj is java.lang.Short)
				shortValue = ((java.lang.Short) obj).shortValue();
			else if (obj is java.lang.Byte)
				shortValue = (sbyte) ((java.lang.Byte) obj).byteValue();
			else
			{
				string errstr = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(eo_unable_to_convert_to, new object[]{"short", obj.getClass().toString()});
				throw new javax.jms.MessageFormatException(errstr);
			}
			if (debug.debugIt(DEBUG_EXIT))
				debug.debug(-142394261359015L, "getShortProperty", new java.lang.Short(shortValue));
			return shortValue;
		}

		public virtual int getIntProperty(string str)
		{
			if (debug.debugIt(DEBUG_ENTRY))
				debug.debug(-165922073994779L, "getIntProperty", str);
			if (ReferenceEquals(props, null))
				props = getProperties();
			object obj = props.get(str);
			int intValue;
			// Accepts Integer, or widens Short and Byte; Byte is sign-extended, so 200 stored as a
			// byte reads as -56. Strings are parsed with Integer.valueOf, and a missing name
			// throws NumberFormatException. Long, Float, Double and Boolean throw
			// MessageFormatException.
			if (obj == null)
				intValue = java.lang.Integer.valueOf(null).intValue();
			else if (obj is string)
				intValue = java.lang.Integer.valueOf((string) obj).intValue();
			else if (obj is java.lang.Integer)
				intValue = ((java.lang.Integer) obj).intValue();
			else if (obj is java.lang.Short)
				intValue = ((java.lang.Short) obj).shortValue();
			else if (obj is java.lang.Byte)
				intValue = (sbyte) ((java.lang.Byte) obj).byteValue();
			else
			{
				string errstr = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(eo_unable_to_convert_to, new object[]{"int", obj.getClass().toString()});
				throw new javax.jms.MessageFormatException(errstr);
			}
			if (debug.debugIt(DEBUG_EXIT))
				debug.debug(-142394261359015L, "getIntProperty", new java.lang.Integer(intValue));
			return intValue;
		}

		public virtual long getLongProperty(string str)
		{
			if (debug.debugIt(DEBUG_ENTRY))
				debug.debug(-165922073994779L, "getLongProperty", str);
			if (ReferenceEquals(props, null))
				props = getProperties();
			object obj = props.get(str);
			long longValue;
			// Accepts Long, or widens Integer, Short and Byte, with Byte sign-extended as in
			// getIntProperty. Strings are parsed, and a missing name makes the parse throw
			// NumberFormatException. Floating and boolean values throw MessageFormatException.
			if (obj == null)
				longValue = java.lang.Long.valueOf(null).longValue();
			else if (obj is string)
				longValue = java.lang.Long.valueOf((string) obj).longValue();
			else if (obj is java.lang.Long)
				longValue = ((java.lang.Long) obj).longValue();
			else if (obj is java.lang.Integer)
				longValue = ((java.lang.Integer) obj).intValue();
			else if (obj is java.lang.Short)
				longValue = ((java.lang.Short) obj).shortValue();
			else if (obj is java.lang.Byte)
				longValue = (sbyte) ((java.lang.Byte) obj).byteValue();
			else
			{
				string errstr = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(eo_unable_to_convert_to, new object[]{"long", obj.getClass().toString()});
				throw new javax.jms.MessageFormatException(errstr);
			}
			if (debug.debugIt(DEBUG_EXIT))
				debug.debug(-142394261359015L, "getLongProperty", new java.lang.Long(longValue));
			return longValue;
		}

		public virtual float getFloatProperty(string str)
		{
			if (debug.debugIt(DEBUG_ENTRY))
				debug.debug(-165922073994779L, "getFloatProperty", str);
			if (ReferenceEquals(props, null))
				props = getProperties();
			object obj = props.get(str);
			java.lang.Float floatValue;
			// Accepts only a stored Float or a String parsed by Float.valueOf. A stored Double is
			// not narrowed and throws MessageFormatException.
			if (obj == null)
				floatValue = java.lang.Float.valueOf(null);
			else if (obj is string)
				floatValue = java.lang.Float.valueOf((string) obj);
			else if (obj is java.lang.Float)
				floatValue = (java.lang.Float) obj;
			else
			{
				string errstr = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(eo_unable_to_convert_to, new object[]{"float", obj.getClass().toString()});
				throw new javax.jms.MessageFormatException(errstr);
			}
			if (debug.debugIt(DEBUG_EXIT))
				debug.debug(-142394261359015L, "getFloatProperty", floatValue);
			return floatValue.floatValue();
		}

		public virtual double getDoubleProperty(string str)
		{
			if (debug.debugIt(DEBUG_ENTRY))
				debug.debug(-165922073994779L, "getDoubleProperty", str);
			if (ReferenceEquals(props, null))
				props = getProperties();
			object obj = props.get(str);
			java.lang.Double doubleValue;
			// Accepts Double, widens Float through doubleValue, and parses Strings. Integer types
			// are not converted and throw MessageFormatException.
			if (obj == null)
				doubleValue = java.lang.Double.valueOf(null);
			else if (obj is string)
				doubleValue = java.lang.Double.valueOf((string) obj);
			else if (obj is java.lang.Double)
				doubleValue = (java.lang.Double) obj;
			else if (obj is java.lang.Float)
				doubleValue = new java.lang.Double(((java.lang.Float) obj).doubleValue());
			else
			{
				string errstr = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(eo_unable_to_convert_to, new object[]{"double", obj.getClass().toString()});
				throw new javax.jms.MessageFormatException(errstr);
			}
			if (debug.debugIt(DEBUG_EXIT))
				debug.debug(-142394261359015L, "getDoubleProperty", doubleValue);
			return doubleValue.doubleValue();
		}

		public virtual string getStringProperty(string str)
		{
			if (debug.debugIt(DEBUG_ENTRY))
				debug.debug(-165922073994779L, "getStringProperty", str);
			if (ReferenceEquals(props, null))
				props = getProperties();
			object obj = props.get(str);
			string stringValue = null;
			// Any stored value is returned as its ToString form, so an Integer 7 reads as "7"; a
			// missing name gives null, with no exception.
			if (obj != null)
				stringValue = obj.ToString();
			if (debug.debugIt(DEBUG_EXIT))
				debug.debug(-142394261359015L, "getStringProperty", stringValue);
			return stringValue;
		}

		public virtual object getObjectProperty(string str)
		{
			if (debug.debugIt(DEBUG_ENTRY))
				debug.debug(-165922073994779L, "getObjectProperty", str);
			if (ReferenceEquals(props, null))
				props = getProperties();
			// Returns the stored wrapper object itself, or null when the name is absent.
			object retval = props.get(str);
			if (debug.debugIt(DEBUG_EXIT))
				debug.debug(-142394261359015L, "getObjectProperty", retval);
			return retval;
		}

		public virtual java.util.Enumeration getPropertyNames()
		{
			if (debug.debugIt(DEBUG_ENTRY))
				debug.debug(-165922073994779L, "getPropertyNames");
			if (ReferenceEquals(props, null))
				props = getProperties();
			// Enumerates the keys of the current dictionary, which reflects the last set, remove
			// or clearProperties call.
			java.util.Enumeration @out = props.keys();
			if (debug.debugIt(DEBUG_EXIT))
				debug.debug(-142394261359015L, "getPropertyNames", @out);
			return @out;
		}
	}

}
