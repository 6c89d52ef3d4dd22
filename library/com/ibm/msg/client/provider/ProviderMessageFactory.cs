using System;

namespace com.ibm.msg.client.provider
{
    using com.ibm.msg.client.jms.@internal;
    using com.ibm.msg.client.wmq.compat.jms.@internal;
    using com.ibm.msg.client.wmq.@internal;

    /**
     * <code>ProviderMessageFactory</code> interface defines API that will be
     * implemented in both the providers to handle the Factory needs.
     * Those methods that are implemented in <code>JmsMessageFactoryImpl</code>
     * is not repeated in this interface
     */
    public interface ProviderMessageFactory
    {
        public static class __Fields
        {
            // SCCS info
            public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82" +
              "                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
            public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.provider/src/com/ibm/msg/client/provider/ProviderMessageFactory.java";
        };

        /** Creates a new body-less message. */
        ProviderMessage createMessage(ProviderSession ps);

        /** Creates a bytes message to hold bytes data. */
        ProviderBytesMessage createBytesMessage(ProviderSession ps);

        /** Creates a map message that holds key and values pair. */
        ProviderMapMessage createMapMessage(ProviderSession ps);

        /**
         * Creates a message whose content is that of another message, but
         * with a new message-ID.
         */
        ProviderMessage convertMessageUsingSession(ProviderMessage pm, ProviderSession ps);

        /**
         * Creates a message that is actually an object. The object must
         * implement the <code>java.io.Serializable</code> interface.
         */
        ProviderObjectMessage createObjectMessage(ProviderSession ps);

        /**
         * Creates a stream message which allows field values representing
         * primitive types to be set using both set<type>(int, value) and
         * write<type>(value) methods. When reading the message, the method
         * used to get the field value must match (or be convertible to) the
         * method used to write the value.
         */
        ProviderStreamMessage createStreamMessage(ProviderSession ps);

        /** Creates a message whose body consists of a String. */
        ProviderTextMessage createTextMessage(ProviderSession ps);
    }
}
