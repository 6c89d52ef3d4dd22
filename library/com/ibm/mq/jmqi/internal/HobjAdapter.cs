using System;
using com.ibm.mq.jmqi.handles;

namespace com.ibm.mq.jmqi.@internal
{
	/// <summary>
	/// The base of the fixed object handles (no object, unusable object): each gives its fixed
	/// integer handle; no security policy belongs to them.
	/// </summary>
	public abstract class HobjAdapter : java.lang.Object, Hobj
	{
		public abstract int getIntegerHandle();

		public virtual byte[] getAMSPolicy()
		{
			return null;
		}

		public virtual string getAMSErrorQueue()
		{
			return null;
		}
	}
}
