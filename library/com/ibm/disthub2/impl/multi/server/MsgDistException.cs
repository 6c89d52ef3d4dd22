using System;

namespace com.ibm.disthub2.impl.multi.server
{
	/// <summary>
	/// A message could not be distributed to the neighbour brokers.
	/// </summary>
	[Serializable]
	public class MsgDistException : java.lang.Exception
	{
		public MsgDistException(string str) : base(str)
		{
		}
	}
}
