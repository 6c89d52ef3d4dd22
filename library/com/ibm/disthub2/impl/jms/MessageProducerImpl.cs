/*
 * Holds the per-producer JMS send defaults and lifecycle state of a message producer tied to one
 * SessionImpl. The constructor seeds the defaults, and the setters check input before storing it:
 * a negative time to live is rejected, and delivery mode and priority go through MessageImpl
 * validators. Each public method is bracketed by optional trace calls on a shared static
 * DebugObject, with an entry record when level 32 is enabled and an exit record when level 64 is
 * enabled. close clears the active flag and drops the session reference, which isActive, isClosed
 * and getSession then report. The send and getDestination members reached through the
 * javax.jms.MessageProducer interface throw AbstractMethodError here.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.ibm.disthub2.impl.jms
{
	[Implements(new string[] {
		"javax.jms.MessageProducer",
		"com.ibm.disthub2.spi.ClientLogConstants",
		"com.ibm.disthub2.spi.ClientExceptionConstants"
	})]
	public class MessageProducerImpl : java.lang.Object, javax.jms.MessageProducer, com.ibm.disthub2.spi.ClientLogConstants, com.ibm.disthub2.spi.LogConstants, com.ibm.disthub2.spi.BuildConstants, com.ibm.disthub2.spi.ClientExceptionConstants, com.ibm.disthub2.spi.ExceptionConstants
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void vv()
		{
		}
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static com.ibm.disthub2.impl.client.DebugObject debug;
		// Starts true in the constructor and is set false only by close; isClosed returns its
		// negation.
		private bool active;
		private bool disableMessageID;
		private bool disableMessageTimestamp;
		// These three are protected internal, so subclasses and code in the same assembly read the
		// stored defaults directly instead of going through the traced getters.
		protected internal int deliveryMode;
		protected internal int priority;
		protected internal long timeToLive;
		// Set by the constructor and cleared to null by close, so getSession returns null once the
		// producer is closed.
		private SessionImpl parentSession;
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {
			160, 246, 110, 158, 101, 118, 135, 110, 
			122
		})]
		[Throws(new string[] {
			"javax.jms.JMSException"
		})]
		public virtual void setTimeToLive(long l)
		{
			if (MessageProducerImpl.debug.debugIt(32))
			{
				MessageProducerImpl.debug.debug(-165922073994779L, "setTimeToLive", new java.lang.Long(l));
			}
			// Only negative values are refused, so 0 is accepted and stored. For example, l = -1
			// throws, and l = 0 or l = 60000 is stored.
			if (l < 0L)
			{
				string text = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(555344236, null);
				// The throw leaves timeToLive unchanged and skips the exit trace, so a rejected
				// call logs an entry record with no matching exit record.
				throw new JMSInvalidParameterException(text);
			}
			this.timeToLive = l;
			if (MessageProducerImpl.debug.debugIt(64))
			{
				MessageProducerImpl.debug.debug(-142394261359015L, "setTimeToLive");
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {
			50, 232, 33, 167, 167, 167, 167, 167, 
			232, 81, 110, 153, 135, 110, 122
		})]
		[Throws(new string[] {
			"com.ibm.disthub2.impl.jms.JMSNotActiveException"
		})]
		public MessageProducerImpl(SessionImpl si)
		{
			// These values are in place before the entry trace runs. 2 matches javax.jms
			// DeliveryMode.PERSISTENT and 4 is the JMS default priority.
			this.active = true;
			this.disableMessageID = false;
			this.disableMessageTimestamp = false;
			this.deliveryMode = 2;
			this.priority = 4;
			this.timeToLive = 0L;
			if (MessageProducerImpl.debug.debugIt(32))
			{
				MessageProducerImpl.debug.debug(-165922073994779L, "MessageProducerImpl", si);
			}
			// The session is stored as given with no null check, so a null argument makes
			// getSession return null from the start.
			this.parentSession = si;
			if (MessageProducerImpl.debug.debugIt(64))
			{
				MessageProducerImpl.debug.debug(-142394261359015L, "MessageProducerImpl");
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {
			159, 109, 162, 110, 158, 135, 110, 122
		})]
		[Throws(new string[] {
			"javax.jms.JMSException"
		})]
		public virtual void setDisableMessageID(bool b)
		{
			// The flag round-trips through an int, and the stored value is the same as b.
			int i = (!b) ? 0 : 1;
			if (MessageProducerImpl.debug.debugIt(32))
			{
				MessageProducerImpl.debug.debug(-165922073994779L, "setDisableMessageID", new java.lang.Boolean(i != 0));
			}
			// The setter only records the flag. Nothing in the methods shown reads it apart from
			// getDisableMessageID.
			this.disableMessageID = (i != 0);
			if (MessageProducerImpl.debug.debugIt(64))
			{
				MessageProducerImpl.debug.debug(-142394261359015L, "setDisableMessageID");
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {
			108, 110, 152, 110, 159, 9
		})]
		public virtual bool getDisableMessageID()
		{
			if (MessageProducerImpl.debug.debugIt(32))
			{
				MessageProducerImpl.debug.debug(-165922073994779L, "getDisableMessageID");
			}
			if (MessageProducerImpl.debug.debugIt(64))
			{
				// The exit trace reports the value that is about to be returned.
				MessageProducerImpl.debug.debug(-142394261359015L, "getDisableMessageID", new java.lang.Boolean(this.disableMessageID));
			}
			return this.disableMessageID;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {
			159, 94, 130, 110, 158, 135, 110, 122
		})]
		[Throws(new string[] {
			"javax.jms.JMSException"
		})]
		public virtual void setDisableMessageTimestamp(bool b)
		{
			int i = (!b) ? 0 : 1;
			if (MessageProducerImpl.debug.debugIt(32))
			{
				MessageProducerImpl.debug.debug(-165922073994779L, "setDisableMessageTimestamp", new java.lang.Boolean(i != 0));
			}
			// The setter only records the flag, which getDisableMessageTimestamp returns.
			this.disableMessageTimestamp = (i != 0);
			if (MessageProducerImpl.debug.debugIt(64))
			{
				MessageProducerImpl.debug.debug(-142394261359015L, "setDisableMessageTimestamp");
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {
			160, 104, 110, 152, 110, 159, 9
		})]
		[Throws(new string[] {
			"javax.jms.JMSException"
		})]
		public virtual bool getDisableMessageTimestamp()
		{
			if (MessageProducerImpl.debug.debugIt(32))
			{
				MessageProducerImpl.debug.debug(-165922073994779L, "getDisableMessageTimestamp");
			}
			if (MessageProducerImpl.debug.debugIt(64))
			{
				MessageProducerImpl.debug.debug(-142394261359015L, "getDisableMessageTimestamp", new java.lang.Boolean(this.disableMessageTimestamp));
			}
			return this.disableMessageTimestamp;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {
			160, 133, 110, 158, 102, 135, 110, 122
		})]
		[Throws(new string[] {
			"com.ibm.disthub2.impl.jms.JMSInvalidParameterException",
			"javax.jms.JMSException"
		})]
		public virtual void setDeliveryMode(int i)
		{
			if (MessageProducerImpl.debug.debugIt(32))
			{
				MessageProducerImpl.debug.debug(-165922073994779L, "setDeliveryMode", new java.lang.Integer(i));
			}
			// Validation runs before the assignment. If validateDeliveryMode throws, the field
			// keeps its previous mode and the exit trace does not run.
			MessageImpl.validateDeliveryMode(i);
			this.deliveryMode = i;
			if (MessageProducerImpl.debug.debugIt(64))
			{
				MessageProducerImpl.debug.debug(-142394261359015L, "setDeliveryMode");
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {
			160, 160, 110, 152, 110, 159, 9
		})]
		[Throws(new string[] {
			"javax.jms.JMSException"
		})]
		public virtual int getDeliveryMode()
		{
			if (MessageProducerImpl.debug.debugIt(32))
			{
				MessageProducerImpl.debug.debug(-165922073994779L, "getDeliveryMode");
			}
			if (MessageProducerImpl.debug.debugIt(64))
			{
				// The value is traced on exit only; the entry record carries just the method name.
				MessageProducerImpl.debug.debug(-142394261359015L, "getDeliveryMode", new java.lang.Integer(this.deliveryMode));
			}
			return this.deliveryMode;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {
			160, 188, 110, 158, 102, 135, 110, 122
		})]
		[Throws(new string[] {
			"com.ibm.disthub2.impl.jms.JMSInvalidParameterException"
		})]
		public virtual void setPriority(int i)
		{
			if (MessageProducerImpl.debug.debugIt(32))
			{
				MessageProducerImpl.debug.debug(-165922073994779L, "setPriority", new java.lang.Integer(i));
			}
			// The same validate-then-store order as setDeliveryMode applies, so a value the
			// validator rejects never reaches the field.
			MessageImpl.validatePriority(i);
			this.priority = i;
			if (MessageProducerImpl.debug.debugIt(64))
			{
				MessageProducerImpl.debug.debug(-142394261359015L, "setPriority");
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {
			160, 214, 110, 152, 110, 159, 9
		})]
		public virtual int getPriority()
		{
			if (MessageProducerImpl.debug.debugIt(32))
			{
				MessageProducerImpl.debug.debug(-165922073994779L, "getPirority");
			}
			if (MessageProducerImpl.debug.debugIt(64))
			{
				MessageProducerImpl.debug.debug(-142394261359015L, "getPriority", new java.lang.Integer(this.priority));
			}
			// The stored value is returned whether or not the producer has been closed.
			return this.priority;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {
			161, 5, 110, 159, 0, 136, 110, 122
		})]
		[Throws(new string[] {
			"javax.jms.JMSException"
		})]
		public virtual void setTimeToLive(int i)
		{
			if (MessageProducerImpl.debug.debugIt(32))
			{
				MessageProducerImpl.debug.debug(-165922073994779L, "setTimeToLive", new java.lang.Long(i));
			}
			// The value is widened to long and passed to the long overload, which applies the
			// negative check. Tracing therefore nests: outer entry, inner entry, inner exit, outer
			// exit. For i = -5 the inner call throws, and neither exit record is written.
			this.setTimeToLive((long)i);
			if (MessageProducerImpl.debug.debugIt(64))
			{
				MessageProducerImpl.debug.debug(-142394261359015L, "setTimeToLive");
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {
			161, 30, 110, 152, 110, 159, 9
		})]
		public virtual long getTimeToLive()
		{
			if (MessageProducerImpl.debug.debugIt(32))
			{
				MessageProducerImpl.debug.debug(-165922073994779L, "getTimeToLive");
			}
			if (MessageProducerImpl.debug.debugIt(64))
			{
				MessageProducerImpl.debug.debug(-142394261359015L, "getTimeToLive", new java.lang.Long(this.timeToLive));
			}
			// Returns the value last accepted by either setTimeToLive overload, or the
			// constructor's 0.
			return this.timeToLive;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] {
			"javax.jms.JMSException"
		})]
		[LineNumberTable(new byte[] {
			161, 55, 110, 152, 103, 135, 110, 154
		})]
		public virtual void close()
		{
			if (MessageProducerImpl.debug.debugIt(32))
			{
				MessageProducerImpl.debug.debug(-165922073994779L, "close");
			}
			// A second call repeats the same two assignments and has no other effect.
			this.active = false;
			// Dropping the reference lets the session be collected independently of this producer.
			// Afterwards getSession returns null.
			this.parentSession = null;
			if (MessageProducerImpl.debug.debugIt(64))
			{
				MessageProducerImpl.debug.debug(-142394261359015L, "close");
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {
			161, 78, 110, 152, 110, 158
		})]
		internal virtual SessionImpl getSession()
		{
			if (MessageProducerImpl.debug.debugIt(32))
			{
				MessageProducerImpl.debug.debug(-165922073994779L, "getSession");
			}
			if (MessageProducerImpl.debug.debugIt(64))
			{
				MessageProducerImpl.debug.debug(-142394261359015L, "getSession", this.parentSession);
			}
			// After close this returns null, so callers should check isClosed or test for null
			// first.
			return this.parentSession;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {
			161, 90, 110, 152, 110, 159, 9
		})]
		protected internal virtual bool isActive()
		{
			if (MessageProducerImpl.debug.debugIt(32))
			{
				MessageProducerImpl.debug.debug(-165922073994779L, "isActive");
			}
			if (MessageProducerImpl.debug.debugIt(64))
			{
				MessageProducerImpl.debug.debug(-142394261359015L, "isActive", new java.lang.Boolean(this.active));
			}
			// This returns true from construction until close is called.
			return this.active;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {
			161, 102, 110, 152, 110, 159, 15
		})]
		protected internal virtual bool isClosed()
		{
			if (MessageProducerImpl.debug.debugIt(32))
			{
				MessageProducerImpl.debug.debug(-165922073994779L, "isClosed");
			}
			if (MessageProducerImpl.debug.debugIt(64))
			{
				MessageProducerImpl.debug.debug(-142394261359015L, "isClosed", new java.lang.Boolean(!this.active));
			}
			// This is always the opposite of isActive, since both read the same field.
			return !this.active;
		}
		[LineNumberTable(63)]
		static MessageProducerImpl()
		{
			// The name given here identifies this class in the trace output.
			MessageProducerImpl.debug = new com.ibm.disthub2.impl.client.DebugObject("MessageProducerImpl");
		}
		[HideFromJava]
		javax.jms.Destination javax.jms.MessageProducer.getDestination()
		{
			// A call made through a javax.jms.MessageProducer reference lands here and throws
			// AbstractMethodError, because the class defines no getDestination of its own.
			throw new java.lang.AbstractMethodError("com.ibm.disthub2.impl.jms.MessageProducerImpl.getDestination()Ljavax.jms.Destination;");
		}
		[HideFromJava]
		void javax.jms.MessageProducer.send(javax.jms.Message message)
		{
			// Each interface send overload, including this one, throws AbstractMethodError when
			// reached through the interface. The stored defaults are not consulted on these paths.
			throw new java.lang.AbstractMethodError("com.ibm.disthub2.impl.jms.MessageProducerImpl.send(Ljavax.jms.Message;)V");
		}
		[HideFromJava]
		void javax.jms.MessageProducer.send(javax.jms.Message message, int deliveryMode, int priority, long timeToLive)
		{
			// The explicit mode, priority and time-to-live arguments are not validated on this
			// path, since the body only throws.
			throw new java.lang.AbstractMethodError("com.ibm.disthub2.impl.jms.MessageProducerImpl.send(Ljavax.jms.Message;IIJ)V");
		}
		[HideFromJava]
		void javax.jms.MessageProducer.send(javax.jms.Destination destination, javax.jms.Message message)
		{
			// The destination and message arguments are ignored; AbstractMethodError is raised
			// immediately.
			throw new java.lang.AbstractMethodError("com.ibm.disthub2.impl.jms.MessageProducerImpl.send(Ljavax.jms.Destination;Ljavax.jms.Message;)V");
		}
		[HideFromJava]
		void javax.jms.MessageProducer.send(javax.jms.Destination destination, javax.jms.Message message, int deliveryMode, int priority, long timeToLive)
		{
			// This is the same as the other overloads: AbstractMethodError is thrown before any
			// argument is examined.
			throw new java.lang.AbstractMethodError("com.ibm.disthub2.impl.jms.MessageProducerImpl.send(Ljavax.jms.Destination;Ljavax.jms.Message;IIJ)V");
		}
	}
}
