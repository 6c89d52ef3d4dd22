using System;

namespace com.ibm.mq.jmqi
{
	/// <summary>
	/// The message property descriptor under the name its callers use: the structure is
	/// PropertyDescriptor (the file of MQPD), which the property calls take.
	/// </summary>
	public class MQPD : PropertyDescriptor
	{
		protected internal MQPD(JmqiEnvironment env)
			: base(env)
		{
		}
	}
}
