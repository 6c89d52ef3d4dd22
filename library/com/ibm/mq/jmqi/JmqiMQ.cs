/*
 * Declares the MQI calls a transport implements. JmqiEnvironment.getMQI returns a LocalServer,
 * LocalClient or RemoteFAP behind this interface, cached per type and options, so callers drive
 * each transport the same way. No MQ call returns a value. Every MQ call, and authenticate, fills
 * the compCode and reason Pint holders the caller passes in. New handles and output lengths also
 * come back through caller-made holders (Phconn, Phobj, Phmsg, Pint), such as those from the
 * JmqiEnvironment newPint and newPhobj methods.
 */
using System;
using IKVM.Attributes;
using IKVM.Runtime;

namespace com.ibm.mq.jmqi
{
    public interface JmqiMQ
    {
        const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/JmqiMQ.java";
        int getTlsComponentId();
        /// <summary>
        /// bufferLength is set by the caller for buffer; the call writes its output length into the
        /// separate dataLength holder.
        /// </summary>
        void MQGET(com.ibm.mq.jmqi.handles.Hconn hconn, com.ibm.mq.jmqi.handles.Hobj hobj, MQMD mqmd, MQGMO mqgmo, int bufferLength, java.nio.ByteBuffer buffer, com.ibm.mq.jmqi.handles.Pint dataLength, com.ibm.mq.jmqi.handles.Pint compCode, com.ibm.mq.jmqi.handles.Pint reason);
        /// <summary>
        /// The options are one int of flag bits. The new object handle is written into phobj rather
        /// than returned.
        /// </summary>
        void MQOPEN(com.ibm.mq.jmqi.handles.Hconn hconn, MQOD mqod, int options, com.ibm.mq.jmqi.handles.Phobj phobj, com.ibm.mq.jmqi.handles.Pint compCode, com.ibm.mq.jmqi.handles.Pint reason);
        /// <summary>
        /// Takes the Phobj holder rather than an Hobj, so the call can write the handle back to the
        /// caller.
        /// </summary>
        void MQCLOSE(com.ibm.mq.jmqi.handles.Hconn hconn, com.ibm.mq.jmqi.handles.Phobj phobj, int options, com.ibm.mq.jmqi.handles.Pint compCode, com.ibm.mq.jmqi.handles.Pint reason);
        void MQBACK(com.ibm.mq.jmqi.handles.Hconn hconn, com.ibm.mq.jmqi.handles.Pint compCode, com.ibm.mq.jmqi.handles.Pint reason);
        void MQBEGIN(com.ibm.mq.jmqi.handles.Hconn hconn, MQBO mqbo, com.ibm.mq.jmqi.handles.Pint compCode, com.ibm.mq.jmqi.handles.Pint reason);
        void MQCB(com.ibm.mq.jmqi.handles.Hconn hconn, int operation, MQCBD mqcbd, com.ibm.mq.jmqi.handles.Hobj hobj, MQMD mqmd, MQGMO mqgmo, com.ibm.mq.jmqi.handles.Pint compCode, com.ibm.mq.jmqi.handles.Pint reason);
        void MQCMIT(com.ibm.mq.jmqi.handles.Hconn hconn, com.ibm.mq.jmqi.handles.Pint compCode, com.ibm.mq.jmqi.handles.Pint reason);
        void MQCONN(string queueManagerName, com.ibm.mq.jmqi.handles.Phconn phconn, com.ibm.mq.jmqi.handles.Pint compCode, com.ibm.mq.jmqi.handles.Pint reason);
        /// <summary>
        /// Differs from MQCONN only by the MQCNO connect options; both put the new connection
        /// handle into phconn.
        /// </summary>
        void MQCONNX(string queueManagerName, MQCNO mqcno, com.ibm.mq.jmqi.handles.Phconn phconn, com.ibm.mq.jmqi.handles.Pint compCode, com.ibm.mq.jmqi.handles.Pint reason);
        void MQCTL(com.ibm.mq.jmqi.handles.Hconn hconn, int operation, MQCTLO mqctlo, com.ibm.mq.jmqi.handles.Pint compCode, com.ibm.mq.jmqi.handles.Pint reason);
        /// <summary>
        /// Like MQCLOSE, takes the holder (Phconn) rather than a handle, so the connection handle
        /// can be written back.
        /// </summary>
        void MQDISC(com.ibm.mq.jmqi.handles.Phconn phconn, com.ibm.mq.jmqi.handles.Pint compCode, com.ibm.mq.jmqi.handles.Pint reason);
        /// <summary>
        /// selectorCount, intAttrCount and charAttrLength give how much of selectors, intAttrs and
        /// charAttrs is in use. MQSET below takes the same shape.
        /// </summary>
        void MQINQ(com.ibm.mq.jmqi.handles.Hconn hconn, com.ibm.mq.jmqi.handles.Hobj hobj, int selectorCount, int[] selectors, int intAttrCount, int[] intAttrs, int charAttrLength, byte[] charAttrs, com.ibm.mq.jmqi.handles.Pint compCode, com.ibm.mq.jmqi.handles.Pint reason);
        void MQPUT(com.ibm.mq.jmqi.handles.Hconn hconn, com.ibm.mq.jmqi.handles.Hobj hobj, MQMD mqmd, MQPMO mqpmo, int bufferLength, java.nio.ByteBuffer buffer, com.ibm.mq.jmqi.handles.Pint compCode, com.ibm.mq.jmqi.handles.Pint reason);
        void MQPUT1(com.ibm.mq.jmqi.handles.Hconn hconn, MQOD mqod, MQMD mqmd, MQPMO mqpmo, int bufferLength, java.nio.ByteBuffer buffer, com.ibm.mq.jmqi.handles.Pint compCode, com.ibm.mq.jmqi.handles.Pint reason);
        void MQSET(com.ibm.mq.jmqi.handles.Hconn hconn, com.ibm.mq.jmqi.handles.Hobj hobj, int selectorCount, int[] selectors, int intAttrCount, int[] intAttrs, int charAttrLength, byte[] charAttrs, com.ibm.mq.jmqi.handles.Pint compCode, com.ibm.mq.jmqi.handles.Pint reason);
        void MQSTAT(com.ibm.mq.jmqi.handles.Hconn hconn, int type, MQSTS mqsts, com.ibm.mq.jmqi.handles.Pint compCode, com.ibm.mq.jmqi.handles.Pint reason);
        void MQSUB(com.ibm.mq.jmqi.handles.Hconn hconn, MQSD mqsd, com.ibm.mq.jmqi.handles.Phobj phobj, com.ibm.mq.jmqi.handles.Phobj phsub, com.ibm.mq.jmqi.handles.Pint compCode, com.ibm.mq.jmqi.handles.Pint reason);
        /// <summary>
        /// Obsolete overload that takes the subscription handle holder; the overload below takes an
        /// Hobj. The two differ only in that parameter.
        /// </summary>
        [Obsolete]
        void MQSUBRQ(com.ibm.mq.jmqi.handles.Hconn hconn, com.ibm.mq.jmqi.handles.Phobj phsub, int action, MQSRO mqsro, com.ibm.mq.jmqi.handles.Pint compCode, com.ibm.mq.jmqi.handles.Pint reason);
        void MQSUBRQ(com.ibm.mq.jmqi.handles.Hconn hconn, com.ibm.mq.jmqi.handles.Hobj hsub, int action, MQSRO mqsro, com.ibm.mq.jmqi.handles.Pint compCode, com.ibm.mq.jmqi.handles.Pint reason);
        /// <summary>
        /// Not an MQ verb, but it reports its result the same way, through the compCode and reason
        /// holders, for a connection that is already open.
        /// </summary>
        void authenticate(com.ibm.mq.jmqi.handles.Hconn hconn, string userId, string password, com.ibm.mq.jmqi.handles.Pint compCode, com.ibm.mq.jmqi.handles.Pint reason);
        /// <summary>
        /// The only member declared, through the Throws attribute, to throw JmqiException; every MQ
        /// call reports failure through its reason holder instead.
        /// </summary>
        [Throws("com.ibm.mq.jmqi.JmqiException")]
        bool isSharedHandlesSupported();
        /// <summary>
        /// Writes the new message handle into phmsg. MQDLTMH below takes the holder back, as
        /// MQCLOSE and MQDISC do.
        /// </summary>
        void MQCRTMH(com.ibm.mq.jmqi.handles.Hconn hconn, MQCMHO mqcmho, com.ibm.mq.jmqi.handles.Phmsg phmsg, com.ibm.mq.jmqi.handles.Pint compCode, com.ibm.mq.jmqi.handles.Pint reason);
        void MQDLTMH(com.ibm.mq.jmqi.handles.Hconn hconn, com.ibm.mq.jmqi.handles.Phmsg phmsg, MQDMHO mqdmho, com.ibm.mq.jmqi.handles.Pint compCode, com.ibm.mq.jmqi.handles.Pint reason);
        /// <summary>
        /// The property name travels as an MQCHARV. type and valueLength describe the bytes in
        /// value.
        /// </summary>
        void MQSETMP(com.ibm.mq.jmqi.handles.Hconn hconn, com.ibm.mq.jmqi.handles.Hmsg hmsg, MQSMPO mqsmpo, MQCHARV name, PropertyDescriptor mqpd, int type, int valueLength, java.nio.ByteBuffer value, com.ibm.mq.jmqi.handles.Pint compCode, com.ibm.mq.jmqi.handles.Pint reason);
        /// <summary>
        /// The type comes back through a Pint holder. The value length is written to dataLength,
        /// separate from valueLength, which is the room the caller offers in value.
        /// </summary>
        void MQINQMP(com.ibm.mq.jmqi.handles.Hconn hconn, com.ibm.mq.jmqi.handles.Hmsg hmsg, MQIMPO mqimpo, MQCHARV name, PropertyDescriptor mqpd, com.ibm.mq.jmqi.handles.Pint type, int valueLength, java.nio.ByteBuffer value, com.ibm.mq.jmqi.handles.Pint dataLength, com.ibm.mq.jmqi.handles.Pint compCode, com.ibm.mq.jmqi.handles.Pint reason);
        void MQDLTMP(com.ibm.mq.jmqi.handles.Hconn hconn, com.ibm.mq.jmqi.handles.Hmsg hmsg, MQDMPO mqdmpo, MQCHARV name, com.ibm.mq.jmqi.handles.Pint compCode, com.ibm.mq.jmqi.handles.Pint reason);
        /// <summary>
        /// Shares MQGET's bufferLength, buffer and dataLength shape, as MQBUFMH below does.
        /// </summary>
        void MQMHBUF(com.ibm.mq.jmqi.handles.Hconn hconn, com.ibm.mq.jmqi.handles.Hmsg hmsg, MQMHBO mqmhbo, MQCHARV name, MQMD mqmd, int bufferLength, java.nio.ByteBuffer buffer, com.ibm.mq.jmqi.handles.Pint dataLength, com.ibm.mq.jmqi.handles.Pint compCode, com.ibm.mq.jmqi.handles.Pint reason);
        void MQBUFMH(com.ibm.mq.jmqi.handles.Hconn hconn, com.ibm.mq.jmqi.handles.Hmsg hmsg, MQBMHO mqbmho, MQMD mqmd, int bufferLength, java.nio.ByteBuffer buffer, com.ibm.mq.jmqi.handles.Pint dataLength, com.ibm.mq.jmqi.handles.Pint compCode, com.ibm.mq.jmqi.handles.Pint reason);
        /// <summary>
        /// A plain bool result, with no completion code or reason holders.
        /// </summary>
        bool isAsyncConsumeThread(com.ibm.mq.jmqi.handles.Hconn hconn);
        /// <summary>
        /// Copies of the two interface constants, in a nested class marked HideFromJava.
        /// </summary>
        [HideFromJava]
        public static class __Fields
        {
            public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
            public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/JmqiMQ.java";
        }
    }
}
