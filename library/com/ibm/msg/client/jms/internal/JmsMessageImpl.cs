/*
 * Wraps a provider-specific ProviderMessage behind the javax.jms.Message interface. Each JMS
 * header setter forwards to that message and, once the change is accepted, clears a cached string
 * form. A message is built in one of two ways. From a session, the session supplies the provider
 * factories. From a connection type name plus an existing message, the factories are looked up by
 * type and the other message's headers and properties are copied in. Both constructors call the
 * overridable createProviderMessage, so a subclass decides which ProviderMessage is built and
 * which body type it has.
 */
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.provider;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;
using java.util;

namespace com.ibm.msg.client.jms.@internal
{
	[System.Serializable]
	public partial class JmsMessageImpl : JmsPropertyContextImpl, javax.jms.Message
	{

		private const long serialVersionUID = 5268072332264758613L;

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms.internal/src/com/ibm/msg/client/jms/internal/JmsMessageImpl.java";

		/// <summary>
		/// Values for messageType; the base createProviderMessage sets MESSAGETYPE_NONE and
		/// subclasses pick one of the others.
		/// </summary>
		protected internal const string MESSAGETYPE_NONE = "jms_none";
		protected internal const string MESSAGETYPE_TEXT = "jms_text";
		protected internal const string MESSAGETYPE_OBJECT = "jms_object";
		protected internal const string MESSAGETYPE_MAP = "jms_map";
		protected internal const string MESSAGETYPE_STREAM = "jms_stream";
		protected internal const string MESSAGETYPE_BYTES = "jms_bytes";
		/// <summary>
		/// Not serialized; set only by the session constructor and left null for messages copied by
		/// connection type.
		/// </summary>
		[System.NonSerialized]
		private JmsSessionImpl theSession = null;
		[System.NonSerialized]
		protected internal ProviderMessageFactory providerMessageFactory = null;
		[System.NonSerialized]
		protected internal ProviderJmsFactory providerJmsFactory = null;
		private bool bodyReadOnly = false;
		private bool propertiesReadOnly = false;
		private static Hashtable JMS_IBM_props;

		/// <summary>
		/// Cached string form of the message; every successful setter clears it through
		/// invalidateToStringCache so a changed header is not shown stale.
		/// </summary>
		[System.NonSerialized]
		private string cachedToString = null;
		[Modifiers(Modifiers.Private | Modifiers.Final)]private object cachedToStringLock = new java.lang.Object();

		/// <summary>
		/// Whether the messageBody is Text,Object,Map,Bytes or Stream </summary>
		protected internal string messageType = null;

		/// <summary>
		/// Holds the header values and every setter writes through to it, so it must exist before
		/// any setter runs; both constructors create it before copying or setting anything.
		/// </summary>
		private ProviderMessage providerMessage;
		/// <summary>
		/// Destinations that cannot be stored as a provider URI, from another connection type or
		/// another JMS implementation, are kept here instead; see setJMSDestination.
		/// </summary>
		private javax.jms.Destination jmsDestination = null;
		private javax.jms.Destination jmsReplyTo = null;
		/// <summary>
		/// Connection type this message belongs to; compared with a destination's
		/// XMSC_CONNECTION_TYPE_NAME property to decide how the destination is stored.
		/// </summary>
		private string connectionTypeName = null;
		[System.NonSerialized]
		private Enumeration jmsxPropertyNames;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static Map jmsPropertyValidators;

		/// <summary>
		/// When false, the session constructor checks its argument for null and fails with an
		/// AssertionError.
		/// </summary>
		internal static bool assertionsDisabled;

		/// <summary>
		/// Constructor that creates a message of the given connection type from an existing message. </summary>
		/// @exception javax.jms.JMSException 
		[Throws(new string[] { "javax.jms.JMSException" })]
		public JmsMessageImpl(string connectionType, javax.jms.Message message) 
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "<init>(String,Message)", new object[] { connectionType, message });
			}
			// Without a session the factories must be looked up by connection type, and
			// createProviderMessage below depends on providerMessageFactory being set.
			obtainFactories(connectionType);
			theSession = null;

			try
			{
				// No session exists, so createProviderMessage asks the factory for a message with
				// a null provider session.
				providerMessage = createProviderMessage(null);
			}
			catch (System.Exception caught)
			{
				// Maps the caught exception to java.lang.Exception; a null result means it has no
				// such mapping, and the original is rethrown unchanged.
				Exception e = ByteCodeHelper.MapException<Exception>(caught, ByteCodeHelper.MapFlags.None);
				if (e == null)
				{
					throw;
				}
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "<init>(String,Message)", e);
				}
				// The failure is handed to Trace.ffst with the cause stored under the key
				// "exception" and the JMSException class.
				HashMap _data = new HashMap();
				_data.put("exception", e);
				Trace.ffst(this, "<init>(JmsSessionImpl)", "XJ001002", _data, global::ikvm.@internal.ClassLiteral<javax.jms.JMSException>.Value);
			}
			// Must be assigned before copyMessageState, because setJMSDestination and the reply-to
			// conversion compare against connectionTypeName.
			connectionTypeName = connectionType;
			copyMessageState(message);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "<init>(String,Message)");
			}
		}

		/// <summary>
		/// Abstracted method for the creation of the appropriate provider message subclass.
		/// This method should be called by subclass constructors - which will result in
		/// the overridden createProviderMessage() here being called. In this way the subclass constructor
		/// can pick up the correct ProviderMessage subclass being constructed.
		/// </summary>
		/// @exception java.lang.Exception 
		[Throws(new string[] { "java.lang.Exception" })]
		protected internal virtual ProviderMessage createProviderMessage(JmsSessionImpl session) 
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "createProviderMessage(JmsSessionImpl)", new object[] { session });
			}
			// Subclasses override this method to set their own body type; the base version marks
			// the message as having no body type.
			messageType = MESSAGETYPE_NONE;

			ProviderMessage result;
			// With a session the factory gets that session's provider session; without one it gets
			// null.
			if (session != null)
			{
				result = providerMessageFactory.createMessage(session.getProviderSession());
			}
			else
			{
				result = providerMessageFactory.createMessage(null);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "createProviderMessage(JmsSessionImpl)", result);
			}
			return result;
		}

		/// <summary>
		/// Obtain the ProviderMessageFactory </summary>
		/// @exception JMSException 
		[Throws(new string[] { "javax.jms.JMSException" })]
		private ProviderMessageFactory obtainFactories(string theConnectionType) 
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "obtainFactories(String)", new object[] { theConnectionType });
			}
			// Factories are fetched once; while providerMessageFactory is non-null the method
			// returns it without a lookup, whatever connection type is passed.
			if (providerMessageFactory == null)
			{
				try
				{
					// Both factories come from the same factory factory instance, so the message
					// factory and the JMS factory belong to the same connection type.
					JmsFactoryFactoryImpl factoryFactory = (JmsFactoryFactoryImpl)JmsFactoryFactory.getInstance(theConnectionType);
					providerMessageFactory = factoryFactory.getProviderMessageFactory();
					providerJmsFactory = factoryFactory.getProviderFactoryFactory().getJmsFactory();
				}
				catch (System.Exception caught)
				{
					Exception e = ByteCodeHelper.MapException<Exception>(caught, ByteCodeHelper.MapFlags.None);
					if (e == null)
					{
						throw;
					}
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "obtainFactories(String)", e);
					}
					HashMap _data = new HashMap();
					_data.put("exception", e);
					Trace.ffst(this, "obtainFactories(String)", "XJ001001", _data, global::ikvm.@internal.ClassLiteral<javax.jms.JMSException>.Value);
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "obtainFactories(String)", providerMessageFactory);
			}
			return providerMessageFactory;
		}

		/// <summary>
		/// Copy the passed message's JMS headers and properties into this class.
		/// This will be a copy of the message that was passed. This method is
		/// used solely when creating a new message based upon an existing
		/// message.  The message body is not copied in the case of a newly
		/// created message.
		/// </summary>
		/// @exception JMSException 
		[Throws(new string[] { "javax.jms.JMSException" })]
		private void copyMessageState(javax.jms.Message message) 
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "copyMessageState(Message)", new object[] { message });
			}
			// A null source copies nothing and leaves every header at its default.
			if (message == null)
			{
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "copyMessageState(Message)", (object)1);
				}
				return;
			}
			// Headers are copied through this class's own setters, so their checks apply: a source
			// delivery mode other than 1 or 2 throws JMSCC0005 and ends the copy.
			setJMSCorrelationID(message.getJMSCorrelationID());
			setJMSType(message.getJMSType());
			setJMSDeliveryMode(message.getJMSDeliveryMode());
			setJMSExpiration(message.getJMSExpiration());
			setJMSPriority(message.getJMSPriority());
			setJMSRedelivered(message.getJMSRedelivered());
			setJMSTimestamp(message.getJMSTimestamp());
			setJMSMessageID(message.getJMSMessageID());
			setJMSDestination(message.getJMSDestination());
			object replyTo = message.getJMSReplyTo();
			// A reply-to from this client's destination class is rebuilt for connectionTypeName by
			// createDestination; any other destination is passed on as given.
			if (replyTo is com.ibm.msg.client.jms.admin.JmsDestinationImpl)
			{
				replyTo = createDestination(connectionTypeName, (com.ibm.msg.client.jms.admin.JmsDestinationImpl)replyTo);
			}
			javax.jms.Destination destination;
			// An object that is not a javax.jms.Destination raises IncompatibleClassChangeError;
			// null passes through as no reply-to.
			if (replyTo != null)
			{
				destination = replyTo as javax.jms.Destination;
				if (destination == null)
				{
					throw new IncompatibleClassChangeError();
				}
			}
			else
			{
				destination = null;
			}
			setJMSReplyTo(destination);
			Enumeration enumeration = message.getPropertyNames();
			// A null enumeration is treated as a message with no properties.
			while (enumeration != null && enumeration.hasMoreElements())
			{
				string propertyName = (string)enumeration.nextElement();
				object value = message.getObjectProperty(propertyName);
				// Each property is set on its own and a failure is only traced, so one rejected
				// property does not stop the rest; the body is never copied.
				try
				{
					setObjectProperty(propertyName, value);
				}
				catch (System.Exception caught)
				{
					Exception e = ByteCodeHelper.MapException<Exception>(caught, ByteCodeHelper.MapFlags.None);
					if (e == null)
					{
						throw;
					}
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "copyMessageState(Message)", e);
					}
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "copyMessageState(Message)", (object)2);
			}
		}

		/// <summary>
		/// Constructor for sending a message. </summary>
		/// @exception JMSException 
		[Throws(new string[] { "javax.jms.JMSException" })]
		public JmsMessageImpl(JmsSessionImpl session) 
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "<init>(JmsSessionImpl)", new object[] { session });
			}
			if (!assertionsDisabled && session == null)
			{
				string text = Trace.ffstAssertion(this, "<init>(JmsSessionImpl)", "XJ001004", new object[]
                {
                    new StringBuilder().append("connectionTypeName=>").append(connectionTypeName).toString()
                });
				throw new AssertionError(text);
			}
			// Factories come straight from the session, so no connection-type lookup through
			// obtainFactories is needed here.
			providerMessageFactory = session.getMessageFactory();
			providerJmsFactory = session.getJmsFactory();
			theSession = session;

			try
			{
				// Passing the session lets the factory build the message for that session's
				// provider session.
				providerMessage = createProviderMessage(session);
			}
			catch (System.Exception caught)
			{
				Exception e = ByteCodeHelper.MapException<Exception>(caught, ByteCodeHelper.MapFlags.None);
				if (e == null)
				{
					throw;
				}
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "<init>(JmsSessionImpl)", e);
				}
				HashMap _data = new HashMap();
				_data.put("exception", e);
				Trace.ffst(this, "<init>(JmsSessionImpl)", "XJ001002", _data, global::ikvm.@internal.ClassLiteral<javax.jms.JMSException>.Value);
			}
			// The connection type is taken from the session only after the provider message has
			// been created.
			connectionTypeName = session.getConnectionTypeName();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "<init>(JmsSessionImpl)");
			}
		}

		/// <summary>
		/// Set the correlation identifier </summary>
		/// @exception javax.jms.JMSException 
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setJMSCorrelationID(string correl) 
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "setJMSCorrelationID(String)", "setter", correl);
			}
			// Writes straight to the provider message, then clears the cache so the next string
			// form shows the new value.
			providerMessage.setJMSCorrelationID(correl);
			invalidateToStringCache();
		}

		/// <summary>
		/// Set the message type identifier </summary>
		/// @exception JMSException 
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setJMSType(string jmsType) 
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "setJMSType(String)", "setter", jmsType);
			}
			providerMessage.setJMSType(jmsType);
			invalidateToStringCache();
		}

		/// <summary>
		/// Set the mode by which the message is sent </summary>
		/// @exception JMSException 
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setJMSDeliveryMode(int dm) 
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "setJMSDeliveryMode(int)", new object[] { Integer.valueOf(dm) });
			}
			// Only 1 and 2 are accepted, the javax.jms.DeliveryMode values NON_PERSISTENT and
			// PERSISTENT. For example 3 throws JMSCC0005 with inserts "3" and "JMSDeliveryMode",
			// and the cache is left as it was.
			if (dm == 1 || dm == 2)
			{
				providerMessage.setJMSDeliveryMode(dm);
			}
			else
			{
				HashMap _data = new HashMap();
				_data.put("XMSC_INSERT_VALUE", String.valueOf(dm));
				_data.put("XMSC_INSERT_NAME", "JMSDeliveryMode");
				javax.jms.JMSException ex = (javax.jms.JMSException)JmsErrorUtils.createException("JMSCC0005", _data);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "setJMSDeliveryMode(int)", ex);
				}
				throw ex;
			}
			invalidateToStringCache();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "setJMSDeliveryMode(int)");
			}
		}

		/// <summary>
		/// Set the message expiration </summary>
		/// @exception JMSException 
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setJMSExpiration(long exp) 
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "setJMSExpiration(long)", "setter", Long.valueOf(exp));
			}
			providerMessage.setJMSExpiration(exp);
			invalidateToStringCache();
		}

		/// <summary>
		/// Set the priority for this message. </summary>
		/// @exception JMSException 
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setJMSPriority(int newPriority) 
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "setJMSPriority(int)", new object[] { Integer.valueOf(newPriority) });
			}
			try
			{
				// Range checking is left to the provider message. An IllegalArgumentException from
				// it becomes JMSCC0005 with the cause linked; if 12 were rejected, the insert
				// value would be "12".
				providerMessage.setJMSPriority(newPriority);
				// Inside the try so the cache is cleared only when the provider accepted the
				// value.
				invalidateToStringCache();
			}
			catch (IllegalArgumentException e)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "setJMSPriority(int)", e);
				}
				HashMap _data = new HashMap();
				_data.put("XMSC_INSERT_VALUE", new StringBuilder().append("").append(newPriority).toString());
				_data.put("XMSC_INSERT_NAME", "JMSPriority");
				javax.jms.JMSException ex = (javax.jms.JMSException)JmsErrorUtils.createException("JMSCC0005", _data);
				ex.setLinkedException(e);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "setJMSPriority(int)", ex);
				}
				throw ex;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "setJMSPriority(int)");
			}
		}

		/// <summary>
		/// Set a flag to indicate whether it is possible that the message has
		/// been delivered earlier. </summary>
		/// @exception JMSException 
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setJMSRedelivered(bool redelivered) 
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "setJMSRedelivered(boolean)", "setter", Boolean.valueOf(redelivered));
			}
			providerMessage.setJMSRedelivered(redelivered);
			invalidateToStringCache();
		}

		/// <summary>
		/// Set the message timestamp </summary>
		/// @exception JMSException 
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setJMSTimestamp(long time) 
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "setJMSTimestamp(long)", "setter", Long.valueOf(time));
			}
			providerMessage.setJMSTimestamp(time);
			invalidateToStringCache();
		}

		/// <summary>
		/// Set a client-generated message identifier </summary>
		/// @exception JMSException 
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setJMSMessageID(string newMsgId) 
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "setJMSMessageID(String)", "setter", newMsgId);
			}
			providerMessage.setJMSMessageID(newMsgId);
			invalidateToStringCache();
		}

		/// <summary>
		/// Set the JMSDestination value to be used when the message is sent.
		/// This method can be used to change the value for a message that
		/// has been received. </summary>
		/// @exception JMSException 
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setJMSDestination(javax.jms.Destination destination) 
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "setJMSDestination(Destination)", new object[] { destination });
			}
			// Cleared before choosing a branch, so it happens even when the destination is kept
			// only in this object.
			invalidateToStringCache();
			// Null clears both the provider URI string and the local field.
			if (destination == null)
			{
				providerMessage.setJMSDestinationAsString(null);
				jmsDestination = null;
			}
			else if (destination is com.ibm.msg.client.jms.admin.JmsDestinationImpl)
			{
				com.ibm.msg.client.jms.admin.JmsDestinationImpl cjmsD = (com.ibm.msg.client.jms.admin.JmsDestinationImpl)destination;
				// Same connection type: the provider destination is stored as its URI string, so
				// the value travels inside the provider message itself.
				if (cjmsD.getStringProperty("XMSC_CONNECTION_TYPE_NAME").Equals(connectionTypeName))
				{
					if (Trace.isOn)
					{
						Trace.data(this, "destination is a common client Destination from the same provider as this Message.Storing the ProviderDestination in the ProviderMessage", null);
					}
					ProviderDestination provDestination = JmsDestinationImplProxy.getProviderDestination(cjmsD);
					providerMessage.setJMSDestinationAsString(provDestination.toURI());
				}
				else
				{
					if (Trace.isOn)
					{
						Trace.data(this, "destination is a common client Destination, but is from a different provider to this Message.Storing the Destination in the common client Message", null);
					}
					// Different connection type: the object is kept here, and the provider string
					// is set to null so it does not name a destination of another type.
					jmsDestination = destination;
					providerMessage.setJMSDestinationAsString(null);
				}
			}
			else
			{
				if (Trace.isOn)
				{
					Trace.data(this, "destination is from a non-common client JMS implementation. Storing the Destination in the common client Message", null);
				}
				// Destinations from other JMS implementations have no ProviderDestination, so they
				// are held only as objects in this class.
				jmsDestination = destination;
				providerMessage.setJMSDestinationAsString(null);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "setJMSDestination(Destination)");
			}
		}
	}
}
