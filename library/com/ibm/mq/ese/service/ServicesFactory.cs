/*
 * Declares one factory method for each service the encryption layer builds: the MQ call service,
 * user mapping, certificate access, message protection, code-set conversion and policy lookup.
 * Callers get all of them from one object, and the implementing class decides which concrete
 * classes are made. The interface holds no state of its own.
 */
using System;
using IKVM.Attributes;
using IKVM.Runtime;

namespace com.ibm.mq.ese.service
{
    public interface ServicesFactory
    {
        /// <summary>
        /// This constant and sccsid are compile-time strings that no member of the interface reads;
        /// __Fields repeats both.
        /// </summary>
        const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82, 5724-Z94 (c) Copyright IBM Corp. 2010, 2011, 2012 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.ese/src/com/ibm/mq/ese/service/ServicesFactory.java";
        EseMQService createMQService(com.ibm.mq.jmqi.JmqiMQ jmq, com.ibm.mq.jmqi.JmqiEnvironment je);
        UserMapService createIdentityService();
        com.ibm.mq.ese.pki.CertAccess createCertAccess();
        com.ibm.mq.ese.prot.MessageProtection createProtectionService(com.ibm.mq.jmqi.system.JmqiSystemEnvironment jse, com.ibm.mq.ese.pki.X509CertificateValidator xcv);
        com.ibm.mq.ese.conv.CcsidConverter createCcsidConverter(com.ibm.mq.jmqi.JmqiMQ jmq, com.ibm.mq.jmqi.system.JmqiSystemEnvironment jse);
        /// <summary>
        /// The policy service needs an EseMQService, such as one from createMQService, so that one
        /// is made before this call.
        /// </summary>
        PolicyService createPolicyService(com.ibm.mq.jmqi.JmqiMQ jmq, com.ibm.mq.jmqi.system.JmqiSystemEnvironment jse, EseMQService emqs);
        /// <summary>
        /// HideFromJava keeps this nested class out of the Java view of the type; it repeats the
        /// two constants as public members of a static class.
        /// </summary>
        [HideFromJava]
        public static class __Fields
        {
            public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82, 5724-Z94 (c) Copyright IBM Corp. 2010, 2011, 2012 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
            public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.ese/src/com/ibm/mq/ese/service/ServicesFactory.java";
        }
    }
}
