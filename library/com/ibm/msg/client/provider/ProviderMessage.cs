using System;

using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.system;
using com.ibm.mq.commonservices;
using com.ibm.msg.client.jms;
using com.ibm.msg.client.jms.admin;
using com.ibm.msg.client.jms.@internal;
using com.ibm.msg.client.wmq.common.@internal;

namespace com.ibm.msg.client.provider
{
    using java.io;
    using java.lang;
    using java.util;
    using javax.jms;
    using String = System.String;

    /**
     * <code>ProviderMessage</code> interface defines API a WebSphere MQ Classes
     * for JMS Provider needs to implement that is specific to
     * <code>javax.jms.Message</code> like those dealing with MessageID,
     * JMSDestination etc. 	 
     */
    public interface ProviderMessage : JmsPropertyContext, JmsReadablePropertyContext
    {
        /// <summary>
        /// Holds only constants, because C# interfaces here cannot carry fields; implementers never
        /// need to reference it.
        /// </summary>
        public static class __Fields
        {
            // SCCS info
            public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82" +
              "                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
            public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.provider/src/com/ibm/msg/client/provider/ProviderMessage.java";
        };
        /// <summary>
        /// Returns the identifier as held by the provider; setJMSMessageID exists for values
        /// changed locally or assigned during send.
        /// </summary>
        String getJMSMessageID();
        /**
         * This method needs to be used when the JMSMessageID is
         * altered locally using <code>SetJMSMessageID</code> method
         * call or during <code>send</code>. Otherwise in all other
         * cases <code>getJMSMessageID()</code> will work and
         * give the JMSMessageID.
         */
        void setJMSMessageID(String str);
        /**
         * This method will give the time <code>JmsMessage.Send()</code>
         * is done on the message. 
         */
        Long getJMSTimestamp();
        /**
         * This method needs to be used when the JMSTimestamp is
         * altered locally using <code>setJMSTimestamp</code>.
         * Otherwise in all other cases <code>getJMSTimestamp()</code>
         * will work and give the JMSTimestamp.
         */
        void setJMSTimestamp(long l);
        /// <summary>
        /// The byte and string forms address the same header field, so an implementation should
        /// keep both views in step.
        /// </summary>
        byte[] getJMSCorrelationIDAsBytes();
        void setJMSCorrelationIDAsBytes(byte[] barr);
        void setJMSCorrelationID(String str);
        String getJMSCorrelationID();
        /**
         * This method should be used to get JMSReplyTo value as a string
         * from the provider.
         */
        String getJMSReplyToAsString();
        /**
         * This method should be used to set JMSReplyTo value when
         * the JMSReplyTo value is a local alias name. It should also
         * be used when replyTo destination has to be parsed to find out if
         * it is queue or topic.
         */
        void setJMSReplyToAsString(String str);
        /**
         * This method should be used to get JMSDestination value
         * as a string from the provider.
         */
        String getJMSDestinationAsString();
        /**
         * This method should be used to set JMSDestination value
         * as a string to the provider.
         */
        void setJMSDestinationAsString(String str);
        /// <summary>
        /// Boxed return types let the provider answer null when the header has never been set, so
        /// callers must check before unboxing.
        /// </summary>
        Integer getJMSDeliveryMode();
        void setJMSDeliveryMode(int i);
        /// <summary>
        /// Uses the Java Boolean so that an unset value can come back as null rather than false.
        /// </summary>
        java.lang.Boolean getJMSRedelivered();
        void setJMSRedelivered(bool b);
        String getJMSType();
        void setJMSType(String str);
        /**
         * Get the JMSExpiration header field.
         *
         * The expiration time of this message as set by the
         * {@link javax.jms.MessageProducer}.
         *
         * @return The expiration time of this message.
         *
         * @exception JMSException  If a JMS error occurs.
         */
        Long getJMSExpiration();
        /**
         * Set the JMSExpiration header field.
         *
         * This method needs to be used when and only when the
         * expiration time of the <code>JmsMessage</code> has been
         * altered locally using the method <code>setJMSExpiration</code>.
         * Otherwise, in all other cases,
         * <code>getJMSExpiration()</code> can be used.
         *
         * @param expiration  The new expiration time of this message.
         *
         * @exception JMSException  If a JMS error occurs.
         */
        void setJMSExpiration(long l);
        /// <summary>
        /// Boxed like the other headers; null means no priority is held, not a priority of zero.
        /// </summary>
        Integer getJMSPriority();
        void setJMSPriority(int i);
        /// <summary>
        /// Clears properties only; headers and body are untouched, and clearBody leaves properties
        /// in place.
        /// </summary>
        void clearProperties();
        void clearBody();
        void removeProperty(String str);
    }
}
