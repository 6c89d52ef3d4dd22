namespace com.ibm.msg.client.provider
{
    /**
     * <code>ProviderMessageListener</code> interface extends a JMS API that
     * can implements the onMessage method to handle message based topic
     * and queue consumption asynchronously.
     */
    public interface ProviderMessageListener
    {
        /// <summary>
        /// Constants only; this interface has no identifier field, unlike most siblings.
        /// </summary>
        public static class __Fields
        {
            // SCCS info
            public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-L82, 5724-L26" +
              "         (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        };
        /// <summary>
        /// Invoked for asynchronous delivery; while a listener is set, the consumer must not also
        /// be used through receive.
        /// </summary>
        void onMessage(ProviderMessage pm);
    }
}
