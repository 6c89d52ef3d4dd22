/*
 * Holds a first-in, first-out queue of message byte arrays that all belong to one batch, described
 * by a single BatchMatchingCriteria. bufferMessage appends a message: the first message into an
 * empty queue sets the batch criteria, and later ones must match them. bufferExists tells whether
 * a get with given handles, descriptor and options can be served from the queue, and
 * getBufferedMessage then removes and returns the oldest message. purgeBuffer and purgeAllBuffers
 * empty the queue, and canCreateNewBuffer reports whether it is empty. All three fields start null
 * and are created on the first bufferMessage.
 */
using System.Runtime.CompilerServices;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.commonservices;
using com.ibm.mq.jmqi;
namespace com.ibm.mq
{
    internal sealed class MessageBufferManager : JmqiObject
	{
		protected internal MessageBufferManager() : base(MQSESSION.getJmqiEnv())
		{
			this.bufferedMsgs = null;
			this.bufferCriteria = null;
			this.testCriteria = null;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MessageBufferManager", "<init>()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MessageBufferManager", "<init>()");
			}
		}

		/// <summary>
		/// Returns true only when messages are queued and criteria built from the connection handle
		/// p1, object handle p2, descriptor and options match the batch criteria; an absent or
		/// empty queue gives false without building anything.
		/// </summary>
		protected internal bool bufferExists(int p1, int p2, MQMsg2 p3, MQGetMessageOptions p4)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MessageBufferManager", "bufferExists(int,int,MQMsg2,MQGetMessageOptions)", new object[]
				{
					p1,
					p2,
					p3,
					p4
				});
			}
			bool flag = false;
			if (this.bufferedMsgs != null && !this.bufferedMsgs.isEmpty())
			{
				// testCriteria is a scratch object reused across calls, so no criteria are
				// allocated per check; each call overwrites it with set.
				if (this.testCriteria == null)
				{
					this.testCriteria = new BatchMatchingCriteria();
				}
				this.testCriteria.set(p1, p2, p3, p4);
				flag = this.testCriteria.matches(this.bufferCriteria);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MessageBufferManager", "bufferExists(int,int,MQMsg2,MQGetMessageOptions)", flag);
			}
			return flag;
		}

		protected internal void purgeBuffer(int p1, int p2)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MessageBufferManager", "purgeBuffer(int,int)", new object[]
				{
					p1,
					p2
				});
			}
			// bufferCriteria is non-null whenever bufferedMsgs is, because bufferMessage creates
			// both together. The queue is cleared only when both handles match those of the
			// buffered batch, so a purge for another connection or object leaves it intact.
			if (this.bufferedMsgs != null && this.bufferCriteria.hcon == p1 && this.bufferCriteria.hobj == p2 && !this.bufferedMsgs.isEmpty())
			{
				this.bufferedMsgs.clear();
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MessageBufferManager", "purgeBuffer(int,int)");
			}
		}

		protected internal void purgeAllBuffers()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MessageBufferManager", "purgeAllBuffers()");
			}
			// Clears regardless of handles; bufferCriteria keeps its old values until the next
			// message into the empty queue replaces them.
			if (this.bufferedMsgs != null)
			{
				this.bufferedMsgs.clear();
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MessageBufferManager", "purgeAllBuffers()");
			}
		}

		/// <exception cref="com.ibm.mq.MQException">
		/// </exception>
		protected internal void bufferMessage(byte[] p1, BatchMatchingCriteria p2)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MessageBufferManager", "bufferMessage(byte [ ],BatchMatchingCriteria)", new object[]
				{
					p1,
					p2
				});
			}
			// Fields are created lazily here, so until the first message is buffered the other
			// methods see null and treat the buffer as empty.
			if (this.testCriteria == null)
			{
				this.testCriteria = new BatchMatchingCriteria();
			}
			if (this.bufferCriteria == null)
			{
				this.bufferCriteria = new BatchMatchingCriteria();
			}
			if (this.bufferedMsgs == null)
			{
				this.bufferedMsgs = new java.util.Vector();
			}
			// The first message into an empty queue defines the batch; each later one must match
			// it, so the queue never mixes messages from different batches.
			if (this.bufferedMsgs.isEmpty())
			{
				this.bufferCriteria.set(p2);
			}
			else
			{
				this.testCriteria.set(p2);
				if (!this.bufferCriteria.matches(this.testCriteria))
				{
					// On a mismatch, a failure data capture is recorded with the description and
					// an MQException with MQCC_FAILED and MQRC_UNEXPECTED_ERROR is thrown; the
					// message is not added.
					java.util.HashMap information = new java.util.HashMap();
					information.put("Description", "inconsistent buffering");
					Trace.ffst(this, "bufferMessage(byte[],BatchMatchingCriteria)", "1", information, null);
					MQException ex = new MQException(MQException.MQCC_FAILED, MQException.MQRC_UNEXPECTED_ERROR, this);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.mq.MessageBufferManager", "bufferMessage(byte [ ],BatchMatchingCriteria)", ex);
					}
					throw ex;
				}
			}
			// Appends at the end while getBufferedMessage takes from index 0, giving first-in,
			// first-out order.
			this.bufferedMsgs.addElement(p1);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MessageBufferManager", "bufferMessage(byte [ ],BatchMatchingCriteria)");
			}
		}

		/// <exception cref="com.ibm.mq.MQException">
		/// </exception>
		protected internal byte[] getBufferedMessage(int p1, int p2, MQMsg2 p3, MQGetMessageOptions p4)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MessageBufferManager", "getBufferedMessage(int,int,MQMsg2,MQGetMessageOptions)", new object[]
				{
					p1,
					p2,
					p3,
					p4
				});
			}
			// Reading from an absent or empty queue, or with a request that does not match the
			// batch, is treated as an internal error. The state is recorded, including a repeat of
			// the bufferExists check, and an MQException is thrown.
			if (this.bufferedMsgs == null || this.bufferedMsgs.isEmpty() || !this.bufferExists(p1, p2, p3, p4))
			{
				java.util.HashMap information = new java.util.HashMap();
				information.put("bufferedMsgs", (this.bufferedMsgs == null) ? "is null" : (this.bufferedMsgs.isEmpty() ? "is empty" : bufferedMsgs));
				information.put("hconn", p1);
				information.put("hObj", p2);
				information.put("msg2Desc", p3);
				information.put("gmo", p4);
				information.put("bufferExists(hConn, hObj, msg2Desc, gmo)", this.bufferExists(p1, p2, p3, p4));
				information.put("Description", "Batched buffer underflow");
				Trace.ffst(this, "getBufferedMessage(int,int,MQMsg2,MQGetMessageOptions)", "1", information, null);
				MQException ex = new MQException(MQException.MQCC_FAILED, MQException.MQRC_UNEXPECTED_ERROR, this);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.MessageBufferManager", "getBufferedMessage(int,int,MQMsg2,MQGetMessageOptions)", ex);
				}
				throw ex;
			}
			// Removes the oldest message, so three buffered messages come back over three calls in
			// the order they were added.
			byte[] result = (byte[])this.bufferedMsgs.firstElement();
			this.bufferedMsgs.removeElementAt(0);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MessageBufferManager", "getBufferedMessage(int,int,MQMsg2,MQGetMessageOptions)", result);
			}
			return result;
		}

		protected internal bool canCreateNewBuffer()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MessageBufferManager", "canCreateNewBuffer()");
			}
			// A new batch may start only when nothing is queued, which keeps bufferCriteria
			// describing every queued message.
			bool flag = this.bufferedMsgs == null || this.bufferedMsgs.isEmpty();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MessageBufferManager", "canCreateNewBuffer()", flag);
			}
			return flag;
		}

		static MessageBufferManager()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.MessageBufferManager", "static", "SCCS id", MessageBufferManager.sccsid);
			}
		}

		internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq/src/com/ibm/mq/MessageBufferManager.java";

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		/// <summary>
		/// Queue of raw message bytes, oldest at index 0; null until the first bufferMessage.
		/// </summary>
		private java.util.Vector bufferedMsgs;

		/// <summary>
		/// Criteria shared by every message in bufferedMsgs, set from the first one buffered into
		/// an empty queue.
		/// </summary>
		private BatchMatchingCriteria bufferCriteria;

		/// <summary>
		/// Scratch criteria, overwritten by bufferExists and bufferMessage before each comparison.
		/// </summary>
		private BatchMatchingCriteria testCriteria;
	}
}
