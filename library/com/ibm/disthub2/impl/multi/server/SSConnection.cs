using System;

namespace com.ibm.disthub2.impl.multi.server
{
	/// <summary>
	/// A connection from one broker to a neighbour broker.
	/// </summary>
	public class SSConnection : java.lang.Object
	{
		public SSConnection()
		{
		}
	}
}
