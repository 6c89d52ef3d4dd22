/*
 * Declares the call surface for connecting, opening, putting, getting, subscribing, defining,
 * inquiring and syncpoint control, each call taking handle holders and descriptor objects from the
 * imported namespaces. Every method except executeRunnable, checkCmdLevel and getMqiId takes
 * compCode and reason as Pint parameters, so the outcome travels through those holders as well as
 * any return value. Handles produced by a call are passed as Phconn or Phobj holders. All methods
 * except the two connect calls, getMetaData and getMqiId take an Hconn as their first argument.
 */
using System;
using com.ibm.mq.jmqi.handles;
using com.ibm.mq.jmqi.system.zrfp;
using java.nio;
using com.ibm.msg.client.commonservices;
using System.Collections.Generic;
using java.util;

namespace com.ibm.mq.jmqi.system
{
	using Pint = com.ibm.mq.jmqi.handles.Pint;
    public interface JmqiSP
    {
        const String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2010 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

        // Used by SCCS "what" command.
        const String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/system/JmqiSP.java";

        /// <summary>
        /// Unlike jmqiConnect, this takes an LpiPrivConnStruct instead of JmqiConnectOptions and
        /// has no parentHconn argument.
        /// </summary>
        void spiConnect(String qmgrName, LpiPrivConnStruct privConnStruct, MQCNO connectOptions, Phconn phconn,
          Pint compCode, Pint reason);

        /// <summary>
        /// Takes two Phobj holders, phobj and phsub, and both an LpiSD and an MQSD descriptor.
        /// </summary>
        void spiSubscribe(Hconn hconn, LpiSD lpiSubDesc, MQSD subDesc, Phobj phobj,
                Phobj phsub, Pint compCode, Pint reason);

        void spiUnsubscribe(Hconn hconn, LpiUSD lpiUnsubDesc, Pint compCode, Pint reason);

        /// <summary>
        /// Takes an existing Hconn as parentHconn in addition to the phconn holder for the new
        /// connection.
        /// </summary>
        void jmqiConnect(String qmgrName, JmqiConnectOptions jmqiConnectOptions, MQCNO connectOptions, Hconn parentHconn,
                 Phconn phconn, Pint compCode, Pint reason);

        /// <summary>
        /// Message data is passed as an array of ByteBuffer rather than as one buffer.
        /// </summary>
        void jmqiPut(Hconn hconn, Hobj hobj, MQMD msgDesc, MQPMO putMsgOptions, ByteBuffer[] buffers,
             Pint compCode, Pint reason);
        /// <summary>
        /// Same parameters as jmqiPut, plus a Triplet array placed before compCode.
        /// </summary>
        void jmqiPutWithTriplets(Hconn hconn, Hobj hobj, MQMD msgDesc, MQPMO putMsgOptions,
                         ByteBuffer[] buffers, Triplet[] triplets, Pint compCode,
                         Pint reason);

        /// <summary>
        /// The Put1 variants take an MQOD object descriptor where jmqiPut takes an open Hobj.
        /// </summary>
        void jmqiPut1(Hconn hconn, MQOD objDesc, MQMD msgDesc, MQPMO putMsgOptions, ByteBuffer[] buffers,
             Pint compCode, Pint reason);
        void jmqiPut1WithTriplets(Hconn hconn, MQOD objDesc, MQMD msgDesc, MQPMO putMsgOptions,
                          ByteBuffer[] buffers, Triplet[] triplets, Pint compCode,
                          Pint reason);

        void jmqiNotify(Hconn hconn, Hconn targetHconn, int options, LpiNotifyDetails notifyDetails, Pint compCode,
                Pint reason);

        void spiActivateMessage(Hconn hconn, SpiActivate activateOptions, Pint compCode, Pint reason);

        void spiGet(Hconn hconn, Hobj hobj, MQMD msgDesc, MQGMO getMsgOptions, SpiGetOptions spiGetOptions,
            int bufferLength, ByteBuffer buffer, Pint dataLength, Pint compCode, Pint reason);

        void spiOpen(Hconn hconn, MQOD objDesc, SpiOpenOptions spiOpenOptions, Phobj phobj, Pint compCode,
             Pint reason);


        /// <summary>
        /// spiGet takes one caller buffer with its length. This call instead takes expected and
        /// maximum lengths and a PbyteBuffer holder, returns a ByteBuffer, and reports msgLength
        /// and dataLength in separate holders.
        /// </summary>
        ByteBuffer jmqiGet(Hconn hconn, Hobj hobj, MQMD msgDesc, MQGMO getMsgOptions, int expectedMsgLength,
                     int maxMsgLength, PbyteBuffer msgBuffer, Pint msgLength, Pint dataLength, Pint compCode,
                     Pint reason);

        /// <summary>
        /// Returns a bool besides compCode and reason. dataLength and returnedLength are holders,
        /// while availableLength and bufferLength are plain ints.
        /// </summary>
        bool jmqiConvertMessage(Hconn hconn, Hobj hobj, int reqEncoding, int reqCCSID, int appOptions, bool callExitOnLenErr,
                        MQMD msgDesc, ByteBuffer buffer, Pint dataLength, int availableLength, int bufferLength,
                        Pint compCode, Pint reason, Pint returnedLength);

        void spiPut(Hconn hconn, Hobj hobj, MQMD msgDesc, MQPMO putMsgOptions, SpiPutOptions spiPutOptions,
             int bufferLength, ByteBuffer buffer, Pint compCode, Pint reason);

        /// <summary>
        /// Each count is paired with the array after it: selectorCount with selectors, intAttrCount
        /// with intAttrs, charAttrLength with charAttrs and errorAttrCount with errorAttrs.
        /// isDefine chooses between the two uses of this one call shape.
        /// </summary>
        void spiDefine(Hconn hconn, bool isDefine, LexObjectSelector objectSelector, String objectName, int selectorCount,
               int[] selectors, int intAttrCount, int[] intAttrs, int charAttrLength, byte[] charAttrs, LexFilterElement filterElement,
               int errorAttrCount, int[] errorAttrs, Pint compCode, Pint reason);

        void spiInquire(Hconn hconn, LexObjectSelector objectSelector, int selectorCount, int[] selectors, int intAttrCount,
                int[] intAttrs, int charAttrLength, byte[] charAttrs, LexFilterElement filterElement, Pint compCode,
                Pint reason);

        void spiDelete(Hconn hconn, LexObjectSelector objectSelector, bool purge, Pint compCode, Pint reason);

        void spiSyncPoint(Hconn hconn, SpiSyncPointOptions syncPointOptions, Pint compCode, Pint reason);

        void getMetaData(JmqiMetaData metaData, Pint compCode, Pint reason);

        void executeRunnable(Hconn hconn, JmqiRunnable runnable);

        void checkCmdLevel(Hconn hconn);

        void honourRRS(Hconn hconn, Pint compCode, Pint reason);

        void lpiSPISubscriptionRequest(Hconn hconn, Hobj hsub, int action, LpiSRD subRequestDesc, MQSRO subRequestOptions,
                       Pint compCode, Pint reason);

        /// <summary>
        /// Compare lpiSPIInquireNamedSubscribers below. This form takes an LpiCALLOPT and a String
        /// name and returns a List. The other takes raw byte arrays with explicit lengths and a
        /// caller buffer, and reports returnedLength and subscriberCount in holders.
        /// </summary>
        List jmqiInquireNamedSubscribers(Hconn hconn, LpiCALLOPT callOptions, String subName,
                             Pint compCode, Pint reason);

        void lpiSPIInquireNamedSubscribers(Hconn hconn, byte[] callOptions, int subNameLength, byte[] subName,
                           int bufferLength, byte[] buffer, Pint returnedLength, Pint subscriberCount,
                           Pint compCode, Pint reason);

        /// <summary>
        /// Returns a plain int and takes no holders.
        /// </summary>
        int getMqiId();

    }
}
