/*
 * Builds a cached text description of a JMS message, enforces the body's read and write modes, and
 * wraps provider or foreign messages in the matching message class. Messages arriving from the
 * provider become typed wrappers with body and properties set read-only. The two check methods
 * then allow body reads only while bodyReadOnly is set and body writes only while it is clear.
 * toString holds cachedToStringLock so that one thread builds the description and later calls
 * reuse it. readObjectNoData restores the factory references from connectionTypeName when the
 * serialized stream has no data for this class.
 */
namespace com.ibm.msg.client.jms.@internal {
    using System;
    
    
    public partial class JmsMessageImpl : JmsPropertyContextImpl, javax.jms.Message {

        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                167, 122, 141, 235, 70, 139, 139, 127, 7, 127, 
                7, 127, 7, 127, 7, 127, 7, 127, 7, 127, 
                7, 223, 7, 172, 255, 0, 69, 255, 4, 61, 
                129, 191, 2, 140, 255, 0, 69, 252, 61, 129, 
                191, 2, 191, 7, 167, 103, 104, 110, 98, 103, 
                137, 108, 115, 202, 105, 115, 107, 105, 141, 169, 
                127, 20, 197, 244, 70, 244, 60, 161, 184, 149})]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string toString() {
            // The lock makes sure only one thread builds the text, and the others wait and then
            // reuse the cached result. Because a C# lock is reentrant, a nested toString call on
            // the same thread enters at once and reads the field as it stands at that moment.
            lock (this.cachedToStringLock) {
                // The description is built only while the cache is null. After that, every call
                // returns the stored string until something sets the field back to null.
                if ((this.cachedToString == null)) {
                    try {
                        // The field is set before the build starts. If anything reached during the
                        // build calls toString on this message from the same thread, it gets this
                        // text back instead of starting a second build.
                        this.cachedToString = "TO_STRING_IN_PROGRESS";
                        // 512 is only a starting capacity, and the buffer grows if the headers and
                        // properties need more room.
                        global::java.lang.StringBuffer sb = new global::java.lang.StringBuffer(512);
                        sb.append(new global::java.lang.StringBuilder().append("\n  JMSMessage class: ").append(this.messageType).toString());
                        sb.append(new global::java.lang.StringBuilder().append("\n  JMSType:          ").append(this.getJMSType()).toString());
                        sb.append(new global::java.lang.StringBuilder().append("\n  JMSDeliveryMode:  ").append(this.getJMSDeliveryMode()).toString());
                        sb.append(new global::java.lang.StringBuilder().append("\n  JMSExpiration:    ").append(this.getJMSExpiration()).toString());
                        sb.append(new global::java.lang.StringBuilder().append("\n  JMSPriority:      ").append(this.getJMSPriority()).toString());
                        sb.append(new global::java.lang.StringBuilder().append("\n  JMSMessageID:     ").append(this.getJMSMessageID()).toString());
                        sb.append(new global::java.lang.StringBuilder().append("\n  JMSTimestamp:     ").append(this.getJMSTimestamp()).toString());
                        sb.append(new global::java.lang.StringBuilder().append("\n  JMSCorrelationID: ").append(this.getJMSCorrelationID()).toString());
                        sb.append("\n  JMSDestination:   ");
                        // Destination and reply-to each have their own guard, so a failure in
                        // either one prints "<ERROR>" in its slot and the rest of the description
                        // is still built. The other getters have no such guard, so a JMSException
                        // from any of them ends the whole build in the outer catch.
                        try {
                            sb.append(this.getJMSDestination());
                        }
                        catch (global::java.lang.Exception) {
                            sb.append("<ERROR>");
                        }
                        sb.append("\n  JMSReplyTo:       ");
                        try {
                            // StringBuffer.append(Object) uses String.valueOf, so a message
                            // without a reply-to destination shows "null" here.
                            sb.append(this.getJMSReplyTo());
                        }
                        catch (global::java.lang.Exception) {
                            sb.append("<ERROR>");
                        }
                        sb.append(new global::java.lang.StringBuilder().append("\n  JMSRedelivered:   ").append(this.getJMSRedelivered()).toString());
                        // The property names arrive as an Enumeration, which cannot be sorted, so
                        // they are copied into a list first.
                        global::java.util.Enumeration myPropNames = this.getPropertyNames();
                        global::java.util.ArrayList sortedPropNames = new global::java.util.ArrayList();
                        for (; myPropNames.hasMoreElements(); ) {
                            sortedPropNames.add(myPropNames.nextElement());
                        }
                        // Natural String order compares characters case by case, so "Zeta" sorts
                        // before "alpha". The property order in the output therefore does not
                        // depend on how the names were enumerated.
                        global::java.util.Collections.sort(sortedPropNames);
                        global::java.util.ListIterator iterator = sortedPropNames.listIterator();
                        for (; iterator.hasNext(); ) {
                            string propName = ((string)iterator.next());
                            object val = this.getObjectProperty(propName);
                            // Byte-array values are shown as hex and capped at 100 characters. For
                            // example, a 130-character hex buffer is cut to 100 characters and "
                            // ..." is added, giving 104 characters in the output.
                            if (val is byte[]) {
                                global::java.lang.StringBuffer buffer = global::com.ibm.msg.client.commonservices.Utils.bytesToHex(((byte[])val));
                                if ((buffer.length() > 100)) {
                                    buffer.setLength(100);
                                    buffer.append(" ...");
                                }
                                val = buffer.toString();
                            }
                            // Each property goes on its own line with a deeper indent than the
                            // header lines. Values that are not byte arrays go through
                            // StringBuilder.append(Object), so a null value shows as "null".
                            sb.append(new global::java.lang.StringBuilder().append("\n    ").append(propName).append(": ").append(val).toString());
                        }
                        // This replaces the in-progress marker, so later calls return the finished
                        // description.
                        this.cachedToString = sb.toString();
                    }
                    catch (javax.jms.JMSException) {
                        // A JMSException from any unguarded getter leaves an empty string in the
                        // cache. Later calls then return "" without trying again, for as long as
                        // the field stays set.
                        this.cachedToString = "";
                    }
                }
            }
            // The return happens outside the lock, and the value it returns was written inside the
            // lock.
            return this.cachedToString;
        }
        
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                167, 244, 103, 187})]
        [global::IKVM.Attributes.ThrowsAttribute(new string[] {
                "javax.jms.JMSException"})]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual com.ibm.msg.client.provider.ProviderMessage getProviderMessage() {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "getProviderMessage()", "getter", this.providerMessage);
            }
            // This returns the provider-side message that this wrapper holds, and it gives the
            // same reference to every caller.
            return this.providerMessage;
        }
        
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                168, 0, 104, 102, 109, 145, 135})]
        [global::IKVM.Attributes.ThrowsAttribute(new string[] {
                "javax.jms.JMSException"})]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual void checkBodyWriteable(string callingMethodName) {
            // Setting a body value is refused while the body is read-only. The error is built from
            // key JMSCC0044, and the calling method's name is passed as the XMSC_INSERT_METHOD
            // insert so the message can name the operation that was rejected.
            if (this.bodyReadOnly) {
                global::java.util.HashMap markers = new global::java.util.HashMap();
                markers.put("XMSC_INSERT_METHOD", callingMethodName);
                javax.jms.JMSException e = ((javax.jms.JMSException)(global::com.ibm.msg.client.jms.@internal.JmsErrorUtils.createException("JMSCC0044", markers)));
                throw e;
            }
        }
        
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                168, 14, 104, 102, 109, 145, 135})]
        [global::IKVM.Attributes.ThrowsAttribute(new string[] {
                "javax.jms.MessageNotReadableException"})]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual void checkBodyReadable(string callingMethodName) {
            // This is the reverse of checkBodyWriteable: reading is refused while the body is
            // still writable. Between them, the two checks keep read mode and write mode
            // exclusive, both depending on the single bodyReadOnly flag.
            if (!this.bodyReadOnly) {
                global::java.util.HashMap markers = new global::java.util.HashMap();
                markers.put("XMSC_INSERT_METHOD", callingMethodName);
                javax.jms.MessageNotReadableException e = ((javax.jms.MessageNotReadableException)(global::com.ibm.msg.client.jms.@internal.JmsErrorUtils.createException("JMSCC0046", markers)));
                throw e;
            }
        }
        
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                168, 46, 103, 255, 2, 69, 130, 104, 147, 101, 
                104, 147, 101, 104, 147, 98, 104, 147, 98, 104, 
                147, 130, 233, 69, 103, 135, 103, 176})]
        [global::IKVM.Attributes.ThrowsAttribute(new string[] {
                "javax.jms.JMSException"})]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static javax.jms.Message inboundJmsInstance(com.ibm.msg.client.provider.ProviderMessage pMessage, global::com.ibm.msg.client.jms.@internal.JmsSessionImpl session, string connectionTypeName) {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.jms.internal.JmsMessageImpl", "inboundJmsInstance(ProviderMessage,JmsSessionImpl,String)", new object[] {
                            pMessage,
                            session,
                            connectionTypeName});
            }
            global::com.ibm.msg.client.jms.@internal.JmsMessageImpl newMsg;
            // The wrapper class is chosen by the first provider interface the message matches,
            // tested in the order bytes, map, stream, object, text. If a provider object
            // implements more than one of these interfaces, the earlier test in that order decides
            // the class.
            if (pMessage is com.ibm.msg.client.provider.ProviderBytesMessage) {
                newMsg = new global::com.ibm.msg.client.jms.@internal.JmsBytesMessageImpl(((com.ibm.msg.client.provider.ProviderBytesMessage)(pMessage)), session, connectionTypeName);
            }
            else {
                if (pMessage is com.ibm.msg.client.provider.ProviderMapMessage) {
                    newMsg = new global::com.ibm.msg.client.jms.@internal.JmsMapMessageImpl(((com.ibm.msg.client.provider.ProviderMapMessage)(pMessage)), session, connectionTypeName);
                }
                else {
                    if (pMessage is com.ibm.msg.client.provider.ProviderStreamMessage) {
                        newMsg = new global::com.ibm.msg.client.jms.@internal.JmsStreamMessageImpl(((com.ibm.msg.client.provider.ProviderStreamMessage)(pMessage)), session, connectionTypeName);
                    }
                    else {
                        if (pMessage is com.ibm.msg.client.provider.ProviderObjectMessage) {
                            newMsg = new global::com.ibm.msg.client.jms.@internal.JmsObjectMessageImpl(((com.ibm.msg.client.provider.ProviderObjectMessage)(pMessage)), session, connectionTypeName);
                        }
                        else {
                            if (pMessage is com.ibm.msg.client.provider.ProviderTextMessage) {
                                newMsg = new global::com.ibm.msg.client.jms.@internal.JmsTextMessageImpl(((com.ibm.msg.client.provider.ProviderTextMessage)(pMessage)), session, connectionTypeName);
                            }
                            else {
                                // A provider message of none of the five body types still gets the
                                // base class, which has no typed body accessors.
                                newMsg = new global::com.ibm.msg.client.jms.@internal.JmsMessageImpl(pMessage, session, connectionTypeName);
                            }
                        }
                    }
                }
            }
            // Received messages start with both body and properties read-only. As a result,
            // checkBodyWriteable rejects changes to the body and checkBodyReadable allows reads
            // right after the message is delivered.
            newMsg.bodyReadOnly = true;
            newMsg.propertiesReadOnly = true;
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.jms.internal.JmsMessageImpl", "inboundJmsInstance(ProviderMessage,JmsSessionImpl,String)", newMsg);
            }
            return newMsg;
        }
        
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                168, 97, 103, 221, 130, 104, 114, 101, 104, 114, 
                98, 104, 114, 98, 104, 114, 98, 104, 114, 130, 
                168, 103, 176})]
        [global::IKVM.Attributes.ThrowsAttribute(new string[] {
                "javax.jms.JMSException"})]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal static global::com.ibm.msg.client.jms.@internal.JmsMessageImpl messageToJmsMessageImpl(global::com.ibm.msg.client.jms.@internal.JmsSessionImpl session, javax.jms.Message message) {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.jms.internal.JmsMessageImpl", "messageToJmsMessageImpl(JmsSessionImpl,Message)", new object[] {
                            session,
                            message});
            }
            global::com.ibm.msg.client.jms.@internal.JmsMessageImpl returnMsg;
            // Any javax.jms.Message, including one that is not a JmsMessageImpl, is rebuilt around
            // the given session. Unlike inboundJmsInstance, this does not set the read-only flags,
            // and its tests run in the order bytes, map, object, stream, text.
            if (message is javax.jms.BytesMessage) {
                returnMsg = new global::com.ibm.msg.client.jms.@internal.JmsBytesMessageImpl(session, ((javax.jms.BytesMessage)(message)));
            }
            else {
                if (message is javax.jms.MapMessage) {
                    returnMsg = new global::com.ibm.msg.client.jms.@internal.JmsMapMessageImpl(session, ((javax.jms.MapMessage)(message)));
                }
                else {
                    if (message is javax.jms.ObjectMessage) {
                        returnMsg = new global::com.ibm.msg.client.jms.@internal.JmsObjectMessageImpl(session, ((javax.jms.ObjectMessage)(message)));
                    }
                    else {
                        if (message is javax.jms.StreamMessage) {
                            returnMsg = new global::com.ibm.msg.client.jms.@internal.JmsStreamMessageImpl(session, ((javax.jms.StreamMessage)(message)));
                        }
                        else {
                            if (message is javax.jms.TextMessage) {
                                returnMsg = new global::com.ibm.msg.client.jms.@internal.JmsTextMessageImpl(session, ((javax.jms.TextMessage)(message)));
                            }
                            else {
                                // A message that implements none of the typed body interfaces is
                                // wrapped in the base class.
                                returnMsg = new global::com.ibm.msg.client.jms.@internal.JmsMessageImpl(session, message);
                            }
                        }
                    }
                }
            }
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.jms.internal.JmsMessageImpl", "messageToJmsMessageImpl(JmsSessionImpl,Message)", returnMsg);
            }
            return returnMsg;
        }
        
        protected internal virtual bool isBodyReadOnly() {
            return this.bodyReadOnly;
        }
        
        /// <summary>
        /// In this code the flag only ever moves to true, and nothing here sets it back to false.
        /// </summary>
        protected internal virtual void setBodyReadOnly() {
            this.bodyReadOnly = true;
        }

        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                169, 87, 103, 187})]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual string getConnectionTypeName() {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "getConnectionTypeName()", "getter", this.connectionTypeName);
            }
            return this.connectionTypeName;
        }
        
        [global::IKVM.Attributes.ThrowsAttribute(new string[] {
                "java.io.ObjectStreamException"})]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                169, 118, 103, 208, 113, 108, 255, 4, 72, 226, 
                58, 97, 103, 177, 150, 103, 144})]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void readObjectNoData() {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "readObjectNoData()");
            }
            try {
                // The factory is looked up by the stored connection type name. The provider
                // message factory and the JMS factory are then restored from it, so provider
                // operations have factories again after deserialization.
                global::com.ibm.msg.client.jms.@internal.JmsFactoryFactoryImpl ff = ((global::com.ibm.msg.client.jms.@internal.JmsFactoryFactoryImpl)(global::com.ibm.msg.client.jms.JmsFactoryFactory.getInstance(this.connectionTypeName)));
                this.providerMessageFactory = ff.getProviderMessageFactory();
                this.providerJmsFactory = ff.getProviderFactoryFactory().getJmsFactory();
            }
            catch (javax.jms.JMSException e) {
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                    global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "readObjectNoData()", e);
                }
                // A failed lookup is traced and reported as an FFST with probe XJ001003, and no
                // exception is passed on to the caller. Deserialization continues, but neither
                // factory field is assigned by this call.
                global::com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "readObjectNoData()", "XJ001003", null, global::ikvm.@internal.ClassLiteral<global::java.lang.Exception>.Value);
            }
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "readObjectNoData()");
            }
        }
    }
}
