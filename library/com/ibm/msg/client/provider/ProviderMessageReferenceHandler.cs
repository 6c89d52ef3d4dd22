/*
 * Declares a two-method callback contract for code that is handed ProviderMessageReference
 * objects.
 */
namespace com.ibm.msg.client.provider
{
    using javax.jms;

    public interface ProviderMessageReferenceHandler
    {
        public static class __Fields
        {
            // SCCS info
            public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-L82, 5724-L26" +
              "         (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        };

        void endDeliver();

        /// <summary>
        /// Receives the reference itself rather than a ProviderMessage, so the implementer calls
        /// getMessage on it to obtain the message.
        /// </summary>
        void handleMessageReference(ProviderMessageReference pmr);
    }
}
