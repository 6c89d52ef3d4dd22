/*
 * Holds one message that has arrived ahead of a get. The data and token buffers are sized once in
 * the constructor and handed out by reference, while every other field is a plain value that its
 * setter stores with no checks. The newer and older links let a containing list chain messages
 * both ways; this class only stores them and keeps them consistent with nothing.
 */
using System;

namespace com.ibm.mq.jmqi.remote.impl
{
	/// <summary>
	/// A message the queue manager has sent ahead to a proxy queue (read ahead or asynchronous
	/// consume): its descriptor, data, message token and resolved queue name, the outcome the
	/// server gave (type, completion and reason code, status), its lengths, and its place in the
	/// proxy queue's list (older and newer neighbours, time added, selection index).
	/// </summary>
	public class RemoteProxyMessage : JmqiObject
	{
		/// <summary>
		/// A message token is a fixed 16 bytes, whatever message length the constructor is given.
		/// </summary>
		private const int SIZEOF_MSG_TOKEN = 16;

		/// <summary>
		/// Both buffers are readonly and their getters return the arrays themselves, so callers
		/// fill or read them in place and can never swap in a buffer of another size.
		/// </summary>
		private readonly byte[] msgData;
		private readonly byte[] msgToken;
		private MQMD msgDesc;
		private int msgDescByteSize;
		private int msgLength;
		private int actualMsgLength;
		private int messagePropertiesLength;
		private string resolvedQName;
		private int type;
		private int compCode;
		private int reason;
		private int status;
		private bool transactional;
		private int selectionIndex;
		/// <summary>
		/// Stored exactly as given; nothing here reads it or gives it a unit.
		/// </summary>
		private long addedTime;
		/// <summary>
		/// Setting one side of a link does not update the opposite link on the other message, so
		/// whoever links two messages must set both.
		/// </summary>
		private RemoteProxyMessage newer;
		private RemoteProxyMessage older;

		public RemoteProxyMessage(JmqiEnvironment env, int msgLength)
			: base(env)
		{
			// A negative length is clamped to zero, so msgLength -5 gives an empty buffer instead
			// of an OverflowException from new byte[-5].
			msgData = new byte[Math.Max(0, msgLength)];
			msgToken = new byte[SIZEOF_MSG_TOKEN];
		}

		public virtual byte[] getMsgData()
		{
			return msgData;
		}

		public virtual byte[] getMsgToken()
		{
			return msgToken;
		}

		public virtual MQMD getMsgDesc()
		{
			return msgDesc;
		}

		public virtual void setMsgDesc(MQMD msgDesc)
		{
			this.msgDesc = msgDesc;
		}

		public virtual int getMsgDescByteSize()
		{
			return msgDescByteSize;
		}

		public virtual void setMsgDescByteSize(int msgDescByteSize)
		{
			this.msgDescByteSize = msgDescByteSize;
		}

		public virtual int getMsgLength()
		{
			return msgLength;
		}

		public virtual void setMsgLength(int msgLength)
		{
			this.msgLength = msgLength;
		}

		public virtual int getActualMsgLength()
		{
			return actualMsgLength;
		}

		public virtual void setActualMsgLength(int actualMsgLength)
		{
			this.actualMsgLength = actualMsgLength;
		}

		public virtual int getMessagePropertiesLength()
		{
			return messagePropertiesLength;
		}

		public virtual void setMessagePropertiesLength(int messagePropertiesLength)
		{
			this.messagePropertiesLength = messagePropertiesLength;
		}

		public virtual string getResolvedQName()
		{
			return resolvedQName;
		}

		public virtual void setResolvedQName(string resolvedQName)
		{
			this.resolvedQName = resolvedQName;
		}

		public virtual int getType()
		{
			return type;
		}

		public virtual void setType(int type)
		{
			this.type = type;
		}

		public virtual int getCompCode()
		{
			return compCode;
		}

		public virtual void setCompCode(int compCode)
		{
			this.compCode = compCode;
		}

		public virtual int getReason()
		{
			return reason;
		}

		public virtual void setReason(int reason)
		{
			this.reason = reason;
		}

		public virtual int getStatus()
		{
			return status;
		}

		public virtual void setStatus(int status)
		{
			this.status = status;
		}

		public virtual bool isTransactional()
		{
			return transactional;
		}

		/// <summary>Marks the message as got under a unit of work.</summary>
		public virtual void setTransactional()
		{
			// No method clears the flag, so once set it stays true for this message.
			transactional = true;
		}

		public virtual int getSelectionIndex()
		{
			return selectionIndex;
		}

		public virtual void setSelectionIndex(int selectionIndex)
		{
			this.selectionIndex = selectionIndex;
		}

		public virtual long getAddedTime()
		{
			return addedTime;
		}

		public virtual void setAddedTime(long addedTime)
		{
			this.addedTime = addedTime;
		}

		public virtual RemoteProxyMessage getNewer()
		{
			return newer;
		}

		public virtual void setNewer(RemoteProxyMessage newer)
		{
			this.newer = newer;
		}

		public virtual RemoteProxyMessage getOlder()
		{
			return older;
		}

		public virtual void setOlder(RemoteProxyMessage older)
		{
			this.older = older;
		}
	}
}
