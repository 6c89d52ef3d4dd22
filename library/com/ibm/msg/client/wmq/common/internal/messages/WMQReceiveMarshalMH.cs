/*
 * Builds the provider-side JMS message for a received buffer and returns the offset where its body
 * starts. The constructProviderMessageFromProperties override hands off to
 * constructProviderMessageFromZRFP. That method may parse a leading property block, then walks any
 * chain of headers whose format starts with "MQH", and records the encoding, CCSID and format left
 * by the last one. It then chooses a text, bytes, null or descriptor-driven message from that
 * format, the requested body style and any "mcd" triplet, and applies the "jms", "mqps", "mqext"
 * and "usr" property triplets to it. Inherited fields (buffer, bufferStart, mqmd, owner,
 * providerMessage) carry the shared state, and the property reader is cached per thread in the
 * owner's thread local storage.
 */
using System;

namespace com.ibm.msg.client.wmq.common.@internal.messages
{
	public class WMQReceiveMarshalMH : global::com.ibm.msg.client.wmq.common.@internal.messages.WMQReceiveMarshal
	{


        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

        public new const string sccsid1 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.common/src/com/ibm/msg/client/wmq/common/internal/messages/WMQReceiveMarshalMH.java";

        /// <summary>
        /// Does nothing beyond trace entry and exit, so all working state comes from the inherited
        /// fields the base class holds.
        /// </summary>
        internal WMQReceiveMarshalMH()
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQReceiveMarshalMH", "<init>()");
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQReceiveMarshalMH", "<init>()");
            }
        }

        [global::IKVM.Attributes.ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
        private int constructProviderMessageFromZRFP(int messageBodyStyle)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQReceiveMarshalMH", "constructProviderMessageFromZRFP(int)", new object[] { global::java.lang.Integer.valueOf(messageBodyStyle) });
            }
            // Parsing starts at the inherited bufferStart, not at zero, so a buffer holding data
            // before the message is handled.
            int bufferPosn = this.bufferStart;
            // The cast gives access to the system-level calls getJmqiTls and getDC, which the
            // plain environment type does not offer.
            global::com.ibm.mq.jmqi.system.JmqiSystemEnvironment jmqiEnv = (global::com.ibm.mq.jmqi.system.JmqiSystemEnvironment)(object)@env;
            global::com.ibm.msg.client.wmq.common.WMQThreadLocalStorage wmqTLS = this.owner.getThreadLocalStorage();
            global::com.ibm.mq.jmqi.system.JmqiTls jmqiTLS = jmqiEnv.getJmqiTls(wmqTLS);
            global::com.ibm.mq.jmqi.@internal.JmqiDC dc = jmqiEnv.getDC();
            try
            {
                // Only peeks at the first 32-bit value: bufferPosn is not advanced, so on a match
                // the property reader starts at this same offset.
                int eyeCatcher = dc.readI32(this.buffer, bufferPosn, false);
                global::com.ibm.mq.jmqi.system.zrfp.ReceiveZRFP receiveZRFP = null;
                // Property reading is done only when the first 32-bit value at the start of the
                // buffer matches this marker. Otherwise receiveZRFP stays null, no triplets are
                // collected, and bufferPosn stays at the data start.
                if (eyeCatcher == 1515341392)
                {
                    // Read the properties - reuse the reader held in thread local storage if there is one
                    if (null == wmqTLS.receiveZRFP)
                    {
                        // The first receive on a thread creates the reader and stores it, and
                        // later receives on that thread reuse the same instance.
                        receiveZRFP = new global::com.ibm.mq.jmqi.system.zrfp.ReceiveZRFP(@env, jmqiTLS);
                        wmqTLS.receiveZRFP = receiveZRFP;
                    }
                    else
                    {
                        receiveZRFP = wmqTLS.receiveZRFP;
                    }
                    // readFromBuffer returns the offset after the property block, so the header
                    // walk below starts after the properties.
                    bufferPosn = receiveZRFP.readFromBuffer(this.buffer, bufferPosn);
                    this.hasMessageProperties = true;
                }
                // Starts from the MQMD's encoding, CCSID and format, which describe whatever
                // follows the property block (or the data start when there is none).
                int encodingRead = this.mqmd.getEncoding();
                int ccsIDRead = this.mqmd.getCodedCharSetId();
                string formatRead = this.mqmd.getFormat();
                if (global::java.lang.String.instancehelper_startsWith(formatRead, "MQH"))
                {
                    // Seeds the fallback CCSID from the connection, used if the first header
                    // reports a CCSID of -2.
                    int previousCCSID = this.owner.getHconn().getCcsid();
                    // The same headerStart value of 4 is passed to every header read in the chain.
                    int headerStart = 4;
                    // Each header's own encoding, CCSID and format describe the next structure, so
                    // the loop runs while that next format still starts with "MQH". Example: MQMD
                    // format starts "MQH" and that header's format is "MQSTR   ", so one header is
                    // read and formatRead ends as "MQSTR   ".
                    while (global::java.lang.String.instancehelper_startsWith(formatRead, "MQH"))
                    {
                        // Create a header object for the next header and read the information into its fields
                        global::com.ibm.mq.jmqi.MQHeader nextHeaderObj = @env.newMQHeader();
                        // A CCSID of -2 is replaced by the one used for the previous structure,
                        // which is the connection's for the first header.
                        if (ccsIDRead == -2)
                        {
                            ccsIDRead = previousCCSID;
                        }
                        nextHeaderObj.setFormat(formatRead);
                        // True only when the low four bits of the encoding equal 2. Example: 546 &
                        // 15 = 2 gives true, while 273 & 15 = 1 gives false.
                        bool decodeStrucLength = (encodingRead & 15) == 2;
                        global::com.ibm.mq.jmqi.system.JmqiCodepage codepage = global::com.ibm.mq.jmqi.system.JmqiCodepage.getJmqiCodepage(@env, ccsIDRead);
                        nextHeaderObj.readFromBuffer(this.buffer, bufferPosn, headerStart, decodeStrucLength, codepage, jmqiTLS, false);
                        // Moves past the whole header by its reported structure length, so the
                        // next read or the body starts right after it.
                        bufferPosn += nextHeaderObj.getStrucLength();
                        encodingRead = nextHeaderObj.getEncoding();
                        // Keeps the CCSID actually used for this header, so a -2 in the next
                        // header resolves to it.
                        previousCCSID = ccsIDRead;
                        ccsIDRead = nextHeaderObj.getCodedCharSetId();
                        formatRead = nextHeaderObj.getFormat();
                    }
                }
                // These three fields keep the values that apply to the body after the last header,
                // or the MQMD values when no header was present.
                this.encodingFromLastHeaderBeforeBody = encodingRead;
                this.ccsidFromLastHeaderBeforeBody = ccsIDRead;
                this.formatFromLastHeaderBeforeBody = formatRead;
                
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.internal.messages.WMQReceiveMarshalMH", "constructProviderMessageFromZRFP(int)", "All of the headers have been processed");
                }
                
                if(global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                    global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.internal.messages.WMQReceiveMarshalMH", "constructProviderMessageFromZRFP(int)", new global::java.lang.StringBuilder().append("Format of last header in message: ").append(this.formatFromLastHeaderBeforeBody).toString());
                    global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.internal.messages.WMQReceiveMarshalMH", "constructProviderMessageFromZRFP(int)", new global::java.lang.StringBuilder().append("CCSID of message body: ").append(this.ccsidFromLastHeaderBeforeBody).toString());
                    global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.internal.messages.WMQReceiveMarshalMH", "constructProviderMessageFromZRFP(int)", new global::java.lang.StringBuilder().append("Encoding of message body: ").append(this.encodingFromLastHeaderBeforeBody).toString());
                }
                
                // Now we need to create the appropriate WMQMessage-based provider message- set
                // the type according to the bodyStyle and the format of the last header
                string bodyType = (!global::java.lang.String.instancehelper_equals(formatRead, "MQSTR   ")) ? "jms_bytes" : "jms_text";

                // A body style of 1 forces a bytes message. Any other value leaves the choice to
                // the triplets and the format.
                string forcedBodyType = (messageBodyStyle != 1) ? null : "jms_bytes";

                // Read the properties and store them as Triplets in order to determine the type of the provider we need to create
                global::com.ibm.mq.jmqi.system.zrfp.Triplet mcdTriplet = null;
                global::com.ibm.mq.jmqi.system.zrfp.Triplet jmsTriplet = null;
                global::com.ibm.mq.jmqi.system.zrfp.Triplet usrTriplet = null;
                global::com.ibm.mq.jmqi.system.zrfp.Triplet mqpsTriplet = null;
                global::com.ibm.mq.jmqi.system.zrfp.Triplet mqextTriplet = null;

                if (null != receiveZRFP)
                {
                    global::com.ibm.mq.jmqi.system.zrfp.Triplet[] triplets = receiveZRFP.getTriplets();
                    // Null slots are skipped. Labels are matched first by their opening character
                    // and then exactly, and if a label occurs more than once the later triplet
                    // wins.
                    for (int i = 0; i < triplets.Length; i++)
                    {
                        global::com.ibm.mq.jmqi.system.zrfp.Triplet triplet = triplets[i];
                        if (null != triplet)
                        {
                            string label = triplet.getLabel();
                            switch (global::java.lang.String.instancehelper_charAt(label, 0))
                            {
                                case 'm':
                                {
                                    if (global::java.lang.String.instancehelper_equals("mcd", label)) // Message Content Descriptor
                                    {
                                        mcdTriplet = triplet;
                                    }
                                    else if (global::java.lang.String.instancehelper_equals("mqps", label)) // MQ Pub/Sub (MQPSC)
                                    {
                                        mqpsTriplet = triplet;
                                    }
                                    else if (global::java.lang.String.instancehelper_equals("mqext", label))
                                    {
                                        mqextTriplet = triplet;
                                    }
                                    break;
                                }
                                case 'j':
                                {
                                    if (global::java.lang.String.instancehelper_equals("jms", label))
                                    {
                                        jmsTriplet = triplet;
                                    }
                                    break;
                                }
                                case 'u':
                                {
                                    if (global::java.lang.String.instancehelper_equals("usr", label))
                                    {
                                        usrTriplet = triplet;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }

                // Set the body type based on the body style, triplets found and/or the body type required by JMS
                if (null != mcdTriplet)
                {
                    // When an "mcd" triplet exists, setTripletMcd picks the message class, given
                    // both the format-derived and the forced body type.
                    providerMessage = global::com.ibm.msg.client.wmq.common.@internal.messages.WMQMessageBase.setTripletMcd(mcdTriplet, bodyType, forcedBodyType);
                } 
                 else if (null == forcedBodyType)
                {
                    // Without "mcd" and without a forced type, a position at or beyond
                    // getSafeBufferEnd means no body bytes remain after the headers, so a null
                    // message is made.
                    if (bufferPosn >= this.getSafeBufferEnd())
                    {
                        providerMessage = new global::com.ibm.msg.client.wmq.common.@internal.messages.WMQNullMessage();
                        providerMessage.isNullMessage = true;
                    }
                    else
                    {
                        if (global::java.lang.String.instancehelper_equals(formatRead, "MQSTR   "))
                        {
                            providerMessage = new global::com.ibm.msg.client.wmq.common.@internal.messages.WMQTextMessage();
                            providerMessage.isNullMessage = false;
                        }
                        else
                        {
                            providerMessage = new global::com.ibm.msg.client.wmq.common.@internal.messages.WMQBytesMessage();
                        }
                    }
                 }
                else if (global::java.lang.String.instancehelper_equals(forcedBodyType, "jms_bytes"))
                {
                    // Body style 1 without an "mcd" triplet always yields a bytes message,
                    // whatever the format or body length.
                    providerMessage = new global::com.ibm.msg.client.wmq.common.@internal.messages.WMQBytesMessage();
                }

                if (null != jmsTriplet)
                {
                    // Persistence comes from the message descriptor and is turned into a boolean
                    // (true when getPersistenceFromMD is true) for setTripletJms.
                    int persistence = global::com.ibm.msg.client.wmq.common.@internal.messages.WMQMarshalUtils.getPersistenceFromMD(this.owner) ? 1 : 2;
                    providerMessage.setTripletJms(jmsTriplet, ((persistence == 1)));
                }
                else
                {
                    ((global::com.ibm.msg.client.wmq.common.@internal.messages.WMQMessageHeader)providerMessage).setJMSDeliveryMode(-3);
                }
                // The remaining triplets are applied one at a time after the "jms" step, and each
                // is skipped when absent.
                if (null != mqpsTriplet)
                {
                    providerMessage.setTripletMqps(mqpsTriplet);
                }
                if (null != mqextTriplet)
                {
                    providerMessage.setTripletMqext(mqextTriplet);
                }
                if (null != usrTriplet)
                {
                    providerMessage.setTripletUsr(usrTriplet);
                }
            }
            catch (global::com.ibm.mq.jmqi.JmqiException jmqiEx)
            {
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQReceiveMarshalMH", "constructProviderMessageFromZRFP(int)", jmqiEx);
                }
                // The JmqiException is kept as the linked exception, so callers only see
                // JMSException while the cause stays available.
                global::javax.jms.JMSException jmsEx = (global::javax.jms.JMSException)(object)global::com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSCMQ1000", null);
                jmsEx.setLinkedException(jmqiEx);
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQReceiveMarshalMH", "constructProviderMessageFromZRFP(int)", jmsEx);
                }
                throw jmsEx;
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQReceiveMarshalMH", "constructProviderMessageFromZRFP(int)", global::java.lang.Integer.valueOf(bufferPosn));
            }
            // The returned offset is bufferStart plus the property block and header lengths, or
            // bufferStart itself when neither is present.
            return bufferPosn;
        }

        [global::IKVM.Attributes.ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
        protected internal override int constructProviderMessageFromProperties(int messageBodyStyle)
        {
            // All property and header handling for this class is done by
            // constructProviderMessageFromZRFP, and its offset is returned unchanged.
            return this.constructProviderMessageFromZRFP(messageBodyStyle);
        }

        /// <summary>
        /// Traces the sccsid string once, when the type is first initialised, and only if tracing
        /// is on.
        /// </summary>
        static WMQReceiveMarshalMH()
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.wmq.common.internal.messages.WMQReceiveMarshalMH", "static", "SCCS id", sccsid1);
            }
        }
    }

}
