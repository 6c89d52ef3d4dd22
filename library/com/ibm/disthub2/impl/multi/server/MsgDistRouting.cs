using System;

namespace com.ibm.disthub2.impl.multi.server
{
	/// <summary>
	/// The routing state of a message being distributed between brokers.
	/// </summary>
	public class MsgDistRouting : java.lang.Object
	{
		public MsgDistRouting()
		{
		}
	}
}
