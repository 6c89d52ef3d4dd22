/*
 * Captures a MessageImpl's body, header values and read position in a serializable snapshot, and
 * rebuilds an equivalent message when that snapshot is deserialized. The constructor copies header
 * fields and stores a body that depends on the message type; for bytes messages,
 * saveBytesMessageState also records how far the stream has been written or read. On the .NET
 * side, the protected constructor fills the fields through IKVM's readObject, and then
 * GetRealObject calls readResolve. readResolve builds a new message of the stored type, restores
 * its body and headers, and returns it, so callers receive a MessageImpl rather than this wrapper.
 */
using System;
using ikvm.lang;
namespace com.ibm.msg.client.wmq.v6.direct.@internal{
    [Serializable()]
[global::IKVM.Attributes.Implements(new string[] { "java.io.Serializable" })]
    public sealed class SerialMessage : java.lang.Object, java.io.Serializable.__Interface, System.Runtime.Serialization.ISerializable, System.Runtime.Serialization.IObjectReference
    {
        // Fixed stream identifier written with the serialized fields; changing it makes previously
        // written snapshots incompatible.
        private const long serialVersionUID = 9155296495849349676L;
        private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/direct/internal/SerialMessage.java";

        public SerialMessage(MessageImpl msg)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.SerialMessage", "<init>(MessageImpl)", new object[] {
                                                                                                                                                                           msg
                                                                                                                                                                       });
            // Any BytesMessageImpl is forced to type 3, whatever getMessageType reports, so the
            // cast in case 3 always succeeds. A type with no case below leaves body null.
            if (msg is BytesMessageImpl)
                msgType = 3;
            else
                msgType = msg.getMessageType();
            // The read-only flag must be copied before the switch, because saveBytesMessageState
            // branches on this field and not on the message.
            readOnly = msg.readOnly;
            propertiesReadOnly = msg.propertiesReadOnly;
            switch (msgType)
            {
            case 3: 
                saveBytesMessageState((BytesMessageImpl)msg);
                break;
            
            case 4: 
                body = java.io.Serializable.Cast(msg.getTextBody());
                break;
            
            case 2: 
                body = java.io.Serializable.Cast(msg.getObjectRaw());
                break;
            
            case 5: 
                body = java.io.Serializable.Cast(msg.getFields());
                // For stream messages, streamOffset holds lastField, the read position within the
                // field list, reusing the field that holds the byte offset for bytes messages.
                streamOffset = ((StreamMessageImpl)msg).lastField;
                break;
            
            case 6: 
                body = java.io.Serializable.Cast(msg.getNamedFields());
                break;
            
            }
            properties = msg.getProperties();
            correlationID = msg.getCorrelationID();
            messageID = msg.messageId;
            // When no message id is stored, one is built with an "ID:" prefix; for example, a
            // getMessageID result of "abc" becomes "ID:abc".
            if (messageID == null)
                messageID = new java.lang.StringBuilder().append("ID:").append(msg.getMessageID()).toString();
            priority = msg.getPriority();
            timestamp = msg.getTimestamp();
            typeField = msg.getJMSTypeField();
            replyTopic = msg.getReplyString();
            topic = msg.getTopicString();
            expiration = msg.expiration;
            redelivered = msg.redelivered;
            persistent = msg.getPersistent();
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.SerialMessage", "<init>(MessageImpl)");
        }

        // Records the bytes body plus an offset that restoreBytesMessageState uses to rebuild the
        // stream at the same position.
        private void saveBytesMessageState(BytesMessageImpl bytesMessage)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.SerialMessage", "saveBytesMessageState(BytesMessageImpl)", new object[] {
                                                                                                                                                                                           bytesMessage
                                                                                                                                                                                       });
            // A writable message takes everything written so far, and the offset is the full
            // length; for example, 10 bytes written gives streamOffset 10.
            if (!readOnly)
            {
                byte[] bytes = bytesMessage.baos.toByteArray();
                body = java.io.Serializable.Cast(bytes);
                streamOffset = bytes.Length;
            }
            else if (bytesMessage.bais == null)
            {
                // Read-only with no input stream open means nothing has been read yet, so the
                // offset is 0.
                body = java.io.Serializable.Cast(bytesMessage.getBytesBody());
                streamOffset = 0;
            }
            else
            {
                body = java.io.Serializable.Cast(bytesMessage.body);
                // The offset is the number of bytes already consumed; for example, a 20-byte body
                // with 8 bytes still available gives 12.
                streamOffset = bytesMessage.body.Length - bytesMessage.bais.available();
            }
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.SerialMessage", "saveBytesMessageState(BytesMessageImpl)");
        }

        [global::IKVM.Attributes.Throws(new string[] {
            "java.io.IOException"
        })]
        private void restoreBytesMessageState(BytesMessageImpl bytesMessage)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.SerialMessage", "restoreBytesMessageState(BytesMessageImpl)", new object[] {
                                                                                                                                                                                               bytesMessage
                                                                                                                                                                                           });
            byte[] bytes = (byte[])body.ToObject();
            if (!readOnly)
            {
                bytesMessage.baos = new java.io.ByteArrayOutputStream();
                bytesMessage.dos = new java.io.DataOutputStream(bytesMessage.baos);
                // Because the saved offset equals the array length for writable messages, every
                // saved byte is rewritten, and later writes append after them.
                bytesMessage.dos.write(bytes, 0, streamOffset);
            }
            else
            {
                bytesMessage.setBytesBody(bytes);
                // With an offset of 0, no input stream is created here; otherwise a new stream
                // skips the consumed bytes so the next read continues where the original stopped.
                if (streamOffset > 0)
                {
                    bytesMessage.body = bytes;
                    bytesMessage.bais = new java.io.ByteArrayInputStream(bytes);
                    bytesMessage.dis = new java.io.DataInputStream(bytesMessage.bais);
                    bytesMessage.dis.skipBytes(streamOffset);
                }
            }
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.SerialMessage", "restoreBytesMessageState(BytesMessageImpl)");
        }

        [global::IKVM.Attributes.Throws(new string[] {
            "java.io.ObjectStreamException"
        })]
        public object readResolve()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.SerialMessage", "readResolve()");

            // Creates a fresh message of the stored type; the casts below depend on construct
            // returning the matching subclass for types 3, 5 and 6.
            MessageImpl msg = MessageImpl.construct(msgType);
            msg.readOnly = readOnly;
            msg.propertiesReadOnly = propertiesReadOnly;
            switch (msgType)
            {
            case 3: 
                try
                {
                    restoreBytesMessageState((BytesMessageImpl)msg);
                }
                catch (java.io.IOException ioException)
                {
                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.SerialMessage", "readResolve()", ioException);
                    // The IOException is wrapped as a NotSerializableException, an
                    // ObjectStreamException, to match what readResolve declares; only the message
                    // text is carried over.
                    java.io.NotSerializableException notSerializable = new java.io.NotSerializableException(ioException.getMessage());
                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.SerialMessage", "readResolve()", notSerializable);
                    throw notSerializable;
                }
                break;
            
            case 4: 
                msg.setTextBody((string)body.ToObject());
                break;
            
            case 2: 
                msg.setObjectRaw((byte[])body.ToObject());
                break;
            
            case 5: 
                // The vector is passed to the setter and also assigned directly to the fields
                // member, and the saved lastField is restored so reading resumes at the same
                // field.
                msg.setFields((java.util.Vector)body.ToObject());
                ((StreamMessageImpl)msg).fields = (java.util.Vector)body.ToObject();
                ((StreamMessageImpl)msg).lastField = streamOffset;
                break;
            
            case 6: 
                // As with stream messages, the dictionary goes through the setter and is also
                // assigned to the fields member.
                msg.setNamedFields((java.util.Dictionary)body.ToObject());
                ((MapMessageImpl)msg).fields = (java.util.Dictionary)body.ToObject();
                break;
            
            }
            // The same properties dictionary is passed to setProperties and also stored directly
            // in props.
            msg.setProperties(properties);
            msg.props = properties;
            msg.setCorrelationID(correlationID);
            msg.messageId = messageID;
            msg.setPriority(priority);
            msg.setTimestamp(timestamp);
            msg.setJMSTypeField(typeField);
            msg.setReplyString(replyTopic);
            // Only the topic is guarded against null; the other strings are passed to their
            // setters even when null.
            if (topic != null)
                msg.setTopicString(topic);
            msg.expiration = expiration;
            msg.redelivered = redelivered;
            msg.setPersistent(persistent);
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.SerialMessage", "readResolve()", msg);
            return msg;
        }
        
        // Selects both the body handling in each switch and the subclass built by
        // MessageImpl.construct.
        private int msgType;
        // Holds a byte array for types 3 and 2, a string for 4, a Vector for 5 and a Dictionary
        // for 6, matching the casts in readResolve.
        private java.io.Serializable body;
        private java.util.Dictionary properties;
        private string correlationID;
        private string messageID;
        private int priority;
        private long timestamp;
        private string typeField;
        private string replyTopic;
        private string topic;
        private bool readOnly;
        private bool propertiesReadOnly;
        private long expiration;
        private bool redelivered;
        private bool persistent;
        // For bytes messages, this is the number of bytes written or consumed; for stream
        // messages, it is lastField.
        private int streamOffset;
        
        // Deserialization constructor that fills the fields above through IKVM's readObject;
        // GetRealObject then replaces this instance with the rebuilt message.
        [global::IKVM.Attributes.HideFromJava()]
        protected SerialMessage(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            ikvm.@internal.Serialization.readObject(this, info);
        }

        // Writes the fields through IKVM's writeObject, the counterpart of the constructor above.
        [global::System.Security.SecurityCritical]
        [global::IKVM.Attributes.HideFromJava()]
        protected void GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            ikvm.@internal.Serialization.writeObject(this, info);
        }

        // Explicit ISerializable implementation that forwards to the protected GetObjectData.
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            this.GetObjectData(info, context);
        }
        
        // Lets .NET deserialization hand back the result of readResolve in place of this wrapper,
        // so any failure from readResolve surfaces here.
        [global::System.Security.SecurityCritical]
        [global::IKVM.Attributes.HideFromJava()]
        object global::System.Runtime.Serialization.IObjectReference.GetRealObject(global::System.Runtime.Serialization.StreamingContext context)
        {
            return this.readResolve();
        }
        
        // Runs once when the class is initialized and records sccsid in the trace only when
        // tracing is on.
        static SerialMessage()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.wmq.v6.direct.internal.SerialMessage", "static", "SCCS id", sccsid);
        }

        [global::IKVM.Attributes.HideFromJava()]
        public static implicit operator java.io.Serializable(SerialMessage value)
        {
            return java.io.Serializable.Cast(value);
        }
    }
}
