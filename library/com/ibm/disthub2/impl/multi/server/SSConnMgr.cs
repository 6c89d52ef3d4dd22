using System;

namespace com.ibm.disthub2.impl.multi.server
{
	/// <summary>
	/// The manager of a broker's connections to its neighbour brokers.
	/// </summary>
	public class SSConnMgr : java.lang.Object
	{
	}
}
