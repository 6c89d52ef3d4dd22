using System;
using com.ibm.mq.jmqi.handles;

namespace com.ibm.mq.jmqi.@internal
{
	/// <summary>
	/// The base of the fixed connection handles (the default and the unusable handle): a handle
	/// that stands for no open connection, so every property reports "none" or "not known".
	/// </summary>
	public abstract class HconnAdapter : java.lang.Object, Hconn
	{
		public virtual int getCmdLevel()
		{
			return -1;
		}

		public virtual string getUid()
		{
			return null;
		}

		public virtual string getName()
		{
			return null;
		}

		public virtual string getOriginalQueueManagerName()
		{
			return null;
		}

		public virtual int getPlatform()
		{
			return -1;
		}

		public virtual int getCcsid()
		{
			return -1;
		}

		public virtual int getNumberOfSharingConversations()
		{
			return Hconn.NUMBER_OF_SHARING_CONVERSTIONS_UNDEFINED;
		}

		public virtual int getFapLevel()
		{
			return Hconn.FAP_LEVEL_UNDEFINED;
		}

		public virtual bool isXASupported()
		{
			return false;
		}

		public virtual byte[] getConnectionId()
		{
			return null;
		}

		public virtual string getConnectionIdAsString()
		{
			return null;
		}

		public virtual object getConnectionArea()
		{
			return null;
		}

		public virtual void setConnectionArea(object connectionArea)
		{
		}

		public virtual int getPointerSize()
		{
			return IntPtr.Size;
		}

		public virtual bool isByteSwap()
		{
			return false;
		}

		public virtual com.ibm.mq.jmqi.system.JmqiCodepage getCodePage()
		{
			return null;
		}

		public virtual string getQsgName()
		{
			return null;
		}

		public virtual com.ibm.mq.constants.QmgrSplCapability getQmgrSplCapability()
		{
			return com.ibm.mq.constants.QmgrSplCapability.UNKNOWN;
		}
	}
}
