/*
 * Declares protect and unprotect over raw message bytes, both driven by a SecurityPolicy and an
 * EseUser, plus an isValid check on the implementation.
 */
using java.io;
using IKVM.Attributes;
using IKVM.Runtime;

namespace com.ibm.mq.ese.prot
{
    public interface MessageProtection
    {
        [global::IKVM.Attributes.HideFromJava]
        public static class __Fields
        {
            public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82, 5724-Z94 (c) Copyright IBM Corp. 2010, 2012 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

            public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.ese/src/com/ibm/mq/ese/prot/MessageProtection.java";
        }

        /// <summary>
        /// Unlike protect, which returns bytes, this returns a MessageUnprotectInfo. Both declare
        /// MessageProtectionException as their failure path.
        /// </summary>
        [global::IKVM.Attributes.Throws(new string[] { "com.ibm.mq.ese.prot.MessageProtectionException" })]
        MessageUnprotectInfo unprotect(byte[] barr, com.ibm.mq.ese.core.SecurityPolicy sp, com.ibm.mq.ese.core.EseUser eu);

        [global::IKVM.Attributes.Throws(new string[] { "com.ibm.mq.ese.prot.MessageProtectionException" })]
        byte[] protect(byte[] barr, com.ibm.mq.ese.core.SecurityPolicy sp, com.ibm.mq.ese.core.EseUser eu);

        /// <summary>
        /// Declares no exception, so an implementation reports its state only through the returned
        /// bool.
        /// </summary>
        bool isValid();
    }
}
