/*
 * TransientMessage carries JMS header values and properties, through its base
 * TransientMessageHeader, and copies them into a message made for a particular provider. Each of
 * the three convert methods gets a target message: a new WMQNullMessage, or one made by casting
 * the session to MQSession or SessionImpl. It then calls setJMSPropsOnProviderMessage and then
 * setPCPropertiesOnProviderMessage, and returns the target. The first of these copies the standard
 * header fields one at a time, unboxing the numeric and boolean ones. The second copies every
 * named property. When Trace.isOn is set, entry and exit trace calls wrap each method.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Runtime.Versioning;
using IKVM.Attributes;
using IKVM.Runtime;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.jms;
using com.ibm.msg.client.jms.@internal;
using com.ibm.msg.client.provider;
using com.ibm.msg.client.wmq.common.@internal.messages;
using com.ibm.msg.client.wmq.v6.direct.@internal;
using com.ibm.msg.client.wmq.v6.jms.@internal;
using ikvm.@internal;
using java.io;
using java.lang;
using java.util;
using javax.jms;

namespace com.ibm.msg.client.wmq.messages {
    /// <summary>
    /// Marked serializable both for .NET and for Java. The Map equals and hashCode members are
    /// explicit interface implementations that pass to the java.lang.Object instance helpers.
    /// </summary>
    [System.Serializable]
    [Implements(new string[] { "com.ibm.msg.client.provider.ProviderMessage", "java.io.Serializable" })]
    public class TransientMessage : TransientMessageHeader, ProviderMessage, JmsPropertyContext, JmsReadablePropertyContext, java.io.Serializable.__Interface, Map {
        
        
        // Stream identifier for Java serialization; changing it makes instances serialized earlier
        // incompatible with this class.
        private const long serialVersionUID = -4767727094325610499L;
        
        
        public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.factories/src/com/ibm/msg/client/wmq/messages/TransientMessage.java";
        
        // Set once in the static constructor; while it is false, the header copy checks each boxed
        // value for null before unboxing it.
        [Modifiers(Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
        internal static bool assertionsDisabled;
        
        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void afc() {
        }
        
        [LineNumberTable(36)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TransientMessage() {
        }
        
        [Throws(new string[] { "javax.jms.JMSException" })]
        [LineNumberTable(new byte[] {
                    14, 103, 186, 102, 103, 103, 103, 177}
        )]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual ProviderMessage convertIntoWMQMessage(ProviderSession session) {
            if (Trace.isOn) {
                Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientMessage", "convertIntoWMQMessage(ProviderSession)", new object[] {
                            session}
                );
            }
            // The session is not used to build this message; it appears only in the entry trace.
            WMQNullMessage obj = new WMQNullMessage();
            setJMSPropsOnProviderMessage(obj);
            setPCPropertiesOnProviderMessage(obj);
            if (Trace.isOn) {
                Trace.exit(this, "com.ibm.msg.client.wmq.messages.TransientMessage", "convertIntoWMQMessage(ProviderSession)", obj);
            }
            return obj;
        }
        
        [Throws(new string[] { "javax.jms.JMSException" })]
        [LineNumberTable(new byte[] {
                    29, 103, 186, 108, 103, 103, 103, 177}
        )]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual ProviderMessage convertIntoMQMessage(ProviderSession session) {
            if (Trace.isOn) {
                Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientMessage", "convertIntoMQMessage(ProviderSession)", new object[] {
                            session}
                );
            }
            // The cast fails if the session is not an MQSession; the target message comes from
            // that session's own createMessage.
            ProviderMessage providerMessage = ((MQSession)session).createMessage();
            setJMSPropsOnProviderMessage(providerMessage);
            setPCPropertiesOnProviderMessage(providerMessage);
            if (Trace.isOn) {
                Trace.exit(this, "com.ibm.msg.client.wmq.messages.TransientMessage", "convertIntoMQMessage(ProviderSession)", providerMessage);
            }
            return providerMessage;
        }
        
        [Throws(new string[] { "javax.jms.JMSException" })]
        [LineNumberTable(new byte[] {
                    44, 103, 186, 108, 103, 103, 103, 177}
        )]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual ProviderMessage convertIntoRTTMessage(ProviderSession session) {
            if (Trace.isOn) {
                Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientMessage", "convertIntoRTTMessage(ProviderSession)", new object[] {
                            session}
                );
            }
            // The same pattern as convertIntoMQMessage, but the session must be a SessionImpl.
            ProviderMessage providerMessage = ((SessionImpl)session).createMessage();
            setJMSPropsOnProviderMessage(providerMessage);
            setPCPropertiesOnProviderMessage(providerMessage);
            if (Trace.isOn) {
                Trace.exit(this, "com.ibm.msg.client.wmq.messages.TransientMessage", "convertIntoRTTMessage(ProviderSession)", providerMessage);
            }
            return providerMessage;
        }
        
        [LineNumberTable(new byte[] {
                    59, 103, 186, 108, 103, 149, 108, 140, 
                    103, 117, 140, 140, 103, 117, 140, 103, 
                    117, 140, 140, 104, 118, 141, 108, 103, 
                    178}
        )]
        [Throws(new string[] { "javax.jms.JMSException" })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void setJMSPropsOnProviderMessage(ProviderMessage message) {
            if (Trace.isOn) {
                Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientMessage", "setJMSPropsOnProviderMessage(ProviderMessage)", new object[] {
                            message}
                );
            }
            // Reference-typed fields such as the correlation ID, destination, message ID, reply-to
            // and type are passed through as they are, so null values reach the target unchanged.
            message.setJMSCorrelationID(getJMSCorrelationID());
            Integer integer = getJMSDeliveryMode();
            // The boxed Integer is unboxed with intValue, so it must be non-null; this check runs
            // only when assertions are enabled. Expiration, priority, redelivered and timestamp
            // follow the same pattern.
            if (!assertionsDisabled && integer == null) {
                throw new AssertionError();
            }
            message.setJMSDeliveryMode(integer.intValue());
            // Destination and reply-to are copied in string form, so no destination object is
            // built or shared here.
            message.setJMSDestinationAsString(getJMSDestinationAsString());
            Long long1 = getJMSExpiration();
            if (!assertionsDisabled && long1 == null) {
                throw new AssertionError();
            }
            message.setJMSExpiration(long1.longValue());
            message.setJMSMessageID(getJMSMessageID());
            Integer integer1 = getJMSPriority();
            if (!assertionsDisabled && integer1 == null) {
                throw new AssertionError();
            }
            message.setJMSPriority(integer1.intValue());
            java.lang.Boolean boolean = getJMSRedelivered();
            if (!assertionsDisabled && boolean == null) {
                throw new AssertionError();
            }
            message.setJMSRedelivered(boolean.booleanValue());
            message.setJMSReplyToAsString(getJMSReplyToAsString());
            Long long2 = getJMSTimestamp();
            if (!assertionsDisabled && long2 == null) {
                throw new AssertionError();
            }
            message.setJMSTimestamp(long2.longValue());
            message.setJMSType(getJMSType());
            if (Trace.isOn) {
                Trace.exit(this, "com.ibm.msg.client.wmq.messages.TransientMessage", "setJMSPropsOnProviderMessage(ProviderMessage)");
            }
        }
        
        [Throws(new string[] { "javax.jms.JMSException" })]
        [LineNumberTable(new byte[] {
                    99, 103, 186, 103, 104, 108, 110, 98, 
                    103, 178}
        )]
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void setPCPropertiesOnProviderMessage(ProviderMessage message) {
            if (Trace.isOn) {
                Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientMessage", "setPCPropertiesOnProviderMessage(ProviderMessage)", new object[] {
                            message}
                );
            }
            // Each property name from the enumeration is cast to string, and its value is read
            // with getObjectProperty and set on the target under the same name. An empty
            // enumeration copies nothing and leaves the target's properties untouched.
            Enumeration enumeration = getPropertyNames();
            while (enumeration.hasMoreElements()) {
                string str = (string)enumeration.nextElement();
                message.setObjectProperty(str, getObjectProperty(str));
            }
            if (Trace.isOn) {
                Trace.exit(this, "com.ibm.msg.client.wmq.messages.TransientMessage", "setPCPropertiesOnProviderMessage(ProviderMessage)");
            }
        }
        
        // The method body is empty, so calling it changes no header or property value held by this
        // object.
        [Throws(new string[] { "javax.jms.JMSException" })]
        public virtual void clearBody() {
        }
        
        [LineNumberTable(new byte[] {
                    159, 133, 69, 245, 69, 103, 187}
        )]
        static TransientMessage() {
            // Calls the base class's afd before this class sets its own static state.
            TransientMessageHeader.afd();
            // XOR with true negates the desired status: if assertions are desired,
            // desiredAssertionStatus returns true and assertionsDisabled becomes false, so the
            // null checks run.
            assertionsDisabled = (ClassLiteral<TransientMessage>.Value.desiredAssertionStatus() ^ true);
            if (Trace.isOn) {
                // The sccsid string is written to the trace once, when the class is first
                // initialised, and only if tracing is on then.
                Trace.data("com.ibm.msg.client.wmq.messages.TransientMessage", "static", "SCCS id", sccsid);
            }
        }
        
        [HideFromJava]
        bool Map.equals(object p0) {
            // Equality through the Map interface uses the java.lang.Object helper for this
            // instance.
            return java.lang.Object.instancehelper_equals(this, p0);
        }
        
        [HideFromJava]
        int Map.hashCode() {
            // Hash code through the Map interface also uses the java.lang.Object helper, which
            // keeps it consistent with the equals above.
            return java.lang.Object.instancehelper_hashCode(this);
        }
        
        // Deserialization constructor for .NET; it passes the serialized data to the base class
        // and adds no state of its own.
        [HideFromJava]
        protected TransientMessage(SerializationInfo p0, StreamingContext p1) : 
                base(p0, p1) {
        }
    }
}
