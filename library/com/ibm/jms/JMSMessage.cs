/*
 * Wraps a javax.jms.Message delegate and forwards every header, property, acknowledgement and
 * body-clearing call to it, tracing arguments and results whenever Trace.isOn is set. Instances
 * get their delegate through setDelegate, either from the protected constructor or from the static
 * create* factories that build the typed subclasses. The public parameterless constructor throws
 * when assertions are enabled and otherwise leaves the delegate null, so setDelegate must run
 * before any forwarding method. Destinations pass through the nested MQDestinationProxy, and Java
 * serialization is customised by writeObject and readObject using the thirteen fields declared in
 * serialPersistentFields.
 */
using System;
using System.Runtime.Serialization;
using global::System.Runtime.CompilerServices;
using global::java.lang;
using global::java.util;

#pragma warning disable 109

namespace com.ibm.jms
{
	/// <summary>
	/// Implements javax.jms.Message purely by delegation: its only instance field is delegateMsg,
	/// so all message state lives in the wrapped object. It is serializable both the Java way
	/// (java.io.Serializable with writeObject/readObject) and the .NET way (ISerializable plus
	/// [Serializable]), and the .NET members hand off to the Java path.
	/// </summary>
	[global::IKVM.Attributes.Implements(new string[] {
		"javax.jms.Message",
		"java.io.Serializable"
	})]
	[Serializable]
	public class JMSMessage : global::java.lang.Object, global::javax.jms.Message, global::java.io.Serializable.__Interface, ISerializable
	{
		// Runs the class initialiser; callers call it before using the class.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void dn()
		{
		}

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		// Identifier that Java serialization checks against the value recorded in a stream.
		// Changing it makes streams written with the old value fail to deserialize with
		// InvalidClassException.
		internal const long serialVersionUID = -4436266789041169376L;

		// Declares the serialized form as thirteen named, typed fields, filled in by the static
		// constructor. Java serialization writes these fields instead of the class's real fields,
		// so every name that writeObject puts and readObject gets must appear here with a matching
		// type.
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		private static global::java.io.ObjectStreamField[] serialPersistentFields;

		// The wrapped message that receives every forwarded call. It is marked [NonSerialized] and
		// is not among serialPersistentFields, so it is never written; readObject builds a fresh
		// delegate instead of restoring this one.
		[NonSerialized]
		protected internal global::javax.jms.Message delegateMsg;

		// Obsolete public property name kept as a constant for callers; nothing in this class
		// reads it.
		[Obsolete]
		[global::java.lang.DeprecatedAttribute]
		public const string ENCODING_PROPERTY = "JMS_IBM_Encoding";

		// Obsolete public property name kept as a constant for callers; nothing in this class
		// reads it.
		[Obsolete]
		[global::java.lang.DeprecatedAttribute]
		public const string CHARSET_PROPERTY = "JMS_IBM_Character_Set";

		// Placeholder stored in the serialized property table in place of a null property value,
		// because java.util.Hashtable rejects null values. writeObject and readObject spell the
		// same text as a literal rather than using this constant, so all three must stay identical
		// or restored nulls would come back as this string.
		private const string NULL_MARKER = "__JMSMessage$$NULL_MARKER";

		// Set by the static constructor to the negation of desiredAssertionStatus(). The
		// parameterless constructor throws AssertionError only when this is false, which means
		// assertions are enabled for the class.
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal static bool assertionsDisabled;

		// Has an empty body; calling it still makes the runtime run the static constructor first,
		// which sets assertionsDisabled and serialPersistentFields.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void __clinit()
		{
		}

		// Stores the wrapped message with no check, so null is accepted and kept. The forwarding
		// methods dereference delegateMsg directly and need a non-null value by the time they run.
		// The protected constructor calls this virtual method, so an override in a subclass runs
		// while the object is still being constructed.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			163, 131, 103, 150, 135
		})]
		public virtual void setDelegate(global::javax.jms.Message delegateMsg)
		{
			// Trace.data records the incoming value as a setter before the assignment, so the
			// trace shows the new delegate rather than the old one.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.jms.JMSMessage", "setDelegate(Message)", "setter", delegateMsg);
			}
			// Keeps the reference itself, so changes made to the same message through another
			// holder are visible through this wrapper too.
			this.delegateMsg = delegateMsg;
		}

		// Forwards the name and value unchanged; any type or name checks are the delegate's. There
		// is no finally block, so if the delegate throws JMSException the entry trace is written
		// but the exit trace is not. readObject uses this method to restore every entry in the
		// serialized property table.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] {
			"javax.jms.JMSException"
		})]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			165, 52, 103, 190, 109, 103, 146
		})]
		public virtual void setObjectProperty(string name, object value)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.jms.JMSMessage", "setObjectProperty(String,Object)", new object[]
				{
					name,
					value
				});
			}
			// The delegate call happens between the entry and exit traces, so those two traces
			// bracket exactly the work done by the delegate.
			delegateMsg.setObjectProperty(name, value);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSMessage", "setObjectProperty(String,Object)");
			}
		}

		// Traced as a setter before forwarding, so the trace shows the attempted value even when
		// the delegate rejects it.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] {
			"javax.jms.JMSException"
		})]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			163, 247, 103, 182, 142
		})]
		public virtual void setJMSCorrelationID(string correlationID)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.jms.JMSMessage", "setJMSCorrelationID(String)", "setter", correlationID);
			}
			delegateMsg.setJMSCorrelationID(correlationID);
		}

		// Byte-array form of the correlation ID. readObject calls it only when the string
		// correlationId field was defaulted in the stream, so the string form takes precedence
		// when both are present.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] {
			"javax.jms.JMSException"
		})]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			164, 26, 103, 182, 142
		})]
		public virtual void setJMSCorrelationIDAsBytes(byte[] correlID)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.jms.JMSMessage", "setJMSCorrelationIDAsBytes(byte [ ])", "setter", correlID);
			}
			delegateMsg.setJMSCorrelationIDAsBytes(correlID);
		}

		// Passes the int straight through; this class does no range check on delivery mode.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] {
			"javax.jms.JMSException"
		})]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			164, 53, 103, 187, 142
		})]
		public virtual void setJMSDeliveryMode(int deliveryMode)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				// Integer.valueOf boxes the value only inside the isOn branch, so with tracing off
				// no boxing happens on this path.
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.jms.JMSMessage", "setJMSDeliveryMode(int)", "setter", global::java.lang.Integer.valueOf(deliveryMode));
			}
			delegateMsg.setJMSDeliveryMode(deliveryMode);
		}

		// Passes the long straight through; expiration semantics and checks belong to the
		// delegate.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] {
			"javax.jms.JMSException"
		})]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			164, 98, 103, 187, 142
		})]
		public virtual void setJMSExpiration(long expiration)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.jms.JMSMessage", "setJMSExpiration(long)", "setter", global::java.lang.Long.valueOf(expiration));
			}
			delegateMsg.setJMSExpiration(expiration);
		}

		// Traces name and boxed value on entry and exit. readObject also uses this method to store
		// the serialized timeToLive field as an ordinary property named "timeToLive", not as a
		// header.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] {
			"javax.jms.JMSException"
		})]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			165, 23, 103, 191, 4, 109,
			103, 146
		})]
		public virtual void setLongProperty(string name, long value)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.jms.JMSMessage", "setLongProperty(String,long)", new object[]
				{
					name,
					global::java.lang.Long.valueOf(value)
				});
			}
			delegateMsg.setLongProperty(name, value);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSMessage", "setLongProperty(String,long)");
			}
		}

		// Passes the priority straight through; this class does not limit the range.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] {
			"javax.jms.JMSException"
		})]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			164, 153, 103, 187, 142
		})]
		public virtual void setJMSPriority(int priority)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.jms.JMSMessage", "setJMSPriority(int)", "setter", global::java.lang.Integer.valueOf(priority));
			}
			delegateMsg.setJMSPriority(priority);
		}

		// The bool travels through an int, num, which is 1 for true and 0 for false; num != 0
		// recovers the same bool for both the trace and the delegate, so true stays true.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] {
			"javax.jms.JMSException"
		})]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			158, 70, 66, 103, 187, 142
		})]
		public virtual void setJMSRedelivered(bool redelivered)
		{
			int num = redelivered ? 1 : 0;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.jms.JMSMessage", "setJMSRedelivered(boolean)", "setter", global::java.lang.Boolean.valueOf(num != 0));
			}
			delegateMsg.setJMSRedelivered(num != 0);
		}

		// Passes the long timestamp straight through, tracing a boxed copy only when tracing is
		// on.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] {
			"javax.jms.JMSException"
		})]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			164, 235, 103, 187, 142
		})]
		public virtual void setJMSTimestamp(long timestamp)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.jms.JMSMessage", "setJMSTimestamp(long)", "setter", global::java.lang.Long.valueOf(timestamp));
			}
			delegateMsg.setJMSTimestamp(timestamp);
		}

		// Forwards the type string unchanged, including null.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] {
			"javax.jms.JMSException"
		})]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			165, 5, 103, 150, 142
		})]
		public virtual void setJMSType(string type)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.jms.JMSMessage", "setJMSType(String)", "setter", type);
			}
			delegateMsg.setJMSType(type);
		}

		// Forwards the message ID unchanged; the delegate decides whether the value is acceptable.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] {
			"javax.jms.JMSException"
		})]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			164, 127, 103, 150, 142
		})]
		public virtual void setJMSMessageID(string id)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.jms.JMSMessage", "setJMSMessageID(String)", "setter", id);
			}
			delegateMsg.setJMSMessageID(id);
		}

		// The trace records the argument as received, but only the result of validateDestination
		// reaches the delegate. If validation throws JMSException, the delegate is never touched
		// and the header keeps its old value.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] {
			"javax.jms.JMSException"
		})]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			164, 74, 103, 214, 103, 142
		})]
		public virtual void setJMSDestination(global::javax.jms.Destination destination)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.jms.JMSMessage", "setJMSDestination(Destination)", "setter", destination);
			}
			// validateDestination forwards to MQDestination.proxyValidateDestination, so the
			// delegate stores whatever object that call returns, which may differ from the
			// argument.
			global::javax.jms.Destination destination2 = MQDestinationProxy.validateDestination(destination);
			delegateMsg.setJMSDestination(destination2);
		}

		// Same flow as setJMSDestination: trace the raw argument, validate it through
		// MQDestinationProxy, then store only the validated result on the delegate.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] {
			"javax.jms.JMSException"
		})]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			164, 212, 103, 182, 135, 142
		})]
		public virtual void setJMSReplyTo(global::javax.jms.Destination replyTo)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.jms.JMSMessage", "setJMSReplyTo(Destination)", "setter", replyTo);
			}
			global::javax.jms.Destination destination = MQDestinationProxy.validateDestination(replyTo);
			delegateMsg.setJMSReplyTo(destination);
		}

		// Returns the delegate's own enumeration, fetched before tracing so the traced value is
		// the one returned. writeObject walks this enumeration and calls getObjectProperty for
		// each name to build the serialized properties table.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] {
			"javax.jms.JMSException"
		})]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			163, 6, 108, 103, 150
		})]
		[global::IKVM.Attributes.Signature("()Ljava/util/Enumeration<*>;")]
		public virtual global::java.util.Enumeration getPropertyNames()
		{
			global::java.util.Enumeration propertyNames = delegateMsg.getPropertyNames();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.jms.JMSMessage", "getPropertyNames()", "getter", propertyNames);
			}
			return propertyNames;
		}

		// Entry trace records the name, exit trace records the returned object. writeObject relies
		// on this method both to read each property value and, for "timeToLive", to decide whether
		// to write that field at all, based on whether the result is null.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] {
			"javax.jms.JMSException"
		})]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			162, 243, 103, 186, 109, 103, 145
		})]
		public virtual object getObjectProperty(string name)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.jms.JMSMessage", "getObjectProperty(String)", new object[]
				{
					name
				});
			}
			object objectProperty = delegateMsg.getObjectProperty(name);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSMessage", "getObjectProperty(String)", objectProperty);
			}
			return objectProperty;
		}

		// Fetches the value first and traces it afterwards, so the trace shows exactly what the
		// caller receives.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] {
			"javax.jms.JMSException"
		})]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			161, 192, 108, 103, 150
		})]
		public virtual string getJMSCorrelationID()
		{
			string jMSCorrelationID = delegateMsg.getJMSCorrelationID();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.jms.JMSMessage", "getJMSCorrelationID()", "getter", jMSCorrelationID);
			}
			return jMSCorrelationID;
		}

		// Returns the delegate's array as given, with no copy made here. writeObject stores this
		// value in nativeCorrelId alongside the string correlationId.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] {
			"javax.jms.JMSException"
		})]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			161, 210, 108, 103, 182
		})]
		public virtual byte[] getJMSCorrelationIDAsBytes()
		{
			byte[] jMSCorrelationIDAsBytes = delegateMsg.getJMSCorrelationIDAsBytes();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.jms.JMSMessage", "getJMSCorrelationIDAsBytes()", "getter", jMSCorrelationIDAsBytes);
			}
			return jMSCorrelationIDAsBytes;
		}

		// Returns the delegate's delivery mode unchanged; boxing for the trace happens only when
		// tracing is on.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] {
			"javax.jms.JMSException"
		})]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			161, 226, 108, 103, 187
		})]
		public virtual int getJMSDeliveryMode()
		{
			int jMSDeliveryMode = delegateMsg.getJMSDeliveryMode();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.jms.JMSMessage", "getJMSDeliveryMode()", "getter", global::java.lang.Integer.valueOf(jMSDeliveryMode));
			}
			return jMSDeliveryMode;
		}

		// Returns the delegate's expiration unchanged.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] {
			"javax.jms.JMSException"
		})]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			162, 48, 108, 103, 187
		})]
		public virtual long getJMSExpiration()
		{
			long jMSExpiration = delegateMsg.getJMSExpiration();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.jms.JMSMessage", "getJMSExpiration()", "getter", global::java.lang.Long.valueOf(jMSExpiration));
			}
			return jMSExpiration;
		}

		// Traced with entry and exit; the exit trace records the boxed result. writeObject calls
		// this for "timeToLive" only after getObjectProperty has returned a non-null value for
		// that name.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] {
			"javax.jms.JMSException"
		})]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			162, 213, 103, 154, 109, 103, 182
		})]
		public virtual long getLongProperty(string name)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.jms.JMSMessage", "getLongProperty(String)", new object[]
				{
					name
				});
			}
			long longProperty = delegateMsg.getLongProperty(name);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSMessage", "getLongProperty(String)", global::java.lang.Long.valueOf(longProperty));
			}
			return longProperty;
		}

		// Returns the delegate's priority unchanged.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] {
			"javax.jms.JMSException"
		})]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			162, 107, 108, 103, 187
		})]
		public virtual int getJMSPriority()
		{
			int jMSPriority = delegateMsg.getJMSPriority();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.jms.JMSMessage", "getJMSPriority()", "getter", global::java.lang.Integer.valueOf(jMSPriority));
			}
			return jMSPriority;
		}

		// Uses the same bool-to-int round trip as setJMSRedelivered: num is 1 or 0, and num != 0
		// gives back the delegate's value unchanged.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] {
			"javax.jms.JMSException"
		})]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			162, 129, 108, 103, 187
		})]
		public virtual bool getJMSRedelivered()
		{
			int num = delegateMsg.getJMSRedelivered() ? 1 : 0;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.jms.JMSMessage", "getJMSRedelivered()", "getter", global::java.lang.Boolean.valueOf(num != 0));
			}
			return num != 0;
		}

		// Returns the delegate's timestamp unchanged.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] {
			"javax.jms.JMSException"
		})]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			162, 178, 108, 103, 187
		})]
		public virtual long getJMSTimestamp()
		{
			long jMSTimestamp = delegateMsg.getJMSTimestamp();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.jms.JMSMessage", "getJMSTimestamp()", "getter", global::java.lang.Long.valueOf(jMSTimestamp));
			}
			return jMSTimestamp;
		}

		// Returns the delegate's type string, which may be null.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] {
			"javax.jms.JMSException"
		})]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			162, 194, 108, 103, 150
		})]
		public virtual string getJMSType()
		{
			string jMSType = delegateMsg.getJMSType();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.jms.JMSMessage", "getJMSType()", "getter", jMSType);
			}
			return jMSType;
		}

		// Returns the delegate's message ID, which may be null.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] {
			"javax.jms.JMSException"
		})]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			162, 86, 108, 103, 150
		})]
		public virtual string getJMSMessageID()
		{
			string jMSMessageID = delegateMsg.getJMSMessageID();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.jms.JMSMessage", "getJMSMessageID()", "getter", jMSMessageID);
			}
			return jMSMessageID;
		}

		// Reads the delegate's destination and rewraps temporary destinations through
		// MQDestinationProxy before returning them, while other destinations pass through
		// untouched. Unlike getJMSReplyTo, this method uses entry and exit traces, so the exit
		// trace shows the converted object.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] {
			"javax.jms.JMSException"
		})]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			162, 0, 103, 176, 98, 140, 109, 113,
			98, 109, 177, 103, 145
		})]
		public virtual global::javax.jms.Destination getJMSDestination()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.jms.JMSMessage", "getJMSDestination()");
			}
			object obj = delegateMsg.getJMSDestination();
			// The TemporaryTopic test runs first, so an object implementing both temporary
			// interfaces takes the topic branch. For example, a plain TemporaryQueue fails the
			// first test and passes the second, so createTemporaryQueue wraps it. A null
			// destination fails both `is` tests and is returned as null.
			obj = ((!(obj is global::javax.jms.TemporaryTopic)) ? ((!(obj is global::javax.jms.TemporaryQueue)) ? obj : MQDestinationProxy.createTemporaryQueue((global::javax.jms.TemporaryQueue)obj)) : MQDestinationProxy.createTemporaryTopic((global::javax.jms.TemporaryTopic)obj));
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSMessage", "getJMSDestination()", obj);
			}
			// Both wrapper results are typed as MQ temporary destinations, and the cast to
			// Destination succeeds here as long as those wrapper types implement it.
			return (global::javax.jms.Destination)obj;
		}

		// Applies the same temporary-topic-then-temporary-queue rewrapping as getJMSDestination,
		// but traces only once, as getter data after the conversion.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] {
			"javax.jms.JMSException"
		})]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			162, 145, 108, 109, 113, 98, 109, 177,
			103, 150
		})]
		public virtual global::javax.jms.Destination getJMSReplyTo()
		{
			object obj = delegateMsg.getJMSReplyTo();
			obj = ((!(obj is global::javax.jms.TemporaryTopic)) ? ((!(obj is global::javax.jms.TemporaryQueue)) ? obj : MQDestinationProxy.createTemporaryQueue((global::javax.jms.TemporaryQueue)obj)) : MQDestinationProxy.createTemporaryTopic((global::javax.jms.TemporaryTopic)obj));
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.jms.JMSMessage", "getJMSReplyTo()", "getter", obj);
			}
			return (global::javax.jms.Destination)obj;
		}

		// Routes the argument through setDelegate rather than assigning the field directly, so the
		// assignment is traced and any override of setDelegate takes effect. createMessage uses
		// this constructor.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			160, 241, 104, 103, 154, 103, 103, 146
		})]
		protected internal JMSMessage(global::javax.jms.Message delegateMsg)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.jms.JMSMessage", "<init>(Message)", new object[]
				{
					delegateMsg
				});
			}
			setDelegate(delegateMsg);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSMessage", "<init>(Message)");
			}
		}

		// Guarded construction path: with assertions enabled it throws, and with them disabled it
		// finishes with delegateMsg still null. In that state, setDelegate must be called before
		// any forwarding method is used.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			160, 229, 104, 103, 144, 119, 103, 146
		})]
		public JMSMessage()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.jms.JMSMessage", "<init>()");
			}
			// assertionsDisabled is false exactly when assertions are on, so that is the case that
			// throws. The exit trace below is then never reached.
			if (!assertionsDisabled)
			{
				throw new AssertionError("Do not call messages default constructor, use javax.jms.Session methods instead");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSMessage", "<init>()");
			}
		}

		// Forwards acknowledgement to the delegate; the exit trace is written only if the delegate
		// returns normally.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] {
			"javax.jms.JMSException"
		})]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			161, 3, 103, 144, 107, 103, 146
		})]
		public virtual void acknowledge()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.jms.JMSMessage", "acknowledge()");
			}
			delegateMsg.acknowledge();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSMessage", "acknowledge()");
			}
		}

		// Forwards to the delegate; the wrapper itself holds no body that would need clearing.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] {
			"javax.jms.JMSException"
		})]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			161, 20, 103, 144, 107, 103, 146
		})]
		public virtual void clearBody()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.jms.JMSMessage", "clearBody()");
			}
			delegateMsg.clearBody();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSMessage", "clearBody()");
			}
		}

		// Forwards to the delegate. Afterwards getPropertyNames, and therefore writeObject's
		// properties table, reflects whatever the delegate has left.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] {
			"javax.jms.JMSException"
		})]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			161, 37, 103, 144, 107, 103, 146
		})]
		public virtual void clearProperties()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.jms.JMSMessage", "clearProperties()");
			}
			delegateMsg.clearProperties();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSMessage", "clearProperties()");
			}
		}

		// The result travels through num as 1 or 0, and num != 0 returns the delegate's bool
		// unchanged while the exit trace records a boxed copy.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] {
			"javax.jms.JMSException"
		})]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			161, 60, 103, 186, 109, 103, 182
		})]
		public virtual bool getBooleanProperty(string name)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.jms.JMSMessage", "getBooleanProperty(String)", new object[]
				{
					name
				});
			}
			int num = delegateMsg.getBooleanProperty(name) ? 1 : 0;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSMessage", "getBooleanProperty(String)", global::java.lang.Boolean.valueOf(num != 0));
			}
			return num != 0;
		}

		// The round trip through sbyte and int is lossless in the default unchecked context. For
		// example, 200 becomes -56 as an sbyte, is held as -56 in num, and is cast back to 200 for
		// both the trace and the return value.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] {
			"javax.jms.JMSException"
		})]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			161, 84, 103, 154, 110, 103, 182
		})]
		public virtual byte getByteProperty(string name)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.jms.JMSMessage", "getByteProperty(String)", new object[]
				{
					name
				});
			}
			int num = (sbyte)delegateMsg.getByteProperty(name);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSMessage", "getByteProperty(String)", global::java.lang.Byte.valueOf((byte)num));
			}
			return (byte)num;
		}

		// Returns the stored reference with no check, so it is null for an instance built by the
		// parameterless constructor with assertions off.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			161, 101, 103, 155
		})]
		public virtual global::javax.jms.Message getDelegate()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.jms.JMSMessage", "getDelegate()", "getter", delegateMsg);
			}
			return delegateMsg;
		}

		// Returns the delegate's double unchanged; conversion rules for stored values of other
		// types belong to the delegate.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] {
			"javax.jms.JMSException"
		})]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			161, 119, 103, 186, 110, 103, 182
		})]
		public virtual double getDoubleProperty(string name)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.jms.JMSMessage", "getDoubleProperty(String)", new object[]
				{
					name
				});
			}
			double doubleProperty = delegateMsg.getDoubleProperty(name);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSMessage", "getDoubleProperty(String)", global::java.lang.Double.valueOf(doubleProperty));
			}
			return doubleProperty;
		}

		// Returns the delegate's float unchanged.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] {
			"javax.jms.JMSException"
		})]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			161, 143, 103, 186, 109, 103, 182
		})]
		public virtual float getFloatProperty(string name)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.jms.JMSMessage", "getFloatProperty(String)", new object[]
				{
					name
				});
			}
			float floatProperty = delegateMsg.getFloatProperty(name);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSMessage", "getFloatProperty(String)", global::java.lang.Float.valueOf(floatProperty));
			}
			return floatProperty;
		}

		// Returns the delegate's int unchanged, with the exit trace recording a boxed copy.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] {
			"javax.jms.JMSException"
		})]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			161, 167, 103, 154, 109, 103, 182
		})]
		public virtual int getIntProperty(string name)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.jms.JMSMessage", "getIntProperty(String)", new object[]
				{
					name
				});
			}
			int intProperty = delegateMsg.getIntProperty(name);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSMessage", "getIntProperty(String)", global::java.lang.Integer.valueOf(intProperty));
			}
			return intProperty;
		}

		// Every short fits in an int, so widening to num and casting back loses nothing; for
		// example, -32768 comes back as -32768.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] {
			"javax.jms.JMSException"
		})]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			163, 24, 103, 186, 109, 103, 182
		})]
		public virtual short getShortProperty(string name)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.jms.JMSMessage", "getShortProperty(String)", new object[]
				{
					name
				});
			}
			int num = delegateMsg.getShortProperty(name);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSMessage", "getShortProperty(String)", global::java.lang.Short.valueOf((short)num));
			}
			return (short)num;
		}

		// Returns the delegate's string, which may be null.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] {
			"javax.jms.JMSException"
		})]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			163, 47, 103, 186, 109, 103, 145
		})]
		public virtual string getStringProperty(string name)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.jms.JMSMessage", "getStringProperty(String)", new object[]
				{
					name
				});
			}
			string stringProperty = delegateMsg.getStringProperty(name);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSMessage", "getStringProperty(String)", stringProperty);
			}
			return stringProperty;
		}

		// Converts the delegate's answer to 1 or 0 and back, so the return value equals the
		// delegate's result.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] {
			"javax.jms.JMSException"
		})]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			163, 68, 103, 154, 109, 103, 182
		})]
		public virtual bool propertyExists(string name)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.jms.JMSMessage", "propertyExists(String)", new object[]
				{
					name
				});
			}
			int num = delegateMsg.propertyExists(name) ? 1 : 0;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSMessage", "propertyExists(String)", global::java.lang.Boolean.valueOf(num != 0));
			}
			return num != 0;
		}

		// The value travels through num as 1 or 0 and reaches the trace and the delegate
		// unchanged.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] {
			"javax.jms.JMSException"
		})]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			158, 155, 98, 103, 191, 4, 109, 103,
			146
		})]
		public virtual void setBooleanProperty(string name, bool value)
		{
			int num = value ? 1 : 0;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.jms.JMSMessage", "setBooleanProperty(String,boolean)", new object[]
				{
					name,
					global::java.lang.Boolean.valueOf(num != 0)
				});
			}
			delegateMsg.setBooleanProperty(name, num != 0);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSMessage", "setBooleanProperty(String,boolean)");
			}
		}

		// Lossless round trip through sbyte and int: 255 becomes -1 in num and is cast back to 255
		// before it is traced and forwarded.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] {
			"javax.jms.JMSException"
		})]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			158, 149, 67, 103, 191, 4, 109, 103,
			146
		})]
		public virtual void setByteProperty(string name, byte value)
		{
			int num = (sbyte)value;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.jms.JMSMessage", "setByteProperty(String,byte)", new object[]
				{
					name,
					global::java.lang.Byte.valueOf((byte)num)
				});
			}
			delegateMsg.setByteProperty(name, (byte)num);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSMessage", "setByteProperty(String,byte)");
			}
		}

		// Forwards the double unchanged, with boxed tracing on entry.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] {
			"javax.jms.JMSException"
		})]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			163, 149, 103, 191, 5, 110, 103, 146
		})]
		public virtual void setDoubleProperty(string name, double value)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.jms.JMSMessage", "setDoubleProperty(String,double)", new object[]
				{
					name,
					global::java.lang.Double.valueOf(value)
				});
			}
			delegateMsg.setDoubleProperty(name, value);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSMessage", "setDoubleProperty(String,double)");
			}
		}

		// Forwards the float unchanged.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] {
			"javax.jms.JMSException"
		})]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			163, 172, 103, 191, 5, 110, 103, 146
		})]
		public virtual void setFloatProperty(string name, float value)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.jms.JMSMessage", "setFloatProperty(String,float)", new object[]
				{
					name,
					global::java.lang.Float.valueOf(value)
				});
			}
			delegateMsg.setFloatProperty(name, value);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSMessage", "setFloatProperty(String,float)");
			}
		}

		// Forwards the int unchanged.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] {
			"javax.jms.JMSException"
		})]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			163, 195, 103, 191, 4, 109, 103, 146
		})]
		public virtual void setIntProperty(string name, int value)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.jms.JMSMessage", "setIntProperty(String,int)", new object[]
				{
					name,
					global::java.lang.Integer.valueOf(value)
				});
			}
			delegateMsg.setIntProperty(name, value);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSMessage", "setIntProperty(String,int)");
			}
		}

		// The short is widened to num and narrowed back, which cannot change it, before being
		// traced and forwarded.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] {
			"javax.jms.JMSException"
		})]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			158, 31, 98, 103, 191, 4, 109, 103,
			146
		})]
		public virtual void setShortProperty(string name, short value)
		{
			int num = value;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.jms.JMSMessage", "setShortProperty(String,short)", new object[]
				{
					name,
					global::java.lang.Short.valueOf((short)num)
				});
			}
			delegateMsg.setShortProperty(name, (short)num);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSMessage", "setShortProperty(String,short)");
			}
		}

		// Forwards name and value unchanged; a null value is passed to the delegate as null.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] {
			"javax.jms.JMSException"
		})]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			165, 98, 103, 190, 109, 103, 146
		})]
		public virtual void setStringProperty(string name, string value)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.jms.JMSMessage", "setStringProperty(String,String)", new object[]
				{
					name,
					value
				});
			}
			delegateMsg.setStringProperty(name, value);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSMessage", "setStringProperty(String,String)");
			}
		}

		// Java deserialization hook. It first replaces delegateMsg with a new JmsMessageImpl, then
		// reads the persistent fields and replays each one that was not defaulted through this
		// class's own setters, so destinations are validated and the timeToLive field becomes a
		// property. A JMSException in either phase is traced and swallowed rather than rethrown,
		// so deserialization can yield a partly restored message.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] {
			"java.io.IOException",
			"java.lang.ClassNotFoundException"
		})]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			165, 117, 103, 250, 74, 102, 98, 104,
			135, byte.MaxValue, 0, 73, 226, 58, 97, 103,
			242, 76, 232, 82, 227, 69, 113, 116,
			110, 105, 110, 110, 137, 123, 226, 70,
			110, 120, 227, 69, 100, 110, 125, 194,
			110, 179, 110, 180, 110, 185, 110, 179,
			110, 179, 110, 180, 110, 184, 110, 248,
			70, 110, 184, 110, byte.MaxValue, 13, 75, 226,
			57, 98, 103, 243, 71, 103, 144
		})]
		private void readObject(global::java.io.ObjectInputStream s)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.jms.JMSMessage", "readObject(java.io.ObjectInputStream)", new object[]
				{
					s
				});
			}
			try
			{
				// Passed as the first argument when building the delegate; the new delegate is
				// always a JmsMessageImpl, whatever message type was wrapped when the object was
				// written.
				string appName = "com.ibm.msg.client.wmq";
				global::javax.jms.Message connectionMetaDataDelegate = null;
				// A delegate already present is handed to the new JmsMessageImpl as its second
				// argument; otherwise that argument is null.
				if (delegateMsg != null)
				{
					connectionMetaDataDelegate = delegateMsg;
				}
				// The new delegate replaces the field before any field is restored, so every
				// setter call below targets it.
				delegateMsg = new global::com.ibm.msg.client.jms.@internal.JmsMessageImpl(appName, connectionMetaDataDelegate);
			}
			catch (global::javax.jms.JMSException ex)
			{
				// If building the delegate fails, the failure is traced and ignored, delegateMsg
				// keeps its previous value, and field restoration below still runs against that
				// value.
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.jms.JMSMessage", "readObject(java.io.ObjectInputStream)", ex, 1);
				}
			}
			// Reads all persistent fields at once; this happens even when building the delegate
			// failed.
			global::java.io.ObjectInputStream.GetField fields = s.readFields();
			try
			{
				// Becomes true once correlationId has been restored, which blocks the
				// nativeCorrelId branch. For example, a stream carrying both fields restores only
				// the string form.
				bool flag = false;
				// Properties are restored before the header fields, so the separate timeToLive
				// field applied later overwrites any "timeToLive" entry from this table.
				if (!fields.defaulted("properties"))
				{
					Hashtable hashtable = (Hashtable)fields.get("properties", null);
					global::java.util.Iterator iterator = hashtable.entrySet().iterator();
					while (true)
					{
						if (!iterator.hasNext())
						{
							break;
						}
						Map.Entry entry = (Map.Entry)iterator.next();
						string key = (string)entry.getKey();
						object value = entry.getValue();
						// Values equal to the null marker are turned back into null before being
						// set, reversing the substitution in writeObject; every other value is set
						// as stored.
						setObjectProperty(key, !global::java.lang.Object.instancehelper_equals(value, "__JMSMessage$$NULL_MARKER") ? value : null);
					}
				}
				if (!fields.defaulted("correlationId"))
				{
					setJMSCorrelationID((string)fields.get("correlationId", null));
					flag = true;
				}
				// The byte form is used only when no string correlation ID was restored and the
				// stream has a nativeCorrelId value.
				if (!flag && !fields.defaulted("nativeCorrelId"))
				{
					setJMSCorrelationIDAsBytes((byte[])fields.get("nativeCorrelId", null));
				}
				if (!fields.defaulted("deliveryMode"))
				{
					// The second argument to get only selects the primitive type and supplies a
					// default; a field present in the stream returns its stored value.
					setJMSDeliveryMode(fields.get("deliveryMode", 0));
				}
				if (!fields.defaulted("expiration"))
				{
					setJMSExpiration(fields.get("expiration", 0L));
				}
				if (!fields.defaulted("timeToLive"))
				{
					// The field is stored as a long property named "timeToLive" rather than as a
					// header.
					setLongProperty("timeToLive", fields.get("timeToLive", 0L));
				}
				if (!fields.defaulted("priority"))
				{
					setJMSPriority(fields.get("priority", 0));
				}
				if (!fields.defaulted("redelivered"))
				{
					setJMSRedelivered(fields.get("redelivered", false));
				}
				if (!fields.defaulted("timestamp"))
				{
					setJMSTimestamp(fields.get("timestamp", 0L));
				}
				if (!fields.defaulted("type"))
				{
					setJMSType((string)fields.get("type", null));
				}
				if (!fields.defaulted("messageId"))
				{
					setJMSMessageID((string)fields.get("messageId", null));
				}
				if (!fields.defaulted("destination"))
				{
					// Goes through setJMSDestination, so the restored destination is validated by
					// MQDestinationProxy like any destination a caller sets.
					setJMSDestination((global::javax.jms.Destination)fields.get("destination", null));
				}
				if (!fields.defaulted("replyTo"))
				{
					// Also routed through the validating setter, so a restored reply-to
					// destination is treated the same way.
					setJMSReplyTo((global::javax.jms.Destination)fields.get("replyTo", null));
				}
			}
			catch (global::javax.jms.JMSException ex3)
			{
				// The first JMSException stops restoration of all later fields; it is traced and
				// swallowed, so the remaining headers keep whatever the new delegate started with.
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.jms.JMSMessage", "readObject(java.io.ObjectInputStream)", ex3, 2);
				}
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSMessage", "readObject(java.io.ObjectInputStream)");
			}
		}

		// Java serialization hook. It copies every property into a Hashtable, substituting the
		// null marker for null values, then puts each header value into the declared persistent
		// fields and writes them. A JMSException while reading the delegate is traced and
		// swallowed, and whatever was put so far is still written.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] {
			"java.io.IOException"
		})]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			166, 6, 103, 250, 72, 231, 71, 102,
			103, 104, 108, 105, 117, 130, 140, 113,
			113, 113, 145, 109, 150, 113, 113, 113,
			113, 145, 113, 255, 6, 72, 226, 58,
			98, 103, 242, 73, 134, 103, 144
		})]
		private void writeObject(global::java.io.ObjectOutputStream s)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.jms.JMSMessage", "writeObject(java.io.ObjectOutputStream)", new object[]
				{
					s
				});
			}
			// Obtained before any values are collected, so a field that is never put keeps its
			// type's default when writeFields runs.
			global::java.io.ObjectOutputStream.PutField putFields = s.putFields();
			try
			{
				// A fresh table is built on every call, so the stream holds a snapshot of the
				// properties at this moment.
				Hashtable hashtable = new Hashtable();
				Enumeration propertyNames = getPropertyNames();
				while (true)
				{
					if (!propertyNames.hasMoreElements())
					{
						break;
					}
					string text = (string)propertyNames.nextElement();
					object value = getObjectProperty(text);
					// A property whose value is null is stored as the marker string, since
					// Hashtable rejects null values. For example, a property "x" with a null value
					// is written as "x" mapped to the marker, and readObject turns it back into
					// null.
					hashtable.put(text, value ?? "__JMSMessage$$NULL_MARKER");
				}
				putFields.put("properties", hashtable);
				putFields.put("correlationId", getJMSCorrelationID());
				// Both correlation forms are written, and readObject prefers the string form when
				// it is present.
				putFields.put("nativeCorrelId", getJMSCorrelationIDAsBytes());
				putFields.put("deliveryMode", getJMSDeliveryMode());
				putFields.put("expiration", getJMSExpiration());
				// timeToLive is put only when a "timeToLive" property with a non-null value
				// exists, so getLongProperty is never asked for a missing name here.
				if (getObjectProperty("timeToLive") != null)
				{
					putFields.put("timeToLive", getLongProperty("timeToLive"));
				}
				putFields.put("priority", getJMSPriority());
				putFields.put("redelivered", getJMSRedelivered());
				putFields.put("timestamp", getJMSTimestamp());
				putFields.put("type", getJMSType());
				putFields.put("messageId", getJMSMessageID());
				// Uses getJMSDestination, so a temporary destination is written in its
				// MQDestinationProxy-wrapped form.
				putFields.put("destination", getJMSDestination());
				// Uses getJMSReplyTo, so temporary reply-to destinations are likewise written in
				// their wrapped form.
				putFields.put("replyTo", getJMSReplyTo());
			}
			catch (global::javax.jms.JMSException ex)
			{
				// The first failure skips all later puts; the exception is traced and not
				// rethrown.
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.jms.JMSMessage", "writeObject(java.io.ObjectOutputStream)", ex);
				}
			}
			// Must follow all puts, because it writes whatever values putFields holds at this
			// point, including defaults for fields that were never put.
			s.writeFields();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSMessage", "writeObject(java.io.ObjectOutputStream)");
			}
		}

		// Adds nothing of its own: it returns "<null>" when there is no delegate and otherwise the
		// delegate's own string form.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			166, 76, 123
		})]
		public override string toString()
		{
			object obj;
			if (delegateMsg == null)
			{
				obj = "<null>";
			}
			else
			{
				obj = delegateMsg;
			}
			return global::java.lang.Object.instancehelper_toString(obj);
		}

		// Wraps the given delegate in a new JMSMapMessage without checking the delegate's actual
		// message type, tracing the argument and the result.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			166, 158, 103, 185, 103, 103, 144
		})]
		protected internal static JMSMapMessage createMapMessage(global::javax.jms.Message delegateMsg)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.jms.JMSMessage", "createMapMessage(Message)", new object[]
				{
					delegateMsg
				});
			}
			JMSMapMessage jMSMapMessage = new JMSMapMessage(delegateMsg);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.jms.JMSMessage", "createMapMessage(Message)", jMSMapMessage);
			}
			return jMSMapMessage;
		}

		// Wraps the given delegate in a new JMSBytesMessage, with the same trace shape as the
		// other factories.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			166, 175, 103, 185, 103, 103, 144
		})]
		protected internal static JMSBytesMessage createBytesMessage(global::javax.jms.Message delegateMsg)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.jms.JMSMessage", "createBytesMessage(Message)", new object[]
				{
					delegateMsg
				});
			}
			JMSBytesMessage jMSBytesMessage = new JMSBytesMessage(delegateMsg);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.jms.JMSMessage", "createBytesMessage(Message)", jMSBytesMessage);
			}
			return jMSBytesMessage;
		}

		// Wraps the given delegate in a new JMSStreamMessage.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			166, 192, 103, 185, 103, 103, 144
		})]
		protected internal static JMSStreamMessage createStreamMessage(global::javax.jms.Message delegateMsg)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.jms.JMSMessage", "createStreamMessage(Message)", new object[]
				{
					delegateMsg
				});
			}
			JMSStreamMessage jMSStreamMessage = new JMSStreamMessage(delegateMsg);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.jms.JMSMessage", "createStreamMessage(Message)", jMSStreamMessage);
			}
			return jMSStreamMessage;
		}

		// Wraps the given delegate in a new JMSTextMessage.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			166, 209, 103, 185, 103, 103, 144
		})]
		protected internal static JMSTextMessage createTextMessage(global::javax.jms.Message delegateMsg)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.jms.JMSMessage", "createTextMessage(Message)", new object[]
				{
					delegateMsg
				});
			}
			JMSTextMessage jMSTextMessage = new JMSTextMessage(delegateMsg);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.jms.JMSMessage", "createTextMessage(Message)", jMSTextMessage);
			}
			return jMSTextMessage;
		}

		// Wraps the given delegate in a new JMSObjectMessage.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			166, 226, 103, 185, 103, 103, 144
		})]
		protected internal static JMSObjectMessage createObjectMessage(global::javax.jms.Message delegateMsg)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.jms.JMSMessage", "createObjectMessage(Message)", new object[]
				{
					delegateMsg
				});
			}
			JMSObjectMessage jMSObjectMessage = new JMSObjectMessage(delegateMsg);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.jms.JMSMessage", "createObjectMessage(Message)", jMSObjectMessage);
			}
			return jMSObjectMessage;
		}

		// Wraps the delegate in a plain JMSMessage through the protected constructor, so the
		// delegate is stored via setDelegate.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			166, 243, 103, 153, 103, 103, 144
		})]
		protected internal static JMSMessage createMessage(global::javax.jms.Message delegateMsg)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.jms.JMSMessage", "createMessage(Message)", new object[]
				{
					delegateMsg
				});
			}
			JMSMessage jMSMessage = new JMSMessage(delegateMsg);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.jms.JMSMessage", "createMessage(Message)", jMSMessage);
			}
			return jMSMessage;
		}

		// Runs once per type, before any static member is used. It computes assertionsDisabled,
		// writes one identification trace, and builds the serialized field layout.
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			160, 147, 149, 103, 249, 92
		})]
		static JMSMessage()
		{
			// desiredAssertionStatus() reports whether assertions are enabled for this class; the
			// negation is stored because the parameterless constructor checks for the disabled
			// case.
			assertionsDisabled = !ikvm.@internal.ClassLiteral<JMSMessage>.Value.desiredAssertionStatus();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				// Writes a fixed identification string to the trace once, only when tracing is on
				// during type initialisation.
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.jms.JMSMessage", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/jms/JMSMessage.java");
			}
			// Thirteen entries, one per persistent field. Reference fields use ClassLiteral types
			// and primitive fields use the TYPE constants, so the get calls in readObject must ask
			// for the same primitive kinds (int, long, boolean) under the same names.
			global::java.io.ObjectStreamField[] array = new global::java.io.ObjectStreamField[13];
			array[0] = new global::java.io.ObjectStreamField("properties", ikvm.@internal.ClassLiteral<Hashtable>.Value);
			array[1] = new global::java.io.ObjectStreamField("correlationId", ikvm.@internal.ClassLiteral<string>.Value);
			array[2] = new global::java.io.ObjectStreamField("nativeCorrelId", ikvm.@internal.ClassLiteral<byte[]>.Value);
			array[3] = new global::java.io.ObjectStreamField("deliveryMode", global::java.lang.Integer.TYPE);
			array[4] = new global::java.io.ObjectStreamField("expiration", global::java.lang.Long.TYPE);
			array[5] = new global::java.io.ObjectStreamField("timeToLive", global::java.lang.Long.TYPE);
			array[6] = new global::java.io.ObjectStreamField("priority", global::java.lang.Integer.TYPE);
			array[7] = new global::java.io.ObjectStreamField("redelivered", global::java.lang.Boolean.TYPE);
			array[8] = new global::java.io.ObjectStreamField("timestamp", global::java.lang.Long.TYPE);
			array[9] = new global::java.io.ObjectStreamField("type", ikvm.@internal.ClassLiteral<string>.Value);
			array[10] = new global::java.io.ObjectStreamField("messageId", ikvm.@internal.ClassLiteral<string>.Value);
			array[11] = new global::java.io.ObjectStreamField("destination", ikvm.@internal.ClassLiteral<global::javax.jms.Destination>.Value);
			array[12] = new global::java.io.ObjectStreamField("replyTo", ikvm.@internal.ClassLiteral<global::javax.jms.Destination>.Value);
			serialPersistentFields = array;
		}

		// Lets a JMSMessage be passed where the Java Serializable interface type is expected,
		// converting through Serializable.Cast.
		[global::IKVM.Attributes.HideFromJava]
		public static implicit operator global::java.io.Serializable(JMSMessage message)
		{
			return global::java.io.Serializable.Cast(message);
		}

		// .NET serialization entry point. It passes this object and the SerializationInfo to
		// ikvm.internal.Serialization.writeObject; the StreamingContext is not used here.
		[global::IKVM.Attributes.HideFromJava]
		[global::System.Security.SecurityCritical]
		protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			global::ikvm.@internal.Serialization.writeObject(this, info);
		}

		// The explicit interface member forwards to the protected virtual method, so subclasses
		// can override GetObjectData and still be reached through ISerializable.
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			GetObjectData(info, context);
		}

		// .NET deserialization constructor; it fills the object from the SerializationInfo through
		// ikvm.internal.Serialization.readObject instead of through setDelegate.
		[global::IKVM.Attributes.HideFromJava]
		protected JMSMessage(SerializationInfo info, StreamingContext context)
		{
			global::ikvm.@internal.Serialization.readObject(this, info);
		}

		// Static-only helper subclass of MQDestination; each of its methods forwards to a proxy*
		// method on MQDestination with entry and exit tracing, which lets this class reach those
		// methods.
		[global::IKVM.Attributes.SourceFile("JMSMessage.java")]
		[global::IKVM.Attributes.InnerClass(null, global::IKVM.Attributes.Modifiers.Static)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Super)]
		[Serializable]
		internal sealed class MQDestinationProxy : global::com.ibm.mq.jms.MQDestination
		{
			/// <summary>
			/// Serialization identifier for the nested type, declared with new to hide the base
			/// class's constant of the same name.
			/// </summary>
			private new const long serialVersionUID = 1627181143081591416L;

			/// <summary>
			/// Empty body; calling it still runs this nested type's static constructor, which in
			/// turn runs MQDestination.__clinit().
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[SpecialName]
			public static new void __clinit()
			{
			}

			/// <summary>
			/// Converts a generic TemporaryTopic into an MQTemporaryTopic by calling
			/// MQDestination.proxyCreateTemporaryTopic. Used by getJMSDestination and
			/// getJMSReplyTo.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Throws(new string[] {
				"javax.jms.JMSException"
			})]
			[global::IKVM.Attributes.LineNumberTable(new byte[] {
				166, 125, 103, 185, 103, 103, 176
			})]
			protected internal static global::com.ibm.mq.jms.MQTemporaryTopic createTemporaryTopic(global::javax.jms.TemporaryTopic tempTopic)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.jms.MQDestinationProxy", "createTemporaryTopic(TemporaryTopic)", new object[]
					{
						tempTopic
					});
				}
				com.ibm.mq.jms.MQTemporaryTopic mQTemporaryTopic = com.ibm.mq.jms.MQDestination.proxyCreateTemporaryTopic(tempTopic);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.jms.MQDestinationProxy", "createTemporaryTopic(TemporaryTopic)", mQTemporaryTopic);
				}
				return mQTemporaryTopic;
			}

			/// <summary>
			/// Converts a generic TemporaryQueue into an MQTemporaryQueue through
			/// MQDestination.proxyCreateTemporaryQueue, with the same trace shape as
			/// createTemporaryTopic.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Throws(new string[] {
				"javax.jms.JMSException"
			})]
			[global::IKVM.Attributes.LineNumberTable(new byte[] {
				166, 138, 103, 185, 103, 103, 176
			})]
			protected internal static global::com.ibm.mq.jms.MQTemporaryQueue createTemporaryQueue(global::javax.jms.TemporaryQueue tempQueue)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.jms.MQDestinationProxy", "createTemporaryQueue(TemporaryQueue)", new object[]
					{
						tempQueue
					});
				}
				com.ibm.mq.jms.MQTemporaryQueue mQTemporaryQueue = com.ibm.mq.jms.MQDestination.proxyCreateTemporaryQueue(tempQueue);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.jms.MQDestinationProxy", "createTemporaryQueue(TemporaryQueue)", mQTemporaryQueue);
				}
				return mQTemporaryQueue;
			}

			/// <summary>
			/// Returns the destination produced by MQDestination.proxyValidateDestination;
			/// JMSException from that call propagates to setJMSDestination or setJMSReplyTo.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Throws(new string[] {
				"javax.jms.JMSException"
			})]
			[global::IKVM.Attributes.LineNumberTable(new byte[] {
				166, 112, 103, 185, 103, 103, 176
			})]
			protected internal static global::javax.jms.Destination validateDestination(global::javax.jms.Destination dest)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.jms.MQDestinationProxy", "validateDestination(Destination)", new object[]
					{
						dest
					});
				}
				global::javax.jms.Destination destination = com.ibm.mq.jms.MQDestination.proxyValidateDestination(dest);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.jms.MQDestinationProxy", "validateDestination(Destination)", destination);
				}
				return destination;
			}

			/// <summary>
			/// Private, and passes an empty string to the base constructor; the body only writes
			/// entry and exit traces.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Throws(new string[] {
				"javax.jms.JMSException"
			})]
			[global::IKVM.Attributes.LineNumberTable(new byte[] {
				166, 98, 109, 103, 144, 103, 146
			})]
			private MQDestinationProxy()
				: base("")
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.jms.MQDestinationProxy", "<init>()");
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.MQDestinationProxy", "<init>()");
				}
			}

			/// <summary>
			/// Runs the base type's static initialisation first, by calling
			/// MQDestination.__clinit().
			/// </summary>
			[global::IKVM.Attributes.HideFromJava]
			static MQDestinationProxy()
			{
				global::com.ibm.mq.jms.MQDestination.__clinit();
			}

			/// <summary>
			/// .NET deserialization constructor that leaves all restoration to the base
			/// MQDestination constructor.
			/// </summary>
			[global::IKVM.Attributes.HideFromJava]
			protected MQDestinationProxy(SerializationInfo info, StreamingContext context)
				: base(info, context)
			{
			}
		}
	}
}
