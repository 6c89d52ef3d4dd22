using System;

namespace com.ibm.msg.client.provider
{
    using System;
    using javax.jms;

    using com.ibm.msg.client.provider;
    using com.ibm.msg.client.wmq.common.@internal;

    /**
     * <code>ProviderMessageReference</code> interface defines the methods to be
     * implemented by the provider specific representation of the message which is
     * now wrapped upto flatten state.
     */
    public interface ProviderMessageReference : java.lang.Cloneable.__Interface
    {
        /// <summary>
        /// The three state constants are ordered by how much of the message is present, from none
        /// to complete.
        /// </summary>
        public static class __Fields
        {
            // SCCS info
            public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82" +
              "                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
            public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.provider/src/com/ibm/msg/client/provider/ProviderMessageReference.java";
            // Constants defining the state of the Message Ref
            public const int NO_DATA = 0;
            /// <summary>
            /// Header fields are available but the body is not yet loaded.
            /// </summary>
            public const int HEADER_DATA = 1;
            /// <summary>
            /// Both header and body are present, so getMessage can return a complete message.
            /// </summary>
            public const int FULL_DATA = 2;
        };
        /** Number of bytes of data ie. the number of bytes in flatten body */
        int getDataQuantity();

        /** Returns the Message, ready to be consumed */
        ProviderMessage getMessage();

        /** Flatten the ProviderMessage into bytes.  This allows the message to be serialized*/
        byte[] flatten();

        /** Performs a copy of the MessageRef */
        object clone();

        /** Returns true if the message is from a managed queue. Relevant for websphereMQ messages only*/
        bool isManagedQueue();

        /** Returns the string representation the destination associated with this message ref */
        String getDestinationAsString();

        /** Updates the destination. This is used in the managed queue case only. */
        void setDestination(ProviderDestination pd);
    }
}
