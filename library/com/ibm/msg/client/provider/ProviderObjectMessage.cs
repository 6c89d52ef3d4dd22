namespace com.ibm.msg.client.provider
{
    using javax.jms;

    /**
     * ProviderObjectMessage defines an object message containing
     * a serializable Java object. It has the methods that are provider
     * specific that will be used by WebSphere MQ Classes for JMS provider.
     */
    public interface ProviderObjectMessage : ProviderMessage
    {
        /// <summary>
        /// Constants only.
        /// </summary>
        public static class __Fields
        {
            // SCCS info
            public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-L82, 5724-L26" +
              "         (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        };

        /**
         * This method sets the serialized object. It does not create one.
         * This serialized object is set while sending the message
         * to the destination in SetMessageData.
         */
        void setSerializedObject(byte[] barr);
        /**
         * This method gets the serialized object set in the message before
         * sending.
         */
        byte[] getSerializedObject();
    }
}
