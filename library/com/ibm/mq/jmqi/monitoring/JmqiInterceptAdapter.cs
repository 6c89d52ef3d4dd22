/*
 * Implements the three interfaces JmqiMQ, JmqiSP and JmqiXA by passing every call, with its
 * arguments in the same order, to one wrapped JmqiMQ object held in mq, and returning whatever
 * that object returns. The JmqiMQ methods call mq directly. The JmqiSP and JmqiXA methods cast mq
 * to that interface on every call, so the wrapped object must also implement that interface or the
 * cast throws InvalidCastException. The adapter keeps no state besides mq and imposes no call
 * order of its own. Because every method is public virtual, a subclass can override a single call
 * and still reach the wrapped object through base.
 */
using System;
using System.Runtime.CompilerServices;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.handles;
using com.ibm.mq.jmqi.system;
using com.ibm.mq.jmqi.system.zrfp;
using IKVM.Attributes;
using java.lang;
using java.nio;
using java.util;
using javax.transaction.xa;

namespace com.ibm.mq.jmqi.monitoring
{
	using Pint = com.ibm.mq.jmqi.handles.Pint;
	/// <summary>
	/// The three names listed here match the interfaces in the base list below, and each method in
	/// the class belongs to one of them.
	/// </summary>
	[Implements(new string[] { "com.ibm.mq.jmqi.JmqiMQ", "com.ibm.mq.jmqi.system.JmqiSP", "com.ibm.mq.jmqi.JmqiXA" })]
	public class JmqiInterceptAdapter : 
		java.lang.Object, JmqiMQ, JmqiSP, JmqiXA
	{
		// The only state the adapter holds. It is private and is assigned only in the constructor,
		// so it keeps the same target for the adapter's lifetime. It is not null-checked, so a
		// null here makes the first forwarded call throw NullReferenceException.
		private JmqiMQ mq;

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/monitoring/JmqiInterceptAdapter.java";

		// Internal, so adapters are created only from within this assembly. Of the three
		// arguments, only jmqiMQ is kept, and it becomes the target of every forwarded call.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 53, 104, 103 })]
		internal JmqiInterceptAdapter(JmqiEnvironment jmqiEnv, int qMgr, JmqiMQ jmqiMQ)
		{
			mq = jmqiMQ;
		}

		// Passes the call straight through. compCode and reason are handed on as the same objects
		// the caller supplied, and the adapter reads nothing back, so whatever the wrapped object
		// writes into them is what the caller sees.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 63, 112 })]
		public virtual void MQBACK(Hconn Hconn, Pint compCode, Pint reason)
		{
			mq.MQBACK(Hconn, compCode, reason);
		}

		// beginOptions is passed on as the caller's own object, so any change the wrapped object
		// makes to it is visible to the caller afterwards.
		[LineNumberTable(new byte[] { 74, 114 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void MQBEGIN(Hconn Hconn, MQBO beginOptions, Pint compCode, Pint reason)
		{
			mq.MQBEGIN(Hconn, beginOptions, compCode, reason);
		}

		// BufferLength and buffer are passed on unchecked. The adapter does not compare the stated
		// length with the buffer's capacity and does not touch the buffer's position or limit.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 89, 124 })]
		public virtual void MQBUFMH(Hconn conn, Hmsg Hmsg, MQBMHO bufMsgHOpts, MQMD msgDesc, int BufferLength, ByteBuffer buffer, Pint dataLength, Pint compCode, Pint reason)
		{
			mq.MQBUFMH(conn, Hmsg, bufMsgHOpts, msgDesc, BufferLength, buffer, dataLength, compCode, reason);
		}

		// operation is an int code passed on unchanged, and the adapter does not validate it. A
		// null callbackDesc, msgDesc or getMsgOpts reaches the wrapped object as null.
		[LineNumberTable(new byte[] { 103, 122 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void MQCB(Hconn hconn, int operation, MQCBD callbackDesc, Hobj hobj, MQMD msgDesc, MQGMO getMsgOpts, Pint compCode, Pint reason)
		{
			mq.MQCB(hconn, operation, callbackDesc, hobj, msgDesc, getMsgOpts, compCode, reason);
		}

		// hobj is a holder object, so if the wrapped object updates the handle inside it, the
		// caller sees that update.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 114, 116 })]
		public virtual void MQCLOSE(Hconn Hconn, Phobj hobj, int Options, Pint compCode, Pint reason)
		{
			mq.MQCLOSE(Hconn, hobj, Options, compCode, reason);
		}

		// Same pass-through as MQBACK: only the completion and reason holders carry the outcome
		// back, and the method itself returns nothing.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 123, 112 })]
		public virtual void MQCMIT(Hconn Hconn, Pint compCode, Pint reason)
		{
			mq.MQCMIT(Hconn, compCode, reason);
		}

		// The new connection handle comes back only through the hconn holder. The adapter does not
		// record it, so later calls depend entirely on the caller passing it back in.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 160, 69, 114 })]
		public virtual void MQCONN(string mgrName, Phconn hconn, Pint compCode, Pint reason)
		{
			mq.MQCONN(mgrName, hconn, compCode, reason);
		}

		// Same as MQCONN, with connectOpts also passed on as the caller's own object.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 160, 80, 116 })]
		public virtual void MQCONNX(string mgrName, MQCNO connectOpts, Phconn hconn, Pint compCode, Pint reason)
		{
			mq.MQCONNX(mgrName, connectOpts, hconn, compCode, reason);
		}

		// The created message handle is returned through the hmsg holder, not through a return
		// value.
		[LineNumberTable(new byte[] { 160, 91, 116 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void MQCRTMH(Hconn conn, MQCMHO crtMsgHOpts, Phmsg hmsg, Pint compCode, Pint reason)
		{
			mq.MQCRTMH(conn, crtMsgHOpts, hmsg, compCode, reason);
		}

		// Operation and controlOpts go to the wrapped object exactly as received.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 160, 102, 116 })]
		public virtual void MQCTL(Hconn Hconn, int Operation, MQCTLO controlOpts, Pint compCode, Pint reason)
		{
			mq.MQCTL(Hconn, Operation, controlOpts, compCode, reason);
		}

		// Takes the Phconn holder rather than an Hconn, so the wrapped object can change the
		// caller's connection handle in place.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 160, 111, 112 })]
		public virtual void MQDISC(Phconn hconn, Pint compCode, Pint reason)
		{
			mq.MQDISC(hconn, compCode, reason);
		}

		// hmsg is a holder, so a change the wrapped object makes to the message handle inside it
		// is visible to the caller.
		[LineNumberTable(new byte[] { 160, 122, 116 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void MQDLTMH(Hconn conn, Phmsg hmsg, MQDMHO dltMsgHOpts, Pint compCode, Pint reason)
		{
			mq.MQDLTMH(conn, hmsg, dltMsgHOpts, compCode, reason);
		}

		// name is passed on as the caller's MQCHARV object, together with the message handle and
		// options.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 160, 134, 118 })]
		public virtual void MQDLTMP(Hconn conn, Hmsg Hmsg, MQDMPO dltPropOpts, MQCHARV name, Pint compCode, Pint reason)
		{
			mq.MQDLTMP(conn, Hmsg, dltPropOpts, name, compCode, reason);
		}

		// The number of bytes received is reported only through dataLength. The adapter does not
		// adjust buffer or check dataLength against BufferLength.
		[LineNumberTable(new byte[] { 160, 149, 124 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void MQGET(Hconn Hconn, Hobj Hobj, MQMD msgDesc, MQGMO getMsgOpts, int BufferLength, ByteBuffer buffer, Pint dataLength, Pint compCode, Pint reason)
		{
			mq.MQGET(Hconn, Hobj, msgDesc, getMsgOpts, BufferLength, buffer, dataLength, compCode, reason);
		}

		// The three counts and three arrays are passed on together without checks. For example, a
		// SelectorCount of 3 with a two-element selectors array reaches the wrapped object as is.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 160, 165, 126 })]
		public virtual void MQINQ(Hconn Hconn, Hobj Hobj, int SelectorCount, int[] selectors, int IntAttrCount, int[] intAttrs, int CharAttrLength, byte[] charAttrs, Pint compCode, Pint reason)
		{
			mq.MQINQ(Hconn, Hobj, SelectorCount, selectors, IntAttrCount, intAttrs, CharAttrLength, charAttrs, compCode, reason);
		}

		// type, dataLength, compCode and reason are all holders filled by the wrapped object.
		// propDesc and value pass through as the caller's own objects.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 160, 183, 127, 1 })]
		public virtual void MQINQMP(Hconn conn, Hmsg Hmsg, MQIMPO inqPropOpts, MQCHARV name, PropertyDescriptor propDesc, Pint type, int ValueLength, ByteBuffer value, Pint dataLength, Pint compCode, Pint reason)
		{
			mq.MQINQMP(conn, Hmsg, inqPropOpts, name, propDesc, type, ValueLength, value, dataLength, compCode, reason);
		}

		// Takes the same parameters as MQBUFMH plus a property name, passed on in identical order.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 160, 199, 126 })]
		public virtual void MQMHBUF(Hconn conn, Hmsg Hmsg, MQMHBO msgHBufOpts, MQCHARV name, MQMD msgDesc, int BufferLength, ByteBuffer buffer, Pint dataLength, Pint compCode, Pint reason)
		{
			mq.MQMHBUF(conn, Hmsg, msgHBufOpts, name, msgDesc, BufferLength, buffer, dataLength, compCode, reason);
		}

		// The opened object handle comes back through the hobj holder. Options is an int passed on
		// unchanged.
		[LineNumberTable(new byte[] { 160, 211, 118 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void MQOPEN(Hconn Hconn, MQOD objDesc, int Options, Phobj hobj, Pint compCode, Pint reason)
		{
			mq.MQOPEN(Hconn, objDesc, Options, hobj, compCode, reason);
		}

		// msgDesc and putMsgOpts are the caller's objects, so any fields the wrapped object sets
		// in them are visible to the caller after the call.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 160, 225, 122 })]
		public virtual void MQPUT(Hconn Hconn, Hobj Hobj, MQMD msgDesc, MQPMO putMsgOpts, int BufferLength, ByteBuffer buffer, Pint compCode, Pint reason)
		{
			mq.MQPUT(Hconn, Hobj, msgDesc, putMsgOpts, BufferLength, buffer, compCode, reason);
		}

		// Differs from MQPUT in taking an object descriptor instead of an open handle. Forwarding
		// is otherwise identical.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 160, 239, 122 })]
		public virtual void MQPUT1(Hconn Hconn, MQOD objDesc, MQMD msgDesc, MQPMO putMsgOpts, int BufferLength, ByteBuffer buffer, Pint compCode, Pint reason)
		{
			mq.MQPUT1(Hconn, objDesc, msgDesc, putMsgOpts, BufferLength, buffer, compCode, reason);
		}

		// Takes the same parameter shape as MQINQ and is forwarded the same way, with no checks on
		// counts against array lengths.
		[LineNumberTable(new byte[] { 160, 255, 126 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void MQSET(Hconn Hconn, Hobj Hobj, int SelectorCount, int[] selectors, int IntAttrCount, int[] intAttrs, int CharAttrLength, byte[] charAttrs, Pint compCode, Pint reason)
		{
			mq.MQSET(Hconn, Hobj, SelectorCount, selectors, IntAttrCount, intAttrs, CharAttrLength, charAttrs, compCode, reason);
		}

		// Type is a plain int here, whereas MQINQMP takes a Pint holder. Both are forwarded
		// unchanged.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 161, 15, 126 })]
		public virtual void MQSETMP(Hconn conn, Hmsg Hmsg, MQSMPO setPropOpts, MQCHARV name, PropertyDescriptor propDesc, int Type, int ValueLength, ByteBuffer value, Pint compCode, Pint reason)
		{
			mq.MQSETMP(conn, Hmsg, setPropOpts, name, propDesc, Type, ValueLength, value, compCode, reason);
		}

		// The stat object is passed on so the wrapped object can fill it in, and the caller reads
		// the results from it afterwards.
		[LineNumberTable(new byte[] { 161, 26, 116 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void MQSTAT(Hconn hconn, int type, MQSTS stat, Pint compCode, Pint reason)
		{
			mq.MQSTAT(hconn, type, stat, compCode, reason);
		}

		// Two holders, hobj and hsub, each carry back a handle from the wrapped object.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 161, 38, 118 })]
		public virtual void MQSUB(Hconn hconn, MQSD subDesc, Phobj hobj, Phobj hsub, Pint compCode, Pint reason)
		{
			mq.MQSUB(hconn, subDesc, hobj, hsub, compCode, reason);
		}

		// This overload takes a Phobj holder and is marked obsolete. It forwards to the matching
		// Phobj overload on the wrapped object.
		[Obsolete]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 161, 52, 118 })]
		[java.lang.Deprecated(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
		public virtual void MQSUBRQ(Hconn hconn, Phobj hsub, int action, MQSRO subRqOpts, Pint compCode, Pint reason)
		{
			// Because hsub is typed Phobj, overload resolution picks the Phobj form of MQSUBRQ on
			// JmqiMQ.
			mq.MQSUBRQ(hconn, hsub, action, subRqOpts, compCode, reason);
		}

		// This overload takes a plain Hobj. Since hsub is typed Hobj, the call resolves to the
		// Hobj form on the wrapped object.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 161, 64, 118 })]
		public virtual void MQSUBRQ(Hconn hconn, Hobj hsub, int action, MQSRO subRqOpts, Pint compCode, Pint reason)
		{
			mq.MQSUBRQ(hconn, hsub, action, subRqOpts, compCode, reason);
		}

		// userId and password are passed on directly. The adapter neither stores nor copies them
		// into any field.
		[LineNumberTable(new byte[] { 161, 75, 116 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void authenticate(Hconn hconn, string userId, string password, Pint compCode, Pint reason)
		{
			mq.authenticate(hconn, userId, password, compCode, reason);
		}

		// Returns the wrapped object's value unchanged, with no caching, so each call asks mq
		// again.
		[LineNumberTable(452)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getTlsComponentId()
		{
			return mq.getTlsComponentId();
		}

		// The answer is computed entirely by the wrapped object for the given hconn.
		[LineNumberTable(460)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isAsyncConsumeThread(Hconn hconn)
		{
			return mq.isAsyncConsumeThread(hconn);
		}

		// There is no try or catch, so a JmqiException thrown by the wrapped object propagates
		// straight to the caller.
		[Throws(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
		[LineNumberTable(468)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isSharedHandlesSupported()
		{
			return mq.isSharedHandlesSupported();
		}

		// First of the JmqiSP methods: mq is cast to JmqiSP on each call rather than once, so the
		// check recurs every time.
		[Throws(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
		[LineNumberTable(new byte[] { 161, 106, 108, 105 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void checkCmdLevel(Hconn hconn) => ((JmqiSP)mq).checkCmdLevel(hconn);

		// job is handed to the wrapped object, which decides how and where to run it. Any
		// exception it throws propagates unchanged.
		[Throws(new string[] { "com.ibm.mq.jmqi.JmqiException", "java.lang.Exception" })]
		[LineNumberTable(new byte[] { 161, 117, 108, 106 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void executeRunnable(Hconn hconn, JmqiRunnable job) => ((JmqiSP)mq).executeRunnable(hconn, job);

		// metadata is the caller's object and is passed on to the wrapped object, which may fill
		// it.
		[LineNumberTable(new byte[] { 161, 127, 108, 107 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void getMetaData(JmqiMetaData metadata, Pint compCode, Pint reason) => ((JmqiSP)mq).getMetaData(metadata, compCode, reason);

		[LineNumberTable(new byte[] { 161, 137, 108, 107 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void honourRRS(Hconn hconn, Pint compCode, Pint reason) => ((JmqiSP)mq).honourRRS(hconn, compCode, reason);

		// parentHconn is an input handle, and the new handle returns through the hconn holder.
		// Both option objects are passed on as received.
		[LineNumberTable(new byte[] { 161, 151, 108, 115 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void jmqiConnect(string mgrName, JmqiConnectOptions jmqiConnectOpts, MQCNO connectOpts, Hconn parentHconn, Phconn hconn, Pint compCode, Pint reason) => ((JmqiSP)mq).jmqiConnect(mgrName, jmqiConnectOpts, connectOpts, parentHconn, hconn, compCode, reason);

		// Returns the wrapped object's bool result unchanged. returnedLength and dataLength are
		// holders filled by the wrapped object.
		[LineNumberTable(new byte[] { 159, 6, 67, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool jmqiConvertMessage(Hconn hconn, Hobj hobj, int encoding, int ccsid, int options, bool callExitOnLenErr, MQMD md, ByteBuffer buffer, Pint dataLength, int availableLength, int bufferLength, Pint compCode, Pint reason, Pint returnedLength)
		{
			var num = ((callExitOnLenErr) ? 1 : 0);
			var jmqiSP = (JmqiSP)mq;
			return jmqiSP.jmqiConvertMessage(hconn, hobj, encoding, ccsid, options, num != 0, md, buffer, dataLength, availableLength, bufferLength, compCode, reason, returnedLength);
		}

		// Returns the ByteBuffer that the wrapped object produces, which may differ from the one
		// inside byteBuffer. The two length limits and the msgTooSmallForBufferCount holder are
		// passed on unchanged.
		[LineNumberTable(new byte[] { 161, 195, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ByteBuffer jmqiGet(Hconn hconn, Hobj hobj, MQMD md, MQGMO gmo, int expectedMsgLength, int maxMsgLength, PbyteBuffer byteBuffer, Pint msgTooSmallForBufferCount, Pint dataLength, Pint compCode, Pint reason) => ((JmqiSP)mq).jmqiGet(hconn, hobj, md, gmo, expectedMsgLength, maxMsgLength, byteBuffer, msgTooSmallForBufferCount, dataLength, compCode, reason);

		// Two connection handles are passed in their original order, notifyHconn first and
		// getterHconn second.
		[LineNumberTable(new byte[] { 161, 208, 108, 113 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void jmqiNotify(Hconn notifyHconn, Hconn getterHconn, int options, LpiNotifyDetails notifyDetails, Pint compCode, Pint reason) => ((JmqiSP)mq).jmqiNotify(notifyHconn, getterHconn, options, notifyDetails, compCode, reason);

		// Takes an array of buffers rather than one buffer with a length. The array is passed on
		// as the same object.
		[LineNumberTable(new byte[] { 161, 222, 108, 115 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void jmqiPut(Hconn hconn, Hobj hobj, MQMD msgDesc, MQPMO putMsgOpts, ByteBuffer[] buffers, Pint compCode, Pint reason) => ((JmqiSP)mq).jmqiPut(hconn, hobj, msgDesc, putMsgOpts, buffers, compCode, reason);

		// Same as jmqiPut, but with an object descriptor in place of an open object handle.
		[LineNumberTable(new byte[] { 161, 236, 108, 115 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void jmqiPut1(Hconn Hconn, MQOD objDesc, MQMD msgDesc, MQPMO putMsgOpts, ByteBuffer[] buffers, Pint compCode, Pint reason) => ((JmqiSP)mq).jmqiPut1(Hconn, objDesc, msgDesc, putMsgOpts, buffers, compCode, reason);

		[LineNumberTable(new byte[] { 161, 247, 108, 109 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void spiActivateMessage(Hconn hconn, SpiActivate activateOpts, Pint compCode, Pint reason) => ((JmqiSP)mq).spiActivateMessage(hconn, activateOpts, compCode, reason);

		// spiConnect is forwarded like jmqiConnect, but without a parent handle.
		[LineNumberTable(new byte[] { 162, 4, 108, 113 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void spiConnect(string mgrName, LpiPrivConnStruct spiConnectOpts, MQCNO connectOpts, Phconn hconn, Pint compCode, Pint reason) => ((JmqiSP)mq).spiConnect(mgrName, spiConnectOpts, connectOpts, hconn, compCode, reason);

		// bufferLength and buffer go to the wrapped object unchecked, and the data length comes
		// back through the holder.
		[LineNumberTable(new byte[] { 162, 21, 108, 121 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void spiGet(Hconn hconn, Hobj hobj, MQMD mqmd, MQGMO mqgmo, SpiGetOptions spiOptions, int bufferLength, ByteBuffer buffer, Pint dataLength, Pint compCode, Pint reason) => ((JmqiSP)mq).spiGet(hconn, hobj, mqmd, mqgmo, spiOptions, bufferLength, buffer, dataLength, compCode, reason);

		[LineNumberTable(new byte[] { 162, 34, 108, 113 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void spiOpen(Hconn hconn, MQOD od, SpiOpenOptions options, Phobj hobj, Pint compCode, Pint reason) => ((JmqiSP)mq).spiOpen(hconn, od, options, hobj, compCode, reason);

		// Forwarded like MQPUT, with the added spiPutOpts argument placed before bufferLength.
		[LineNumberTable(new byte[] { 162, 50, 108, 119 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void spiPut(Hconn hconn, Hobj hobj, MQMD mqmd, MQPMO mqpmo, SpiPutOptions spiPutOpts, int bufferLength, ByteBuffer buffer, Pint compCode, Pint reason) => ((JmqiSP)mq).spiPut(hconn, hobj, mqmd, mqpmo, spiPutOpts, bufferLength, buffer, compCode, reason);

		[LineNumberTable(new byte[] { 162, 64, 108, 115 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void spiSubscribe(Hconn Hconn, LpiSD plpiSD, MQSD subDesc, Phobj hobj, Phobj hsub, Pint compCode, Pint reason) => ((JmqiSP)mq).spiSubscribe(Hconn, plpiSD, subDesc, hobj, hsub, compCode, reason);

		[LineNumberTable(new byte[] { 162, 75, 108, 109 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void spiSyncPoint(Hconn hconn, SpiSyncPointOptions spo, Pint compCode, Pint reason) => ((JmqiSP)mq).spiSyncPoint(hconn, spo, compCode, reason);

		[LineNumberTable(new byte[] { 162, 86, 108, 109 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void spiUnsubscribe(Hconn Hconn, LpiUSD plpiUSD, Pint compCode, Pint reason) => ((JmqiSP)mq).spiUnsubscribe(Hconn, plpiUSD, compCode, reason);

		// First of the JmqiXA methods: mq is cast to JmqiXA, and the int status code it returns is
		// passed back to the caller as is.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 162, 98, 108 })]
		public virtual int xa_close(Hconn hconn, string name, int rmid, int flags)
		{
			var jmqiXA = (JmqiXA)mq;
			return jmqiXA.xa_close(hconn, name, rmid, flags);
		}

		// xid, rmid and flags are forwarded unchanged, and the return code is not interpreted
		// here.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 162, 110, 108 })]
		public virtual int xa_commit(Hconn hconn, Xid xid, int rmid, int flags)
		{
			var jmqiXA = (JmqiXA)mq;
			return jmqiXA.xa_commit(hconn, xid, rmid, flags);
		}

		// handle and retval are holders written by the wrapped object. The int result is returned
		// directly.
		[LineNumberTable(new byte[] { 162, 123, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int xa_complete(Hconn hconn, Pint handle, Pint retval, int rmid, int flags)
		{
			var jmqiXA = (JmqiXA)mq;
			return jmqiXA.xa_complete(hconn, handle, retval, rmid, flags);
		}

		// Same forwarding pattern as xa_commit.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 162, 135, 108 })]
		public virtual int xa_end(Hconn hconn, Xid xid, int rmid, int flags)
		{
			var jmqiXA = (JmqiXA)mq;
			return jmqiXA.xa_end(hconn, xid, rmid, flags);
		}

		// Same forwarding pattern as xa_commit.
		[LineNumberTable(new byte[] { 162, 147, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int xa_forget(Hconn hconn, Xid xid, int rmid, int flags)
		{
			var jmqiXA = (JmqiXA)mq;
			return jmqiXA.xa_forget(hconn, xid, rmid, flags);
		}

		// name is passed on as the caller's string, and the return code comes straight from the
		// wrapped object.
		[LineNumberTable(new byte[] { 162, 159, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int xa_open(Hconn hconn, string name, int rmid, int flags)
		{
			var jmqiXA = (JmqiXA)mq;
			return jmqiXA.xa_open(hconn, name, rmid, flags);
		}

		// Takes the same parameters as xa_open but forwards to the wrapped object's xa_open_tm.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 162, 171, 108 })]
		public virtual int xa_open_tm(Hconn hconn, string name, int rmid, int flags)
		{
			var jmqiXA = (JmqiXA)mq;
			return jmqiXA.xa_open_tm(hconn, name, rmid, flags);
		}

		// The wrapped object's return code goes back to the caller unchanged.
		[LineNumberTable(new byte[] { 162, 183, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int xa_prepare(Hconn hconn, Xid xid, int rmid, int flags)
		{
			var jmqiXA = (JmqiXA)mq;
			return jmqiXA.xa_prepare(hconn, xid, rmid, flags);
		}

		// xids is the caller's array. The wrapped object may fill it, and the returned int comes
		// back as is.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 162, 195, 108 })]
		public virtual int xa_recover(Hconn hconn, Xid[] xids, int rmid, int flags)
		{
			var jmqiXA = (JmqiXA)mq;
			return jmqiXA.xa_recover(hconn, xids, rmid, flags);
		}

		// Same forwarding pattern as xa_commit.
		[LineNumberTable(new byte[] { 162, 207, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int xa_rollback(Hconn hconn, Xid xid, int rmid, int flags)
		{
			var jmqiXA = (JmqiXA)mq;
			return jmqiXA.xa_rollback(hconn, xid, rmid, flags);
		}

		// Same forwarding pattern as xa_commit.
		[LineNumberTable(new byte[] { 162, 219, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int xa_start(Hconn hconn, Xid xid, int rmid, int flags)
		{
			var jmqiXA = (JmqiXA)mq;
			return jmqiXA.xa_start(hconn, xid, rmid, flags);
		}

		// Like jmqiPut1, with a triplets array passed on as the same object.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 162, 234, 108, 117 })]
		public virtual void jmqiPut1WithTriplets(Hconn hconn, MQOD objDesc, MQMD msgDesc, MQPMO putMsgOpts, ByteBuffer[] buffers, Triplet[] triplets, Pint compCode, Pint reason) => ((JmqiSP)mq).jmqiPut1WithTriplets(hconn, objDesc, msgDesc, putMsgOpts, buffers, triplets, compCode, reason);

		// Like jmqiPut, with a triplets array passed on as the same object.
		[LineNumberTable(new byte[] { 162, 249, 108, 117 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void jmqiPutWithTriplets(Hconn hconn, Hobj hobj, MQMD msgDesc, MQPMO putMsgOpts, ByteBuffer[] buffers, Triplet[] triplets, Pint compCode, Pint reason) => ((JmqiSP)mq).jmqiPutWithTriplets(hconn, hobj, msgDesc, putMsgOpts, buffers, triplets, compCode, reason);

		[LineNumberTable(new byte[] { 158, 174, 130, 108, 159, 4 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void spiDefine(Hconn hconn, bool replace, LexObjectSelector objectSelector, string likeObjectName, int SelectorCount, int[] pSelectors, int IntAttrCount, int[] pIntAttrs, int CharAttrLength, byte[] pCharAttrs, LexFilterElement filterElement, int AttrErrorsCount, int[] AttrErrors, Pint pCompCode, Pint pReason)
		{
			// Same bool round trip as in jmqiConvertMessage: replace becomes 1 or 0 and is
			// restored by num != 0, so the flag passed on equals the input.
			var num = ((replace) ? 1 : 0);
			var jmqiSP = (JmqiSP)mq;
			jmqiSP.spiDefine(hconn, num != 0, objectSelector, likeObjectName, SelectorCount, pSelectors, IntAttrCount, pIntAttrs, CharAttrLength, pCharAttrs, filterElement, AttrErrorsCount, AttrErrors, pCompCode, pReason);
		}

		// Counts and arrays are forwarded without length checks, the same as in MQINQ.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 163, 36, 108, 123 })]
		public virtual void spiInquire(Hconn hconn, LexObjectSelector objectSelector, int SelectorCount, int[] pSelectors, int IntAttrCount, int[] pIntAttrs, int CharAttrLength, byte[] pCharAttrs, LexFilterElement filterElement, Pint pCompCode, Pint pReason) => ((JmqiSP)mq).spiInquire(hconn, objectSelector, SelectorCount, pSelectors, IntAttrCount, pIntAttrs, CharAttrLength, pCharAttrs, filterElement, pCompCode, pReason);

		[LineNumberTable(new byte[] { 158, 166, 130, 108, 111 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void spiDelete(Hconn hconn, LexObjectSelector objectSelector, bool force, Pint pCompCode, Pint pReason)
		{
			// force goes through the same 1 or 0 round trip and reaches the wrapped object
			// unchanged.
			var num = ((force) ? 1 : 0);
			var jmqiSP = (JmqiSP)mq;
			jmqiSP.spiDelete(hconn, objectSelector, num != 0, pCompCode, pReason);
		}

		// hSub is a plain Hobj here, so no handle is returned to the caller through this call.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 163, 62, 108, 115 })]
		public virtual void lpiSPISubscriptionRequest(Hconn hconn, Hobj hSub, int Action, LpiSRD lpiSRD, MQSRO SubReqOptPint, Pint pCompCode, Pint pReason) => ((JmqiSP)mq).lpiSPISubscriptionRequest(hconn, hSub, Action, lpiSRD, SubReqOptPint, pCompCode, pReason);

		// Returns the raw List from the wrapped object. Its Signature attribute gives the element
		// type as byte arrays, which the caller should expect when reading it.
		[Signature("(Lcom/ibm/mq/jmqi/handles/Hconn;Lcom/ibm/mq/jmqi/system/LpiCALLOPT;Ljava/lang/String;Lcom/ibm/mq/jmqi/handles/Pint;Lcom/ibm/mq/jmqi/handles/Pint;)Ljava/util/List<[B>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 163, 75, 108 })]
		public virtual List jmqiInquireNamedSubscribers(Hconn hconn, LpiCALLOPT callOptions, string subName, Pint pCompCode, Pint pReason) => ((JmqiSP)mq).jmqiInquireNamedSubscribers(hconn, callOptions, subName, pCompCode, pReason);

		// Each byte array travels with its length argument, and the arrays are passed on as the
		// same objects. Results come back through the SubIdBuffer contents and the two count
		// holders.
		[LineNumberTable(new byte[] { 163, 96, 108, 249, 69 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void lpiSPIInquireNamedSubscribers(Hconn hconn, byte[] CallOptions, int CallOptionsLength, byte[] SubName, int SubNameLength, byte[] SubIdBuffer, Pint SubIdBufferLength, Pint SubscribersReturned, Pint pCompCode, Pint pReason) => ((JmqiSP)mq).lpiSPIInquireNamedSubscribers(hconn, CallOptions, CallOptionsLength, SubName, SubNameLength, SubIdBuffer, SubIdBufferLength, SubscribersReturned, pCompCode, pReason);

		// Returns the wrapped object's id unchanged, with mq cast to JmqiSP on every call.
		[LineNumberTable(990)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getMqiId() => ((JmqiSP)mq).getMqiId();
	}
}
