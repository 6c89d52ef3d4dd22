namespace com.ibm.mq.ese.conv
{
    using System;
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;
    using java.nio;
    using java.util;
    using com.ibm.mq.ese.core;
    using com.ibm.mq.ese.nls;
    using com.ibm.mq.jmqi;
    using com.ibm.mq.jmqi.@internal;
    using com.ibm.mq.jmqi.system;
    using com.ibm.msg.client.commonservices.trace;

    /// <summary>
    /// Utility class to convert data in one format to another.
    /// <para>
    /// Once an instance of this class has been instantiated with the
    /// <code>JmqiMq</code> and
    /// <code>JmqiEnvironment</code> it may be used to convert between codepages.
    /// Note that since this depends on components from within JMQI it cannot be
    /// genuinely connection agnostic.
    /// 
    /// </para>
    /// </summary>
    [Implements(new string[] { "com.ibm.mq.ese.conv.CcsidConverter" })]
    public class JmqiCcsidConverter : java.lang.Object, CcsidConverter
    {
        internal const String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82, 5724-Z94 (c) Copyright IBM Corp. 2010, 2012 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        public const String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.ese/src/com/ibm/mq/ese/conv/JmqiCcsidConverter.java";

        private JmqiSystemEnvironment env;

        private JmqiMQ jmqi;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void EnsureLoaded()
        {
        }

        /// <summary>
        /// Create an instance of this class.
        /// </summary>
        /// <param name="jmqi"> The jmqi object. </param>
        /// <param name="env"> The JMQI environment. </param>
        [LineNumberTable(new byte[] { 24, 136, 103, 103 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JmqiCcsidConverter(JmqiMQ jmqi, JmqiSystemEnvironment env)
        {
            this.jmqi = jmqi;
            this.env = env;
        }

        /// <summary>
        /// Converts a character string between one CCSID (coded character set identifier) and another.
        /// <para>
        /// If an error occurs this method throws an <code>CcsidException</code>.
        /// 
        /// </para>
        /// </summary>
        /// <param name="src"> The character string to convert.
        /// </param>
        /// <param name="srcCCSID"> The CCSID of the source.
        /// </param>
        /// <param name="dstCCSID"> The CCSID to convert to.
        /// </param>
        /// <param name="defaultCCSID"> The default CCSID to use for the conversion, if required.
        /// 
        /// </param>
        /// <returns> the converted byte array.
        /// 
        /// </returns>
        /// <exception cref="CcsidException"> A {@code CcsidException} is thrown if the codepage transaltion fails. 
        /// 
        /// </exception>
        [LineNumberTable(new byte[] { 38, 103, 255, 23, 70, 99, 132, 100, 130, 99, 103, 218, 112, 135, 130, 109, 109, 108, 104, 108, 110, 255, 30, 87, 229, 42, 98, 109, 111, 111, 137, 103, 115, 115, 127, 4, 127, 4, 117, 104, 130, 103, 115, 115, 120, 124, 117, 168, 103, 255, 23, 69 })]
        [Throws(new string[] { "com.ibm.mq.ese.conv.CcsidException" })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual byte[] convert(byte[] src, int srcCCSID, int dstCCSID, int defaultCCSID)
        {
            if (Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.conv.JmqiCcsidConverter", "convert(byte[], int, int, int)", new object[] { src, java.lang.Integer.valueOf(srcCCSID), java.lang.Integer.valueOf(dstCCSID), java.lang.Integer.valueOf(defaultCCSID) });
            }

            // A destination CCSID of 0 means "not specified", so the caller's default stands in;
            // this happens before the equality test, so a source equal to the default counts as a
            // match.
            if (dstCCSID == 0)
            {
                dstCCSID = defaultCCSID;
            }

            // When source and target match, the input array itself is returned without conversion
            // or copying, so the caller may receive the same array it passed in.
            if (srcCCSID == dstCCSID)
            {
                return src;
            }
            else if (srcCCSID == 0)
            {
                if (Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.traceInfo(this, "com.ibm.mq.ese.conv.JmqiCcsidConverter", "convert(byte[], int, int, int)", "Message CCSID is 0", "");
                }

                // ll() is called before each CcsidException is constructed in this class; keep the
                // pairing if a new throw site is added.
                CcsidException.ll();
                CcsidException e = new CcsidException(AmsErrorMessages.MESSAGE_CCSID_ZERO);
                throw e;
            }

            byte[] buffer;
            try
            {
                JmqiCodepage src_cp = JmqiCodepage.getJmqiCodepage(env, srcCCSID);
                JmqiCodepage tgt_cp = JmqiCodepage.getJmqiCodepage(env, dstCCSID);

                JmqiDC dc = env.getDC();
                ByteBuffer jbuf = ByteBuffer.wrap(src);
                ByteBuffer out_buff = dc.convertBuffer(jbuf, src_cp, tgt_cp);

                // The result length comes from the output buffer's limit, not from its backing
                // array, which may be larger than the converted data. Copying the full array would
                // append trailing bytes.
                buffer = new byte[out_buff.limit()];
                Array.Copy(out_buff.array(), 0, buffer, 0, buffer.Length);
            }
            catch (JmqiException mqe)
            {
                // Now also get an exception with details about the MQ error code and reason code.
                JmqiException err = mqe;
                // The JMQI error is stored as the last exception in this thread's JMQI
                // thread-local data. This happens before the CcsidException is thrown, so later
                // code on the same thread can read it.
                int tlsComponentId = jmqi.getTlsComponentId();
                JmqiComponentTls tlsData = env.getComponentTls(tlsComponentId);
                JmqiTls tls = env.getJmqiTls(tlsData);
                tls.lastException = err;

                HashMap inserts = new HashMap();
                inserts.put("AMS_INSERT_SOURCE_CCSID", java.lang.Integer.toString(srcCCSID));
                inserts.put("AMS_INSERT_TARGET_CCSID", java.lang.Integer.toString(dstCCSID));
                // The completion and reason codes come from the JMQI error itself, so the message
                // reports the messaging system's actual failure.
                inserts.put("AMS_INSERT_MQ_COMPLETION_CODE", (new java.lang.Integer(err.getCompCode())).toString());
                inserts.put("AMS_INSERT_MQ_REASON_CODE", (new java.lang.Integer(err.getReason())).toString());

                CcsidException.ll();
                CcsidException e = new CcsidException(AmsErrorMessages.ri, inserts, err);
                throw e;
            }
            catch (java.lang.Exception e)
            {
                HashMap inserts = new HashMap();
                inserts.put("AMS_INSERT_SOURCE_CCSID", java.lang.Integer.toString(srcCCSID));
                inserts.put("AMS_INSERT_TARGET_CCSID", java.lang.Integer.toString(dstCCSID));
                inserts.put("AMS_INSERT_MQ_COMPLETION_CODE", (new java.lang.Integer(2)).toString());
                inserts.put("AMS_INSERT_MQ_REASON_CODE", (new java.lang.Integer(2195)).toString());

                CcsidException.ll();
                CcsidException ce = new CcsidException(AmsErrorMessages.ri, inserts, e);
                throw ce;
            }

            if (Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.conv.JmqiCcsidConverter", "convert(byte[], int, int, int)", new object[] { src, java.lang.Integer.valueOf(srcCCSID), java.lang.Integer.valueOf(dstCCSID), java.lang.Integer.valueOf(defaultCCSID) });
            }

            return buffer;
        }

        /// <summary>
        /// Convert the fields of the AMBIHeader that contain text data.
        /// </summary>
        /// <param name="header"> the AMBIHeader
        ///  </param>
        /// <exception cref="CcsidException"> A {@code CcsidException} is thrown if the codepage transaltion fails. 
        /// </exception>
        [LineNumberTable(new byte[] { 111, 103, 240, 69, 103, 99, 103, 218, 107, 108, 103, 135, 110, 210, 99, 104, 110, 173, 99, 104, 110, 255, 2, 71, 226, 59, 98, 103, 120, 117, 200, 103, 176 })]
        [Throws(new string[] { "com.ibm.mq.ese.conv.CcsidException" })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void convertHeader(AMBIHeader header)
        {
            if (Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.conv.JmqiCcsidConverter", "convertHeader(AMBIHeader)");
            }

            // This method converts the header's text fields to UTF-8 (CCSID 1208) in place. A
            // header already in 1208 is left untouched.
            int headerCCSID = header.getHeaderCCSID();

            // A CCSID of 0 is only traced here. Unlike convert, it is not rejected; it is passed
            // to getJmqiCodepage like any other value.
            if ((headerCCSID == 0) && Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.traceInfo(this, "com.ibm.mq.ese.conv.JmqiCcsidConverter", "convertHeader(AMBIHeader)", "header CCSID is 0", "");
            }

            if (headerCCSID != 1208)
            {
                JmqiDC dc = env.getDC();

                byte[] origFormatData = header.getOrigFormatData();
                byte[] dynamicQueueNameData = header.getDynamicQueueNameData();

                try
                {
                    // Both codepages are resolved inside the try block. A JmqiException thrown here
                    // is caught below, so it is wrapped in a CcsidException.
                    JmqiCodepage src_cp = JmqiCodepage.getJmqiCodepage(env, headerCCSID);
                    JmqiCodepage tgt_cp = JmqiCodepage.getJmqiCodepage(env, 1208);

                    // Either field may be null, and a null field is skipped. Both use the same
                    // pair of codepages.
                    if (origFormatData != null)
                    {
                        ByteBuffer buf = ByteBuffer.wrap(origFormatData);
                        ByteBuffer out_buff = dc.convertBuffer(buf, src_cp, tgt_cp);
                        // Only the part of the backing array up to limit() is passed, so the
                        // setter receives exactly the converted length.
                        header.setOrigFormat(Arrays.copyOf(out_buff.array(), out_buff.limit()));
                    }

                    if (dynamicQueueNameData != null)
                    {
                        ByteBuffer buf = ByteBuffer.wrap(dynamicQueueNameData);
                        ByteBuffer out_buff = dc.convertBuffer(buf, src_cp, tgt_cp);
                        header.setDynamicQueueName(Arrays.copyOf(out_buff.array(), out_buff.limit()));
                    }
                }
                catch (JmqiException mqe)
                {
                    HashMap inserts = new HashMap();
                    inserts.put("AMS_INSERT_CHARACTER_ENCODING", (new java.lang.Integer(headerCCSID)).toString());

                    CcsidException.ll();
                    CcsidException e = new CcsidException(AmsErrorMessages.ol, inserts, mqe);
                    throw e;
                }
            }

            if (Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.conv.JmqiCcsidConverter", "convertHeader(AMBIHeader)");
            }
        }

        [LineNumberTable(new byte[] { 159, 183, 103, 187 })]
        static JmqiCcsidConverter()
        {
            if (Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.ese.conv.JmqiCcsidConverter", "static", "SCCS id", sccsid);
            }
        }
    }

}
