/*
 * Declares an abstract base that gathers the message queuing calls, the service-provider (spi,
 * lpi) extensions and the XA transaction calls into one type, which concrete implementations must
 * fill in. Nearly every member is abstract. The concrete code is the constructor, which hands the
 * environment to the JmqiObject base and traces entry and exit, the static constructor, which
 * traces the sccsid, and an empty NoOp. Most calls take an Hconn first, then object or message
 * handles, option structures and buffers, and write results back through holder types such as
 * Phconn, Phobj, Phmsg, PbyteBuffer and Pint. The class declares no fields beyond its two string
 * constants.
 */
using System.Collections.Generic;
using java.io;
using java.lang;
using javax.transaction.xa;
using IKVM.Attributes;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.jmqi.handles;
using com.ibm.mq.jmqi.system;
using com.ibm.mq.jmqi.system.zrfp;

namespace com.ibm.mq.jmqi
{
	using Pint = com.ibm.mq.jmqi.handles.Pint;
    /// <summary>
    /// Implements lists the Java interfaces this type satisfies, so callers that see it as a Java
    /// object can still treat it as JmqiMQ, JmqiSP, JmqiXA or JmqiComponent.
    /// </summary>
    [Implements(new string[] { "com.ibm.mq.jmqi.JmqiMQ", "com.ibm.mq.jmqi.system.JmqiSP", "com.ibm.mq.jmqi.JmqiXA", "com.ibm.mq.jmqi.system.JmqiComponent" })]
    public abstract class JmqiImplementation : JmqiObject, JmqiMQ, system.JmqiSP, JmqiXA, system.JmqiComponent
    {
        // Because this is a const, its text is fixed at build time and copied into any code that
        // reads it.
        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        // Declared with new, so it hides the sccsid inherited from JmqiObject; the static
        // constructor writes this value to trace.
        public new const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/JmqiImplementation.java";
        
        // Internal get entry point kept apart from MQGET; both take the same argument shapes, and
        // the Pint outputs carry results back to the caller.
        public abstract void jmqiGetInternal(Hconn h1, Hobj h2, MQMD mqmd, MQGMO mqgmo, int i, java.nio.ByteBuffer bb, Pint p1, Pint p2, Pint p3);
        
        // HideFromReflection keeps these abstract members out of reflection, so they are reached
        // only through the interfaces the class implements.
        [HideFromReflection]
        public abstract void MQBACK(Hconn p0, Pint p1, Pint p2);
        
        // Besides the Hconn it takes an MQBO options structure; its only outputs are the trailing
        // Pint pair.
        [HideFromReflection]
        public abstract void MQBEGIN(Hconn p0, MQBO p1, Pint p2, Pint p3);
        
        // An int sits between the connection handle and the MQCBD descriptor, and an Hobj, MQMD
        // and MQGMO follow; its only outputs are the final Pint pair.
        [HideFromReflection]
        public abstract void MQCB(Hconn p0, int p1, MQCBD p2, Hobj p3, MQMD p4, MQGMO p5, Pint p6, Pint p7);
        
        // Takes a Phobj holder rather than an Hobj, so an implementation can write the object
        // handle back to the caller, as MQDISC does with Phconn.
        [HideFromReflection]
        public abstract void MQCLOSE(Hconn p0, Phobj p1, int p2, Pint p3, Pint p4);
        
        [HideFromReflection]
        public abstract void MQCMIT(Hconn p0, Pint p1, Pint p2);
        
        // Output parameters follow one pattern throughout: the connection handle comes back
        // through Phconn, and the trailing Pint pair receives the completion and reason results.
        [HideFromReflection]
        public abstract void MQCONN(string p0, Phconn p1, Pint p2, Pint p3);
        
        // Same as MQCONN except that an MQCNO options structure comes before the Phconn holder.
        [HideFromReflection]
        public abstract void MQCONNX(string p0, MQCNO p1, Phconn p2, Pint p3, Pint p4);
        
        [HideFromReflection]
        public abstract void MQCTL(Hconn p0, int p1, MQCTLO p2, Pint p3, Pint p4);
        
        // Takes a Phconn rather than a Hconn because disconnecting may replace the caller's
        // handle.
        [HideFromReflection]
        public abstract void MQDISC(Phconn p0, Pint p1, Pint p2);
        
        // Ends with three Pint outputs where MQPUT ends with two, so a get reports one more value
        // than a put.
        [HideFromReflection]
        public abstract void MQGET(Hconn p0, Hobj p1, MQMD p2, MQGMO p3, int p4, java.nio.ByteBuffer p5, Pint p6, Pint p7, Pint p8);
        
        // Its parameter list is the same as MQSET's: every int[] and the byte[] comes just after
        // an int.
        [HideFromReflection]
        public abstract void MQINQ(Hconn p0, Hobj p1, int p2, int[] p3, int p4, int[] p5, int p6, byte[] p7, Pint p8, Pint p9);
        
        // The new object handle comes back through the Phobj holder.
        [HideFromReflection]
        public abstract void MQOPEN(Hconn p0, MQOD p1, int p2, Phobj p3, Pint p4, Pint p5);
        
        [HideFromReflection]
        public abstract void MQPUT(Hconn p0, Hobj p1, MQMD p2, MQPMO p3, int p4, java.nio.ByteBuffer p5, Pint p6, Pint p7);
        
        // Takes an MQOD descriptor where MQPUT takes an Hobj, so no open object handle is passed
        // in.
        [HideFromReflection]
        public abstract void MQPUT1(Hconn p0, MQOD p1, MQMD p2, MQPMO p3, int p4, java.nio.ByteBuffer p5, Pint p6, Pint p7);
        
        [HideFromReflection]
        public abstract void MQSET(Hconn p0, Hobj p1, int p2, int[] p3, int p4, int[] p5, int p6, byte[] p7, Pint p8, Pint p9);
        
        [HideFromReflection]
        public abstract void MQSTAT(Hconn p0, int p1, MQSTS p2, Pint p3, Pint p4);
        
        // Takes two Phobj holders, so two handles can be written back from one call.
        [HideFromReflection]
        public abstract void MQSUB(Hconn p0, MQSD p1, Phobj p2, Phobj p3, Pint p4, Pint p5);
        
        // Two MQSUBRQ overloads exist, one with a handle holder and one with a plain handle, so
        // subclasses must supply both.
        [HideFromReflection]
        public abstract void MQSUBRQ(Hconn p0, Phobj p1, int p2, MQSRO p3, Pint p4, Pint p5);
        
        [HideFromReflection]
        public abstract void MQSUBRQ(Hconn p0, Hobj p1, int p2, MQSRO p3, Pint p4, Pint p5);
        
        // The two strings follow the Hconn, and results come back in the Pint pair.
        [HideFromReflection]
        public abstract void authenticate(Hconn p0, string p1, string p2, Pint p3, Pint p4);
        
        // A plain query with no Pint outputs, like getTlsComponentId below.
        [HideFromReflection]
        public abstract bool isSharedHandlesSupported();
        
        [HideFromReflection]
        public abstract int getTlsComponentId();
        
        // The created message handle is returned through Phmsg; MQDLTMH takes the same holder
        // type.
        [HideFromReflection]
        public abstract void MQCRTMH(Hconn p0, MQCMHO p1, Phmsg p2, Pint p3, Pint p4);
        
        [HideFromReflection]
        public abstract void MQDLTMH(Hconn p0, Phmsg p1, MQDMHO p2, Pint p3, Pint p4);
        
        // Two ints come before the ByteBuffer, and the trailing Pint pair carries the results.
        [HideFromReflection]
        public abstract void MQSETMP(Hconn p0, Hmsg p1, MQSMPO p2, MQCHARV p3, PropertyDescriptor p4, int p5, int p6, java.nio.ByteBuffer p7, Pint p8, Pint p9);
        
        // A Pint sits between the PropertyDescriptor and the int and buffer, and three more Pints
        // close the list.
        [HideFromReflection]
        public abstract void MQINQMP(Hconn p0, Hmsg p1, MQIMPO p2, MQCHARV p3, PropertyDescriptor p4, Pint p5, int p6, java.nio.ByteBuffer p7, Pint p8, Pint p9, Pint p10);
        
        [HideFromReflection]
        public abstract void MQDLTMP(Hconn p0, Hmsg p1, MQDMPO p2, MQCHARV p3, Pint p4, Pint p5);
        
        // Both this and MQBUFMH take an Hmsg, an MQMD and a buffer with three Pint outputs; only
        // this one also takes an MQCHARV.
        [HideFromReflection]
        public abstract void MQMHBUF(Hconn p0, Hmsg p1, MQMHBO p2, MQCHARV p3, MQMD p4, int p5, java.nio.ByteBuffer p6, Pint p7, Pint p8, Pint p9);
        
        [HideFromReflection]
        public abstract void MQBUFMH(Hconn p0, Hmsg p1, MQBMHO p2, MQMD p3, int p4, java.nio.ByteBuffer p5, Pint p6, Pint p7, Pint p8);
        
        // Answers for the given connection and returns a bool directly instead of through Pint
        // outputs.
        [HideFromReflection]
        public abstract bool isAsyncConsumeThread(Hconn p0);
        
        // Follows the shape of MQCONNX, with an LpiPrivConnStruct inserted after the string.
        [HideFromReflection]
        public abstract void spiConnect(string p0, LpiPrivConnStruct p1, MQCNO p2, Phconn p3, Pint p4, Pint p5);
        
        [HideFromReflection]
        public abstract void spiSubscribe(Hconn p0, LpiSD p1, MQSD p2, Phobj p3, Phobj p4, Pint p5, Pint p6);
        
        [HideFromReflection]
        public abstract void spiUnsubscribe(Hconn p0, LpiUSD p1, Pint p2, Pint p3);
        
        // Takes both an Hconn and a Phconn holder, so it receives one connection handle and may
        // write another back.
        [HideFromReflection]
        public abstract void jmqiConnect(string p0, JmqiConnectOptions p1, MQCNO p2, Hconn p3, Phconn p4, Pint p5, Pint p6);
        
        // Takes an array of ByteBuffers and no length int, unlike MQPUT, which takes one buffer
        // and an int.
        [HideFromReflection]
        public abstract void jmqiPut(Hconn p0, Hobj p1, MQMD p2, MQPMO p3, java.nio.ByteBuffer[] p4, Pint p5, Pint p6);
        
        // Same as jmqiPut with a Triplet array added before the Pint pair; jmqiPut1WithTriplets
        // extends jmqiPut1 in the same way.
        [HideFromReflection]
        public abstract void jmqiPutWithTriplets(Hconn p0, Hobj p1, MQMD p2, MQPMO p3, java.nio.ByteBuffer[] p4, Triplet[] p5, Pint p6, Pint p7);
        
        [HideFromReflection]
        public abstract void jmqiPut1(Hconn p0, MQOD p1, MQMD p2, MQPMO p3, java.nio.ByteBuffer[] p4, Pint p5, Pint p6);
        
        [HideFromReflection]
        public abstract void jmqiPut1WithTriplets(Hconn p0, MQOD p1, MQMD p2, MQPMO p3, java.nio.ByteBuffer[] p4, Triplet[] p5, Pint p6, Pint p7);
        
        [HideFromReflection]
        public abstract void jmqiNotify(Hconn p0, Hconn p1, int p2, LpiNotifyDetails p3, Pint p4, Pint p5);
        
        [HideFromReflection]
        public abstract void spiActivateMessage(Hconn p0, SpiActivate p1, Pint p2, Pint p3);
        
        // Follows MQGET's shape with a SpiGetOptions inserted after the MQGMO.
        [HideFromReflection]
        public abstract void spiGet(Hconn p0, Hobj p1, MQMD p2, MQGMO p3, SpiGetOptions p4, int p5, java.nio.ByteBuffer p6, Pint p7, Pint p8, Pint p9);
        
        [HideFromReflection]
        public abstract void spiOpen(Hconn p0, MQOD p1, SpiOpenOptions p2, Phobj p3, Pint p4, Pint p5);
        
        // Returns a ByteBuffer and also takes a PbyteBuffer holder, so the buffer handed back may
        // differ from the one passed in.
        [HideFromReflection]
        public abstract java.nio.ByteBuffer jmqiGet(Hconn p0, Hobj p1, MQMD p2, MQGMO p3, int p4, int p5, PbyteBuffer p6, Pint p7, Pint p8, Pint p9, Pint p10);
        
        // Returns a bool and also writes four Pint outputs, one of them placed between the buffer
        // and the trailing ints.
        [HideFromReflection]
        public abstract bool jmqiConvertMessage(Hconn p0, Hobj p1, int p2, int p3, int p4, bool p5, MQMD p6, java.nio.ByteBuffer p7, Pint p8, int p9, int p10, Pint p11, Pint p12, Pint p13);
        
        [HideFromReflection]
        public abstract void spiPut(Hconn p0, Hobj p1, MQMD p2, MQPMO p3, SpiPutOptions p4, int p5, java.nio.ByteBuffer p6, Pint p7, Pint p8);
        
        // Repeats the int-then-array pattern of MQINQ, adding a bool, a selector, a string, a
        // LexFilterElement and a final int with an int[].
        [HideFromReflection]
        public abstract void spiDefine(Hconn p0, bool p1, LexObjectSelector p2, string p3, int p4, int[] p5, int p6, int[] p7, int p8, byte[] p9, LexFilterElement p10, int p11, int[] p12, Pint p13, Pint p14);
        
        [HideFromReflection]
        public abstract void spiInquire(Hconn p0, LexObjectSelector p1, int p2, int[] p3, int p4, int[] p5, int p6, byte[] p7, LexFilterElement p8, Pint p9, Pint p10);
        
        [HideFromReflection]
        public abstract void spiDelete(Hconn p0, LexObjectSelector p1, bool p2, Pint p3, Pint p4);
        
        [HideFromReflection]
        public abstract void spiSyncPoint(Hconn p0, SpiSyncPointOptions p1, Pint p2, Pint p3);
        
        [HideFromReflection]
        public abstract void getMetaData(JmqiMetaData p0, Pint p1, Pint p2);
        
        [HideFromReflection]
        public abstract void executeRunnable(Hconn p0, JmqiRunnable p1);
        
        [HideFromReflection]
        public abstract void checkCmdLevel(Hconn p0);
        
        [HideFromReflection]
        public abstract void honourRRS(Hconn p0, Pint p1, Pint p2);
        
        [HideFromReflection]
        public abstract void lpiSPISubscriptionRequest(Hconn p0, Hobj p1, int p2, LpiSRD p3, MQSRO p4, Pint p5, Pint p6);
        
        // Returns its results as a java.util.List while also writing the Pint pair.
        [HideFromReflection]
        public abstract java.util.List jmqiInquireNamedSubscribers(Hconn p0, LpiCALLOPT p1, string p2, Pint p3, Pint p4);
        
        // Works on raw byte arrays with four Pint outputs instead of returning a list.
        [HideFromReflection]
        public abstract void lpiSPIInquireNamedSubscribers(Hconn p0, byte[] p1, int p2, byte[] p3, int p4, byte[] p5, Pint p6, Pint p7, Pint p8, Pint p9);
        
        [HideFromReflection]
        public abstract int getMqiId();
        
        // The XA methods return their result as an int instead of writing it to a Pint pair,
        // unlike the MQ calls above.
        [HideFromReflection]
        public abstract int xa_close(Hconn p0, string p1, int p2, int p3);
        
        // Like most XA calls here it takes an Hconn, an Xid and two ints.
        [HideFromReflection]
        public abstract int xa_commit(Hconn p0, Xid p1, int p2, int p3);
        
        // Unlike the other XA calls it also has a Pint pair, placed before its two ints.
        [HideFromReflection]
        public abstract int xa_complete(Hconn p0, Pint p1, Pint p2, int p3, int p4);
        
        [HideFromReflection]
        public abstract int xa_end(Hconn p0, Xid p1, int p2, int p3);
        
        [HideFromReflection]
        public abstract int xa_forget(Hconn p0, Xid p1, int p2, int p3);
        
        [HideFromReflection]
        public abstract int xa_open(Hconn p0, string p1, int p2, int p3);
        
        [HideFromReflection]
        public abstract int xa_open_tm(Hconn p0, string p1, int p2, int p3);
        
        [HideFromReflection]
        public abstract int xa_prepare(Hconn p0, Xid p1, int p2, int p3);
        
        // Takes an array of Xid rather than a single Xid.
        [HideFromReflection]
        public abstract int xa_recover(Hconn p0, Xid[] p1, int p2, int p3);
        
        [HideFromReflection]
        public abstract int xa_rollback(Hconn p0, Xid p1, int p2, int p3);
        
        [HideFromReflection]
        public abstract int xa_start(Hconn p0, Xid p1, int p2, int p3);
        
        // Returns a new JmqiComponentTls each time it is called.
        [HideFromReflection]
        public abstract JmqiComponentTls newTlsObject();
        
        [HideFromReflection]
        public abstract string getJmqiComponentName();
        
        // Empty static method with no callers here.
        public static void NoOp()
        {
        }
        
        // Maps code offsets to source lines for stack traces and has no effect at run time.
        [LineNumberTable(new byte[] { 17, 105, 103, 186, 103, 146 })]
        protected internal JmqiImplementation(JmqiEnvironment env) : base(env)
        {
            // Entry and exit are traced only while tracing is on, which avoids building the
            // argument array when it is off.
            if (Trace.@isOn)
            {
                // The argument array holds only env, the value already passed to the base
                // constructor.
                Trace.@entry(this, "com.ibm.mq.jmqi.JmqiImplementation", "<init>(JmqiEnvironment)", new object[] {env});
            }
            if (Trace.@isOn)
            {
                Trace.@exit(this, "com.ibm.mq.jmqi.JmqiImplementation", "<init>(JmqiEnvironment)");
            }
        }
        
        // Runs once for the type, before its first use.
        [LineNumberTable(new byte[] { 159, 186, 103, 187 })]
        static JmqiImplementation()
        {
            if (Trace.@isOn)
            {
                // Recorded under the method label "static", since no instance exists at this
                // point.
                Trace.@data("com.ibm.mq.jmqi.JmqiImplementation", "static", "SCCS id", sccsid);
            }
        }
    }
}
