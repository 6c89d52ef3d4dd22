/*
 * Runs the queue's message operations on the session: each get or put checks its arguments and
 * that the queue is open, then calls osession with the connection handle and the object handle.
 * osession leaves its outcome in the shared completionCode and reason fields. checkResult then
 * turns any outcome other than OK with no reason into an MQException and reports it to parentQmgr.
 * The NoExc forms return the reason instead of throwing. Because those two fields are shared
 * between calls, the operations are synchronized on the queue object.
 */
using System.Runtime.CompilerServices;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.msg.client.wmq.v6.@base.@internal
{
	/// <summary>
	/// The message verbs of the queue the v6 classes call: gets into an MQMsg2 (throwing or
	/// returning the reason), puts of an MQMessage or MQMsg2, the spi forms, and inquiries.
	/// </summary>
	public partial class MQQueue : MQManagedObject
	{
		/// <summary>
		/// The class name passed to every trace and throwing call in this file.
		/// </summary>
		private const string CLASS = "com.ibm.msg.client.wmq.v6.base.internal.MQQueue";

		/// <summary>
		/// Passes 0 where the sized overload passes bufferSize, then throws through checkResult if
		/// the outcome was not clean.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void getMsg2(MQMsg2 message, MQGetMessageOptions getMessageOptions)
		{
			getMsg2Int(message, getMessageOptions, completionCode, reason, 0);
			checkResult("getMsg2(MQMsg2,MQGetMessageOptions)");
		}

		/// <summary>The get with a buffer of bufferSize bytes (a longer message comes truncated).</summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void getMsg2(MQMsg2 message, MQGetMessageOptions getMessageOptions, int bufferSize)
		{
			getMsg2Int(message, getMessageOptions, bufferSize, completionCode, reason);
			checkResult("getMsg2(MQMsg2,MQGetMessageOptions,int)");
		}

		/// <summary>
		/// Same get as getMsg2, but without checkResult: the caller gets reason.x, and no exception
		/// is thrown or reported to parentQmgr.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual int getMsg2NoExc(MQMsg2 message, MQGetMessageOptions getMessageOptions)
		{
			getMsg2Int(message, getMessageOptions, completionCode, reason, 0);
			return reason.x;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual int getMsg2NoExc(MQMsg2 message, MQGetMessageOptions getMessageOptions, int bufferSize)
		{
			getMsg2Int(message, getMessageOptions, bufferSize, completionCode, reason);
			return reason.x;
		}

		public virtual void get(MQMessage message)
		{
			get(message, new MQGetMessageOptions());
		}

		/// <summary>The get with a receive buffer of maxMsgSize bytes (grown as get grows it unless truncation is accepted).</summary>
		public virtual void get(MQMessage message, MQGetMessageOptions getMessageOptions, int maxMsgSize)
		{
			// Locks the same monitor the synchronized methods use, so no other thread can replace
			// the buffer set below before this thread's get runs; a negative maxMsgSize fails when
			// the array is created.
			lock (this)
			{
				baseJavaGetBuffer = java.nio.ByteBuffer.wrap(new byte[maxMsgSize]);
				get(message, getMessageOptions);
			}
		}

		public virtual void put(MQMessage message)
		{
			put(message, new MQPutMessageOptions());
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void put(MQMessage message, MQPutMessageOptions putMessageOptions)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, CLASS, "put(MQMessage,MQPutMessageOptions)", new object[] { message, putMessageOptions });
			}
			// The arguments are checked before checkOpen, so a null message gives MQRC_MD_ERROR
			// even when the queue is closed.
			if (message == null)
			{
				fail(MQC.MQRC_MD_ERROR, "put(MQMessage,MQPutMessageOptions)");
			}
			if (putMessageOptions == null)
			{
				fail(com.ibm.mq.MQException.MQRC_PMO_ERROR, "put(MQMessage,MQPutMessageOptions)");
			}
			checkOpen("put(MQMessage,MQPutMessageOptions)");
			// The message is written out to a fresh array, and its full length is passed as the
			// data length.
			byte[] data = message.toByteArray();
			osession.MQPUT(hconn, phobj.getHobj(), message, putMessageOptions, data.Length, java.nio.ByteBuffer.wrap(data), completionCode, reason);
			// A warning completion with a reason also throws here.
			checkResult("put(MQMessage,MQPutMessageOptions)");
			if (Trace.isOn)
			{
				Trace.exit(this, CLASS, "put(MQMessage,MQPutMessageOptions)");
			}
		}

		/// <summary>
		/// Unlike put, this sends the message's own internal buffer and data length instead of a
		/// serialized copy, and it writes no trace entry or exit.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void putMsg2(MQMsg2 message, MQPutMessageOptions putMessageOptions)
		{
			checkPut(message, putMessageOptions, "putMsg2(MQMsg2,MQPutMessageOptions)");
			osession.MQPUT(hconn, phobj.getHobj(), message, putMessageOptions, message.getMessageDataLength(), message.getInternalBuffer(), completionCode, reason);
			checkResult("putMsg2(MQMsg2,MQPutMessageOptions)");
		}

		/// <summary>
		/// Same checks and result handling as putMsg2; only the session call differs.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void spiPut(MQMsg2 message, MQPutMessageOptions putMessageOptions, int spiOptions)
		{
			checkPut(message, putMessageOptions, "spiPut(MQMsg2,MQPutMessageOptions,int)");
			osession.spiPut(hconn, phobj.getHobj(), message, putMessageOptions, spiOptions, message.getMessageDataLength(), message.getInternalBuffer(), completionCode, reason);
			checkResult("spiPut(MQMsg2,MQPutMessageOptions,int)");
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void spiDeferredPut(MQMsg2 message, MQPutMessageOptions putMessageOptions)
		{
			checkPut(message, putMessageOptions, "spiDeferredPut(MQMsg2,MQPutMessageOptions)");
			osession.spiDefPut(hconn, phobj.getHobj(), message, putMessageOptions, message.getMessageDataLength(), message.getInternalBuffer(), completionCode, reason);
			checkResult("spiDeferredPut(MQMsg2,MQPutMessageOptions)");
		}

		/// <summary>
		/// Reads into a buffer of DefaultMsgLength bytes and tries once more if the message did not
		/// fit.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void spiGet(MQMsg2 message, MQGetMessageOptions getMessageOptions, int spiOptions)
		{
			checkGet(message, getMessageOptions, "spiGet(MQMsg2,MQGetMessageOptions,int)");
			com.ibm.mq.jmqi.handles.Pint dataLength = MQQueue.jmqiEnv.newPint();
			java.nio.ByteBuffer buffer = java.nio.ByteBuffer.wrap(new byte[DefaultMsgLength]);
			osession.spiGet(hconn, phobj.getHobj(), message, getMessageOptions, spiOptions, buffer.limit(), buffer, dataLength, completionCode, reason);
			// For example, a 10000-byte message that does not fit the first buffer fails with
			// MQRC_TRUNCATED_MSG_FAILED and reports 10000 in dataLength; the second call uses a
			// 10000-byte buffer. A second failure reaches checkResult unchanged.
			if (completionCode.x != MQC.MQCC_OK && reason.x == MQC.MQRC_TRUNCATED_MSG_FAILED)
			{
				// Too small: again with a buffer of the length reported.
				buffer = java.nio.ByteBuffer.wrap(new byte[dataLength.x]);
				osession.spiGet(hconn, phobj.getHobj(), message, getMessageOptions, spiOptions, buffer.limit(), buffer, dataLength, completionCode, reason);
			}
			// Data is kept on OK or warning; min caps it at the buffer, so a reported length of
			// 5000 with a 4096-byte buffer keeps 4096.
			if (completionCode.x != MQC.MQCC_FAILED)
			{
				message.setMessageData(buffer, java.lang.Math.min(buffer.limit(), dataLength.x));
			}
			checkResult("spiGet(MQMsg2,MQGetMessageOptions,int)");
		}

		/// <summary>The batched get with a buffer of bufferSize bytes (0: the queue's default), returning the reason.</summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual int spiBatchedGetNoExc(MQMsg2 message, MQGetMessageOptions getMessageOptions, int bufferSize)
		{
			if (message == null || getMessageOptions == null)
			{
				completionCode.x = MQC.MQCC_FAILED;
				reason.x = message == null ? MQC.MQRC_MD_ERROR : 2186;
				return reason.x;
			}
			if (osession == null && mgr != null)
			{
				osession = mgr.getSession();
				// Published after the lazy fetch, as in checkOpen.
				System.Threading.Thread.MemoryBarrier();
			}
			if (!connected || osession == null)
			{
				completionCode.x = MQC.MQCC_FAILED;
				reason.x = MQC.MQRC_HCONN_ERROR;
				return reason.x;
			}
			if (!resourceOpen)
			{
				completionCode.x = MQC.MQCC_FAILED;
				reason.x = MQC.MQRC_HOBJ_ERROR;
				return reason.x;
			}
			com.ibm.mq.jmqi.handles.Pint dataLength = MQQueue.jmqiEnv.newPint();
			java.nio.ByteBuffer buffer = java.nio.ByteBuffer.wrap(new byte[bufferSize > 0 ? bufferSize : DefaultMsgLength]);
			osession.spiBatchedGet(hconn, phobj.getHobj(), message, getMessageOptions, buffer.limit(), buffer, dataLength, completionCode, reason);
			// Retries only when the caller gave no size; a caller's bufferSize is kept, and the
			// truncation reason is returned.
			if (completionCode.x != MQC.MQCC_OK && reason.x == MQC.MQRC_TRUNCATED_MSG_FAILED && bufferSize <= 0)
			{
				buffer = java.nio.ByteBuffer.wrap(new byte[dataLength.x]);
				osession.spiBatchedGet(hconn, phobj.getHobj(), message, getMessageOptions, buffer.limit(), buffer, dataLength, completionCode, reason);
			}
			if (completionCode.x != MQC.MQCC_FAILED)
			{
				message.setMessageData(buffer, java.lang.Math.min(buffer.limit(), dataLength.x));
			}
			return reason.x;
		}

		public virtual int getCurrentDepth()
		{
			// Both inquiries go through getInt with the attribute selector.
			return getInt(MQIA_CURRENT_Q_DEPTH);
		}

		public virtual int getDefinitionType()
		{
			return getInt(MQIA_DEFINITION_TYPE);
		}

		/// <summary>The CCSID of the connection the queue was opened on.</summary>
		public virtual int _getConnectionCCSID()
		{
			return mgr._getConnectionCCSID();
		}

		/// <summary>
		/// Arguments first, then the connection and open state.
		/// </summary>
		private void checkPut(MQMsg2 message, MQPutMessageOptions putMessageOptions, string method)
		{
			if (message == null)
			{
				fail(MQC.MQRC_MD_ERROR, method);
			}
			if (putMessageOptions == null)
			{
				fail(com.ibm.mq.MQException.MQRC_PMO_ERROR, method);
			}
			checkOpen(method);
		}

		private void checkGet(MQMsg2 message, MQGetMessageOptions getMessageOptions, string method)
		{
			if (message == null)
			{
				fail(MQC.MQRC_MD_ERROR, method);
			}
			if (getMessageOptions == null)
			{
				fail(2186, method);
			}
			checkOpen(method);
		}

		/// <summary>
		/// The session is fetched from mgr on first use; connected must also be set, and the queue
		/// must be open.
		/// </summary>
		private void checkOpen(string method)
		{
			if (osession == null && mgr != null)
			{
				osession = mgr.getSession();
				System.Threading.Thread.MemoryBarrier();
			}
			if (!connected || osession == null)
			{
				fail(MQC.MQRC_HCONN_ERROR, method);
			}
			if (!resourceOpen)
			{
				fail(MQC.MQRC_HOBJ_ERROR, method);
			}
		}

		/// <summary>
		/// Always throws with a FAILED completion; unlike checkResult, it does not notify
		/// parentQmgr.
		/// </summary>
		private void fail(int reasonCode, string method)
		{
			com.ibm.mq.MQException e = new com.ibm.mq.MQException(MQC.MQCC_FAILED, reasonCode, this);
			if (Trace.isOn)
			{
				Trace.throwing(this, CLASS, method, e);
			}
			throw e;
		}

		// As get: a completion or reason other than none goes to the queue manager and is thrown.
		private void checkResult(string method)
		{
			if (completionCode.x != MQC.MQCC_OK || reason.x != MQC.MQRC_NONE)
			{
				com.ibm.mq.MQException e = new com.ibm.mq.MQException(completionCode.x, reason.x, this);
				// The queue manager hears of the error before it is thrown.
				if (parentQmgr != null)
				{
					parentQmgr.errorOccurred(e);
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, CLASS, method, e);
				}
				throw e;
			}
		}
	}
}
