using System;

namespace com.ibm.msg.client.provider
{
    using java.util;
    using javax.jms;

    /**
     * <code>ProviderMetaData</code> interface defines API for end users to get
     * access to the details about the JMS provider they use.
     */
    public interface ProviderMetaData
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

        /// <summary>
        /// Names of the JMSX properties this provider supports, not their values.
        /// </summary>
        Enumeration getJMSXPropertyNames();
        String getProviderName();
        String getProviderVersion();
        /// <summary>
        /// Numeric parts of the version; they should agree with the string from getProviderVersion.
        /// </summary>
        int getProviderMajorVersion();
        int getProviderMinorVersion();
        /// <summary>
        /// Describes how this provider connects, for display to end users.
        /// </summary>
        String getConnectionTypeName();
    }
}
