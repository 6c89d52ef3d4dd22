/*
 * Implements LocalMQ's get, message-conversion, put-with-triplets and notify calls by handing each
 * one to a lower-level method and reporting outcomes through Pint holders. jmqiGet changes the
 * get-message options around a call to JmqiTools.getMessage and then puts them back, while
 * jmqiGetInternal passes its arguments straight to MQGET. jmqiConvertMessage forwards to
 * vpiConvertData, the two triplet put methods report failure without putting anything, and
 * jmqiNotify decides whether a notification reaches spiNotify. Every method writes entry and exit
 * trace records, and only while Trace.isOn is set.
 */
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.@internal;
using com.ibm.mq.jmqi.handles;
using com.ibm.mq.jmqi.system;
using com.ibm.mq.jmqi.system.zrfp;
using IKVM.Attributes;
using System.Runtime.CompilerServices;

namespace com.ibm.mq.jmqi.local
{
	using Pint = com.ibm.mq.jmqi.handles.Pint;
	public abstract partial class LocalMQ : JmqiImplementation, JmqiMQ, com.ibm.mq.jmqi.system.JmqiSP, JmqiXA, com.ibm.mq.jmqi.system.JmqiComponent
	{
		/// <summary>
		/// Fetches a message through JmqiTools.getMessage and returns the ByteBuffer it produces,
		/// leaving the caller's MQGMO options and match options as they were passed in once the
		/// call returns normally.
		/// </summary>
		[LineNumberTable(new byte[] { 208, 35, 94, 103, 255, 56, 70, 166, 104, 136, 105, 138, 159, 1, 104, 136, 103, 177 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override java.nio.ByteBuffer jmqiGet(Hconn hconn, Hobj hobj, MQMD md, MQGMO gmo, int expectedMsgLength, int maxMsgLength, com.ibm.mq.jmqi.handles.PbyteBuffer pByteBuffer, com.ibm.mq.jmqi.handles.Pint pMsgTooSmallForBufferCount, com.ibm.mq.jmqi.handles.Pint pDataLength, com.ibm.mq.jmqi.handles.Pint pCompCode, com.ibm.mq.jmqi.handles.Pint pReason)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "jmqiGet(Hconn,Hobj,MQMD,MQGMO,int,int,PbyteBuffer,Pint,Pint,Pint,Pint)", new object[11]
				{
					hconn,
					hobj,
					md,
					gmo,
					expectedMsgLength,
					maxMsgLength,
					pByteBuffer,
					pMsgTooSmallForBufferCount,
					pDataLength,
					pCompCode,
					pReason
				});
			}
			// Both values are saved here so they can be written back after the get.
			int options = gmo.getOptions();
			int matchOptions = gmo.getMatchOptions();
			// When none of the bits in 4102 (4096, 4 and 2) is set, bit 4 is added for this call
			// only: options 0 becomes 4, while options 2 or 4 are left as they are.
			if ((options & 4102) == 0)
			{
				gmo.setOptions(options | 4);
			}
			// The Pint and PbyteBuffer holders are handed on as they are, so the caller reads the
			// data length, completion code and reason from the same objects it supplied.
			java.nio.ByteBuffer message = JmqiTools.getMessage(env, this, hconn, hobj, md, gmo, expectedMsgLength, maxMsgLength, pByteBuffer, pMsgTooSmallForBufferCount, pDataLength, pCompCode, pReason);
			// Restoring both fields undoes the bit added above and any change made to them during
			// the call. If getMessage throws, these lines are skipped and the changed options stay
			// in the caller's MQGMO.
			gmo.setOptions(options);
			gmo.setMatchOptions(matchOptions);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.local.LocalMQ", "jmqiGet(Hconn,Hobj,MQMD,MQGMO,int,int,PbyteBuffer,Pint,Pint,Pint,Pint)", message);
			}
			return message;
		}

		/// <summary>
		/// Passes every argument unchanged to MQGET on this instance, adding only trace records
		/// around the call.
		/// </summary>
		[LineNumberTable(new byte[] { 208, 35, 137, 103, 255, 39, 69, 149, 103, 178 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void jmqiGetInternal(Hconn hconn, Hobj hobj, MQMD md, MQGMO gmo, int bufferLength, java.nio.ByteBuffer buffer, com.ibm.mq.jmqi.handles.Pint pDataLength, com.ibm.mq.jmqi.handles.Pint pCompCode, com.ibm.mq.jmqi.handles.Pint pReason)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "jmqiGetInternal(Hconn,Hobj,MQMD,MQGMO,int,ByteBuffer,Pint,Pint,Pint)", new object[9] { hconn, hobj, md, gmo, bufferLength, buffer, pDataLength, pCompCode, pReason });
			}
			MQGET(hconn, hobj, md, gmo, bufferLength, buffer, pDataLength, pCompCode, pReason);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.local.LocalMQ", "jmqiGetInternal(Hconn,Hobj,MQMD,MQGMO,int,ByteBuffer,Pint,Pint,Pint)");
			}
		}

		/// <summary>
		/// Hands the conversion request to vpiConvertData and returns false in every case, so
		/// callers must read the result from the Pint holders rather than from the return value.
		/// </summary>
		[LineNumberTable(new byte[] { 150, 135, 163, 106, 255, 93, 72, 253, 69, 103, 214 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool jmqiConvertMessage(Hconn hconn, Hobj hobj, int encoding, int ccsid, int options, bool callExitOnLenErr, MQMD md, java.nio.ByteBuffer buffer, com.ibm.mq.jmqi.handles.Pint pDataLength, int availableLength, int bufferLength, com.ibm.mq.jmqi.handles.Pint pCompCode, com.ibm.mq.jmqi.handles.Pint pReason, com.ibm.mq.jmqi.handles.Pint pReturnedLength)
		{
			// The flag is kept as 0 or 1 and turned back into a bool with != 0 both for the trace
			// record and for the call below, so the value passed on matches callExitOnLenErr.
			int callExit = (callExitOnLenErr ? 1 : 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "jmqiConvertMessage(Hconn,Hobj,int,int,int,boolean,MQMD,ByteBuffer,Pint,int,int,Pint,Pint,Pint)", new object[14]
				{
					hconn,
					hobj,
					encoding,
					ccsid,
					options,
					callExit != 0,
					md,
					buffer,
					pDataLength,
					availableLength,
					bufferLength,
					pCompCode,
					pReason,
					pReturnedLength
				});
			}
			// The hconn, the conversion settings, the message descriptor, the buffer and all the
			// length and result holders are forwarded in the same order they were received.
			vpiConvertData(hconn, encoding, ccsid, options, callExit != 0, md, buffer, pDataLength, availableLength, bufferLength, pCompCode, pReason, pReturnedLength);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.local.LocalMQ", "jmqiConvertMessage(Hconn,Hobj,int,int,int,boolean,MQMD,ByteBuffer,Pint,int,int,Pint,Pint,Pint)", false);
			}
			// The same false is recorded in the exit trace, whatever vpiConvertData left in the
			// holders.
			return false;
		}

		/// <summary>
		/// Puts nothing: the descriptor, options, buffers and triplets are only written to the
		/// trace, and the call always ends with a failed completion code.
		/// </summary>
		[LineNumberTable(new byte[] { 208, 41, 21, 103, 223, 28, 103, 255, 28, 69, 104, 140, 103, 144, 103, 178 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void jmqiPutWithTriplets(Hconn hconn, Hobj hobj, MQMD pMsgDesc, MQPMO pPutMsgOpts, java.nio.ByteBuffer[] buffers, Triplet[] triplets, com.ibm.mq.jmqi.handles.Pint pCompCode, com.ibm.mq.jmqi.handles.Pint pReason)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "jmqiPutWithTriplets(Hconn,Hobj,MQMD,MQPMO,ByteBuffer [ ],Triplet [ ],Pint,Pint)", new object[8] { hconn, hobj, pMsgDesc, pPutMsgOpts, buffers, triplets, pCompCode, pReason });
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "jmqiPutWithTriplets(Hconn,Hobj,MQMD,MQPMO,ByteBuffer [ ],Triplet [ ],Pint,Pint)", "LocalMQ.jmqiPutWithTriplets() >>", new object[8] { hconn, hobj, pMsgDesc, pPutMsgOpts, buffers, triplets, pCompCode, pReason });
			}
			// Both holders are set before returning, so a caller that passed pCompCode holding an
			// OK value still gets MQCC_FAILED with reason 2298.
			pCompCode.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
			pReason.x = 2298;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "jmqiPutWithTriplets(Hconn,Hobj,MQMD,MQPMO,ByteBuffer [ ],Triplet [ ],Pint,Pint)", "LocalMQ.jmqiPutWithTriplets() <<");
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.local.LocalMQ", "jmqiPutWithTriplets(Hconn,Hobj,MQMD,MQPMO,ByteBuffer [ ],Triplet [ ],Pint,Pint)");
			}
		}

		/// <summary>
		/// Behaves like jmqiPutWithTriplets for the single-put form: the object descriptor and data
		/// are traced and the call is reported as failed with reason 2298.
		/// </summary>
		[LineNumberTable(new byte[] { 208, 41, 50, 103, 255, 28, 69, 103, 255, 28, 69, 104, 140, 103, 144, 103, 178 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void jmqiPut1WithTriplets(Hconn Hconn, MQOD pObjDesc, MQMD pMsgDesc, MQPMO pPutMsgOpts, java.nio.ByteBuffer[] buffers, Triplet[] triplets, com.ibm.mq.jmqi.handles.Pint pCompCode, com.ibm.mq.jmqi.handles.Pint pReason)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "jmqiPut1WithTriplets(Hconn,MQOD,MQMD,MQPMO,ByteBuffer [ ],Triplet [ ],Pint,Pint)", new object[8] { Hconn, pObjDesc, pMsgDesc, pPutMsgOpts, buffers, triplets, pCompCode, pReason });
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "jmqiPut1WithTriplets(Hconn,MQOD,MQMD,MQPMO,ByteBuffer [ ],Triplet [ ],Pint,Pint)", "LocalMQ.jmqiPutWithTriplets() >>", new object[8] { Hconn, pObjDesc, pMsgDesc, pPutMsgOpts, buffers, triplets, pCompCode, pReason });
			}
			pCompCode.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
			pReason.x = 2298;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "jmqiPut1WithTriplets(Hconn,MQOD,MQMD,MQPMO,ByteBuffer [ ],Triplet [ ],Pint,Pint)", "LocalMQ.jmqiPut1WithTriplets() <<");
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.local.LocalMQ", "jmqiPut1WithTriplets(Hconn,MQOD,MQMD,MQPMO,ByteBuffer [ ],Triplet [ ],Pint,Pint)");
			}
		}

		/// <summary>
		/// Forwards a notification to spiNotify only when its reason is 2107 and the getter
		/// connection may have an MQGET running.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			208, 42, 89, 103, 223, 23, 226, 70, 110, 103,
			159, 12, 104, 108, 98, 130, 104, 237, 71, 104,
			136, 98, 103, 245, 70, 99, 174, 103, 178
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void jmqiNotify(Hconn notifyHconn, Hconn getterHconn, int options, LpiNotifyDetails notifyDetails, com.ibm.mq.jmqi.handles.Pint pCompCode, com.ibm.mq.jmqi.handles.Pint pReason)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "jmqiNotify(Hconn,Hconn,final int,LpiNotifyDetails,final Pint,final Pint)", new object[6] { notifyHconn, getterHconn, options, notifyDetails, pCompCode, pReason });
			}
			// Cleared by either branch below when the result has already been decided here.
			bool callNotify = true;
			// Any other reason is rejected with MQCC_FAILED and reason 2298, and spiNotify is not
			// called.
			if (notifyDetails.getReason() != 2107)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.data(this, "jmqiNotify", "invalid reason code " + notifyDetails.getReason());
				}
				pCompCode.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
				pReason.x = 2298;
				callNotify = false;
			}
			else if (getterHconn is LocalHconn && ((LocalHconn)getterHconn).getMQGETinProgressCount() == 0)
			{
				// A LocalHconn getter with no MQGET in progress needs no notification, so success
				// is reported without calling spiNotify. A getter that is not a LocalHconn skips
				// this check and is always forwarded.
				pCompCode.x = com.ibm.mq.constants.MQConstants.MQCC_OK;
				pReason.x = com.ibm.mq.constants.MQConstants.MQRC_NONE;
				callNotify = false;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.local.LocalMQ", "jmqiNotify(Hconn,Hconn,final int,LpiNotifyDetails,final Pint,final Pint)", "Not calling spiNotify as no MQGET calls active");
				}
			}
			if (callNotify)
			{
				// The notification is sent on notifyHconn, not on the getter's connection, and
				// spiNotify sets the completion code and reason in this case.
				spiNotify(notifyHconn, options, notifyDetails, pCompCode, pReason);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.local.LocalMQ", "jmqiNotify(Hconn,Hconn,final int,LpiNotifyDetails,final Pint,final Pint)");
			}
		}
	}
}
