/*
 * Declares how a user's credentials are found: for the external user running the program, for a
 * given user name, and by reading a keystore configuration file. The Throws attributes list the
 * checked exceptions each method may raise, so Java callers see them. UserMapServiceImpl in the
 * same package implements it.
 */
using System;
using IKVM.Attributes;
using IKVM.Runtime;

namespace com.ibm.mq.ese.service
{
    public interface UserMapService
    {
        const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82, 5724-Z94 (c) Copyright IBM Corp. 2010, 2012 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.ese/src/com/ibm/mq/ese/service/UserMapService.java";
        /// <summary>
        /// Unlike the overload that takes a name, this one may also raise UserMapException, because
        /// it first has to find the external user name.
        /// </summary>
        [Throws("com.ibm.mq.ese.config.ConfigException", "com.ibm.mq.ese.service.UserMapException", "com.ibm.mq.ese.core.AMBIException")]
        com.ibm.mq.ese.core.EseUser getCredentials();
        [Throws("com.ibm.mq.ese.service.UserMapException")]
        string getExternalUsername();
        /// <summary>
        /// Parses and checks one configuration file and returns it; any failure arrives as
        /// ConfigException.
        /// </summary>
        [Throws("com.ibm.mq.ese.config.ConfigException")]
        com.ibm.mq.ese.config.KeyStoreConfig readKeystoreConfig(java.io.File file);
        /// <summary>
        /// The given name becomes the user name of the result; the keystore and certificate come
        /// from the configuration file.
        /// </summary>
        [Throws("com.ibm.mq.ese.config.ConfigException", "com.ibm.mq.ese.core.AMBIException")]
        com.ibm.mq.ese.core.EseUser getCredentials(string userName);
        /// <summary>
        /// HideFromJava hides this nested class from Java code; it repeats the two interface
        /// constants as public constants.
        /// </summary>
        [HideFromJava]
        public static class __Fields
        {
            public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82, 5724-Z94 (c) Copyright IBM Corp. 2010, 2012 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
            public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.ese/src/com/ibm/mq/ese/service/UserMapService.java";
        }
    }
}
