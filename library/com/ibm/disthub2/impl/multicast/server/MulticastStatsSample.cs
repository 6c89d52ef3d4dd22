using System;

namespace com.ibm.disthub2.impl.multicast.server
{
	/// <summary>
	/// One sample of a broker's multicast statistics, as a StatReport carries them.
	/// </summary>
	public class MulticastStatsSample : java.lang.Object
	{
	}
}
