using System;

namespace com.ibm.msg.client.provider
{
    using java.io;
    using javax.jms;

    /**
     * ProviderSelfSerializingObjectMessage defines an object message containing
     * a serializable Java object. It implements the methods which allows for this
     * object to be serialized to bytes using the ObjectOutputStream(Java type
     * serialization)
     */
    public interface ProviderSelfSerializingObjectMessage : ProviderObjectMessage
    {
        /// <summary>
        /// Constants only.
        /// </summary>
        public static class __Fields
        {
            // SCCS info
            public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82" +
              "                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
            /// <summary>
            /// Identifier string only; it has no effect at run time.
            /// </summary>
            public const string sccsid1 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.provider/src/com/ibm/msg/client/provider/ProviderSelfSerializingObjectMessage.java";
        };

        /**
         * This method allows for a Serializable Object to be checked and set
         * into the messages payload. This is specially useful where we need to
         * allow for a developer to pass through a Java defined Compliant JMS 
         * message as well as say an Oracle ObjectMessage class into the session/producer
         */
        void setSelfSerializedObject(Serializable s);

        /**
         * This method gets the object contained in the message in the serialized
         * form. This creates a new object and allows for a self serialized message
         * to retrieve a Serializable Java Object.
         */
        Serializable getSelfSerializedObject();
    }
}
