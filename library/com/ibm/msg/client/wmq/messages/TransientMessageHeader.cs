using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.msg.client.wmq.messages {
    /// <summary>
    /// The JMS header fields of a message not yet tied to a session (type, delivery mode,
    /// expiration, priority, ids, timestamp, redelivered flag, destination and reply-to as URIs),
    /// carried until the message is converted into a session's own kind. Every boxed field has a
    /// value from the start, so the conversion can copy them all.
    /// </summary>
    [System.Serializable]
    public abstract class TransientMessageHeader : TransientMessageProps {
        /// <summary>jms_text, jms_bytes, jms_map, jms_stream, jms_object or jms_none: the body kind of the message.</summary>
        protected internal string messageClass;

        private string jmsType;
        private java.lang.Integer jmsDeliveryMode = java.lang.Integer.valueOf(2);
        private java.lang.Long jmsExpiration = java.lang.Long.valueOf(0L);
        private java.lang.Integer jmsPriority = java.lang.Integer.valueOf(4);
        private string jmsMessageID;
        private java.lang.Long jmsTimestamp = java.lang.Long.valueOf(0L);
        private string jmsCorrelationID;
        private byte[] jmsCorrelationIDAsBytes;
        private java.lang.Boolean jmsRedelivered = java.lang.Boolean.FALSE;
        private string jmsDestinationAsString;
        private string jmsReplyToAsString;

        /// <summary>Runs the class set-up before a subclass's own.</summary>
        [SpecialName]
        public static void afd() {
        }

        internal TransientMessageHeader() {
        }

        protected TransientMessageHeader(SerializationInfo si, StreamingContext sc) : base(si, sc) {
        }

        public virtual string getJMSType() {
            return jmsType;
        }

        public virtual void setJMSType(string type) {
            jmsType = type;
        }

        public virtual java.lang.Integer getJMSDeliveryMode() {
            return jmsDeliveryMode;
        }

        public virtual void setJMSDeliveryMode(int deliveryMode) {
            jmsDeliveryMode = java.lang.Integer.valueOf(deliveryMode);
        }

        public virtual java.lang.Long getJMSExpiration() {
            return jmsExpiration;
        }

        public virtual void setJMSExpiration(long expiration) {
            jmsExpiration = java.lang.Long.valueOf(expiration);
        }

        public virtual java.lang.Integer getJMSPriority() {
            return jmsPriority;
        }

        public virtual void setJMSPriority(int priority) {
            jmsPriority = java.lang.Integer.valueOf(priority);
        }

        public virtual string getJMSMessageID() {
            return jmsMessageID;
        }

        public virtual void setJMSMessageID(string messageID) {
            jmsMessageID = messageID;
        }

        public virtual java.lang.Long getJMSTimestamp() {
            return jmsTimestamp;
        }

        public virtual void setJMSTimestamp(long timestamp) {
            jmsTimestamp = java.lang.Long.valueOf(timestamp);
        }

        public virtual string getJMSCorrelationID() {
            return jmsCorrelationID;
        }

        /// <summary>An "ID:" form names the correlation id bytes in hex; any other text has no byte form.</summary>
        public virtual void setJMSCorrelationID(string correlationID) {
            jmsCorrelationID = correlationID;
            jmsCorrelationIDAsBytes = null;
            if (correlationID != null && correlationID.StartsWith("ID:", StringComparison.Ordinal)) {
                try {
                    jmsCorrelationIDAsBytes = com.ibm.msg.client.commonservices.Utils.hexToBytes(correlationID.Substring(3));
                }
                catch (System.Exception) {
                    jmsCorrelationIDAsBytes = null;
                }
            }
        }

        public virtual byte[] getJMSCorrelationIDAsBytes() {
            return jmsCorrelationIDAsBytes;
        }

        public virtual void setJMSCorrelationIDAsBytes(byte[] correlationID) {
            jmsCorrelationIDAsBytes = correlationID;
            jmsCorrelationID = (correlationID == null) ? null : "ID:" + com.ibm.msg.client.commonservices.Utils.bytesToHex(correlationID).toString();
        }

        public virtual java.lang.Boolean getJMSRedelivered() {
            return jmsRedelivered;
        }

        public virtual void setJMSRedelivered(bool redelivered) {
            jmsRedelivered = java.lang.Boolean.valueOf(redelivered);
        }

        public virtual string getJMSDestinationAsString() {
            return jmsDestinationAsString;
        }

        public virtual void setJMSDestinationAsString(string destination) {
            jmsDestinationAsString = destination;
        }

        public virtual string getJMSReplyToAsString() {
            return jmsReplyToAsString;
        }

        public virtual void setJMSReplyToAsString(string replyTo) {
            jmsReplyToAsString = replyTo;
        }
    }
}
