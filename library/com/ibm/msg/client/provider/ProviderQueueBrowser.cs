namespace com.ibm.msg.client.provider
{
    using java.io;
    using java.lang;
    using java.util;
    using java.util.concurrent.locks;
    using javax.jms;

    using com.ibm.msg.client.jms;
    using com.ibm.msg.client.wmq.factories;

    /** The <CODE>QueueBrowser</CODE> interface is used to look at messages
     *  on the queue without removing them.
     *
     * <P>It is implemented by identifying a consumer as a
     * browser when it is created (see the WebSphereMQSession interface ).
     * <P>
     * The queue browser interface indicates the provider's behaviour when
     * a concurrent browser and destructive consumer are present. If a
     * concurrent consumer and browser are both registered with a queue, the
     * message is returned to the concurrent browser after the underlying MQSeries
     * MQGET() call with MQGMO_BROWSE_FIRST is called by the browser. The consumer
     * then retrieves the message with a destructive MQGET() call.
     */
    public interface ProviderQueueBrowser : JmsPropertyContext, JmsReadablePropertyContext
    {
        /// <summary>
        /// Constants only.
        /// </summary>
        public static class __Fields
        {
            // SCCS info
            public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82" +
              "                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
            public const string sccsid1 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.provider/src/com/ibm/msg/client/provider/ProviderQueueBrowser.java";
        };
        /// <summary>
        /// Closing ends the browse, so any enumeration obtained earlier should no longer be relied
        /// on.
        /// </summary>
        void close(bool b);
        /// <summary>
        /// Browsing never removes messages; a concurrent destructive consumer may still take a
        /// message already returned here.
        /// </summary>
        Enumeration getEnumeration();
    }
}
