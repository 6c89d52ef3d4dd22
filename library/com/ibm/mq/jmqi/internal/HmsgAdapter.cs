using System;
using com.ibm.mq.jmqi.handles;

namespace com.ibm.mq.jmqi.@internal
{
	/// <summary>The base of the fixed message handles (no message handle, unusable message handle).</summary>
	public abstract class HmsgAdapter : java.lang.Object, Hmsg
	{
		public abstract long getLongHandle();
	}
}
