/*
 * Declares a single-method callback through which a JmsPropertyContext is handed to an
 * implementing provider object.
 */
namespace com.ibm.msg.client.provider
{
    using com.ibm.msg.client.jms;

    public interface ProviderPropertyContextCallback
    {
        public static class __Fields
        {
            // SCCS info
            public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82" +
              "                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
            public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.provider/src/com/ibm/msg/client/provider/ProviderPropertyContextCallback.java";
        };
        /// <summary>
        /// The parameter is typed as the JmsPropertyContext interface, which ProviderSession,
        /// ProviderMessage, ProviderMessageConsumer and ProviderMessageProducer all extend, so any
        /// of them can be passed here.
        /// </summary>
        void setProviderPropertyContext(JmsPropertyContext jpc);
    }
}
