/*
 * Declares the policy lookup that AMS code calls through: getPolicy finds the security policy for
 * a queue by queue manager and queue name over a connection handle, policyFromPcf builds one from
 * a PCF reply in a byte buffer with Pint holders for completion and reason codes, and
 * createNonePolicy makes one for a named queue. The constants number the policy version and the
 * encryption and signing algorithms.
 */
using System;
using IKVM.Attributes;
using IKVM.Runtime;

namespace com.ibm.mq.ese.service
{
    public interface PolicyService
    {
        // Constants
        const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82, 5724-Z94 (c) Copyright IBM Corp. 2010, 2011, 2012 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.ese/src/com/ibm/mq/ese/service/PolicyService.java";
        const int MQESE_POLICY_VERSION_1 = 1;
        /// <summary>
        /// Encryption algorithm numbers run from 1 to 5.
        /// </summary>
        const int MQESE_ENC_ALG_RC2 = 1;
        const int MQESE_ENC_ALG_DES = 2;
        const int MQESE_ENC_ALG_3DES = 3;
        const int MQESE_ENC_ALG_AES128 = 4;
        const int MQESE_ENC_ALG_AES256 = 5;
        /// <summary>
        /// Signing numbers 1 to 6 reuse the same values as the encryption numbers, so a number
        /// alone does not say which kind of algorithm it is.
        /// </summary>
        const int MQESE_SIGN_ALG_MD5 = 1;
        const int MQESE_SIGN_ALG_SHA1 = 2;
        const int MQESE_SIGN_ALG_SHA224 = 3;
        const int MQESE_SIGN_ALG_SHA256 = 4;
        const int MQESE_SIGN_ALG_SHA384 = 5;
        const int MQESE_SIGN_ALG_SHA512 = 6;
        // Methods
        [Throws("com.ibm.mq.ese.service.EseMQException")]
        com.ibm.mq.ese.core.SecurityPolicy policyFromPcf(java.nio.ByteBuffer buffer, com.ibm.mq.jmqi.handles.Pint compCode, com.ibm.mq.jmqi.handles.Pint reason, com.ibm.mq.jmqi.handles.Hconn hconn);
        com.ibm.mq.ese.core.SecurityPolicy createNonePolicy(string queueName);
        /// <summary>
        /// Declared to throw EseMQException, like policyFromPcf; the other two methods declare
        /// nothing.
        /// </summary>
        [Throws("com.ibm.mq.ese.service.EseMQException")]
        com.ibm.mq.ese.core.SecurityPolicy getPolicy(string queueManagerName, string queueName, com.ibm.mq.jmqi.handles.Hconn hconn);
        string getDefaultErrorQueueName();
        /// <summary>
        /// Repeats every interface constant with the same value; a change to one set must be made
        /// to the other.
        /// </summary>
        [HideFromJava]
        public static class __Fields
        {
            public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82, 5724-Z94 (c) Copyright IBM Corp. 2010, 2011, 2012 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
            public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.ese/src/com/ibm/mq/ese/service/PolicyService.java";
            public const int MQESE_POLICY_VERSION_1 = 1;
            public const int MQESE_ENC_ALG_RC2 = 1;
            public const int MQESE_ENC_ALG_DES = 2;
            public const int MQESE_ENC_ALG_3DES = 3;
            public const int MQESE_ENC_ALG_AES128 = 4;
            public const int MQESE_ENC_ALG_AES256 = 5;
            public const int MQESE_SIGN_ALG_MD5 = 1;
            public const int MQESE_SIGN_ALG_SHA1 = 2;
            public const int MQESE_SIGN_ALG_SHA224 = 3;
            public const int MQESE_SIGN_ALG_SHA256 = 4;
            public const int MQESE_SIGN_ALG_SHA384 = 5;
            public const int MQESE_SIGN_ALG_SHA512 = 6;
        }
    }
}
