using System;

namespace com.ibm.disthub2.impl.server
{
	/// <summary>
	/// The broker component that distributes normal messages to their subscribers.
	/// </summary>
	public class NormalMessageDistributor : java.lang.Object
	{
	}
}
