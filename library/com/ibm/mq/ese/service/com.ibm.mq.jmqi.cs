using System;
using IKVM.Attributes;
using IKVM.Runtime;

namespace com.ibm.mq.ese.service
{
    /// <summary>
    /// Builds and looks up message-security policies. Failures are reported through the Pint
    /// completion and reason codes or as EseMQException, as each method declares.
    /// </summary>
    public interface PolicyService
    {
        // Constants
        const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82, 5724-Z94 (c) Copyright IBM Corp. 2010, 2011, 2012 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        /// <summary>
        /// The version string is a plain constant; nothing in these declarations reads or parses
        /// it.
        /// </summary>
        const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.ese/src/com/ibm/mq/ese/service/PolicyService.java";
        /// <summary>
        /// Policy format version; 1 is the only version these constants define.
        /// </summary>
        const int MQESE_POLICY_VERSION_1 = 1;
        /// <summary>
        /// Encryption algorithm codes run from 1 to 5. They share their numeric range with the
        /// signing codes below (1 is both RC2 and MD5), so a stored value can only be read
        /// correctly if you know which field it came from.
        /// </summary>
        const int MQESE_ENC_ALG_RC2 = 1;
        const int MQESE_ENC_ALG_DES = 2;
        const int MQESE_ENC_ALG_3DES = 3;
        const int MQESE_ENC_ALG_AES128 = 4;
        const int MQESE_ENC_ALG_AES256 = 5;
        /// <summary>
        /// Signing algorithm codes run from 1 to 6. These are separate from the encryption codes
        /// even where the numbers match.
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
        /// <summary>
        /// Builds a policy for queueName without going through a queue manager. This method
        /// declares no exception, unlike getPolicy.
        /// </summary>
        com.ibm.mq.ese.core.SecurityPolicy createNonePolicy(string queueName);
        /// <summary>
        /// Looks up the policy for a queue on the named queue manager, using the open connection
        /// hconn.
        /// </summary>
        [Throws("com.ibm.mq.ese.service.EseMQException")]
        com.ibm.mq.ese.core.SecurityPolicy getPolicy(string queueManagerName, string queueName, com.ibm.mq.jmqi.handles.Hconn hconn);
        string getDefaultErrorQueueName();
        /// <summary>
        /// This nested class copies every interface constant so that .NET code can reach them as
        /// PolicyService.__Fields members. HideFromJava keeps the copy out of the Java-facing view,
        /// where the interface constants already serve. Any constant added to or changed in the
        /// interface must be mirrored here, or the two views will disagree.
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
namespace com.ibm.mq.ese.service
{
    /// <summary>
    /// Factory for the security services. createPolicyService takes the EseMQService made by
    /// createMQService, so callers must create the MQ service before the policy service.
    /// </summary>
    public interface ServicesFactory
    {
        const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82, 5724-Z94 (c) Copyright IBM Corp. 2010, 2011, 2012 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.ese/src/com/ibm/mq/ese/service/ServicesFactory.java";
        EseMQService createMQService(com.ibm.mq.jmqi.JmqiMQ jmq, com.ibm.mq.jmqi.JmqiEnvironment je);
        UserMapService createIdentityService();
        com.ibm.mq.ese.pki.CertAccess createCertAccess();
        /// <summary>
        /// The validator is passed in rather than created here, so the caller picks how
        /// certificates are checked for message protection.
        /// </summary>
        com.ibm.mq.ese.prot.MessageProtection createProtectionService(com.ibm.mq.jmqi.system.JmqiSystemEnvironment jse, com.ibm.mq.ese.pki.X509CertificateValidator xcv);
        com.ibm.mq.ese.conv.CcsidConverter createCcsidConverter(com.ibm.mq.jmqi.JmqiMQ jmq, com.ibm.mq.jmqi.system.JmqiSystemEnvironment jse);
        PolicyService createPolicyService(com.ibm.mq.jmqi.JmqiMQ jmq, com.ibm.mq.jmqi.system.JmqiSystemEnvironment jse, EseMQService emqs);
        [HideFromJava]
        public static class __Fields
        {
            public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82, 5724-Z94 (c) Copyright IBM Corp. 2010, 2011, 2012 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
            public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.ese/src/com/ibm/mq/ese/service/ServicesFactory.java";
        }
    }
}
namespace com.ibm.mq.ese.service
{
    /// <summary>
    /// Resolves the identity and keystore settings used for message security. The two
    /// getCredentials overloads declare different exceptions: only the no-argument form can throw
    /// UserMapException.
    /// </summary>
    public interface UserMapService
    {
        const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82, 5724-Z94 (c) Copyright IBM Corp. 2010, 2012 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.ese/src/com/ibm/mq/ese/service/UserMapService.java";
        [Throws("com.ibm.mq.ese.config.ConfigException", "com.ibm.mq.ese.service.UserMapException", "com.ibm.mq.ese.core.AMBIException")]
        com.ibm.mq.ese.core.EseUser getCredentials();
        [Throws("com.ibm.mq.ese.service.UserMapException")]
        string getExternalUsername();
        /// <summary>
        /// Reads keystore settings from the given file. A missing or malformed file surfaces as
        /// ConfigException.
        /// </summary>
        [Throws("com.ibm.mq.ese.config.ConfigException")]
        com.ibm.mq.ese.config.KeyStoreConfig readKeystoreConfig(java.io.File file);
        [Throws("com.ibm.mq.ese.config.ConfigException", "com.ibm.mq.ese.core.AMBIException")]
        com.ibm.mq.ese.core.EseUser getCredentials(string userName);
        [HideFromJava]
        public static class __Fields
        {
            public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82, 5724-Z94 (c) Copyright IBM Corp. 2010, 2012 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
            public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.ese/src/com/ibm/mq/ese/service/UserMapService.java";
        }
    }
}
namespace com.ibm.mq.exits
{
    /// <summary>
    /// Channel receive exit. The returned ByteBuffer is the data handed on, so an implementation
    /// may return the buffer it was given or a replacement. MQCXP and MQCD carry the exit and
    /// channel parameters for the call.
    /// </summary>
    public interface WMQReceiveExit
    {
        const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/exits/WMQReceiveExit.java";
        java.nio.ByteBuffer channelReceiveExit(MQCXP mqcxp, MQCD mqcd, java.nio.ByteBuffer buffer);
        [HideFromJava]
        public static class __Fields
        {
            public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
            public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/exits/WMQReceiveExit.java";
        }
    }
}
namespace com.ibm.mq.exits
{
    /// <summary>
    /// Channel security exit. It has the same buffer-in, buffer-out shape as the send and receive
    /// exits.
    /// </summary>
    public interface WMQSecurityExit
    {
        const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/exits/WMQSecurityExit.java";
        java.nio.ByteBuffer channelSecurityExit(MQCXP mqcxp, MQCD mqcd, java.nio.ByteBuffer buffer);
        [HideFromJava]
        public static class __Fields
        {
            public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
            public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/exits/WMQSecurityExit.java";
        }
    }
}
namespace com.ibm.mq.exits
{
    /// <summary>
    /// Channel send exit. The returned buffer replaces the outgoing data.
    /// </summary>
    public interface WMQSendExit
    {
        const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/exits/WMQSendExit.java";
        java.nio.ByteBuffer channelSendExit(MQCXP mqcxp, MQCD mqcd, java.nio.ByteBuffer buffer);
        [HideFromJava]
        public static class __Fields
        {
            public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
            public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/exits/WMQSendExit.java";
        }
    }
}
namespace com.ibm.mq.jmqi
{
    /// <summary>
    /// Core queue-manager calls in the MQI style. Each call reports its outcome through
    /// caller-supplied Pint holders for the completion and reason codes. Calls that yield a handle
    /// (Phconn, Phobj, Phmsg) write it into the holder passed in. Calls that consume one, such as
    /// MQDISC, MQCLOSE and MQDLTMH, also take the holder.
    /// </summary>
    public interface JmqiMQ
    {
        const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/JmqiMQ.java";
        int getTlsComponentId();
        /// <summary>
        /// bufferLength is the room available in buffer. dataLength receives the length of the
        /// message, which can be larger than bufferLength.
        /// </summary>
        void MQGET(com.ibm.mq.jmqi.handles.Hconn hconn, com.ibm.mq.jmqi.handles.Hobj hobj, MQMD mqmd, MQGMO mqgmo, int bufferLength, java.nio.ByteBuffer buffer, com.ibm.mq.jmqi.handles.Pint dataLength, com.ibm.mq.jmqi.handles.Pint compCode, com.ibm.mq.jmqi.handles.Pint reason);
        void MQOPEN(com.ibm.mq.jmqi.handles.Hconn hconn, MQOD mqod, int options, com.ibm.mq.jmqi.handles.Phobj phobj, com.ibm.mq.jmqi.handles.Pint compCode, com.ibm.mq.jmqi.handles.Pint reason);
        void MQCLOSE(com.ibm.mq.jmqi.handles.Hconn hconn, com.ibm.mq.jmqi.handles.Phobj phobj, int options, com.ibm.mq.jmqi.handles.Pint compCode, com.ibm.mq.jmqi.handles.Pint reason);
        void MQBACK(com.ibm.mq.jmqi.handles.Hconn hconn, com.ibm.mq.jmqi.handles.Pint compCode, com.ibm.mq.jmqi.handles.Pint reason);
        void MQBEGIN(com.ibm.mq.jmqi.handles.Hconn hconn, MQBO mqbo, com.ibm.mq.jmqi.handles.Pint compCode, com.ibm.mq.jmqi.handles.Pint reason);
        void MQCB(com.ibm.mq.jmqi.handles.Hconn hconn, int operation, MQCBD mqcbd, com.ibm.mq.jmqi.handles.Hobj hobj, MQMD mqmd, MQGMO mqgmo, com.ibm.mq.jmqi.handles.Pint compCode, com.ibm.mq.jmqi.handles.Pint reason);
        void MQCMIT(com.ibm.mq.jmqi.handles.Hconn hconn, com.ibm.mq.jmqi.handles.Pint compCode, com.ibm.mq.jmqi.handles.Pint reason);
        /// <summary>
        /// MQCONNX is the form that also takes connection options (MQCNO). MQCONN takes only the
        /// queue manager name.
        /// </summary>
        void MQCONN(string queueManagerName, com.ibm.mq.jmqi.handles.Phconn phconn, com.ibm.mq.jmqi.handles.Pint compCode, com.ibm.mq.jmqi.handles.Pint reason);
        void MQCONNX(string queueManagerName, MQCNO mqcno, com.ibm.mq.jmqi.handles.Phconn phconn, com.ibm.mq.jmqi.handles.Pint compCode, com.ibm.mq.jmqi.handles.Pint reason);
        void MQCTL(com.ibm.mq.jmqi.handles.Hconn hconn, int operation, MQCTLO mqctlo, com.ibm.mq.jmqi.handles.Pint compCode, com.ibm.mq.jmqi.handles.Pint reason);
        void MQDISC(com.ibm.mq.jmqi.handles.Phconn phconn, com.ibm.mq.jmqi.handles.Pint compCode, com.ibm.mq.jmqi.handles.Pint reason);
        /// <summary>
        /// selectorCount must match the length of selectors. intAttrCount and charAttrLength size
        /// the integer and character output areas that receive the requested attributes. MQSET uses
        /// the same layout for input.
        /// </summary>
        void MQINQ(com.ibm.mq.jmqi.handles.Hconn hconn, com.ibm.mq.jmqi.handles.Hobj hobj, int selectorCount, int[] selectors, int intAttrCount, int[] intAttrs, int charAttrLength, byte[] charAttrs, com.ibm.mq.jmqi.handles.Pint compCode, com.ibm.mq.jmqi.handles.Pint reason);
        void MQPUT(com.ibm.mq.jmqi.handles.Hconn hconn, com.ibm.mq.jmqi.handles.Hobj hobj, MQMD mqmd, MQPMO mqpmo, int bufferLength, java.nio.ByteBuffer buffer, com.ibm.mq.jmqi.handles.Pint compCode, com.ibm.mq.jmqi.handles.Pint reason);
        void MQPUT1(com.ibm.mq.jmqi.handles.Hconn hconn, MQOD mqod, MQMD mqmd, MQPMO mqpmo, int bufferLength, java.nio.ByteBuffer buffer, com.ibm.mq.jmqi.handles.Pint compCode, com.ibm.mq.jmqi.handles.Pint reason);
        void MQSET(com.ibm.mq.jmqi.handles.Hconn hconn, com.ibm.mq.jmqi.handles.Hobj hobj, int selectorCount, int[] selectors, int intAttrCount, int[] intAttrs, int charAttrLength, byte[] charAttrs, com.ibm.mq.jmqi.handles.Pint compCode, com.ibm.mq.jmqi.handles.Pint reason);
        void MQSTAT(com.ibm.mq.jmqi.handles.Hconn hconn, int type, MQSTS mqsts, com.ibm.mq.jmqi.handles.Pint compCode, com.ibm.mq.jmqi.handles.Pint reason);
        /// <summary>
        /// On success, phobj receives the object handle for the subscription's messages and phsub
        /// receives the subscription handle. The subscription handle is the one that MQSUBRQ takes.
        /// </summary>
        void MQSUB(com.ibm.mq.jmqi.handles.Hconn hconn, MQSD mqsd, com.ibm.mq.jmqi.handles.Phobj phobj, com.ibm.mq.jmqi.handles.Phobj phsub, com.ibm.mq.jmqi.handles.Pint compCode, com.ibm.mq.jmqi.handles.Pint reason);
        /// <summary>
        /// This older overload takes the subscription handle holder (Phobj). Use the Hobj overload
        /// below, which takes the handle itself.
        /// </summary>
        [Obsolete]
        void MQSUBRQ(com.ibm.mq.jmqi.handles.Hconn hconn, com.ibm.mq.jmqi.handles.Phobj phsub, int action, MQSRO mqsro, com.ibm.mq.jmqi.handles.Pint compCode, com.ibm.mq.jmqi.handles.Pint reason);
        void MQSUBRQ(com.ibm.mq.jmqi.handles.Hconn hconn, com.ibm.mq.jmqi.handles.Hobj hsub, int action, MQSRO mqsro, com.ibm.mq.jmqi.handles.Pint compCode, com.ibm.mq.jmqi.handles.Pint reason);
        /// <summary>
        /// Passes a user ID and password for the connection. The result is reported only through
        /// compCode and reason.
        /// </summary>
        void authenticate(com.ibm.mq.jmqi.handles.Hconn hconn, string userId, string password, com.ibm.mq.jmqi.handles.Pint compCode, com.ibm.mq.jmqi.handles.Pint reason);
        /// <summary>
        /// Unlike the MQI calls, this reports failure by throwing JmqiException rather than through
        /// reason codes.
        /// </summary>
        [Throws("com.ibm.mq.jmqi.JmqiException")]
        bool isSharedHandlesSupported();
        /// <summary>
        /// Creates a message handle for use with the property calls. It must later be released with
        /// MQDLTMH, which takes the same Phmsg holder.
        /// </summary>
        void MQCRTMH(com.ibm.mq.jmqi.handles.Hconn hconn, MQCMHO mqcmho, com.ibm.mq.jmqi.handles.Phmsg phmsg, com.ibm.mq.jmqi.handles.Pint compCode, com.ibm.mq.jmqi.handles.Pint reason);
        void MQDLTMH(com.ibm.mq.jmqi.handles.Hconn hconn, com.ibm.mq.jmqi.handles.Phmsg phmsg, MQDMHO mqdmho, com.ibm.mq.jmqi.handles.Pint compCode, com.ibm.mq.jmqi.handles.Pint reason);
        /// <summary>
        /// valueLength gives the number of bytes in value that hold the property value. type
        /// identifies how those bytes are to be read.
        /// </summary>
        void MQSETMP(com.ibm.mq.jmqi.handles.Hconn hconn, com.ibm.mq.jmqi.handles.Hmsg hmsg, MQSMPO mqsmpo, MQCHARV name, PropertyDescriptor mqpd, int type, int valueLength, java.nio.ByteBuffer value, com.ibm.mq.jmqi.handles.Pint compCode, com.ibm.mq.jmqi.handles.Pint reason);
        /// <summary>
        /// On input, valueLength is the room available in value. dataLength receives the real
        /// length of the property, and type receives its type.
        /// </summary>
        void MQINQMP(com.ibm.mq.jmqi.handles.Hconn hconn, com.ibm.mq.jmqi.handles.Hmsg hmsg, MQIMPO mqimpo, MQCHARV name, PropertyDescriptor mqpd, com.ibm.mq.jmqi.handles.Pint type, int valueLength, java.nio.ByteBuffer value, com.ibm.mq.jmqi.handles.Pint dataLength, com.ibm.mq.jmqi.handles.Pint compCode, com.ibm.mq.jmqi.handles.Pint reason);
        void MQDLTMP(com.ibm.mq.jmqi.handles.Hconn hconn, com.ibm.mq.jmqi.handles.Hmsg hmsg, MQDMPO mqdmpo, MQCHARV name, com.ibm.mq.jmqi.handles.Pint compCode, com.ibm.mq.jmqi.handles.Pint reason);
        /// <summary>
        /// Converts between a message handle's properties and a buffer. MQMHBUF writes into buffer,
        /// up to bufferLength, and MQBUFMH reads from it. Both report the data length through
        /// dataLength.
        /// </summary>
        void MQMHBUF(com.ibm.mq.jmqi.handles.Hconn hconn, com.ibm.mq.jmqi.handles.Hmsg hmsg, MQMHBO mqmhbo, MQCHARV name, MQMD mqmd, int bufferLength, java.nio.ByteBuffer buffer, com.ibm.mq.jmqi.handles.Pint dataLength, com.ibm.mq.jmqi.handles.Pint compCode, com.ibm.mq.jmqi.handles.Pint reason);
        void MQBUFMH(com.ibm.mq.jmqi.handles.Hconn hconn, com.ibm.mq.jmqi.handles.Hmsg hmsg, MQBMHO mqbmho, MQMD mqmd, int bufferLength, java.nio.ByteBuffer buffer, com.ibm.mq.jmqi.handles.Pint dataLength, com.ibm.mq.jmqi.handles.Pint compCode, com.ibm.mq.jmqi.handles.Pint reason);
        /// <summary>
        /// Tells whether the current thread is the one running asynchronous consumers for hconn.
        /// Callbacks started by MQCB and MQCTL run on such a thread.
        /// </summary>
        bool isAsyncConsumeThread(com.ibm.mq.jmqi.handles.Hconn hconn);
        [HideFromJava]
        public static class __Fields
        {
            public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
            public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/JmqiMQ.java";
        }
    }
}
namespace com.ibm.mq.jmqi
{
    /// <summary>
    /// Supplies configuration values by name. Any exception may be thrown, so callers must handle a
    /// general Exception.
    /// </summary>
    public interface JmqiPropertyHandler
    {
        const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/JmqiPropertyHandler.java";
        [Throws("java.lang.Exception")]
        string getProperty(string name);
        [HideFromJava]
        public static class __Fields
        {
            public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
            public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/JmqiPropertyHandler.java";
        }
    }
}
namespace com.ibm.mq.jmqi
{
    /// <summary>
    /// Runs submitted tasks on pooled threads. enqueue can throw JmqiException, so a caller must
    /// not assume the task was accepted unless the call returns normally.
    /// </summary>
    public interface JmqiThreadPool
    {
        const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/JmqiThreadPool.java";
        [Throws("com.ibm.mq.jmqi.JmqiException")]
        void enqueue(java.lang.Runnable task);
        [HideFromJava]
        public static class __Fields
        {
            public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
            public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/JmqiThreadPool.java";
        }
    }
}
namespace com.ibm.mq.jmqi
{
    /// <summary>
    /// Returns the pool used to run tasks. Nothing here says whether each call gives the same pool.
    /// </summary>
    public interface JmqiThreadPoolFactory
    {
        const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/JmqiThreadPoolFactory.java";
        JmqiThreadPool getThreadPool();
        [HideFromJava]
        public static class __Fields
        {
            public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
            public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/JmqiThreadPoolFactory.java";
        }
    }
}
