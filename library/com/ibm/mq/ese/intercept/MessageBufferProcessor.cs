/*
 * Declares the contract for an object that wraps a message descriptor (MQMD) together with its
 * message bytes, given as either one ByteBuffer or an array of them. It reports where the payload
 * sits (position, index, length) and which format, CCSID and encoding describe it. The wrap
 * overloads are the only members that take the descriptor and buffers; the other members take at
 * most a few ints, a string or a byte array. Several operations declare JmqiException, so callers
 * must handle it.
 */
using java.io;

namespace com.ibm.mq.ese.intercept
{
    public interface MessageBufferProcessor
    {
        [global::IKVM.Attributes.HideFromJava]
        public static class __Fields
        {
            public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82, 5724-Z94 (c) Copyright IBM Corp. 2010, 2011, 2012 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

            public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.ese/src/com/ibm/mq/ese/intercept/MessageBufferProcessor.java";

            /// <summary>
            /// The header constants come in pairs, one named ASCII and one named EBCDIC. Each is a
            /// 64-bit long. Every ASCII constant is positive and every EBCDIC constant is negative.
            /// </summary>
            public const long MQHEADER_ASCII_RF_HEADER_2 = 5571313732236222496L;

            public const long MQHEADER_EBCDIC_RF_HEADER_2 = -3109514705028104128L;

            public const long MQHEADER_ASCII_RF_HEADER = 5571313732235042848L;

            public const long MQHEADER_EBCDIC_RF_HEADER = -3109514705039769536L;

            public const long MQHEADER_ASCII_MD_EXTENSION = 5571313710729076768L;

            public const long MQHEADER_EBCDIC_MD_EXTENSION = -3109514726539444160L;

            public const long MQHEADER_ASCII_WORK_INFO_HEADER = 5571313753762832416L;

            public const long MQHEADER_EBCDIC_WORK_INFO_HEADER = -3109514649145950144L;

            public const long MQHEADER_ASCII_REF_MSG_HEADER = 5571313732220756000L;

            public const long MQHEADER_EBCDIC_REF_MSG_HEADER = -3109514705047764928L;

            public const long MQHEADER_ASCII_IMS = 5571314810489937952L;

            public const long MQHEADER_EBCDIC_IMS = -3109513626533216192L;

            public const long MQHEADER_ASCII_CICS = 5571308195975208992L;

            public const long MQHEADER_EBCDIC_CICS = -3109520271357099968L;

            public const long MQHEADER_ASCII_DIST_HEADER = 5571313672159188000L;

            public const long MQHEADER_EBCDIC_DIST_HEADER = -3109514795173092544L;

            public const long MQHEADER_ASCII_DEAD_LETTER_HEADER = 5571309278272430112L;

            public const long MQHEADER_EBCDIC_DEAD_LETTER_HEADER = -3109519189060861888L;

            public const long MQHEADER_ASCII_EMBEDDED_PCF = 5571313676570543648L;

            public const long MQHEADER_EBCDIC_EMBEDDED_PCF = -3109514790645283264L;
        }

        /// <summary>
        /// Implementations may raise JmqiException here, as the Throws attribute records. The same
        /// holds for setPayloadEncodingCcsid, process and convertHeaders, while none of the getters
        /// declares an exception.
        /// </summary>
        [global::IKVM.Attributes.Throws(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
        void setPayloadFormat(string str, int i);

        int getMqHeadersLength();

        string getPayloadFormat();

        int getPayloadCcsid();

        [global::IKVM.Attributes.Throws(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
        void setPayloadEncodingCcsid(int i1, int i2);

        int getPayloadPos();

        java.nio.ByteBuffer getEntireBuffer();

        /// <summary>
        /// One overload takes a single ByteBuffer and the other takes an array. getEntireBuffer
        /// returns a single buffer and getAllBuffers returns an array, matching the two forms.
        /// </summary>
        void wrap(com.ibm.mq.jmqi.MQMD mqmd, java.nio.ByteBuffer bb);

        [global::IKVM.Attributes.Throws(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
        void process(int i);

        int getPayloadLength();

        void wrap(com.ibm.mq.jmqi.MQMD mqmd, java.nio.ByteBuffer[] bbarr);

        java.nio.ByteBuffer[] getAllBuffers();

        byte[] getPayloadOnly();

        /// <summary>
        /// Takes the protected bytes as a plain byte array but returns a ByteBuffer array, the same
        /// shape that getAllBuffers returns.
        /// </summary>
        java.nio.ByteBuffer[] setProtectedPayload(byte[] barr);

        bool containsHeaders();

        int getPayloadEncoding();

        int getPayloadIndex();

        [global::IKVM.Attributes.Throws(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
        void convertHeaders(int i1, int i2);
    }
}
